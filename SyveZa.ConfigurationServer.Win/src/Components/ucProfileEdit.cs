/*
 * Edits one Profile record together with its separate RDP parameter record. setProfile copies the
 * profile's fields into the controls, then loads the RDP record by ProfileId through svcProfile
 * and passes it to the embedded ucRDPParameter. getProfile writes the control values back into
 * that same Profile instance, and getRdpParameter returns the embedded control's record. The
 * server list is stored as one comma-separated string but edited one server per line. On Load, the
 * timezone combo box is filled from a JSON file under the conf folder.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveZa.ConfigurationServer.Win.Services;
using System.IO;
using SyveZa.ConfigurationServer.Model.ORM;
using SyveZa.ConfigurationServer.Win.Models;
using Newtonsoft.Json;

namespace SyveZa.ConfigurationServer.Win.Components
{
    public partial class ucProfileEdit : UserControl
    {
        /// <summary>
        /// Set by setProfile and mutated in place by getProfile, so the caller gets back the object
        /// it passed in; while null, getProfile creates a new Profile.
        /// </summary>
        private SyveZa.ConfigurationServer.Model.ORM.Tables.Profile CurrentProfile = null;
        /// <summary>
        /// Read only by CheckTimezoneFileExists and ReadTimeZoneList.
        /// </summary>
        private static string TIMEZONE_FILE_PATH = AppDomain.CurrentDomain.BaseDirectory + @"\conf\timezone.conf";

        public ucProfileEdit()
        {
            InitializeComponent();
        }

        private void ucProfileEdit_Load(object sender, EventArgs e)
        {
            Funcs.setLanguageUI(this);
            loadTimezoneList();
        }

        /// <summary>
        /// Only direct children are touched. The group box is skipped, so the embedded
        /// ucRDPParameter inside it stays enabled here and is switched by its own setEditable in
        /// setProfile.
        /// </summary>
        private void setEditable(bool isEditable)
        {
            foreach (Control c in this.Controls)
            {
                if (c is Label || c is GroupBox)
                    continue;
                c.Enabled = isEditable;
            }
        }

        public void setProfile(SyveZa.ConfigurationServer.Model.ORM.Tables.Profile profile, bool isEditable)
        {
            this.CurrentProfile = profile;
            setEditable(isEditable);
            List<String> arrServers = new List<string>();
            // Each comma-separated entry becomes one line, so "a,b" shows as two lines; an empty
            // Servers string gives a single empty line.
            string[] arrServer = profile.Servers.Split(',');
            for (int i = 0; i < arrServer.Length; i++)
            {
                arrServers.Add(arrServer[i]);
            }
            txtServers.Lines = arrServers.ToArray();

            // The combo box keeps its default editable style, so a stored value missing from its
            // items is still shown as typed text.
            cboConnectStrategy.Text = profile.ConnectStrategy;
            chkAutoLogon.Checked = profile.AutoLogon;
            txtNTPServer.Text = profile.NtpServer;
            txtScheduledShutdown.Text = profile.ScheduledShutdown;
            cboTimezone.Text = profile.TimeZone;
            chkAllowReconfig.Checked = profile.AllowReconfig;
            chkAllowUsingCache.Checked = profile.AllowUsingCache;
            chkEnableSSH.Checked = profile.EnableSSH;
            txtScheduledShutdown.Text = profile.ScheduledShutdown;
            chkAutoUpdate.Checked = profile.AutoUpdate;

            ucRDPParameter1.setEditable(isEditable);
            // RDP settings live in their own record keyed by ProfileId; setRDPParameters ignores a
            // null result and keeps whatever it showed before.
            SyveZa.ConfigurationServer.Model.ORM.Tables.RDPParameter rdpParameter = new svcProfile().getRDPParameterById(profile.ProfileId);
            ucRDPParameter1.setRDPParameters(rdpParameter);

        }

        public SyveZa.ConfigurationServer.Model.ORM.Tables.Profile getProfile()
        {
            if (CurrentProfile == null)
                CurrentProfile = new SyveZa.ConfigurationServer.Model.ORM.Tables.Profile();
            CurrentProfile.AllowReconfig = chkAllowReconfig.Checked;
            CurrentProfile.NtpServer = txtNTPServer.Text;
            CurrentProfile.TimeZone = cboTimezone.Text;
            CurrentProfile.AutoLogon = chkAutoLogon.Checked;
            CurrentProfile.ConnectStrategy = cboConnectStrategy.Text;
            CurrentProfile.ScheduledShutdown = txtScheduledShutdown.Text;
            CurrentProfile.AllowUsingCache = chkAllowUsingCache.Checked;
            CurrentProfile.EnableSSH = this.chkEnableSSH.Checked;
            CurrentProfile.ScheduledShutdown = txtScheduledShutdown.Text;
            CurrentProfile.AutoUpdate = chkAutoUpdate.Checked;
            // Lines are joined with commas, and a comma is added only once the string is
            // non-empty. Lines "a","b" give "a,b"; lines "","b" give "b"; lines "a","","b" give
            // "a,,b".
            string servers = string.Empty;
            for (int i = 0; i < txtServers.Lines.Length; i++)
            {
                servers += (servers == string.Empty ? "" : ",") + txtServers.Lines[i];
            }
            CurrentProfile.Servers = servers;
            return CurrentProfile;

        }

        /// <summary>
        /// The RDP record is separate from the Profile, so callers must read and store both.
        /// </summary>
        public SyveZa.ConfigurationServer.Model.ORM.Tables.RDPParameter getRdpParameter()
        {
            return ucRDPParameter1.getRDPParameters();
        }

        #region loadTimezoneList
        private void loadTimezoneList()
        {
            // Without the file, the combo box gets no data source and its list stays empty.
            if (!CheckTimezoneFileExists())
                return;

            Timezone tzData = ReadTimeZoneList();
            tzData.Timezones.Sort();
            this.cboTimezone.DataSource = tzData.Timezones;
        }

        public bool CheckTimezoneFileExists()
        {
            FileInfo file = new FileInfo(TIMEZONE_FILE_PATH);
            if (!file.Exists)
                return false;

            return true;
        }

        /// <summary>
        /// The file is read whole and decoded as UTF-8 JSON. It is opened with FileMode.Open, which
        /// throws if the file is absent, so callers check existence first.
        /// </summary>
        public Timezone ReadTimeZoneList()
        {
            string str = string.Empty;

            using (FileStream fs = new FileStream(TIMEZONE_FILE_PATH, FileMode.Open, FileAccess.Read))
            {
                int fileLength = (int)fs.Length;
                Byte[] b = new Byte[fileLength];
                fs.Read(b, 0, b.Length);
                str = System.Text.Encoding.UTF8.GetString(b);
            }

            return JsonConvert.DeserializeObject<Timezone>(str);
        }
        #endregion
    }
}
