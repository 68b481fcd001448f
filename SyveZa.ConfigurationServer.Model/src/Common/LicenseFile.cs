/*
 * Holds one license as a single object: its id, the hardware code, the terminal ids it covers, the
 * customer, its release, expiry and load times, and its feature content in LicenseFileContent. The
 * same fields are spread across the License, LicenseContent and LicenseTerminal tables, which are
 * joined by LicenseId.
 */
using System;
using System.Collections.Generic;

namespace SyveZa.ConfigurationServer.Model.Common
{
    public class LicenseFile
    {
        public string LicenseId { get; set; }
        public string HardwareCode { get; set; }
        public List<string> Terminals { get; set; }
        public string CustomerId { get; set; }
        public string Customer { get; set; }
        public DateTime LicenseReleasedTime { get; set; }
        public DateTime LicenseExpiredTime { get; set; }
        public DateTime LicenseLoadedTime { get; set; }
        public LicenseFileContent Content { get; set; }
    }

    public class LicenseFileContent
    {
        public DateTime WarrantPeriodStart { get; set; }
        public DateTime WarrantPeriodEnd { get; set; }
        public bool EnableWifi { get; set; }
    }
}
