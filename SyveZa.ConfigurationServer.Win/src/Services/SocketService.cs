/*
 * Accepts terminal connections on the AgentPort from a background thread and gives each one the
 * next number from an Interlocked counter. Each socket is kept in a concurrent dictionary and gets
 * its own receive thread. A receive thread decodes incoming bytes as UTF-8, cuts them into JSON
 * objects with nextMessage, and passes each object to the parser under one static lock. As a
 * result, messages from all terminals are handled one at a time. When a connection ends, its
 * socket leaves the dictionary and, under the same lock, its terminal leaves
 * RuntimeContext.SocketConnected and is saved as offline.
 */
using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SyveZa.ConfigurationServer.Model.ORM;
using SyveZa.ConfigurationServer.Model.ORM.Tables;
using SyveZa.ConfigurationServer.Win.Models;

namespace SyveZa.ConfigurationServer.Win.Services
{
    /// <summary>
    /// The TCP listener the terminals connect to. Each connection gets a connect id; each JSON
    /// object a terminal sends is handed to SockerProtocolParser, one message at a time.
    /// </summary>
    public class SocketService
    {
        /// <summary>
        /// Set by Start, and null until Start has run.
        /// </summary>
        public static SocketService server;

        /// <summary>
        /// Shared by the threads of every connection. It serializes the parser and closed, which
        /// both change the shared SocketConnected list.
        /// </summary>
        private static readonly object handling = new object();
        private readonly ConcurrentDictionary<int, Socket> connections = new ConcurrentDictionary<int, Socket>();
        /// <summary>
        /// Incremented before it is used, so the first connection gets id 1. Ids are not reused
        /// while the process runs.
        /// </summary>
        private int lastConnectId = 0;
        private TcpListener listener;

        /// <summary>
        /// Listens on AgentPort; a port already in use throws here.
        /// </summary>
        public void Start()
        {
            // int.Parse throws when the AgentPort setting is missing or not a number.
            listener = new TcpListener(IPAddress.Any, int.Parse(ConfigurationManager.AppSettings["AgentPort"]));
            listener.Start();
            server = this;
            new Thread(accept) { IsBackground = true }.Start();
        }

        public void Send(int connectId, byte[] data, int offset, int length)
        {
            Socket socket;
            // An id that is unknown or already removed is ignored without error.
            if (connections.TryGetValue(connectId, out socket))
                socket.Send(data, offset, length, SocketFlags.None);
        }

        private void accept()
        {
            while (true)
            {
                Socket socket = listener.AcceptSocket();
                int connectId = Interlocked.Increment(ref lastConnectId);
                connections[connectId] = socket;
                Logging.info("Terminal connected: " + connectId + " " + socket.RemoteEndPoint);
                new Thread(() => receive(connectId, socket)) { IsBackground = true }.Start();
            }
        }

        private void receive(int connectId, Socket socket)
        {
            byte[] buffer = new byte[8192];
            StringBuilder pending = new StringBuilder();
            try
            {
                int read;
                while ((read = socket.Receive(buffer)) > 0)
                {
                    pending.Append(Encoding.UTF8.GetString(buffer, 0, read));
                    string message;
                    // Drains every complete message already buffered. An incomplete object stays
                    // in pending until more bytes arrive.
                    while ((message = nextMessage(pending)) != null)
                    {
                        lock (handling)
                        {
                            new SockerProtocolParser().Parser(connectId, message);
                        }
                    }
                }
            }
            catch (SocketException ex)
            {
                Logging.info("Terminal connection " + connectId + " failed: " + ex.Message);
            }
            // Reached when Receive returns 0 because the peer closed, or after a SocketException.
            closed(connectId, socket);
        }

        /// <summary>
        /// Takes the next message from what has arrived: a whole JSON object, or text before one,
        /// which the parser refuses. Returns null while an object is still incomplete.
        /// </summary>
        private static string nextMessage(StringBuilder pending)
        {
            string text = pending.ToString();
            int start = text.IndexOf('{');
            // Anything before the first brace is handled first. For example, with "
            // {\"a\":1}{\"b\"", the two spaces are dropped, {"a":1} is returned, and {"b" waits in
            // pending.
            if (start != 0)
            {
                string junk = start < 0 ? text : text.Substring(0, start);
                pending.Remove(0, junk.Length);
                // Blank text is dropped. If no brace follows, the result is null; otherwise the
                // search repeats on what is left. Non-blank text is returned as a message of its
                // own.
                return junk.Trim() == string.Empty ? (start < 0 ? null : nextMessage(pending)) : junk;
            }

            int depth = 0;
            bool inString = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (inString)
                {
                    // Skips the escaped character, so \" inside a string does not end it and
                    // braces inside strings are not counted.
                    if (c == '\\') i++;
                    else if (c == '"') inString = false;
                }
                else if (c == '"') inString = true;
                else if (c == '{') depth++;
                else if (c == '}' && --depth == 0)
                {
                    // Only the object is cut from pending, and any text after it stays for the
                    // next call.
                    pending.Remove(0, i + 1);
                    return text.Substring(0, i + 1);
                }
            }
            return null;
        }

        /// <summary>
        /// The terminal of a closed connection leaves the connected list and is stored offline.
        /// </summary>
        private void closed(int connectId, Socket socket)
        {
            Socket removed;
            // Removed first, so Send stops reaching this socket before the terminal is marked
            // offline.
            connections.TryRemove(connectId, out removed);
            socket.Close();
            lock (handling)
            {
                SocketInfo info = RuntimeContext.shareInstance().SocketConnected.Where(p => p.ConnectId == connectId).FirstOrDefault();
                // A connection that never registered a terminal leaves nothing to update.
                if (info == null) return;
                RuntimeContext.shareInstance().SocketConnected.Remove(info);
                svcTerminal svc = new svcTerminal();
                Terminal terminal = svc.getTerminalById(info.TerminalId);
                if (terminal == null) return;
                terminal.IsOnline = false;
                svc.Update(terminal);
            }
            Logging.info("Terminal disconnected: " + connectId);
        }
    }
}
