/*
 * Describes one patch for a terminal by putting a Patch row's fields together with the applied
 * state that PatchLog keeps for each terminal.
 */
using System;

namespace SyveZa.ConfigurationServer.Model.Common
{
    public class SocketPatchItem
    {
        public string PatchId { get; set; }

        public string PatchDesc { get; set; }

        public string PatchFileName { get; set; }

        public string PatchUrl { get; set; }

        public DateTime PatchReleaseTime { get; set; }

        public bool IsPatched { get; set; }

        public DateTime? PatchAppliedTime { get; set; }
    }
}
