/*
 * Runs shell commands and SFTP uploads on a remote host over SSH with password login, using
 * SSH.NET. The constructor connects one SshClient straight away and keeps the address and
 * credentials, because each SFTP connection is opened separately with them. Every connection,
 * shell or SFTP, passes the server's key to checkHostKey before it is accepted. Command methods
 * return the command's standard output as received, trailing newline included, and callers must
 * call close when done.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.IO;
using System.Linq;
using Renci.SshNet;
using Renci.SshNet.Common;


namespace SyveZa.ConfigurationServer.Win.Service
{
    public class SSHService
    {
        private string remoteUser = null;
        private string remotePassword = null;
        private string remoteIp = null;
        private int remotePort = 22;
        private SshClient openClient = null;
        private static readonly string knownHostsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "conf", "known_hosts");

        public SSHService(string _remoteIp, int _remotePort, string user, string password) 
        {
            try
            {
                remoteIp = _remoteIp;
                remotePort = _remotePort;
                remoteUser = user;
                remotePassword = password;
                openClient = new SshClient(remoteIp, remotePort, user, password);
                // The handler must be attached before Connect because the host key arrives during
                // the handshake; an exception thrown in the handler aborts Connect.
                openClient.HostKeyReceived += checkHostKey;
                openClient.Connect();
            }
            catch (Exception e)
            {
                // Disconnects a partly opened client before rethrowing, so a failed constructor
                // does not leave a session open.
                close();
                throw e;
            }
        }
        public void close()
        {
            try
            {
                // Any exception from the check or the disconnect is swallowed, so close can be
                // called more than once.
                if (openClient.IsConnected)
                    openClient.Disconnect();
            }
            catch
            {

            }
        }

        /// <summary>
        /// A host's key is trusted on first use and recorded in conf/known_hosts, in OpenSSH's
        /// format; from then on only the recorded key is trusted for that host and port.
        /// </summary>
        private void checkHostKey(object sender, HostKeyEventArgs e)
        {
            string host = remotePort == 22 ? remoteIp : "[" + remoteIp + "]:" + remotePort;
            string entry = host + " " + e.HostKeyName + " " + Convert.ToBase64String(e.HostKey);
            string[] known = File.Exists(knownHostsFile) ? File.ReadAllLines(knownHostsFile).Where(l => l.StartsWith(host + " ")).ToArray() : new string[0];
            // No recorded line means first contact, so the entry is appended and the key accepted.
            // Otherwise a space is added to both sides, so a recorded line must match the key type
            // and the whole key up to a field boundary. A trailing comment is allowed but a longer
            // key is not, and no match rejects the connection.
            if (known.Length == 0)
                File.AppendAllText(knownHostsFile, entry + Environment.NewLine);
            else if (!known.Any(l => (l + " ").StartsWith(entry + " ")))
                throw new SshConnectionException("The host key of " + host + " differs from the one in " + knownHostsFile + ".");
        }

        private static string quoteShellArg(string value)
        {
            // Wraps the value in single quotes and turns each inner quote into '\'' so the shell
            // receives one literal argument: a'b becomes 'a'\''b', and null becomes ''.
            return "'" + (value ?? string.Empty).Replace("'", "'\\''") + "'";
        }

        public string getSerialNo()
        {
            // awk prints the text after the colon on the Serial line, so the result keeps its
            // leading space and trailing newline.
            string command = "cat /proc/cpuinfo | grep Serial | awk -F\":\" '{print $2}'";
            using (var cmd = openClient.CreateCommand(command))
            {
                return cmd.Execute();
            }
        }
        public string getEth0Mac()
        {
            string command = "cat /sys/class/net/eth0/address";
            using (var cmd = openClient.CreateCommand(command))
            {
                return cmd.Execute();
            }
        }
        public void createDirectory(string remotePath)
        {
            // mkdir -p creates missing parents and does not fail when the directory already
            // exists.
            string command = "mkdir -p " + quoteShellArg(remotePath);
            using (var cmd = openClient.CreateCommand(command))
            {
                cmd.Execute();
            }
        }
        public void createDirectory(List<string> remotePaths)
        {
            for (var wIndex = 0; wIndex < remotePaths.Count; wIndex++)
            {
                // Plain mkdir creates no parents, so each entry's parent must already exist or
                // appear earlier in the list.
                string command = "mkdir " + quoteShellArg(remotePaths[wIndex]);
                using (var cmd = openClient.CreateCommand(command))
                {
                    cmd.Execute();
                }
            }
        }

        public void UploadFile(string localFilePath, string remoteFilePath)
        {
            // Opens, uses and disposes its own SFTP connection on every call, checked against the
            // same known_hosts entry as the shell session.
            using (var sftp = new SftpClient(remoteIp, remotePort, remoteUser, remotePassword))
            {
                sftp.HostKeyReceived += checkHostKey;
                sftp.Connect();
                using (var stream = File.OpenRead(localFilePath))
                {
                    sftp.UploadFile(stream, remoteFilePath);
                }
            }
        }

        /// <summary>
        /// Reuses a client the caller opened, for example from getSFTPClient, so many files can
        /// share one connection; the caller keeps ownership and disposes it.
        /// </summary>
        public void UploadFile(SftpClient client,string localFilePath, string remoteFilePath)
        {
            using (var stream = File.OpenRead(localFilePath))
            {
                client.UploadFile(stream, remoteFilePath);
            }
        }

        /// <summary>
        /// Returns a client that is already connected; the caller must dispose it.
        /// </summary>
        public SftpClient getSFTPClient()
        {
            var sftp = new SftpClient(remoteIp, remotePort, remoteUser, remotePassword);
            sftp.HostKeyReceived += checkHostKey;
            sftp.Connect();
            return sftp;
        }
    }
}
