/*
 * Checks that the hardware code is stable and that the license form refuses unusable files without
 * storing any license rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using SyveZa.ConfigurationServer.Model.Common;
using SyveZa.ConfigurationServer.Model.ORM;
using SyveZa.ConfigurationServer.Win.Forms;
using SyveZa.ConfigurationServer.Win.Services;
using Xunit;

namespace SyveZa.ConfigurationServer.Tests
{
    public class LicenseTests : TestDb
    {
        [Fact]
        public void TheHardwareCodeIsStable()
        {
            string code = HardwareInfo.getHardwareCode();
            Assert.NotEmpty(code);
            // A second call must return the same code, since a license is matched against this
            // code.
            Assert.Equal(code, HardwareInfo.getHardwareCode());
        }

        [Fact]
        public void FilesForOtherHardwareAndFilesThatAreNoLicenseAreRefused()
        {
            frmLicense frm = new frmLicense();
            string file = Path.GetTempFileName();
            // Plain text that is not an encrypted license is reported as not being a license.
            File.WriteAllText(file, "not a license");
            Assert.Equal("Error: The file is not a license.", Answer(() => Call(frm, "loadLicenseFile", file)));

            LicenseFile other = new LicenseFile() { LicenseId = "L1", HardwareCode = "another server", Customer = "C", Terminals = new List<string>() { "T1" } };
            // The file is encrypted with the application's license key, so it reads as a valid
            // license and only its hardware code differs.
            File.WriteAllText(file, Encrypt.AESEncrypt(JsonConvert.SerializeObject(other), Constants.LICENSE_AES_KEY));
            Assert.Equal("Error: The license was made for other hardware.", Answer(() => Call(frm, "loadLicenseFile", file)));
            File.Delete(file);

            using (SyveZaContext context = new SyveZaContext())
                Assert.Equal(0, context.Licenses.Count() + context.LicenseContents.Count() + context.LicenseTerminals.Count());
        }
    }
}
