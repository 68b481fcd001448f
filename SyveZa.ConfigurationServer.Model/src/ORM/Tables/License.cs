/*
 * Table row for a license's header fields. LicenseId links it to LicenseContent and
 * LicenseTerminal rows, while Id is the row's own key.
 */
using System;

namespace SyveZa.ConfigurationServer.Model.ORM.Tables
{
    public class License
    {
        public int Id { get; set; }
        public string LicenseId { get; set; }
        public string HardwareCode { get; set; }
        public string Customer { get; set; }
        public DateTime LicenseReleasedTime { get; set; }
        public DateTime LicenseExpiredTime { get; set; }
        public DateTime LicenseLoadedTime { get; set; }
    }
}
