/*
 * Keeps one static TCP connection to the agent, whose address and port come from the AgentHost and
 * AgentPort settings. ConnectAgent must run before Send or Close, and calling it again closes the
 * old socket and opens a new one.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Configuration;
using Renci.SshNet;

namespace SyveZa.ConfigurationServer.Win
{
    public class SocketClient
    {
        static Socket clientSocket;
        static String AgentHost = ConfigurationManager.AppSettings["AgentHost"];
        /// <summary>
        /// Read once when the class is first used; a missing or non-numeric AgentPort makes that
        /// first use fail.
        /// </summary>
        static int AgentPort = int.Parse(ConfigurationManager.AppSettings["AgentPort"]);


        public static void ConnectAgent()
        {
            if (clientSocket != null)
                clientSocket.Close();
            clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                // AgentHost must be an IP address literal, because IPAddress.Parse does not
                // resolve host names.
                clientSocket.Connect(new IPEndPoint(IPAddress.Parse(AgentHost), AgentPort));
            }
            catch
            {
                // The failed socket is closed before the exception reaches the caller.
                clientSocket.Close();
                throw;
            }
        }

        public static void Close()
        {
            clientSocket.Close();
        }

        public static void Send(string data)
        {
            clientSocket.Send(Encoding.UTF8.GetBytes(data));
        }
    }
}
