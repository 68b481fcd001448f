/*
 * Table row for a released patch. PatchId is the value that PatchLog rows carry, and State is a
 * free-text string.
 */
using System;

namespace SyveZa.ConfigurationServer.Model.ORM.Tables
{
    //补丁
    public class Patch
    {
        public int Id { get; set; }
        public string PatchId { get; set; }
        public string PatchDesc { get; set; }
        public string PatchFileName { get; set; }
        public string PatchUrl { get; set; }
        public DateTime PatchReleaseTime { get; set; }
        public string State { get; set; }
    }
}
