/*
 * Table row for a license's feature content, joined to License by LicenseId, with a warrant period
 * and a Wifi flag.
 */
using System;

namespace SyveZa.ConfigurationServer.Model.ORM.Tables
{
    public class LicenseContent
    {
        public int Id { get; set; }
        public string LicenseId { get; set; }
        public DateTime WarrantPeriodStart { get; set; }
        public DateTime WarrantPeriodEnd { get; set; }
        public bool EnableWifi { get; set; }
    }
}
