/*
 * Records licence files in the database and reads them back for display. Add turns one decoded
 * licence file into a License row, a LicenseContent row and one LicenseTerminal row for each
 * listed terminal. getAllLicenses and getTerminalCount read those rows back, and they are linked
 * by LicenseId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveZa.ConfigurationServer.Model.Common;
using SyveZa.ConfigurationServer.Model.ORM.Tables;

namespace SyveZa.ConfigurationServer.Model.ORM
{
    public class svcLicense : svcBase
    {
        private SyveZaContext context = new SyveZaContext();

        /// <summary>
        /// The loaded licences, latest loaded first.
        /// </summary>
        public List<License> getAllLicenses()
        {
            return context.Licenses.OrderByDescending(p => p.LicenseLoadedTime).ToList();
        }

        /// <summary>
        /// Counts the LicenseTerminal rows that Add wrote for this licence. For example, a file
        /// that lists three terminals gives 3.
        /// </summary>
        public int getTerminalCount(string licenseId)
        {
            return context.LicenseTerminals.Count(p => p.LicenseId.Equals(licenseId));
        }

        /// <summary>
        /// Stores a licence file as one License row, one LicenseContent row and one
        /// LicenseTerminal row for each terminal, loaded now, in one save.
        /// </summary>
        public void Add(LicenseFile file)
        {
            context.Licenses.Add(new License()
            {
                LicenseId = file.LicenseId,
                HardwareCode = file.HardwareCode,
                Customer = file.Customer,
                LicenseReleasedTime = file.LicenseReleasedTime,
                LicenseExpiredTime = file.LicenseExpiredTime,
                LicenseLoadedTime = DateTime.Now
            });
            // A file without a content block still gets a LicenseContent row, filled from a
            // default LicenseFileContent.
            LicenseFileContent content = file.Content ?? new LicenseFileContent();
            context.LicenseContents.Add(new LicenseContent()
            {
                LicenseId = file.LicenseId,
                WarrantPeriodStart = content.WarrantPeriodStart,
                WarrantPeriodEnd = content.WarrantPeriodEnd,
                EnableWifi = content.EnableWifi
            });
            // A null terminal list adds no terminal rows. The licence and content rows are still
            // written.
            foreach (string terminalId in file.Terminals ?? new List<string>())
                context.LicenseTerminals.Add(new LicenseTerminal() { LicenseId = file.LicenseId, TerminalId = terminalId });
            // All rows go out in one SaveChanges, so a failure stores none of them.
            context.SaveChanges();
        }
    }
}
