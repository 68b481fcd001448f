/*
 * Checks how terminals reach the dashboard: the terminal service's dashboard query, and the main
 * form's row colouring, labels and filter box. Each test seeds its own terminals into the test
 * database.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using SyveZa.ConfigurationServer.Model.ORM;
using SyveZa.ConfigurationServer.Model.ORM.Tables;
using SyveZa.ConfigurationServer.Win;
using SyveZa.ConfigurationServer.Win.Models;
using Xunit;

namespace SyveZa.ConfigurationServer.Tests
{
    public class DashboardTests : TestDb
    {
        [Fact]
        public void DashboardListsTerminalsWithProfilesAndFilters()
        {
            // The terminals are seeded out of id order, and one has no profile, to show that the
            // query returns them sorted by id and drops terminals without a profile.
            AddTerminal("T002", "Back office", "p2", null);
            AddTerminal("T001", "Front desk", "p1", DateTime.Now);
            AddTerminal("T003", "No profile", null, null);

            svcTerminal svc = new svcTerminal();
            Assert.Equal(new[] { "T001", "T002" }, svc.getAllTerminalsForDashboard("").Select(t => t.TerminalId));
            // Servers comes from the terminal's profile as one comma-joined string.
            Assert.Equal("srv1,srv2", svc.getAllTerminalsForDashboard("").First().Servers);
            // The filter matches part of the name or part of the id: "office" finds only Back
            // office, and "001" finds only T001.
            Assert.Equal(new[] { "T002" }, svc.getAllTerminalsForDashboard("office").Select(t => t.TerminalId));
            Assert.Equal(new[] { "T001" }, svc.getAllTerminalsForDashboard("001").Select(t => t.TerminalId));
        }

        [Fact]
        public void RowsWithARecentHeartBeatAreGreenAndEnterFilters()
        {
            AddTerminal("T001", "Front desk", "p1", DateTime.Now);
            // A heartbeat 25 seconds old does not make its row green, and its IsOnline cell reads
            // false, while a heartbeat of now does make the row green.
            AddTerminal("T002", "Back office", "p2", DateTime.Now.AddSeconds(-25));
            AddTerminal("T003", "Store", "p3", null);
            RuntimeContext.shareInstance().Configuration = new svcConfiguration().getConfiguration();

            frmMain main = new frmMain();
            Call(main, "loadTerminals");
            UltraGrid grid = Field<UltraGrid>(main, "grdTerminal");
            // The count label includes every row, not only the online ones.
            Assert.Equal("3", Field<Label>(main, "lblTerminals").Text);
            Assert.Equal("Demo Customer", Field<Label>(main, "lblCustomer").Text);
            Assert.Equal(Color.LightGreen, grid.Rows[0].Appearance.BackColor);
            Assert.NotEqual(Color.LightGreen, grid.Rows[1].Appearance.BackColor);
            Assert.Equal(false, grid.Rows[1].Cells["IsOnline"].Value);
            Assert.NotEqual(Color.LightGreen, grid.Rows[2].Appearance.BackColor);

            // The spaces around the text show that the filter is trimmed before matching, and
            // pressing Enter in the box runs the filter.
            Field<TextBox>(main, "qryTerminalIdName").Text = " Store ";
            Call(main, "qryTerminalName_KeyDown", null, new KeyEventArgs(Keys.Enter));
            Assert.Equal("T003", grid.Rows.Single().Cells["TerminalId"].Value);
        }
    }
}
