/*
 * Message codes of the terminal socket protocol, sent as the code value. Requests from a terminal
 * are 1000 to 1005, and each response is the matching request code plus 1000. SockerProtocolParser
 * answers only 1000 to 1003; 1004 and 1005 get the illegal response.
 */
namespace SyveZa.ConfigurationServer.Win.Services
{
    public class SockerProtocolCode
    {
        //client to server

        public static string CODE_REQU_HEARTBEAT = "1000";
        public static string CODE_REQU_CONNECTED = "1001";
        public static string CODE_REQU_SYNC_PROFILE = "1002";
        public static string CODE_REQU_PATCH_APPLIED = "1003";
        public static string CODE_REQU_REBOOT = "1004";
        public static string CODE_REQU_SHUTDOWN = "1005";

        //server to  client

        public static string CODE_RESP_HEARTBEAT = "2000";
        public static string CODE_RESP_CONNECTED = "2001";
        public static string CODE_RESP_SYNC_PROFILE = "2002";
        public static string CODE_RESP_PATCH_APPLIED = "2003";
        public static string CODE_RESP_REBOOT = "2004";
        public static string CODE_RESP_SHUTDOWN = "2005";
    }
}
