/*
 * Records, for each pair of patch id and terminal id, whether that patch was applied and when.
 */
using System;

namespace SyveZa.ConfigurationServer.Model.ORM.Tables
{
    //补丁应用日志
    public class PatchLog
    {
        public int Id { get; set; }
        public string PatchId { get; set; }
        public string TerminalId { get; set; }
        public bool IsPatched { get; set; }
        public DateTime? PatchAppliedTime { get; set; }
    }
}
