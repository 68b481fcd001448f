/*
 * Takes the profile template form through save, edit, reopen and delete. It checks that the
 * template keeps one profile row and one RDP parameter row under the same ProfileId throughout.
 * Once a template exists, the form works on it: the second save updates it, and a newly opened
 * form loads it back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SyveZa.ConfigurationServer.Model.ORM;
using SyveZa.ConfigurationServer.Model.ORM.Tables;
using SyveZa.ConfigurationServer.Win.Components;
using SyveZa.ConfigurationServer.Win.Forms;
using Xunit;

namespace SyveZa.ConfigurationServer.Tests
{
    public class ProfileTests : TestDb
    {
        [Fact]
        public void TemplatesAreAddedEditedAndDeletedWithTheirProfileAndRdpRow()
        {
            frmProfile frm = new frmProfile();
            frm.Show();
            Action save = () => Call(frm, "btnSave_Click", null, EventArgs.Empty);
            ucProfileEdit profile = Field<ucProfileEdit>(frm, "ucProfileEdit1");
            // Without a template name the save is refused and no template is stored.
            Assert.Equal("Error: Enter the template name.", Answer(save));
            Assert.Empty(new svcProfileTemplate().getAllProfileTemplate());

            Field<TextBox>(frm, "txtTemplateName").Text = "Office";
            Field<CheckBox>(frm, "chkIsDefault").Checked = true;
            // The server lines are stored joined with commas, as the check of Servers below shows.
            Field<TextBox>(profile, "txtServers").Lines = new[] { "rdp1", "rdp2" };
            Field<CheckBox>(profile, "chkAutoLogon").Checked = true;
            Answer(save);
            ProfileTemplate template = new svcProfileTemplate().getAllProfileTemplate().Single();
            Assert.Matches("^[0-9a-f-]{36}$", template.TemplateId);
            Assert.True(template.IsDefault);
            Assert.Equal("rdp1,rdp2", new svcProfile().getProfileById(template.ProfileId).Servers);
            // Saving a template also writes an RDP parameter row keyed by the template's
            // ProfileId.
            Assert.NotNull(new svcProfile().getRDPParameterById(template.ProfileId));

            Field<TextBox>(frm, "txtTemplateName").Text = "Office 2";
            Field<CheckBox>(profile, "chkAutoLogon").Checked = false;
            Answer(save);
            frm.Close();

            frm = new frmProfile();
            frm.Show();
            profile = Field<ucProfileEdit>(frm, "ucProfileEdit1");
            Assert.Equal("Office 2", Field<TextBox>(frm, "txtTemplateName").Text);
            Assert.False(Field<CheckBox>(profile, "chkAutoLogon").Checked);
            // The edit kept the original ProfileId instead of creating a new profile.
            Assert.Equal(template.ProfileId, new svcProfileTemplate().getAllProfileTemplate().Single().ProfileId);

            // Delete asks for confirmation, then removes the template together with its profile
            // and its RDP row.
            Assert.StartsWith("Confirm:", Answer(() => Call(frm, "btnDelete_Click", null, EventArgs.Empty), DialogResult.Yes));
            frm.Close();
            Assert.Empty(new svcProfileTemplate().getAllProfileTemplate());
            Assert.Null(new svcProfile().getProfileById(template.ProfileId));
            Assert.Null(new svcProfile().getRDPParameterById(template.ProfileId));
        }
    }
}
