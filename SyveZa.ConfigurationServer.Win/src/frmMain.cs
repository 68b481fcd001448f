/*
 * A tray-resident console lists terminals in a grid and sends them commands. On Load it localises
 * the menu and texts, makes sure the SQLite schema exists, and loads the configuration into the
 * shared RuntimeContext. It then refuses to start while the protection time lies ahead, and
 * requires a log-on before binding the terminal list. Once logged on, timerRefresh reloads the
 * list every five seconds, and InitializeRow marks each row online or offline from its heartbeat
 * age. The IsSelected checkboxes choose the targets for the shutdown, reboot and upload actions.
 * The tile menu opens modal forms by item key, and closing asks for confirmation; declining
 * minimises to the tray, and double-clicking the tray icon restores the window.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using SyveZa.ConfigurationServer.Model.ORM.Tables;
using SyveZa.ConfigurationServer.Model.ORM;
using SyveZa.ConfigurationServer.Model.ORM.Views;
using Microsoft.Win32;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.IO;
using SyveZa.ConfigurationServer.Win.Services;
using Infragistics.Win.UltraWinListView;

namespace SyveZa.ConfigurationServer.Win
{
    /// <summary>
    /// Layout and event wiring come from InitializeComponent, and the handlers below depend on the
    /// control names and grid column keys set there.
    /// </summary>
    public class frmMain : Form
    {
        /// <summary>
        /// Holds the NotifyIcon, the Timer, the Excel exporter and the ToolTip created with it, and
        /// is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Only the controls are built here; the database and the services are first touched in
        /// frmMain_Load.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
        }

        #region event
        /// <summary>
        /// Also reached after a declined close, since frmMain_FormClosing sets Minimized.
        /// notifyIcon1_DoubleClick reverses both settings.
        /// </summary>
        private void frmMain_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                this.Hide();
                this.ShowInTaskbar = false;
            }
        }

        /// <summary>
        /// Show must come before restoring WindowState so the hidden window reappears in normal
        /// size.
        /// </summary>
        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
            this.ShowInTaskbar = true;
            this.Activate();
        }
        /// <summary>
        /// Runs in a fixed order: version label, menu, language, checks, log-on, and then the grid
        /// and timer.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Mono raises Load again when ShowInTaskbar recreates the window on the way back
            // from the tray; the console is logged on by then.
            if (timerRefresh.Enabled) return;

            // A missing version key still shows the prefix, because concatenating a null string
            // adds nothing.
            this.lblVersion.Text = "Version: " + System.Configuration.ConfigurationManager.AppSettings["version"];

            // The menu and form texts are localised before the checks and log-on, so any error
            // shown there appears in the chosen language.
            loadMenu();
            Funcs.setLanguageUI(this);

            if (!doCheck())
            {
                // Close still goes through frmMain_FormClosing, so the exit confirmation is shown
                // here too.
                this.Close();
                return;
            }

            // The terminal list is loaded only after a successful log-on; otherwise the form
            // closes.
            if (logon())
                init();
            else
                this.Close();
        }

        /// <summary>
        /// The dialog is modal, so isAuthorized is read only after the user has finished with it.
        /// </summary>
        private bool logon()
        {
            // A fresh logon form is created each time, so isAuthorized always starts from that
            // form's initial state.
            Forms.frmLogon logon = new Forms.frmLogon();
            logon.ShowDialog(this);
            logon.Activate();
            return logon.isAuthorized;
        }

        /// <summary>
        /// timerRefresh is started only here, so its Enabled state also marks a completed log-on,
        /// which frmMain_Load tests.
        /// </summary>
        private void init()
        {
            loadTerminals();
            timerRefresh.Start();
        }

        /// <summary>
        /// Called from init, the timer, the Filter and Refresh buttons, the Enter key in the filter
        /// box, and after the editors close. Each call replaces the whole data source.
        /// </summary>
        private void loadTerminals()
        {
            // The trimmed text is the filter; an empty box is passed as an empty string.
            string qryTerminalIdName = this.qryTerminalIdName.Text.Trim();

            Cursor.Current = Cursors.Hand;

            // A new service object is made for each call, and the query always uses the current
            // filter text, including on timer ticks.
            List<VwTerminal> terminals = new svcTerminal().getAllTerminalsForDashboard(qryTerminalIdName);
            // Shows the number of rows returned after filtering; a filter that matches 3 of 10
            // terminals shows 3.
            this.lblTerminals.Text = terminals.Count.ToString();
            // Reads the configuration stored by loadConfigFile, so doCheck must have succeeded
            // before this runs.
            this.lblCustomer.Text = Models.RuntimeContext.shareInstance().Configuration.CustomerName;

            // Binding raises InitializeRow for each row, which derives the online flag and colour.
            this.grdTerminal.DataSource = terminals;
            this.grdTerminal.DataBind();

            // The designer sets AllowUpdate to False. It is re-enabled after binding, and since
            // every other column is NoEdit, only the IsSelected checkbox becomes editable.
            this.grdTerminal.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Configuration must be loaded before checkProtectionTime and before loadTerminals, which
        /// reads CustomerName from it. Any exception is shown to the user and turns into false, so
        /// Load closes the form.
        /// </summary>
        private bool doCheck()
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.Hand;

                // The schema check comes first, because reading the configuration needs the table
                // that schema.sql creates.
                checkIfNeedToInit();

                loadConfigFile();

                checkProtectionTime();

                return true;
            }
            catch (Exception ex)
            {
                Funcs.popError(ex.Message);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }

            return false;
        }

        /// <summary>
        /// EF cannot create the SQLite tables, so a database without them is made from
        /// conf\schema.sql, which also holds the configuration row.
        /// </summary>
        private void checkIfNeedToInit()
        {
            using (SyveZaContext context = new SyveZaContext())
            {
                // COUNT(*) returns exactly one row, so Single cannot fail on an empty result; a
                // count above zero means the configuration table already exists.
                if (context.Database.SqlQuery<int>("SELECT COUNT(*) FROM sqlite_master WHERE type = {0} AND name = {1}", "table", "SyveZaConfiguration").Single() > 0)
                    return;
                // The whole file runs as one command. A missing file or a failing statement
                // throws, and doCheck shows the message and returns false.
                context.Database.ExecuteSqlCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "conf", "schema.sql")));
            }
        }

        /// <summary>
        /// A ProtectionTime equal to or earlier than now passes, because Compare must return a
        /// strictly positive value to throw.
        /// </summary>
        private void checkProtectionTime()
        {
            // Startup is refused while the configured ProtectionTime is still later than the
            // current time. The thrown message is shown by doCheck.
            if (DateTime.Compare(Models.RuntimeContext.shareInstance().Configuration.ProtectionTime, DateTime.Now) > 0)
            {
                throw new Exception(Funcs.getLanguangeString("message_19"));
            }
        }

        /// <summary>
        /// The configuration is stored in the shared singleton, so any code that reads
        /// RuntimeContext.shareInstance() sees this same object.
        /// </summary>
        private void loadConfigFile()
        {
            var configFile = new svcConfiguration().getConfiguration();

            Models.RuntimeContext.shareInstance().Configuration = configFile;
        }

        private void grdTerminal_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            if (e.Row.Index < 0) return;

            // The grid uses OutlookGroupBy, so a group-by row can be double-clicked. It has no
            // TerminalId cell and is ignored.
            if (e.Row is Infragistics.Win.UltraWinGrid.UltraGridGroupByRow) return;
            // The TerminalId cell becomes the key for the service lookup in openTerminalEditor.
            string terminalId = e.Row.Cells["TerminalId"].Value.ToString();

            openTerminalEditor(terminalId);
        }

        /// <summary>
        /// The designer sets the interval to 5000 ms, so the filter text typed into the box stays
        /// in force across refreshes.
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            this.loadTerminals();
        }

        /// <summary>
        /// The language is set before setLanguageUI is called, so the texts are applied in the new
        /// language.
        /// </summary>
        private void mnuCN_Click(object sender, EventArgs e)
        {
            Funcs.setLanguage("zh-CN");
            Funcs.setLanguageUI(this);
            // Menu captions are localised only when items are created, so the list is rebuilt
            // after a language change.
            this.loadMenu();
        }

        /// <summary>
        /// Same as mnuCN_Click, but with the en-US culture.
        /// </summary>
        private void mnuEN_Click(object sender, EventArgs e)
        {
            Funcs.setLanguage("en-US");
            Funcs.setLanguageUI(this);
            this.loadMenu();
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            loadTerminals();
        }

        /// <summary>
        /// Enter runs the same reload as the Filter button; the sender and arguments passed on are
        /// not read by btnFilter_Click.
        /// </summary>
        private void qryTerminalName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnFilter_Click(sender , e);
            }
        }

        /// <summary>
        /// The editor is opened in "edit" mode with the record read fresh from the service, not
        /// taken from the grid row.
        /// </summary>
        private void openTerminalEditor(string terminalId)
        {
            var terminalInfo = new svcTerminal().getTerminalById(terminalId);

            Forms.frmTerminalEdit frmEdit = new Forms.frmTerminalEdit(terminalInfo, "edit");

            // Modal, so Updated is read only after the editor has closed.
            frmEdit.ShowDialog();

            // The grid is reloaded only if the editor reports a change.
            if (frmEdit.Updated) loadTerminals();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            loadTerminals();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            // Only the .xls type is offered, and FileName supplies terminals.xls as the default
            // name.
            dialog.Filter = "Excel File（*.xls）|*.xls";
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = true;
            dialog.FileName = "terminals.xls";
            // Cancelling the dialog writes nothing and shows no message.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string localFilePath = dialog.FileName;
                // The export writes the grid as displayed, including its current filters and sort
                // order.
                ultraGridExcelExporter1.Export(this.grdTerminal, localFilePath);

                Funcs.popInfo(Funcs.getLanguangeString("message_41"));
            }
        }

        /// <summary>
        /// The keys match those set in loadMenu; an item with any other key does nothing.
        /// </summary>
        private void ultraListView1_ItemDoubleClick(object sender, ItemDoubleClickEventArgs e)
        {
            if (e.Item.Key.Equals("terminals"))
            {
                Forms.frmTerminal frm = new Forms.frmTerminal();
                frm.ShowDialog(this);
                // The list is always reloaded after the terminal manager closes, since terminals
                // may have been added or removed there.
                loadTerminals();
            }
            else if (e.Item.Key.Equals("profiles"))
            {
                // The profile, license, patch, batch and password dialogs do not reload the grid
                // when they close.
                Forms.frmProfile frm = new Forms.frmProfile();
                frm.ShowDialog(this);
            }
            else if (e.Item.Key.Equals("licenses"))
            {
                Forms.frmLicense frm = new Forms.frmLicense();
                frm.ShowDialog(this);
            }
            else if (e.Item.Key.Equals("patch"))
            {
                Forms.frmPatch frm = new Forms.frmPatch();
                frm.ShowDialog(this);
            }
            else if (e.Item.Key.Equals("batchconfig"))
            {
                Forms.frmBatchConfig frm = new Forms.frmBatchConfig();
                frm.ShowDialog(this);
            }
            else if (e.Item.Key.Equals("password"))
            {
                Forms.frmChangePassword frm = new Forms.frmChangePassword();
                frm.ShowDialog(this);
            }
            else if (e.Item.Key.Equals("tools"))
            {
                openOnlineToolsUrl();
            }
            else if (e.Item.Key.Equals("exit"))
            {
                // The close still passes through frmMain_FormClosing, so the user can decline it
                // and end up in the tray.
                this.Close();
            }
        }

        /// <summary>
        /// Every close, including the one from a failed startup check, asks the message_31
        /// confirmation.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Funcs.popConfirm(Funcs.getLanguangeString("message_31")))
            {
                // Mono otherwise finalizes the shown tray icon after the window is gone and fails.
                notifyIcon1.Dispose();
                e.Cancel = false;
            }
            else
            {
                // Declining the confirmation cancels the close and minimises instead.
                // frmMain_SizeChanged then hides the window to the tray.
                this.WindowState = FormWindowState.Minimized;
                e.Cancel = true;
            }
        }
        #endregion

        #region method
        /// <summary>
        /// The designer-built items are replaced here. The keys must match the strings tested in
        /// ultraListView1_ItemDoubleClick.
        /// </summary>
        private void loadMenu()
        {
            // Clearing first keeps a rebuild after a language change from duplicating the tiles;
            // the call order below is the tile order.
            this.ultraListView1.Items.Clear();
            addMenuItem("main.button_4","terminals",Properties.Resources.terminal);
            addMenuItem("main.button_1","profiles",Properties.Resources.config1);
            addMenuItem("main.button_2", "batchconfig", Properties.Resources.config);
            addMenuItem("main.button_7", "patch", Properties.Resources.patch);
            addMenuItem("main.button_5","licenses",Properties.Resources.license);
            addMenuItem("main.button_8","password",Properties.Resources.password);
            addMenuItem("main.button_9", "tools", Properties.Resources.tools);
            addMenuItem("main.button_3","exit",Properties.Resources.close);
        }

        /// <summary>
        /// text is a language key, not display text; key is what ultraListView1_ItemDoubleClick
        /// compares against.
        /// </summary>
        private void addMenuItem(string text, string key, System.Drawing.Image img)
        {
            // The caption is looked up by its language key when the item is created, so it does
            // not follow later language changes on its own.
            UltraListViewItem item = new UltraListViewItem(Funcs.getLanguangeString(text), null, null);
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            appearance.Image = img;
            item.Key = key;
            item.Appearance = appearance;
            this.ultraListView1.Items.Add(item);
        }

        /// <summary>
        /// Any failure, including a missing registry key that leaves reg null, is caught and shown
        /// with popError.
        /// </summary>
        private void openOnlineToolsUrl()
        {
            try
            {
                // This reads the default command for the http class and takes the first
                // double-quoted part as the executable path. If the command has no quoted part,
                // nothing is started.
                RegistryKey reg = Registry.ClassesRoot.OpenSubKey("http\\shell\\open\\command\\");
                string regUrl = reg.GetValue("").ToString();
                // Captures the text inside the first pair of double quotes; a command of
                // "C:\B\b.exe" -- "%1" gives C:\B\b.exe.
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("\"([^\"]+)\"");
                System.Text.RegularExpressions.MatchCollection mc = regex.Matches(regUrl);
                string pathForIE = "";
                if (mc.Count > 0)
                {
                    pathForIE = mc[0].Groups[1].Value;

                    var urlFromConfig = System.Configuration.ConfigurationManager.AppSettings["onlineToolsUrl"];
                    // A missing or blank onlineToolsUrl setting falls back to the built-in
                    // address.
                    if (urlFromConfig != null && urlFromConfig.Trim() != string.Empty)
                        urlFromConfig = System.Configuration.ConfigurationManager.AppSettings["onlineToolsUrl"];
                    else
                        urlFromConfig = "http://www.syveza.example";

                    // Starts the executable taken from the registry, passing the URL as its only
                    // argument.
                    System.Diagnostics.Process.Start(pathForIE, urlFromConfig);
                }
            }
            catch (Exception ex)
            {
                Funcs.popError("打开在线工具失败: " + ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Raised for each row on every bind, so each timer refresh checks the online state again
        /// against the current clock.
        /// </summary>
        private void grdTerminal_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            if (e.Row.Cells["LastHeartBeatTime"].Value == null)
            {
                e.Row.Cells["IsOnline"].Value = false;
            }
            else
            {
                // Rows with no heartbeat, or one older than 20 seconds, are forced offline. A
                // heartbeat 25 s ago gives offline; one 15 s ago keeps whatever IsOnline the data
                // source supplied.
                TimeSpan span = DateTime.Now.Subtract(DateTime.Parse(e.Row.Cells["LastHeartBeatTime"].Value.ToString()));
                if (span.TotalSeconds > 20) e.Row.Cells["IsOnline"].Value = false;
            }

            // IsOnline must be non-null here, because bool.Parse throws on a null-derived empty
            // string. Only online rows are tinted green.
            if (bool.Parse(e.Row.Cells["IsOnline"].Value.ToString()) == true)
            {
                e.Row.Appearance.BackColor = System.Drawing.Color.LightGreen;
            }
        }

        private void ultraListView1_ItemActivated(object sender, ItemActivatedEventArgs e)
        {

        }

        private void mnuExecUpgradeScripts_Click(object sender, EventArgs e)
        {
            Forms.frmExecUpgradeScripts frm = new Forms.frmExecUpgradeScripts();
            frm.ShowDialog(this);
        }

        private void mnuCheckUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                System.Net.WebClient wc = new System.Net.WebClient();
                wc.Credentials = System.Net.CredentialCache.DefaultCredentials;
                byte[] bytes = wc.DownloadData("http://www.syveza.example/patches/1560494579000/resources/");
                string str = System.Text.Encoding.Default.GetString(bytes);

                System.Console.WriteLine(str);
                using (StreamWriter sw = new StreamWriter(@"c:\test\ouput.html"))
                {
                    sw.Write(str);
                }
                System.Console.ReadLine();
            }
            catch (System.Net.WebException ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        private void btnShutdown_Click(object sender, EventArgs e)
        {
            // One service instance is used for every command added in this loop.
            svcCommand svc = new svcCommand();
            bool isSelected = false;
            for (int i = 0; i < this.grdTerminal.Rows.Count; i++)
            {
                // IsSelected is cast directly, so every row must hold a non-null bool.
                if (((bool)this.grdTerminal.Rows[i].Cells["IsSelected"].Value) == true)
                {
                    isSelected = true;
                    // One command is added per selected terminal, with a time of now plus 180
                    // seconds (for example 10:00:00 gives 10:03:00).
                    svc.Add(this.grdTerminal.Rows[i].Cells["TerminalId"].Value.ToString(), "shutdown", "command", DateTime.Now.AddSeconds(180));
                }
            }

            // The success message is shown only when at least one row was selected; otherwise a
            // selection error is shown.
            if (!isSelected)
                Funcs.popError(Funcs.getLanguangeString("message_46"));
            else
                Funcs.popInfo(Funcs.getLanguangeString("message_48"));
        }

        /// <summary>
        /// Works like btnShutdown_Click, but adds "reboot" commands and shows message_47 when no
        /// row is ticked.
        /// </summary>
        private void btnReboot_Click(object sender, EventArgs e)
        {
            svcCommand svc = new svcCommand();
            bool isSelected = false;
            for (int i = 0; i < this.grdTerminal.Rows.Count; i++)
            {
                // IsSelected must be a non-null bool for the cast to succeed.
                if (((bool)this.grdTerminal.Rows[i].Cells["IsSelected"].Value) == true)
                {
                    isSelected = true;
                    // A reboot command is added per selected terminal, with a time 180 seconds
                    // from now.
                    svc.Add(this.grdTerminal.Rows[i].Cells["TerminalId"].Value.ToString(), "reboot", "command", DateTime.Now.AddSeconds(180));
                }
            }

            // The success message message_48 is the same one shown for shutdown.
            if (!isSelected)
                Funcs.popError(Funcs.getLanguangeString("message_47"));
            else
                Funcs.popInfo(Funcs.getLanguangeString("message_48"));
        }

        /// <summary>
        /// This sets only the checkbox values; commands are not sent until a command button is
        /// pressed.
        /// </summary>
        private void btnSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Goes over grdTerminal.Rows, so a filtered-out row may also be ticked.
            for (int i = 0; i < this.grdTerminal.Rows.Count; i++)
            {
                this.grdTerminal.Rows[i].Cells["IsSelected"].Value = true;
            }
        }

        /// <summary>
        /// Clearing every box leaves the command buttons showing their selection error until a row
        /// is ticked again.
        /// </summary>
        private void btnSelectNone_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            for (int i = 0; i < this.grdTerminal.Rows.Count; i++)
            {
                this.grdTerminal.Rows[i].Cells["IsSelected"].Value = false;
            }
        }

        /// <summary>
        /// Collects the Ip values of the ticked rows in grid order; with no row ticked, frmUpload
        /// still opens, with an empty list.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            List<string> ips = new List<string>();
            for (int i = 0; i < this.grdTerminal.Rows.Count; i++)
            {
                if (((bool)this.grdTerminal.Rows[i].Cells["IsSelected"].Value) == true)
                {
                    // The Ip cell is converted with ToString, so each ticked row needs a non-null
                    // Ip.
                    ips.Add(this.grdTerminal.Rows[i].Cells["Ip"].Value.ToString());
                }
            }
            SyveZa.ConfigurationServer.Win.Forms.frmUpload frm = new SyveZa.ConfigurationServer.Win.Forms.frmUpload(ips);
            frm.ShowDialog(this);
        }
        #region control
        /// <summary>
        /// Disposing components also releases the tray icon, the timer and the exporter created
        /// with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer tiles built here are replaced by loadMenu on Load. LastHeartBeatTime and
        /// IsOnline, which InitializeRow reads, are not declared in this band; with
        /// NewColumnLoadStyle.Hide, such data-source columns are loaded hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem1 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Terminals",null,null);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem2 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Profiles", null, null);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem3 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Batch Config", null, null);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem4 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Patch", null, null);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem5 = new Infragistics.Win.UltraWinListView.UltraListViewItem("License", null, null);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem6 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Exit", null, null);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem7 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Change Password", null, null);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem8 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Tools", null, null);
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TerminalId", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TerminalName", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TerminalMac", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ip", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Remark", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastConnectedTime", 4);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TerminalGroup", 5);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TerminalModel", 6);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EffectiveDate", 7);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ExpirationDate", 8);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AutoLogon", 9);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EnableWifi", 10);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Servers", 11);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RdpLogonUser", 12);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RdpLogonPassword", 13);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsSelected", 14);
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TerminalVersion", 15);
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.cboLanguage = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuCN = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEN = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuExecUpgradeScripts = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCheckUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.ultraGridExcelExporter1 = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTerminals = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ultraListView1 = new Infragistics.Win.UltraWinListView.UltraListView();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnSelectNone = new System.Windows.Forms.LinkLabel();
            this.btnSelectAll = new System.Windows.Forms.LinkLabel();
            this.btnReboot = new System.Windows.Forms.Button();
            this.btnShutdown = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.qryTerminalIdName = new System.Windows.Forms.TextBox();
            this.btnFilter = new System.Windows.Forms.Button();
            this.grdTerminal = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.statusStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraListView1)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTerminal)).BeginInit();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cboLanguage,
            this.toolStripDropDownButton1,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.lblVersion});
            this.statusStrip1.Location = new System.Drawing.Point(0, 719);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1158, 23);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // cboLanguage
            // 
            this.cboLanguage.AutoSize = false;
            this.cboLanguage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cboLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCN,
            this.mnuEN});
            this.cboLanguage.Image = ((System.Drawing.Image)(resources.GetObject("cboLanguage.Image")));
            this.cboLanguage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cboLanguage.Name = "cboLanguage";
            this.cboLanguage.Size = new System.Drawing.Size(120, 21);
            this.cboLanguage.Tag = "main.label_6";
            this.cboLanguage.Text = "Language";
            // 
            // mnuCN
            // 
            this.mnuCN.Name = "mnuCN";
            this.mnuCN.Size = new System.Drawing.Size(124, 22);
            this.mnuCN.Text = "简体中文";
            this.mnuCN.Click += new System.EventHandler(this.mnuCN_Click);
            // 
            // mnuEN
            // 
            this.mnuEN.Name = "mnuEN";
            this.mnuEN.Size = new System.Drawing.Size(124, 22);
            this.mnuEN.Text = "English";
            this.mnuEN.Click += new System.EventHandler(this.mnuEN_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.AutoSize = false;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExecUpgradeScripts,
            this.mnuCheckUpdate,
            this.toolStripMenuItem2});
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(120, 21);
            this.toolStripDropDownButton1.Text = "升级服务器";
            this.toolStripDropDownButton1.Visible = false;
            // 
            // mnuExecUpgradeScripts
            // 
            this.mnuExecUpgradeScripts.Name = "mnuExecUpgradeScripts";
            this.mnuExecUpgradeScripts.Size = new System.Drawing.Size(184, 22);
            this.mnuExecUpgradeScripts.Text = "执行数据库升级脚本";
            this.mnuExecUpgradeScripts.Click += new System.EventHandler(this.mnuExecUpgradeScripts_Click);
            // 
            // mnuCheckUpdate
            // 
            this.mnuCheckUpdate.Name = "mnuCheckUpdate";
            this.mnuCheckUpdate.Size = new System.Drawing.Size(184, 22);
            this.mnuCheckUpdate.Text = "检查更新";
            this.mnuCheckUpdate.Click += new System.EventHandler(this.mnuCheckUpdate_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(181, 6);
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(302, 18);
            this.toolStripStatusLabel3.Spring = true;
            this.toolStripStatusLabel3.Text = "示例信息科技有限公司";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(116, 18);
            this.toolStripStatusLabel1.Text = "Tel : 000-000-0000";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(302, 18);
            this.toolStripStatusLabel2.Spring = true;
            this.toolStripStatusLabel2.Text = "www.vendor.example";
            this.toolStripStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVersion
            // 
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(302, 18);
            this.lblVersion.Spring = true;
            this.lblVersion.Text = "version: v2020.02.01";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timerRefresh
            // 
            this.timerRefresh.Interval = 5000;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.lblTerminals);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.lblCustomer);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(790, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(368, 62);
            this.panel2.TabIndex = 15;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(368, 5);
            this.panel4.TabIndex = 18;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 1;
            this.label1.Tag = "main.label_2";
            this.label1.Text = "Terminal Cnt";
            // 
            // lblTerminals
            // 
            this.lblTerminals.AutoSize = true;
            this.lblTerminals.ForeColor = System.Drawing.Color.Navy;
            this.lblTerminals.Location = new System.Drawing.Point(155, 36);
            this.lblTerminals.Name = "lblTerminals";
            this.lblTerminals.Size = new System.Drawing.Size(11, 12);
            this.lblTerminals.TabIndex = 8;
            this.lblTerminals.Text = "-";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 10;
            this.label2.Tag = "main.label_1";
            this.label2.Text = "Customer";
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.ForeColor = System.Drawing.Color.Navy;
            this.lblCustomer.Location = new System.Drawing.Point(155, 12);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(11, 12);
            this.lblCustomer.TabIndex = 11;
            this.lblCustomer.Text = "-";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1158, 62);
            this.panel1.TabIndex = 10;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(790, 5);
            this.panel3.TabIndex = 17;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label3.Location = new System.Drawing.Point(195, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(317, 20);
            this.label3.TabIndex = 16;
            this.label3.Tag = "main.label_7";
            this.label3.Text = "Configuration Server Console";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(9, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(148, 41);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // ultraListView1
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Control;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.ultraListView1.Appearance = appearance1;
            this.ultraListView1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraListView1.Dock = System.Windows.Forms.DockStyle.Left;
            appearance2.Image = global::SyveZa.ConfigurationServer.Win.Properties.Resources.terminal;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            ultraListViewItem1.Appearance = appearance2;
            ultraListViewItem1.Key = "terminals";
            appearance3.Image = global::SyveZa.ConfigurationServer.Win.Properties.Resources.config1;
            ultraListViewItem2.Appearance = appearance3;
            ultraListViewItem2.Key = "profiles";
            appearance4.Image = global::SyveZa.ConfigurationServer.Win.Properties.Resources.config;
            ultraListViewItem3.Appearance = appearance4;
            ultraListViewItem3.Key = "batchconfig";
            appearance5.Image = global::SyveZa.ConfigurationServer.Win.Properties.Resources.patch;
            ultraListViewItem4.Appearance = appearance5;
            ultraListViewItem4.Key = "patches";
            appearance6.Image = global::SyveZa.ConfigurationServer.Win.Properties.Resources.license;
            ultraListViewItem5.Appearance = appearance6;
            ultraListViewItem5.Key = "license";
            appearance7.Image = global::SyveZa.ConfigurationServer.Win.Properties.Resources.close;
            ultraListViewItem6.Appearance = appearance7;
            ultraListViewItem6.Key = "exit";
            appearance8.Image = global::SyveZa.ConfigurationServer.Win.Properties.Resources.password;
            ultraListViewItem7.Appearance = appearance8;
            ultraListViewItem7.Key = "password";
            appearance9.Image = global::SyveZa.ConfigurationServer.Win.Properties.Resources.tools;
            ultraListViewItem8.Appearance = appearance9;
            ultraListViewItem8.Key = "tools";
            this.ultraListView1.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
            ultraListViewItem1,
            ultraListViewItem2,
            ultraListViewItem3,
            ultraListViewItem4,
            ultraListViewItem5,
            ultraListViewItem6,
            ultraListViewItem7,
            ultraListViewItem8});
            this.ultraListView1.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            appearance10.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance10.TextVAlignAsString = "Middle";
            this.ultraListView1.ItemSettings.Appearance = appearance10;
            this.ultraListView1.ItemSettings.HideSelection = false;
            this.ultraListView1.ItemSettings.HotTracking = true;
            appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            appearance11.FontData.UnderlineAsString = "False";
            appearance11.ForeColor = System.Drawing.Color.White;
            this.ultraListView1.ItemSettings.HotTrackingAppearance = appearance11;
            appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.ultraListView1.ItemSettings.SelectedAppearance = appearance12;
            this.ultraListView1.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.ultraListView1.Location = new System.Drawing.Point(0, 62);
            this.ultraListView1.Name = "ultraListView1";
            this.ultraListView1.ShowGroups = false;
            this.ultraListView1.Size = new System.Drawing.Size(192, 657);
            this.ultraListView1.TabIndex = 11;
            this.ultraListView1.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ultraListView1.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Tiles;
            this.ultraListView1.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.ultraListView1_ItemActivated);
            this.ultraListView1.ItemDoubleClick += new Infragistics.Win.UltraWinListView.ItemDoubleClickEventHandler(this.ultraListView1_ItemDoubleClick);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnUpload);
            this.groupBox3.Controls.Add(this.btnSelectNone);
            this.groupBox3.Controls.Add(this.btnSelectAll);
            this.groupBox3.Controls.Add(this.btnReboot);
            this.groupBox3.Controls.Add(this.btnShutdown);
            this.groupBox3.Controls.Add(this.btnExport);
            this.groupBox3.Controls.Add(this.btnRefresh);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.qryTerminalIdName);
            this.groupBox3.Controls.Add(this.btnFilter);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(192, 62);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(966, 62);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            this.groupBox3.Tag = "main.label_4";
            this.groupBox3.Text = "Operations";
            // 
            // btnUpload
            // 
            this.btnUpload.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnUpload.Image = global::SyveZa.ConfigurationServer.Win.Properties.Resources.upload1;
            this.btnUpload.Location = new System.Drawing.Point(763, 17);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(40, 42);
            this.btnUpload.TabIndex = 11;
            this.toolTip1.SetToolTip(this.btnUpload, "上传补丁到选中的终端");
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnSelectNone
            // 
            this.btnSelectNone.AutoSize = true;
            this.btnSelectNone.Location = new System.Drawing.Point(649, 44);
            this.btnSelectNone.Name = "btnSelectNone";
            this.btnSelectNone.Size = new System.Drawing.Size(71, 12);
            this.btnSelectNone.TabIndex = 10;
            this.btnSelectNone.TabStop = true;
            this.btnSelectNone.Tag = "main.label_9";
            this.btnSelectNone.Text = "Select None";
            this.btnSelectNone.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnSelectNone_LinkClicked);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.AutoSize = true;
            this.btnSelectAll.Location = new System.Drawing.Point(568, 44);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(65, 12);
            this.btnSelectAll.TabIndex = 9;
            this.btnSelectAll.TabStop = true;
            this.btnSelectAll.Tag = "main.label_8";
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnSelectAll_LinkClicked);
            // 
            // btnReboot
            // 
            this.btnReboot.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnReboot.Image = global::SyveZa.ConfigurationServer.Win.Properties.Resources.reboot;
            this.btnReboot.Location = new System.Drawing.Point(803, 17);
            this.btnReboot.Name = "btnReboot";
            this.btnReboot.Size = new System.Drawing.Size(40, 42);
            this.btnReboot.TabIndex = 8;
            this.toolTip1.SetToolTip(this.btnReboot, "重启选中的终端");
            this.btnReboot.UseVisualStyleBackColor = true;
            this.btnReboot.Click += new System.EventHandler(this.btnReboot_Click);
            // 
            // btnShutdown
            // 
            this.btnShutdown.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnShutdown.Image = global::SyveZa.ConfigurationServer.Win.Properties.Resources.shutdown;
            this.btnShutdown.Location = new System.Drawing.Point(843, 17);
            this.btnShutdown.Name = "btnShutdown";
            this.btnShutdown.Size = new System.Drawing.Size(40, 42);
            this.btnShutdown.TabIndex = 7;
            this.toolTip1.SetToolTip(this.btnShutdown, "关闭选中的终端");
            this.btnShutdown.UseVisualStyleBackColor = true;
            this.btnShutdown.Click += new System.EventHandler(this.btnShutdown_Click);
            // 
            // btnExport
            // 
            this.btnExport.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExport.Image = global::SyveZa.ConfigurationServer.Win.Properties.Resources.excel;
            this.btnExport.Location = new System.Drawing.Point(883, 17);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(40, 42);
            this.btnExport.TabIndex = 6;
            this.toolTip1.SetToolTip(this.btnExport, "导出Excel");
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRefresh.Image = global::SyveZa.ConfigurationServer.Win.Properties.Resources.refresh;
            this.btnRefresh.Location = new System.Drawing.Point(923, 17);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(40, 42);
            this.btnRefresh.TabIndex = 5;
            this.toolTip1.SetToolTip(this.btnRefresh, "刷新表格");
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(29, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(113, 12);
            this.label4.TabIndex = 4;
            this.label4.Tag = "main.label_5";
            this.label4.Text = "Terminal Id / Name";
            // 
            // qryTerminalIdName
            // 
            this.qryTerminalIdName.Location = new System.Drawing.Point(148, 23);
            this.qryTerminalIdName.Name = "qryTerminalIdName";
            this.qryTerminalIdName.Size = new System.Drawing.Size(164, 21);
            this.qryTerminalIdName.TabIndex = 3;
            this.qryTerminalIdName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.qryTerminalName_KeyDown);
            // 
            // btnFilter
            // 
            this.btnFilter.Location = new System.Drawing.Point(319, 21);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(94, 23);
            this.btnFilter.TabIndex = 2;
            this.btnFilter.Tag = "main.button_6";
            this.btnFilter.Text = "Filter";
            this.btnFilter.UseVisualStyleBackColor = true;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // grdTerminal
            // 
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdTerminal.DisplayLayout.Appearance = appearance13;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.Header.Caption = "Terminal Id";
            ultraGridColumn1.Header.VisiblePosition = 1;
            ultraGridColumn1.Tag = "main.grid_1";
            ultraGridColumn1.Width = 150;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.Header.Caption = "Terminal Name";
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.Tag = "main.grid_2";
            ultraGridColumn2.Width = 177;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn3.Header.Caption = "Terminal Mac";
            ultraGridColumn3.Header.VisiblePosition = 6;
            ultraGridColumn3.Tag = "main.grid_3";
            ultraGridColumn3.Width = 120;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn4.Header.VisiblePosition = 9;
            ultraGridColumn4.Width = 100;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn5.Header.VisiblePosition = 15;
            ultraGridColumn5.Tag = "main.grid_14";
            ultraGridColumn5.Width = 300;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn6.DataType = typeof(System.DateTime);
            ultraGridColumn6.Format = "yyyy-MM-dd HH:mm:ss";
            ultraGridColumn6.Header.Caption = "Last Connected Time";
            ultraGridColumn6.Header.VisiblePosition = 16;
            ultraGridColumn6.Tag = "main.grid_4";
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn7.Header.Caption = "Terminal Group";
            ultraGridColumn7.Header.VisiblePosition = 5;
            ultraGridColumn7.Tag = "main.grid_5";
            ultraGridColumn7.Width = 181;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn8.Header.Caption = "Terminal Model";
            ultraGridColumn8.Header.VisiblePosition = 3;
            ultraGridColumn8.Tag = "main.grid_6";
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn9.Format = "yyyy-MM-dd";
            ultraGridColumn9.Header.Caption = "Valid of period(Start)";
            ultraGridColumn9.Header.VisiblePosition = 7;
            ultraGridColumn9.Tag = "main.grid_7";
            ultraGridColumn9.Width = 166;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn10.Format = "yyyy-MM-dd";
            ultraGridColumn10.Header.Caption = "Valid of period(End)";
            ultraGridColumn10.Header.VisiblePosition = 8;
            ultraGridColumn10.Tag = "main.grid_8";
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn11.Header.Caption = "Enable Auto Logon";
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn11.Tag = "main.grid_9";
            ultraGridColumn11.Width = 130;
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn12.Header.Caption = "Enable Wifi";
            ultraGridColumn12.Header.VisiblePosition = 11;
            ultraGridColumn12.Tag = "main.grid_10";
            ultraGridColumn12.Width = 89;
            ultraGridColumn13.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn13.Header.Caption = "Rdp Servers";
            ultraGridColumn13.Header.VisiblePosition = 12;
            ultraGridColumn13.Tag = "main.grid_11";
            ultraGridColumn13.Width = 195;
            ultraGridColumn14.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn14.Header.Caption = "Logon User";
            ultraGridColumn14.Header.VisiblePosition = 13;
            ultraGridColumn14.Tag = "main.grid_12";
            ultraGridColumn14.Width = 97;
            ultraGridColumn15.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn15.Header.Caption = "Logon Password";
            ultraGridColumn15.Header.VisiblePosition = 14;
            ultraGridColumn15.Tag = "main.grid_13";
            ultraGridColumn15.Width = 113;
            ultraGridColumn16.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            ultraGridColumn16.DataType = typeof(bool);
            appearance14.TextHAlignAsString = "Center";
            ultraGridColumn16.Header.Appearance = appearance14;
            ultraGridColumn16.Header.Caption = "IsSelected?";
            ultraGridColumn16.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            ultraGridColumn16.Header.VisiblePosition = 0;
            ultraGridColumn16.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn16.Tag = "main.grid_17";
            ultraGridColumn16.Width = 80;
            ultraGridColumn17.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn17.Header.VisiblePosition = 4;
            ultraGridColumn17.Tag = "main.grid_18";
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17});
            this.grdTerminal.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grdTerminal.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdTerminal.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.grdTerminal.DisplayLayout.GroupByBox.Appearance = appearance15;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdTerminal.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
            this.grdTerminal.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance17.BackColor2 = System.Drawing.SystemColors.Control;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdTerminal.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
            this.grdTerminal.DisplayLayout.MaxColScrollRegions = 1;
            this.grdTerminal.DisplayLayout.MaxRowScrollRegions = 1;
            this.grdTerminal.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdTerminal.DisplayLayout.Override.ActiveCellAppearance = appearance18;
            appearance19.BackColor = System.Drawing.SystemColors.Highlight;
            appearance19.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdTerminal.DisplayLayout.Override.ActiveRowAppearance = appearance19;
            this.grdTerminal.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grdTerminal.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grdTerminal.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdTerminal.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            this.grdTerminal.DisplayLayout.Override.CardAreaAppearance = appearance20;
            appearance21.BorderColor = System.Drawing.Color.Silver;
            appearance21.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdTerminal.DisplayLayout.Override.CellAppearance = appearance21;
            this.grdTerminal.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdTerminal.DisplayLayout.Override.CellPadding = 0;
            appearance22.BackColor = System.Drawing.SystemColors.Control;
            appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance22.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance22.BorderColor = System.Drawing.SystemColors.Window;
            this.grdTerminal.DisplayLayout.Override.GroupByRowAppearance = appearance22;
            appearance23.TextHAlignAsString = "Left";
            this.grdTerminal.DisplayLayout.Override.HeaderAppearance = appearance23;
            this.grdTerminal.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdTerminal.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.BorderColor = System.Drawing.Color.Silver;
            this.grdTerminal.DisplayLayout.Override.RowAppearance = appearance24;
            this.grdTerminal.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grdTerminal.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdTerminal.DisplayLayout.Override.TemplateAddRowAppearance = appearance25;
            this.grdTerminal.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdTerminal.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdTerminal.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdTerminal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdTerminal.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grdTerminal.Location = new System.Drawing.Point(192, 124);
            this.grdTerminal.Name = "grdTerminal";
            this.grdTerminal.Size = new System.Drawing.Size(966, 595);
            this.grdTerminal.TabIndex = 13;
            this.grdTerminal.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grdTerminal_InitializeRow);
            this.grdTerminal.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grdTerminal_DoubleClickRow);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1158, 742);
            this.Controls.Add(this.grdTerminal);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.ultraListView1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "main.label_0";
            this.Text = "ExampleCloud Configuration Server Console";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.SizeChanged += new System.EventHandler(this.frmMain_SizeChanged);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraListView1)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTerminal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Visible from startup; double-clicking it restores the window, and it is disposed when a
        /// close is confirmed.
        /// </summary>
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        /// <summary>
        /// Filled from the version appSetting on Load, replacing the designer text.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel lblVersion;
        /// <summary>
        /// Started only by init, after a successful log-on; each Tick reloads the grid.
        /// </summary>
        private System.Windows.Forms.Timer timerRefresh;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripDropDownButton cboLanguage;
        private System.Windows.Forms.ToolStripMenuItem mnuCN;
        private System.Windows.Forms.ToolStripMenuItem mnuEN;
        /// <summary>
        /// Writes grdTerminal to an .xls file in btnExport_Click.
        /// </summary>
        private UltraGridExcelExporter ultraGridExcelExporter1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Shows the row count of the last reload.
        /// </summary>
        private System.Windows.Forms.Label lblTerminals;
        /// <summary>
        /// Shows CustomerName from the shared configuration on each reload.
        /// </summary>
        private System.Windows.Forms.Label lblCustomer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// The tile menu; its items are rebuilt by loadMenu and dispatched by key on double-click.
        /// </summary>
        private Infragistics.Win.UltraWinListView.UltraListView ultraListView1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Read and trimmed on each reload, so the timer applies the same filter.
        /// </summary>
        private System.Windows.Forms.TextBox qryTerminalIdName;
        private System.Windows.Forms.Button btnFilter;
        /// <summary>
        /// The only editable column is IsSelected, which the command buttons read.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid grdTerminal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem mnuExecUpgradeScripts;
        private System.Windows.Forms.ToolStripMenuItem mnuCheckUpdate;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.Button btnReboot;
        private System.Windows.Forms.Button btnShutdown;
        private System.Windows.Forms.LinkLabel btnSelectNone;
        private System.Windows.Forms.LinkLabel btnSelectAll;
        /// <summary>
        /// Passes the Ip values of the ticked rows to frmUpload.
        /// </summary>
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.ToolTip toolTip1;
        #endregion
    }
}
