namespace SyveZa.ConfigurationServer.Win.Services
{
    public class SocketActions
    {
        public static string RespIllegal(string message) { return null; }
        public static string RespConnected(int connectId, string terminalid, string terminalname, string terminalversion, string ip, string mac, string model, string effectivedate, string expirationdate, bool enablewifi) { return null; }
        public static string RespSyncProfile(string terminalId) { return null; }
        public static string RespHeartBeat(string terminalId) { return null; }
        public static string RespPatchApplied(string terminalId, string patchId) { return null; }
    }
}
