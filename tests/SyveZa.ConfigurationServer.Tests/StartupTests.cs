/*
 * Checks the main form's start-up steps one at a time: creating the database tables, loading the
 * configuration, the protection time check, and the logon form.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyveZa.ConfigurationServer.Model.ORM;
using SyveZa.ConfigurationServer.Win;
using SyveZa.ConfigurationServer.Win.Forms;
using SyveZa.ConfigurationServer.Win.Models;
using Xunit;

namespace SyveZa.ConfigurationServer.Tests
{
    public class StartupTests : TestDb
    {
        [Fact]
        public void MissingTablesAreCreatedFromTheSchemaOnce()
        {
            // With the database file gone, checkIfNeedToInit has to create the tables before
            // loadConfigFile can read the default configuration.
            File.Delete(DbPath);
            frmMain main = new frmMain();
            Call(main, "checkIfNeedToInit");
            Call(main, "loadConfigFile");
            Assert.Equal("admin", RuntimeContext.shareInstance().Configuration.ConsoleUserId);

            new svcCommand().Add("T1", "reboot", "command", DateTime.Now);
            // A second run on the existing database keeps the stored command, so the tables are
            // created only when they are missing.
            Call(main, "checkIfNeedToInit");
            using (SyveZaContext context = new SyveZaContext())
                Assert.Equal(1, context.TerminalCommands.Count());
        }

        [Fact]
        public void StartupIsRefusedWhileProtectionTimeIsAhead()
        {
            frmMain main = new frmMain();
            Call(main, "loadConfigFile");
            // The stored protection time passes the check, while moving it one day ahead makes the
            // check throw.
            Call(main, "checkProtectionTime");

            RuntimeContext.shareInstance().Configuration.ProtectionTime = DateTime.Now.AddDays(1);
            Exception e = Assert.Throws<Exception>(() => Call(main, "checkProtectionTime"));
            Assert.Contains("protected", e.Message);
        }

        [Fact]
        public void LogonTakesOnlyTheConsoleUserAndPassword()
        {
            RuntimeContext.shareInstance().Configuration = new svcConfiguration().getConfiguration();
            frmLogon logon = new frmLogon();
            Field<TextBox>(logon, "txtUserId").Text = "admin";
            Field<TextBox>(logon, "txtPassword").Text = "wrong";
            // A wrong password is refused and leaves isAuthorized false.
            Assert.Equal("Error: The user or the password is wrong.", Answer(() => Call(logon, "btnOK_Click", null, EventArgs.Empty)));
            Assert.False(logon.isAuthorized);

            // The failed attempt cleared a field, since the same click with no field changes now
            // reports missing input.
            Assert.Equal("Error: Enter the user and the password.", Answer(() => Call(logon, "btnOK_Click", null, EventArgs.Empty)));

            Field<TextBox>(logon, "txtPassword").Text = "admin";
            // A successful logon shows no message and sets isAuthorized.
            Assert.Null(Answer(() => Call(logon, "btnOK_Click", null, EventArgs.Empty)));
            Assert.True(logon.isAuthorized);
        }
    }
}
