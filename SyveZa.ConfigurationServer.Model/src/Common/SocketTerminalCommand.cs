/*
 * Carries one command for a terminal: an integer id, a type string and the command text.
 */
using System.Net.Sockets;

namespace SyveZa.ConfigurationServer.Model.Common
{
    public class SocketTerminalCommand 
    {
        public int CommandId { get; set; }

        public string CommandType { get; set; }

        public string CommandText { get; set; }
    }
}
