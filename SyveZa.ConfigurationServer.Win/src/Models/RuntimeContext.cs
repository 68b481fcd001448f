using System.Collections.Generic;
using SyveZa.ConfigurationServer.Model.ORM.Tables;

namespace SyveZa.ConfigurationServer.Win.Models
{
    /// <summary>
    /// State shared by the window and the terminal listener for the life of the process.
    /// </summary>
    public class RuntimeContext
    {
        private static readonly RuntimeContext instance = new RuntimeContext();

        public static RuntimeContext shareInstance()
        {
            return instance;
        }

        public SyveZaConfiguration Configuration { get; set; }

        /// <summary>
        /// One entry for each connected terminal; a reconnect replaces the terminal's entry.
        /// </summary>
        public List<SocketInfo> SocketConnected = new List<SocketInfo>();
    }
}
