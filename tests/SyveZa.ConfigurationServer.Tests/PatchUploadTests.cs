/*
 * Tests the patch list form and the upload form. The upload tests run against an sshd from the
 * SshServer fixture, which xUnit creates once for the class and disposes after its last test.
 * uploadForm fills the upload form's connection fields for a list of terminal IPs, a local file, a
 * remote folder and a password. Each test then clicks upload and checks both the message and the
 * remote file system. Because the server runs on this machine, that remote file system is the
 * local one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyveZa.ConfigurationServer.Model.ORM;
using SyveZa.ConfigurationServer.Win.Forms;
using Xunit;

namespace SyveZa.ConfigurationServer.Tests
{
    public class PatchUploadTests : TestDb, IClassFixture<SshServer>
    {
        private readonly SshServer ssh;

        public PatchUploadTests(SshServer ssh)
        {
            this.ssh = ssh;
        }

        [Fact]
        public void PatchesAreAddedEditedAndDeletedAndNeedAFileName()
        {
            frmPatch frm = new frmPatch();
            frm.Show();
            Action save = () => Call(frm, "btnSave_Click", null, EventArgs.Empty);
            Field<TextBox>(frm, "txtPatchDesc").Text = "Fix";
            // Without a file name the save is refused and no patch is stored.
            Assert.Equal("Error: Enter the patch file name.", Answer(save));
            Assert.Empty(new svcPatch().getAllPatches());

            Field<TextBox>(frm, "txtPatchFileName").Text = "fix.zip";
            save();
            // Selecting the saved row makes the next save edit that patch instead of adding a
            // second one, as the Single below confirms.
            DataGridView grid = Field<DataGridView>(frm, "grdPatch");
            grid.Rows[0].Selected = true;
            Field<TextBox>(frm, "txtState").Text = "released";
            save();
            Assert.Equal("released", new svcPatch().getAllPatches().Single().State);
            // The patch id is a generated GUID in its 36-character text form.
            Assert.Matches("^[0-9a-f-]{36}$", new svcPatch().getAllPatches().Single().PatchId);

            grid.Rows[0].Selected = true;
            // Delete asks for confirmation first, and answering Yes removes the selected patch.
            Assert.StartsWith("Confirm:", Answer(() => Call(frm, "btnDelete_Click", null, EventArgs.Empty), DialogResult.Yes));
            frm.Close();
            Assert.Empty(new svcPatch().getAllPatches());
        }

        private frmUpload uploadForm(List<string> ips, string file, string folder, string password)
        {
            frmUpload frm = new frmUpload(ips);
            frm.Show();
            Field<TextBox>(frm, "txtPort").Text = ssh.Port.ToString();
            Field<TextBox>(frm, "txtUser").Text = SshServer.User;
            Field<TextBox>(frm, "txtPassword").Text = password;
            Field<TextBox>(frm, "txtLocalFile").Text = file;
            Field<TextBox>(frm, "txtRemoteFolder").Text = folder;
            return frm;
        }

        [Fact]
        public void UploadSendsTheFileIntoANewRemoteFolder()
        {
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, new byte[] { 1, 2, 3, 250 });
            // A new folder two levels deep, so the upload has to create both the folder and its
            // parent.
            string folder = "/tmp/syveza-upload-" + Guid.NewGuid().ToString("N") + "/patches";
            frmUpload frm = uploadForm(new List<string>() { "127.0.0.1" }, file, folder, SshServer.Password);
            Assert.Equal("Info: The file has been uploaded.", Answer(() => Call(frm, "btnUpload_Click", null, EventArgs.Empty)));
            frm.Close();
            // The remote path is on this machine, so the local File API can compare the uploaded
            // bytes with the original.
            Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(folder + "/" + Path.GetFileName(file)));

            // Each terminal is sent the file; one that cannot be reached is named and stops no other.
            File.Delete(folder + "/" + Path.GetFileName(file));
            frm = uploadForm(new List<string>() { "127.0.0.2", "127.0.0.1" }, file, folder, SshServer.Password);
            // The error gives the cause and then the failing address in brackets.
            Assert.Equal("Error: Upload failed: Connection refused (127.0.0.2)", Answer(() => Call(frm, "btnUpload_Click", null, EventArgs.Empty)));
            frm.Close();
            Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(folder + "/" + Path.GetFileName(file)));
            // Removes the random parent folder together with the patches folder inside it.
            Directory.Delete(Path.GetDirectoryName(folder), true);
            File.Delete(file);
        }

        [Fact]
        public void UploadRefusesNoTerminalNoFileAWrongPasswordAndAChangedHostKey()
        {
            string file = Path.GetTempFileName();
            frmUpload frm = uploadForm(new List<string>(), file, "/tmp", SshServer.Password);
            // An empty IP list is refused before any connection is tried.
            Assert.Equal("Error: Select the terminal to upload to first.", Answer(() => Call(frm, "btnUpload_Click", null, EventArgs.Empty)));
            frm.Close();
            // A local path that does not exist counts as no file chosen.
            frm = uploadForm(new List<string>() { "127.0.0.1" }, file + ".missing", "/tmp", SshServer.Password);
            Assert.Equal("Error: Choose the file to upload.", Answer(() => Call(frm, "btnUpload_Click", null, EventArgs.Empty)));
            frm.Close();
            frm = uploadForm(new List<string>() { "127.0.0.1" }, file, "/tmp", "wrong");
            // A wrong password shows up as the SSH permission error.
            Assert.StartsWith("Error: Upload failed: Permission denied", Answer(() => Call(frm, "btnUpload_Click", null, EventArgs.Empty)));
            frm.Close();

            // known_hosts records a server on a non-standard port in the bracketed [host]:port
            // form.
            string host = "[127.0.0.1]:" + ssh.Port;
            // This seeds a fixed key for this host and port that cannot match the key the fixture
            // generated for this run, so the upload sees a changed host key.
            File.WriteAllText(SshServer.KnownHosts, host + " ssh-ed25519 AAAAC3NzaC1lZDI1NTE5AAAAIE5vdCB0aGUga2V5IHRoaXMgc2VydmVyIHNlbmRzLg==\n");
            string folder = "/tmp/syveza-upload-" + Guid.NewGuid().ToString("N");
            frm = uploadForm(new List<string>() { "127.0.0.1" }, file, folder, SshServer.Password);
            Assert.Equal("Error: Upload failed: The host key of " + host + " differs from the one in " + SshServer.KnownHosts + ". (127.0.0.1)", Answer(() => Call(frm, "btnUpload_Click", null, EventArgs.Empty)));
            frm.Close();
            // The folder was never created, so the host key check comes before any remote file
            // work.
            Assert.False(Directory.Exists(folder));
            // Removed so that later tests start with no recorded host keys.
            File.Delete(SshServer.KnownHosts);
            File.Delete(file);
        }
    }
}
