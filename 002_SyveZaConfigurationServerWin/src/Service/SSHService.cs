using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.IO;
using Renci.SshNet;


namespace SyveZa.ConfigurationServer.Win.Service
{
    public class SSHService
    {
        private string remoteUser = null;
        private string remotePassword = null;
        private string remoteIp = null;
        private int remotePort = 22;
        private SshClient openClient = null;

        public SSHService(string _remoteIp, int _remotePort, string user, string password) 
        {
            try
            {
                remoteIp = _remoteIp;
                remotePort = _remotePort;
                remoteUser = user;
                remotePassword = password;
                openClient = new SshClient(remoteIp, remotePort, user, password);
                openClient.Connect();
            }
            catch (Exception e)
            {
                close();
                throw e;
            }
        }
        public void close()
        {
            try
            {
                if (openClient.IsConnected)
                    openClient.Disconnect();
            }
            catch
            {

            }
        }

        private static string quoteShellArg(string value)
        {
            return "'" + (value ?? string.Empty).Replace("'", "'\\''") + "'";
        }

        public string getSerialNo()
        {
            string command = "cat /proc/cpuinfo | grep Serial | awk -F\":\" '{print $2}'";
            using (var cmd = openClient.CreateCommand(command))
            {
                var text = cmd.Execute();
                return text;
            }
        }
        public string getEth0Mac()
        {
            string command = "cat /sys/class/net/eth0/address";
            using (var cmd = openClient.CreateCommand(command))
            {
                var text = cmd.Execute();
                return text;
            }
        }
        public void createDirectory(string remotePath)
        {
            string command = "mkdir -p " + quoteShellArg(remotePath);
            using (var cmd = openClient.CreateCommand(command))
            {
                var text = cmd.Execute();
            }
        }
        public void createDirectory(List<string> remotePaths)
        {
            for (var wIndex = 0; wIndex < remotePaths.Count; wIndex++)
            {
                string command = "mkdir " + quoteShellArg(remotePaths[wIndex]);
                using (var cmd = openClient.CreateCommand(command))
                {
                    var text = cmd.Execute();
                }
            }
        }

        public void UploadFile(string localFilePath, string remoteFilePath)
        {
            using (var sftp = new SftpClient(remoteIp, remotePort, remoteUser, remotePassword))
            {
                sftp.Connect();
                using (var stream = File.OpenRead(localFilePath))
                {
                    sftp.UploadFile(stream, remoteFilePath);
                }
            }
        }

        public void UploadFile(SftpClient client,string localFilePath, string remoteFilePath)
        {
            using (var stream = File.OpenRead(localFilePath))
            {
                client.UploadFile(stream, remoteFilePath);
            }
        }

        public SftpClient getSFTPClient()
        {
            var sftp = new SftpClient(remoteIp, remotePort, remoteUser, remotePassword);
            sftp.Connect();
            return sftp;
        }
    }
}
