/*
 * Table row for one terminal: its identity, MAC, model and group, validity dates, remark, IP
 * address, connection and heartbeat state, version, and the ProfileId of its settings.
 */
using System;

namespace SyveZa.ConfigurationServer.Model.ORM.Tables
{
    public class Terminal
    {
        public int Id { get; set; }

        public string TerminalId { get; set; }

        public string TerminalName { get; set; }

        public string TerminalMac { get; set; }

        public string TerminalModel { get; set; }

        public string TerminalGroup { get; set; }

        public DateTime EffectiveDate { get; set; }

        public DateTime ExpirationDate { get; set; }

        public string Remark { get; set; }

        public string Ip { get; set; }

        /// <summary>
        /// Nullable, so this can hold no value for a terminal that has no recorded connection.
        /// </summary>
        public DateTime? LastConnectedTime { get; set; }

        public bool IsOnline { get; set; }

        public DateTime? LastHeartBeatTime { get; set; }

        /// <summary>
        /// Refers to a Profile row by its ProfileId string, not by the Profile's integer Id.
        /// </summary>
        public string ProfileId { get; set; }

        public string TerminalVersion { get; set; }
    }
}
