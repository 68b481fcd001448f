/*
 * Read model for listing terminals. It has every Terminal column, plus Servers, EnableWifi,
 * AutoLogon, RdpLogonUser and RdpLogonPassword, which carry the same names as Profile fields.
 */
using System;
using SyveZa.ConfigurationServer.Model.ORM.Tables;

namespace SyveZa.ConfigurationServer.Model.ORM.Views
{
    public class VwTerminal
    {
        public int Id { get; set; }
        public string TerminalId { get; set; }
        public string TerminalName { get; set; }
        public string TerminalMac { get; set; }
        public string TerminalModel { get; set; }
        public string TerminalVersion { get; set; }
        public string TerminalGroup { get; set; }
        public DateTime EffectiveDate { get; set; }
        public DateTime ExpirationDate { get; set; }
        public string Remark { get; set; }
        public string Ip { get; set; }
        public DateTime? LastConnectedTime { get; set; }
        public bool IsOnline { get; set; }
        /// <summary>
        /// IsSelected is neither a Terminal column nor a Profile column; it exists only in this
        /// view type.
        /// </summary>
        public bool IsSelected { get; set; }
        public DateTime? LastHeartBeatTime { get; set; }
        public string ProfileId { get; set; }
        public string Servers { get; set; }
        public bool EnableWifi { get; set; }
        public bool AutoLogon { get; set; }
        public string RdpLogonUser { get; set; }
        public string RdpLogonPassword { get; set; }
    }
}
