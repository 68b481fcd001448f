/*
 * Drives the terminal screens against the per-test database that TestDb builds. Each test seeds
 * rows through the service classes and opens a form. It then sets the form's private controls,
 * found by reflection, and invokes the click handlers through Call. Message boxes are caught and
 * answered by Answer, so a test can assert on the caption and text a handler shows. Results are
 * read back through fresh service instances, so they come from the database and not from the form.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyveZa.ConfigurationServer.Model.ORM;
using SyveZa.ConfigurationServer.Model.ORM.Tables;
using SyveZa.ConfigurationServer.Win.Components;
using SyveZa.ConfigurationServer.Win.Forms;
using SyveZa.ConfigurationServer.Win.Models;
using Xunit;

namespace SyveZa.ConfigurationServer.Tests
{
    public class TerminalTests : TestDb
    {
        /// <summary>
        /// Finds one RDP input of type T by comparing key with each control's Tag inside the
        /// profile editor's RDP panel. Single throws when no control, or more than one, carries
        /// that tag.
        /// </summary>
        private static T input<T>(Form form, string key) where T : Control
        {
            ucProfileEdit profile = Field<ucProfileEdit>(form, "ucProfileEdit1");
            Control panel = Field<FlowLayoutPanel>(Field<ucRDPParameter>(profile, "ucRDPParameter1"), "flowLayoutPanel1");
            return panel.Controls.OfType<T>().Single(c => key.Equals(c.Tag));
        }

        /// <summary>
        /// Stores a template together with its own profile and RDP row under the same profileId.
        /// Its servers (tpl1,tpl2) and resolution (800x600) differ from AddTerminal's srv1,srv2 and
        /// 1024x768, so later asserts can tell copied template data from a terminal's own.
        /// </summary>
        private static void addTemplate(string profileId, bool isDefault = false)
        {
            new svcProfileTemplate().Add(new ProfileTemplate() { TemplateId = "t-" + profileId, TemplateName = "Template " + profileId, IsDefault = isDefault, ProfileId = profileId },
                new Profile() { ProfileId = profileId, Servers = "tpl1,tpl2", EnableSSH = true }, new RDPParameter() { ProfileId = profileId, Resolution = "800x600", RdpParameters = " /size:800x600", RdpParametersText = "[]" });
        }

        [Fact]
        public void EditSavesTheTerminalItsProfileAndTheRdpParameterString()
        {
            AddTerminal("T001", "Front desk", "p1", null);
            frmTerminalEdit frm = new frmTerminalEdit(new svcTerminal().getTerminalById("T001"), "edit");
            frm.Show();
            ucProfileEdit profile = Field<ucProfileEdit>(frm, "ucProfileEdit1");
            // AddTerminal's servers string srv1,srv2 is shown one server per line.
            Assert.Equal(new[] { "srv1", "srv2" }, Field<TextBox>(profile, "txtServers").Lines);

            Field<TextBox>(frm, "txtTerminalGroup").Text = "G9";
            Field<TextBox>(profile, "txtServers").Lines = new[] { "s1", "s2", "s3" };
            Field<CheckBox>(profile, "chkEnableSSH").Checked = true;
            ComboBox resolution = input<ComboBox>(frm, "resolution");
            // The combo's DataItem text has spaces around the x, and the saved Resolution drops
            // them, as asserted below.
            resolution.SelectedItem = resolution.Items.Cast<DataItem>().Single(i => i.text == "1920 x 1080");
            input<TextBox>(frm, "domain").Text = "corp";
            input<CheckBox>(frm, "clipboard").Checked = true;
            input<NumericUpDown>(frm, "bpp").Value = 24;
            // A null sender and EventArgs.Empty stand for the button's Click; Call rethrows a
            // handler's exception unwrapped.
            Call(frm, "btnSave_Click", null, EventArgs.Empty);

            Assert.True(frm.Updated);
            Assert.Equal("G9", new svcTerminal().getTerminalById("T001").TerminalGroup);
            Profile saved = new svcProfile().getProfileById("p1");
            Assert.Equal("s1,s2,s3", saved.Servers);
            Assert.True(saved.EnableSSH);
            RDPParameter rdp = new svcProfile().getRDPParameterById("p1");
            Assert.Equal("1920x1080", rdp.Resolution);
            // Built from the inputs set above in this order: size from the resolution, /d from
            // domain, +clipboard from the ticked box, then /bpp, each with a leading space.
            Assert.Equal(" /size:1920x1080 /d:corp +clipboard /bpp:24", rdp.RdpParameters);

            // A second form reloads from the database, showing that the inputs themselves come
            // back and not just the derived string.
            frm = new frmTerminalEdit(new svcTerminal().getTerminalById("T001"), "edit");
            frm.Show();
            Assert.Equal("1920 x 1080", input<ComboBox>(frm, "resolution").Text);
            Assert.True(input<CheckBox>(frm, "clipboard").Checked);
            frm.Close();
        }

        [Fact]
        public void EditReadsTheShippedConfigurationFilesWhenTheyAreReadOnly()
        {
            AddTerminal("T001", "Front desk", "p1", null);
            // Both names resolve under the conf folder of the test output and are joined with
            // spaces, so one chattr call covers them.
            string files = string.Join(" ", new[] { "version-1.0.conf", "timezone.conf" }.Select(f => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "conf", f)));
            // Immutable: not even root, who runs the tests, may open them for writing.
            Process.Start("chattr", "+i " + files).WaitForExit();
            // The finally block clears the flag even when an assert fails; otherwise the files
            // stay immutable for later runs.
            try
            {
                frmTerminalEdit frm = new frmTerminalEdit(new svcTerminal().getTerminalById("T001"), "edit");
                frm.Show();
                Assert.NotNull(input<ComboBox>(frm, "resolution"));
                // A filled time zone list shows the form read the files while they could not be
                // opened for writing.
                Assert.NotEmpty(Field<ComboBox>(Field<ucProfileEdit>(frm, "ucProfileEdit1"), "cboTimezone").Items);
                frm.Close();
            }
            finally
            {
                Process.Start("chattr", "-i " + files).WaitForExit();
            }
        }

        [Fact]
        public void AddMakesTerminalProfileAndRdpRowUnderOneNewIdAndRefusesMissingOrTakenIds()
        {
            AddTerminal("T001", "Front desk", "p1", null);
            // A blank Terminal in add mode starts with an empty id box, so the first save must
            // refuse.
            frmTerminalEdit frm = new frmTerminalEdit(new Terminal(), "add");
            frm.Show();
            Action save = () => Call(frm, "btnSave_Click", null, EventArgs.Empty);
            // The empty id is checked first; the duplicate id is checked next, once T001 is typed.
            Assert.Equal("Error: Enter the terminal id.", Answer(save));
            Field<TextBox>(frm, "txtTerminalId").Text = "T001";
            Assert.Equal("Error: A terminal with this id exists already.", Answer(save));
            // Neither refused save sets Updated.
            Assert.False(frm.Updated);

            Field<TextBox>(frm, "txtTerminalId").Text = "T002";
            Field<TextBox>(Field<ucProfileEdit>(frm, "ucProfileEdit1"), "txtServers").Text = "a";
            save();
            Terminal added = new svcTerminal().getTerminalById("T002");
            // The new profile id is a 36-character string of hex digits and dashes, not the
            // terminal id, and both a profile and an RDP row exist under it.
            Assert.Matches("^[0-9a-f-]{36}$", added.ProfileId);
            Assert.Equal("a", new svcProfile().getProfileById(added.ProfileId).Servers);
            Assert.NotNull(new svcProfile().getRDPParameterById(added.ProfileId));
        }

        [Fact]
        public void ApplyingATemplateCopiesItWithoutTakingItsProfileId()
        {
            addTemplate("tp");
            AddTerminal("T001", "Front desk", "p1", null);
            frmTerminalEdit frm = new frmTerminalEdit(new svcTerminal().getTerminalById("T001"), "edit");
            frm.Show();
            Call(frm, "btnApplyTemplate_Click", null, EventArgs.Empty);
            // Lines come back joined by CR LF, and the replaces turn them into the comma list for
            // comparison.
            Assert.Equal("tpl1,tpl2", Field<TextBox>(Field<ucProfileEdit>(frm, "ucProfileEdit1"), "txtServers").Text.Replace("\n", ",").Replace("\r", ""));
            frm.Close();
            // T001 keeps its profile id p1 while p1's RDP row now holds the template's 800x600
            // instead of 1024x768, so applying writes the template's contents into the terminal's
            // own profile.
            Assert.Equal("p1", new svcTerminal().getTerminalById("T001").ProfileId);
            Assert.Equal("800x600", new svcProfile().getRDPParameterById("p1").Resolution);

            // T002 is inserted straight through the context, so it has no profile or RDP row
            // before UpdateTerminalProfile runs.
            using (SyveZaContext context = new SyveZaContext())
            {
                context.Terminals.Add(new Terminal() { TerminalId = "T002", TerminalName = "New", EffectiveDate = DateTime.Today, ExpirationDate = DateTime.Today });
                context.SaveChanges();
            }
            new svcTerminal().UpdateTerminalProfile("T002", "tp");
            string copy = new svcTerminal().getTerminalById("T002").ProfileId;
            Assert.NotEqual("tp", copy);
            Assert.True(new svcProfile().getProfileById(copy).EnableSSH);
            // The template still points at its own profile, so the terminal received a copy under
            // a new id.
            Assert.Equal("tp", new svcProfileTemplate().getTemplateById("t-tp").ProfileId);
        }

        [Fact]
        public void BatchConfigAppliesTemplateGroupAndRdpFieldToTickedTerminalsOnly()
        {
            addTemplate("tp");
            AddTerminal("T001", "Front desk", "p1", null);
            AddTerminal("T002", "Back office", "p2", null);
            AddTerminal("T003", "Store", "p3", null);
            frmBatchConfig frm = new frmBatchConfig();
            frm.Show();
            DataGridView grid = Field<DataGridView>(frm, "grdTerminal");
            // With no row ticked, the handler refuses before changing any terminal.
            Assert.StartsWith("Error: Select the terminals", Answer(() => Call(frm, "btnApplyGroup_Click", null, EventArgs.Empty)));

            // Column 0 is the tick box; the asserts below confirm that rows 0 and 2 are T001 and
            // T003.
            grid.Rows[0].Cells[0].Value = true;
            grid.Rows[2].Cells[0].Value = true;
            Field<TextBox>(frm, "txtGroup").Text = "Hall";
            // Each Answer closes whatever box its handler shows, so the three apply steps run
            // without blocking.
            Answer(() => Call(frm, "btnApplyGroup_Click", null, EventArgs.Empty));
            Answer(() => Call(frm, "btnApplyTemplate_Click", null, EventArgs.Empty));
            Field<TextBox>(frm, "txtRdpValue").Text = "1280x1024";
            Answer(() => Call(frm, "btnApplyRdp_Click", null, EventArgs.Empty));
            frm.Close();

            svcTerminal svc = new svcTerminal();
            // Only the ticked T001 and T003 gained the group. The RDP step runs after the template
            // step, so p1 ends at 1280x1024 rather than 800x600, while the unticked p2 keeps
            // srv1,srv2 and 1024x768.
            Assert.Equal(new[] { "T001", "T003" }, svc.getTerminals("Hall", "").Select(t => t.TerminalId));
            Assert.Equal("tpl1,tpl2", new svcProfile().getProfileById("p3").Servers);
            Assert.Equal("srv1,srv2", new svcProfile().getProfileById("p2").Servers);
            Assert.Equal("1280x1024", new svcProfile().getRDPParameterById("p1").Resolution);
            Assert.Equal("1024x768", new svcProfile().getRDPParameterById("p2").Resolution);
        }

        [Fact]
        public void TerminalManagerFindsByGroupAndNameAndDeletesWithProfile()
        {
            AddTerminal("T001", "Front desk", "p1", null);
            AddTerminal("T002", "Back office", "p2", null);
            AddTerminal("T003", "Store", "p3", null);
            svcTerminal svc = new svcTerminal();
            // A group is a comma list, so T001 is in both A and B; getTerminalGroup returns each
            // name once.
            svc.updateTerminalGroup("T001", "A,B");
            svc.updateTerminalGroup("T002", "B");
            Assert.Equal(new[] { "A", "B" }, new svcTerminal().getTerminalGroup().OrderBy(g => g));
            Assert.Equal(new[] { "T001", "T002" }, new svcTerminal().getTerminals("B", "").Select(t => t.TerminalId));
            // The second argument narrows by name text: office matches Back office only.
            Assert.Equal(new[] { "T002" }, new svcTerminal().getTerminals("B", "office").Select(t => t.TerminalId));

            frmTerminal frm = new frmTerminal();
            frm.Show();
            // The id-or-name filter leaves Store as the only grid row.
            Field<TextBox>(frm, "txtIdName").Text = "Store";
            Call(frm, "btnQuery_Click", null, EventArgs.Empty);
            DataGridView grid = Field<DataGridView>(frm, "grdTerminal");
            Assert.Equal(1, grid.Rows.Count);
            grid.Rows[0].Selected = true;
            // The delete asks for confirmation first. Answering Yes removes the terminal together
            // with its profile and RDP row, and leaves other terminals' profiles in place.
            Assert.StartsWith("Confirm:", Answer(() => Call(frm, "btnDelete_Click", null, EventArgs.Empty), DialogResult.Yes));
            frm.Close();

            Assert.Null(new svcTerminal().getTerminalById("T003"));
            Assert.Null(new svcProfile().getProfileById("p3"));
            Assert.Null(new svcProfile().getRDPParameterById("p3"));
            Assert.NotNull(new svcProfile().getProfileById("p2"));
        }
    }
}
