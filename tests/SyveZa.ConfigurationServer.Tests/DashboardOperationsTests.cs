/*
 * Drives the main dashboard form against a test database seeded with three terminals. It checks
 * the grid export, the shutdown and upload buttons, the password change dialog and the
 * close-to-tray behaviour. The constructor seeds the terminals, puts the stored configuration into
 * the shared runtime context and fills the grid through loadTerminals, so every test starts with
 * the grid listing T001, T002 and T003 in that order. Private handlers and controls are reached by
 * name through Call and Field. The text Answer returns is the message the form shows, prefixed
 * with its kind.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using SyveZa.ConfigurationServer.Model.ORM;
using SyveZa.ConfigurationServer.Win;
using SyveZa.ConfigurationServer.Win.Forms;
using SyveZa.ConfigurationServer.Win.Models;
using Xunit;

namespace SyveZa.ConfigurationServer.Tests
{
    public class DashboardOperationsTests : TestDb
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own form and no
        /// ticks or selections carry over between tests.
        /// </summary>
        private readonly frmMain main = new frmMain();

        public DashboardOperationsTests()
        {
            // Only T001 gets a time. T003 gets its own IP, while the others keep the AddTerminal
            // default, which the upload test expects to be 127.0.0.1.
            AddTerminal("T001", "Front desk", "p1", DateTime.Now);
            AddTerminal("T002", "Back office", "p2", null);
            AddTerminal("T003", "Store", "p3", null, ip: "127.0.0.3");
            // The configuration is set before loadTerminals runs, so the form has it in place when
            // it fills the grid.
            RuntimeContext.shareInstance().Configuration = new svcConfiguration().getConfiguration();
            Call(main, "loadTerminals");
        }

        [Fact]
        public void ExportWritesTheGridAsShownToAnXlsFile()
        {
            // A unique temp name keeps repeated runs from clashing, and the .xls extension matches
            // the binary workbook format that HSSF reads below.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            Field<UltraGridExcelExporter>(main, "ultraGridExcelExporter1").Export(Field<UltraGrid>(main, "grdTerminal"), path);

            ISheet sheet;
            // The workbook is parsed into memory before the stream closes, which lets the file be
            // deleted before the assertions run.
            using (FileStream stream = File.OpenRead(path))
                sheet = new HSSFWorkbook(stream).GetSheetAt(0);
            File.Delete(path);
            IRow header = sheet.GetRow(0);
            // The first four header cells are the grid's first four columns in display order, with
            // the tick box column captioned IsSelected?.
            Assert.Equal(new[] { "IsSelected?", "Terminal Id", "Terminal Name", "Terminal Model" }, Enumerable.Range(0, 4).Select(i => header.GetCell(i).StringCellValue));
            // LastRowNum is zero-based, so 3 means one header row plus one row for each of the
            // three seeded terminals.
            Assert.Equal(3, sheet.LastRowNum);
            // Sheet row 2 is T002 because row 0 is the header and the grid lists T001, T002, T003.
            Assert.Equal("T002", sheet.GetRow(2).GetCell(1).StringCellValue);
            Assert.False(sheet.GetRow(2).GetCell(0).BooleanCellValue);
            // The validity start column is found by its caption rather than its position, so the
            // check survives column reordering. First throws if no header has that caption.
            int effective = Enumerable.Range(0, header.LastCellNum).First(i => header.GetCell(i).StringCellValue == "Valid of period(Start)");
            // Row 1 is T001, and its validity start is expected as today's date written as text in
            // yyyy-MM-dd form, not as a date cell.
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), sheet.GetRow(1).GetCell(effective).StringCellValue);
        }

        [Fact]
        public void ShutdownQueuesACommandForEachTickedTerminalOnly()
        {
            UltraGrid grid = Field<UltraGrid>(main, "grdTerminal");
            // With nothing ticked the handler refuses with an error. The query below shows it
            // queued nothing, because only the later click's two commands exist.
            Assert.StartsWith("Error: Select the terminals to shut down", Answer(() => Call(main, "btnShutdown_Click", null, EventArgs.Empty)));

            // Select all ticks every row, and unticking row 1 (T002) leaves T001 and T003 ticked.
            Call(main, "btnSelectAll_LinkClicked", null, null);
            grid.Rows[1].Cells["IsSelected"].Value = false;
            Assert.StartsWith("Info:", Answer(() => Call(main, "btnShutdown_Click", null, EventArgs.Empty)));
            using (SyveZaContext context = new SyveZaContext())
            {
                // There is exactly one command for each ticked terminal, sorted by id so the
                // comparison does not depend on insert order.
                Assert.Equal(new[] { "T001", "T003" }, context.TerminalCommands.OrderBy(c => c.TerminalId).Select(c => c.TerminalId));
                Assert.All(context.TerminalCommands, c => Assert.Equal("shutdown", c.CommandType));
            }
        }

        [Fact]
        public void UploadOpensTheDialogWithEveryTickedTerminal()
        {
            UltraGrid grid = Field<UltraGrid>(main, "grdTerminal");
            grid.Rows[0].Cells["IsSelected"].Value = true;
            grid.Rows[2].Cells["IsSelected"].Value = true;
            string shown = null;
            // A WinForms timer ticks on the UI thread while btnUpload_Click waits in the modal
            // dialog's message loop. This lets it read the dialog's fields and close it; without
            // it the call below would never return.
            Timer timer = new Timer() { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                frmUpload upload = Application.OpenForms.OfType<frmUpload>().FirstOrDefault();
                // Ticks that come before the dialog opens are ignored. The timer is stopped before
                // the dialog closes so it cannot fire again.
                if (upload == null) return;
                timer.Stop();
                shown = Field<TextBox>(upload, "txtIp").Text;
                upload.Close();
            };
            timer.Start();
            Call(main, "btnUpload_Click", null, EventArgs.Empty);
            // The dialog receives the ticked rows' IPs in grid order, joined by a comma and a
            // space, and leaves out the unticked T002.
            Assert.Equal("127.0.0.1, 127.0.0.3", shown);
        }

        [Fact]
        public void PasswordChangeChecksTheOldOneAndTheConfirmation()
        {
            frmChangePassword frm = new frmChangePassword();
            Action save = () => Call(frm, "btnOK_Click", null, EventArgs.Empty);
            Field<TextBox>(frm, "txtOldPassword").Text = "wrong";
            Field<TextBox>(frm, "txtNewPassword").Text = "secret";
            Field<TextBox>(frm, "txtConfirmPassword").Text = "secret";
            // A wrong old password is refused even though the new password and its confirmation
            // match.
            Assert.Equal("Error: The old password is wrong.", Answer(save));

            Field<TextBox>(frm, "txtOldPassword").Text = "admin";
            Field<TextBox>(frm, "txtConfirmPassword").Text = "other";
            Assert.Equal("Error: The new password and its confirmation differ.", Answer(save));

            Field<TextBox>(frm, "txtNewPassword").Text = "";
            Field<TextBox>(frm, "txtConfirmPassword").Text = "";
            Assert.Equal("Error: The new password must not be empty.", Answer(save));
            // None of the three refused attempts saved anything; the stored console password is
            // still the seeded one.
            Assert.Equal("admin", new svcConfiguration().getConfiguration().ConsolePassword);

            Field<TextBox>(frm, "txtNewPassword").Text = "secret";
            Field<TextBox>(frm, "txtConfirmPassword").Text = "secret";
            Assert.StartsWith("Info:", Answer(save));
            // Only the valid attempt writes, and a fresh service reads the new password back from
            // the database.
            Assert.Equal("secret", new svcConfiguration().getConfiguration().ConsolePassword);
        }

        [Fact]
        public void ExitAsksFirstDecliningKeepsItInTheTrayAndConfirmingRemovesTheTrayIcon()
        {
            bool iconGone = false;
            // Disposing the tray icon is the visible sign that the application really exits, so
            // the flag records it.
            Field<NotifyIcon>(main, "notifyIcon1").Disposed += (s, e) => iconGone = true;

            FormClosingEventArgs declined = new FormClosingEventArgs(CloseReason.UserClosing, false);
            // Answering No to the confirmation cancels the close, minimises the window instead and
            // leaves the tray icon alive.
            Assert.StartsWith("Confirm:", Answer(() => Call(main, "frmMain_FormClosing", null, declined), DialogResult.No));
            Assert.True(declined.Cancel);
            Assert.Equal(FormWindowState.Minimized, main.WindowState);
            Assert.False(iconGone);

            FormClosingEventArgs confirmed = new FormClosingEventArgs(CloseReason.UserClosing, false);
            // Answering Yes lets the close go ahead and disposes the tray icon.
            Answer(() => Call(main, "frmMain_FormClosing", null, confirmed), DialogResult.Yes);
            Assert.False(confirmed.Cancel);
            Assert.True(iconGone);
        }
    }
}
