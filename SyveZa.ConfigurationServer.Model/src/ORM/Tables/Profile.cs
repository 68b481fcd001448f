/*
 * Table row for a settings profile keyed by ProfileId, the string that Terminal, ProfileTemplate
 * and RDPParameter rows carry. Servers is a single string here but a list in SocketProfile.
 */
using System;

namespace SyveZa.ConfigurationServer.Model.ORM.Tables
{
    public class Profile
    {
        public int Id { get; set; }

        public string ProfileId { get; set; }

        public string Servers { get; set; }

        public string ConnectStrategy { get; set; }

        public bool EnableWifi { get; set; }

        public bool AllowUsingCache { get; set; }

        public bool AutoLogon { get; set; }

        public string NtpServer { get; set; }

        public string TimeZone { get; set; }

        public bool EnableSSH { get; set; }

        public bool AllowReconfig { get; set; }

        public string RdpLogonUser { get; set; }

        public string RdpLogonPassword { get; set; }

        public string ScheduledShutdown { get; set; }

        public bool AutoUpdate { get; set; }
    }
}
