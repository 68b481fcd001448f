/*
 * Handles one text message from a terminal's socket connection. Parser deserializes a flat JSON
 * object of string values, and DispatchAction routes it by its code value. Each handler checks its
 * required keys and sends the reply built by SocketActions back to the same connection through
 * SocketService.server. A missing key, an unknown code or an exception all end in the illegal
 * response rather than no reply. The connection id is kept in a field for the send, so one
 * instance must handle only one message at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using SyveZa.ConfigurationServer.Win.Models;

namespace SyveZa.ConfigurationServer.Win.Services
{
    public class SockerProtocolParser
    {
        /// <summary>
        /// Set by Parser for each message and read by doSend, so each reply goes to the connection
        /// the request came from.
        /// </summary>
        private int ConnectId;

        public void Parser(int connectId, string data)
        {
            try
            {
                ConnectId = connectId;

                // JSON that is not an object, such as an array, throws here and is answered as
                // illegal by the catch.
                var dict = JsonConvert.DeserializeObject<Dictionary<string, string>>(data);
                DispatchAction(dict);
            }
            catch (Exception ex)
            {
                Logging.info("Handle command error: " + ex.Message);
                Logging.info(ex.StackTrace);
                if (ex.InnerException != null)
                {
                    Logging.info(ex.InnerException.StackTrace);
                }
                // Every failure still gets a reply, so the terminal learns that its request was
                // rejected.
                respIllegal();
            }
        }

        public void DispatchAction(Dictionary<string, string> dict)
        {
            if (!dict.ContainsKey("code"))
            {
                respIllegal(); 
            }
            else
            {
                var code = dict["code"];
                // Codes are compared as exact strings; 1004, 1005 and any other value reach the
                // illegal response.
                if (code == SockerProtocolCode.CODE_REQU_CONNECTED)
                {
                    respConnected(dict);
                }
                else if (code == SockerProtocolCode.CODE_REQU_SYNC_PROFILE)
                {
                    respSyncProfile(dict);
                }
                else if (code == SockerProtocolCode.CODE_REQU_HEARTBEAT)
                {
                    respHeartBeat(dict);
                }
                else if (code == SockerProtocolCode.CODE_REQU_PATCH_APPLIED)
                {
                    respPatchApplied(dict);
                }

                else
                {
                    respIllegal();
                }
            }
        }

        private void doSend(string data)
        {
            Logging.info("Response data: " + data);
            // Encoding.Default is the system ANSI code page on .NET Framework, not UTF-8, so how
            // non-ASCII text in a reply is encoded depends on that code page.
            var bytes = Encoding.Default.GetBytes(data);
            SocketService.server.Send(ConnectId, bytes, 0, bytes.Length);
        }

        private void respIllegal()
        {
            var data = SocketActions.RespIllegal("illegal");
            doSend(data);
        }

        private void respConnected(Dictionary<string, string> dict)
        {
            // All eight keys are required; enablewifi is the only optional field.
            if (!dict.ContainsKey("mac")
                || !dict.ContainsKey("terminalid")
                || !dict.ContainsKey("ip")
                || !dict.ContainsKey("terminalname")
                || !dict.ContainsKey("terminalversion")
                || !dict.ContainsKey("model")
                || !dict.ContainsKey("effectivedate")
                || !dict.ContainsKey("expirationdate"))
                {
                    respIllegal();
                    return;
                }

            //from runtime context remove old connection when reconnect
            var info = RuntimeContext.shareInstance().SocketConnected.Where(p => p.TerminalId.Equals(dict["terminalid"])).FirstOrDefault();
            // At most one entry is kept per terminal id. A terminal that reconnects on connection
            // 7 replaces its old entry for, say, connection 3, so later lookups reach the new
            // connection.
            if (info != null)
            {
                RuntimeContext.shareInstance().SocketConnected.Remove(info);
            }
             
            RuntimeContext.shareInstance().SocketConnected.Add(new SocketInfo() { TerminalId = dict["terminalid"], ConnectId = ConnectId });

            var enablewifi = false;
            // Boolean.Parse accepts true or false in any case. Other text throws, and Parser's
            // catch answers illegal with no connected reply, although the terminal has already
            // been registered above.
            if (dict.ContainsKey("enablewifi"))
                enablewifi = Boolean.Parse(dict["enablewifi"]);
            var data = SocketActions.RespConnected(ConnectId, dict["terminalid"], dict["terminalname"],
                    dict["terminalversion"], dict["ip"], dict["mac"], dict["model"], dict["effectivedate"],
                    dict["expirationdate"], enablewifi);

            doSend(data);
        }

        private void respSyncProfile(Dictionary<string, string> dict)
        {
            if (!dict.ContainsKey("terminalid")) {
                respIllegal();
                return;
            }

            var data = SocketActions.RespSyncProfile(dict["terminalid"]);

            doSend(data);
        }
        private void respPatchApplied(Dictionary<string, string> dict)
        {
            // Both patchid and terminalid are required.
            if (!dict.ContainsKey("patchid") || !dict.ContainsKey("terminalid"))
            {
                respIllegal();
                return;
            }

            var data = SocketActions.RespPatchApplied(dict["terminalid"],dict["patchid"]);

            doSend(data);
        }

        private void respHeartBeat(Dictionary<string, string> dict)
        {
            if (!dict.ContainsKey("terminalid")) {
                respIllegal();
                return;   
            }

            var data = SocketActions.RespHeartBeat(dict["terminalid"]);

            doSend(data);
        }
    }
}
