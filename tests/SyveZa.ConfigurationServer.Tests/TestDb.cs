using System;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using SyveZa.ConfigurationServer.Model.ORM;
using SyveZa.ConfigurationServer.Model.ORM.Tables;
using SyveZa.ConfigurationServer.Win.Services;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SyveZa.ConfigurationServer.Tests
{
    /// <summary>
    /// A new database file for each test, made from the shipped schema, and the language loaded.
    /// </summary>
    public abstract class TestDb : IDisposable
    {
        private static readonly FieldInfo language = typeof(Culture).GetField("rm", BindingFlags.Static | BindingFlags.NonPublic);

        protected readonly string DbPath = Path.Combine(Path.GetTempPath(), "syveza-test-" + Guid.NewGuid().ToString("N") + ".db");

        protected TestDb()
        {
            ReadLanguageFromBuild("SyveZa.en-US");
            SyveZaContext.ConnectionString = "Data Source=" + DbPath + ";Password=;";
            using (SyveZaContext context = new SyveZaContext())
            {
                context.Database.ExecuteSqlCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "conf", "schema.sql")));
            }
        }

        /// <summary>
        /// Culture reads beside the exe (Application.StartupPath), which here is the test host's;
        /// the same language file is read from the build output instead.
        /// </summary>
        internal static void ReadLanguageFromBuild(string baseName)
        {
            language.SetValue(null, ResourceManager.CreateFileBasedResourceManager(baseName, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources"), null));
        }

        internal static ResourceManager LanguageInUse()
        {
            return (ResourceManager)language.GetValue(null);
        }

        public void Dispose()
        {
            File.Delete(DbPath);
        }

        /// <summary>A terminal with its own profile and RDP row; a null profileId leaves it without.</summary>
        protected static void AddTerminal(string terminalId, string name, string profileId, DateTime? heartBeat, string servers = "srv1,srv2", string ip = "127.0.0.1")
        {
            new svcTerminal().Add(
                new Terminal() { TerminalId = terminalId, TerminalName = name, ProfileId = profileId, Ip = ip, IsOnline = heartBeat != null, LastHeartBeatTime = heartBeat, EffectiveDate = DateTime.Today, ExpirationDate = DateTime.Today.AddYears(1) },
                new Profile() { ProfileId = profileId ?? "orphan-" + terminalId, Servers = servers, AutoLogon = true },
                new RDPParameter() { ProfileId = profileId ?? "orphan-" + terminalId, Resolution = "1024x768", RdpParametersText = "[]" });
        }

        /// <summary>Calls a private member the way the form's own events do.</summary>
        protected static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        protected static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>
        /// Runs action and answers the message box it shows with answer; returns the box's caption
        /// and text ("Error: ..."), or null when none was shown.
        /// </summary>
        protected static string Answer(Action action, DialogResult answer = DialogResult.OK)
        {
            string shown = null;
            Timer timer = new Timer() { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text == null) continue;
                    timer.Stop();
                    shown = f.Text + ": " + text.GetValue(f);
                    f.DialogResult = answer;
                    f.Close();
                    return;
                }
            };
            timer.Start();
            try { action(); } finally { timer.Stop(); }
            return shown;
        }
    }
}
