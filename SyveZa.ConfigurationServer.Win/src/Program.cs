/*
 * Starts the configuration server's desktop application. When the first argument is /i, -i, /u or
 * -u in any letter case, it instead installs or uninstalls the Windows service in
 * SyveZa.ConfigurationServer.Agent.exe next to this executable, then exits without showing a
 * window. A normal start runs in a fixed order: log4net is configured before any Logging call, the
 * global exception handlers are hooked, the SQLite connection string is set, language resources
 * are loaded, and the socket listener is started when the runMode setting is singleton. The main
 * form runs only after these steps; if the listener fails to start, the process ends first.
 */
using System;
using System.Configuration;
using System.Configuration.Install;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using SyveZa.ConfigurationServer.Win.Services;
using SyveZa.ConfigurationServer.Model.ORM;

namespace SyveZa.ConfigurationServer.Win
{
    internal static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            // Only the first argument is checked; further arguments are ignored, and an
            // unrecognised first argument falls through to the normal start.
            if (args.Length > 0 && (args[0].ToLower() == "/i" || args[0].ToLower() == "-i"))
            {
                installService(true);
                return;
            }

            if (args.Length > 0 && (args[0].ToLower() == "/u" || args[0].ToLower() == "-u"))
            {
                installService(false);
                return;
            }

            // Must come before the first Logging.info call, because initDB already logs the
            // database path; without it those messages would not reach the appenders from the
            // application config.
            log4net.Config.XmlConfigurator.Configure();
            // Application.ThreadException catches exceptions that escape Windows Forms event
            // handlers on the UI thread; the AppDomain handler below covers the other threads, and
            // both show a message box and log the message.
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            initDB();
            initCulture();
            // A false return means the listener was required but could not start; the error has
            // already been shown, so the form is never opened.
            if (!startSocket())
            {
                return;
            }

            Application.Run(new frmMain());

        }

        #region Init Socket Tunnel

        /// <summary>
        /// singleton mode start socket thread
        /// </summary>
        private static bool startSocket()
        {
            string runMode = ConfigurationManager.AppSettings["runMode"];
            Logging.info("Running Mode: " + runMode);
            // The comparison ignores case; in any other mode the method returns true without
            // opening a listener.
            if (runMode.ToLower().Equals("singleton"))
            {
                try
                {
                    var socket = new SocketService();
                    socket.Start();
                    Logging.info("Syveza listener started success.");
                }
                catch (Exception e)
                {
                    var msg = "Syveza listener started fail." + e.Message;
                    Funcs.popError(msg);
                    Logging.info(msg);
                    return false;
                }
            }

            return true;

        }

        #endregion

        #region Init culture

        private static void initCulture()
        {
            Culture.InitialResource(Properties.Settings.Default.Language);
        }


        #endregion

        #region Init Database

        /// <summary>
        /// BaseDirectory normally ends with a separator, so this yields the application folder
        /// followed by conf\syveza.db.
        /// </summary>
        static string SQLiteDbUrl = AppDomain.CurrentDomain.BaseDirectory + "conf\\syveza.db";

        static void initDB()
        {
            Logging.info("Configuration File Url: " + SQLiteDbUrl);
            // The connection string is set on the static SyveZaContext before any context is
            // created, which is why initDB runs ahead of the main form.
            SyveZaContext.ConnectionString = "Data Source=" + SQLiteDbUrl + ";Password=" + SyveZaContext.SQLitePassword + ";";
        }

        #endregion

        #region Global UI Exception Handle

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception exception = e.ExceptionObject as Exception;
            Funcs.popError("程序遇到异常: " + exception.Message);
            Logging.info(exception.Message);
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Exception exception = e.Exception;
            Funcs.popError("程序遇到异常: " + exception.Message);
            Logging.info(exception.Message);
        }

        #endregion

        #region Install windows service

        private static void installService(bool isInstall)
        {
            try
            {
                string[] args = new string[] { };
                var servicePath = AppDomain.CurrentDomain.BaseDirectory + "SyveZa.ConfigurationServer.Agent.exe";
                AssemblyInstaller assemblyInstaller = new AssemblyInstaller(servicePath, args);
                // Gives this installation its own InstallContext instead of one passed in by a
                // caller.
                assemblyInstaller.UseNewContext = true;
                if (isInstall)
                {
                    // Install only performs the work and Commit completes the install transaction,
                    // so both calls are needed; Uninstall needs no commit.
                    assemblyInstaller.Install(null);
                    assemblyInstaller.Commit(null);
                }
                else
                {
                    assemblyInstaller.Uninstall(null);
                }
            }
            catch (Exception e)
            {
                // Failures are only shown to the user and are not rethrown, so Main returns
                // normally whether or not the service changed.
                Funcs.popError(e.Message);
            }
        }

        #endregion
    }
}
