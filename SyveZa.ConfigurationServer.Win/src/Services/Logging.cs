/*
 * Writes info messages to the log4net logger named gui-log, which Program.Main configures from the
 * application config before the first call.
 */
using log4net;

namespace SyveZa.ConfigurationServer.Win.Services
{
    /// <summary>
    ///     log
    /// </summary>
    public class Logging
    {
        public static readonly ILog loginfo = LogManager.GetLogger("gui-log");

        public static void info(string message)
        {
            if (loginfo.IsInfoEnabled)
            {
                loginfo.Info(message);
            }
        }
    }
}
