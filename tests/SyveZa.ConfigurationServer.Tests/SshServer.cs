/*
 * Starts an SSH server process for the upload tests and stops it when they are done. The
 * constructor picks a port and runs shell commands to create the upload user and a host key. It
 * then writes an sshd config that admits only that user by password and serves SFTP in-process,
 * starts sshd, and waits until the port accepts connections. Those commands run through bash and
 * need the rights to add users and set passwords.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SyveZa.ConfigurationServer.Tests
{
    /// <summary>
    /// Debian's sshd on 127.0.0.1 on a free port, with a user made for the upload tests.
    /// </summary>
    public class SshServer : IDisposable
    {
        public const string User = "syvezaupload";
        public const string Password = "Upload-pw-1";
        /// <summary>Where SSHService records the host keys it has seen; each run's sshd has a new key.</summary>
        public static readonly string KnownHosts = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "conf", "known_hosts");
        public readonly int Port;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "syveza-sshd-" + Guid.NewGuid().ToString("N"));
        private readonly Process sshd;

        public SshServer()
        {
            // Binding port 0 lets the operating system pick a free port. The listener is then
            // stopped so that sshd can bind the same number.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            Port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();

            Directory.CreateDirectory(dir);
            // Starts with no recorded host keys, so the first upload of the run records this
            // server's new key.
            File.Delete(KnownHosts);
            // id succeeds when the user already exists, so useradd runs only for a new user, while
            // the password is set every time. /run/sshd is the folder sshd requires before it will
            // start.
            run("id " + User + " || useradd -m " + User + "; echo " + User + ":" + Password + " | chpasswd; mkdir -p /run/sshd; ssh-keygen -q -t ed25519 -N '' -f " + dir + "/hostkey");
            File.WriteAllText(Path.Combine(dir, "sshd_config"), string.Join("\n",
                "Port " + Port, "ListenAddress 127.0.0.1", "HostKey " + dir + "/hostkey", "PidFile " + dir + "/sshd.pid",
                "PasswordAuthentication yes", "KbdInteractiveAuthentication no", "UsePAM no", "AllowUsers " + User,
                "Subsystem sftp internal-sftp", ""));
            // -D keeps sshd in the foreground so that this Process can kill it, and -e sends its
            // log to standard error.
            sshd = Process.Start(new ProcessStartInfo("/usr/sbin/sshd", "-D -e -f " + dir + "/sshd_config") { UseShellExecute = false });
            // Polls for up to about five seconds. If the port never opens, the constructor returns
            // anyway and the uploads fail later.
            for (int i = 0; i < 50; i++)
            {
                try { new TcpClient("127.0.0.1", Port).Close(); return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
        }

        private static void run(string command)
        {
            Process p = Process.Start(new ProcessStartInfo("bash", "-c \"" + command + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Standard output is read to the end before waiting, so a full pipe cannot block the
            // child process.
            p.StandardOutput.ReadToEnd();
            p.WaitForExit();
        }

        public void Dispose()
        {
            // Stops sshd, deletes its folder with the key and config, and clears the host keys the
            // tests recorded.
            sshd.Kill();
            Directory.Delete(dir, true);
            File.Delete(KnownHosts);
        }
    }
}
