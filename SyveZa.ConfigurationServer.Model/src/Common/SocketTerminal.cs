/*
 * Bundles what describes one terminal: its identity, model and group, its validity dates, its
 * patch list, its profile, its customer and a server time string.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace SyveZa.ConfigurationServer.Model.Common
{
    public class SocketTerminal : ICloneable
    {
        public string TerminalId { get; set; }

        public string TerminalName { get; set; }

        public string TerminalModel { get; set; }

        public string TerminalGroup { get; set; }

        public DateTime EffectiveDate { get; set; }

        public DateTime ExpirationDate { get; set; }

        public List<SocketPatchItem> Patches { get; set; }

        public SocketProfile Profile { get; set; }

        public string CustomerId { get; set; }

        public string CustomerName { get; set; }

        public string ServerTime { get; set; }

        /// <summary>
        /// Profile and Patches are created here, so a new instance never starts with either of them
        /// null.
        /// </summary>
        public SocketTerminal()
        {
            Profile = new SocketProfile();
            Patches = new List<SocketPatchItem>();
        }

        /// <summary>
        /// Shallow copy: the clone shares the same Profile object and Patches list with the
        /// original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
