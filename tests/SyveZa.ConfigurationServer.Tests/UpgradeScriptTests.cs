/*
 * Runs SQL through the upgrade-script form against the per-test database and checks the outcome
 * with raw counting queries. A good script's changes stay, and a script that fails partway leaves
 * none of its earlier statements applied.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SyveZa.ConfigurationServer.Model.ORM;
using SyveZa.ConfigurationServer.Win.Forms;
using Xunit;

namespace SyveZa.ConfigurationServer.Tests
{
    public class UpgradeScriptTests : TestDb
    {
        /// <summary>
        /// Each count opens its own context, and the query must return exactly one integer row.
        /// </summary>
        private static int count(string sql)
        {
            using (SyveZaContext context = new SyveZaContext())
                return context.Database.SqlQuery<int>(sql).Single();
        }

        [Fact]
        public void AScriptRunsAndAFailingOneChangesNothing()
        {
            frmExecUpgradeScripts frm = new frmExecUpgradeScripts();
            Action execute = () => Call(frm, "btnExecute_Click", null, EventArgs.Empty);
            TextBox script = Field<TextBox>(frm, "txtScript");

            script.Text = "ALTER TABLE Patch ADD COLUMN Channel TEXT;\nINSERT INTO Patch (PatchId, PatchReleaseTime, Channel) VALUES ('P9', '2024-01-01', 'beta');";
            Assert.Equal("Info: The script has been executed.", Answer(execute));
            Assert.Equal(1, count("SELECT COUNT(*) FROM Patch WHERE Channel = 'beta'"));

            // The third statement is invalid SQL, so the ALTER and DELETE before it must be rolled
            // back.
            script.Text = "ALTER TABLE Terminal ADD COLUMN Site TEXT;\nDELETE FROM Patch;\nSELEC broken;";
            Assert.StartsWith("Error: The script failed and nothing was changed:", Answer(execute));
            Assert.Equal(1, count("SELECT COUNT(*) FROM Patch"));
            Assert.Equal(0, count("SELECT COUNT(*) FROM pragma_table_info('Terminal') WHERE name = 'Site'"));
        }
    }
}
