/*
 * Carries a terminal's settings profile: servers and connect strategy, Wifi, cache and logon
 * flags, time settings, screen saver, RDP logon, admin and update settings. Unlike the Profile
 * table, Servers is a list here, and the RDP settings sit in a nested SocketRDPParameter.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace SyveZa.ConfigurationServer.Model.Common
{
    public class SocketProfile : ICloneable
    {
        public List<string> Servers { get; set; }

        public string ConnectStrategy { get; set; }

        public bool EnableWifi { get; set; }

        public bool AllowUsingCache { get; set; }

        public bool AutoLogon { get; set; }

        public string NtpServer { get; set; }

        public string TimeZone { get; set; }

        public bool EnableScreenSaver { get; set; }

        public int ScreenSaverTimeoutInSecond { get; set; }

        public SocketRDPParameter RDPParameters { get; set; }

        public string RdpLogonUser { get; set; }

        public string RdpLogonPassword { get; set; }

        public bool AllowReconfig { get; set; }

        public string AdminPassword { get; set; }

        public bool EnableSSH { get; set; }

        public string ScheduledShutdown { get; set; }

        public bool AutoUpdate { get; set; }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone and the original share the same
        /// Servers list and RDPParameters object. Changing their contents shows up in both, and a
        /// copy has to replace them to diverge.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    public class SocketRDPParameter
    {
        public string Resolution { get; set; }

        public string Parameters { get; set; }
    }
}
