/*
 * Handles each kind of terminal message by updating the database and returning the JSON answer to
 * send back. Each public method opens its own SyveZaContext and ends with answer(), which pairs a
 * protocol code with data. getSocketTerminal builds the full configuration sent on connect and on
 * profile sync. It reads the terminal, the first configuration row, the terminal's profile and RDP
 * parameters, and every patch merged with this terminal's patch logs. Because the helpers open
 * contexts of their own, RespConnected saves the terminal before calling them so they can see the
 * row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using SyveZa.ConfigurationServer.Model.Common;
using SyveZa.ConfigurationServer.Model.ORM;
using SyveZa.ConfigurationServer.Model.ORM.Tables;

namespace SyveZa.ConfigurationServer.Win.Services
{
    /// <summary>
    /// The server's side of the terminal protocol: each method stores what the terminal reported
    /// and returns the JSON answer, {"code": ..., "data": ...}.
    /// </summary>
    public class SocketActions
    {
        /// <summary>
        /// Builds a two-key object. For example, answer("illegal", "unknown terminal") gives
        /// {"code":"illegal","data":"unknown terminal"}.
        /// </summary>
        private static string answer(string code, object data)
        {
            return JsonConvert.SerializeObject(new Dictionary<string, object>() { { "code", code }, { "data", data } });
        }

        public static string RespIllegal(string message)
        {
            return answer("illegal", message);
        }

        /// <summary>
        /// Stores the terminal as connected; a new terminal is added and, when a template is the
        /// default, gets its own copy of that template's profile.
        /// </summary>
        public static string RespConnected(int connectId, string terminalid, string terminalname, string terminalversion, string ip, string mac, string model, string effectivedate, string expirationdate, bool enablewifi)
        {
            using (SyveZaContext context = new SyveZaContext())
            {
                // On every connect, all reported fields are overwritten, whether the terminal is
                // new or already known.
                Terminal terminal = context.Terminals.Where(p => p.TerminalId == terminalid).FirstOrDefault();
                bool isNew = terminal == null;
                if (isNew)
                    terminal = context.Terminals.Add(new Terminal() { TerminalId = terminalid });
                terminal.TerminalName = terminalname;
                terminal.TerminalVersion = terminalversion;
                terminal.Ip = ip;
                terminal.TerminalMac = mac;
                terminal.TerminalModel = model;
                // DateTime.Parse throws on text it cannot read. That happens before SaveChanges,
                // so nothing from this connect is stored and the exception reaches the caller.
                terminal.EffectiveDate = DateTime.Parse(effectivedate);
                terminal.ExpirationDate = DateTime.Parse(expirationdate);
                terminal.IsOnline = true;
                terminal.LastConnectedTime = DateTime.Now;
                // The heartbeat time is set to the connect time, so a fresh connection counts as
                // the latest heartbeat.
                terminal.LastHeartBeatTime = terminal.LastConnectedTime;
                // Saved before the template step and before getSocketTerminal, because both read
                // the terminal through their own contexts.
                context.SaveChanges();

                // Only the first default template found is used, and only for a terminal created
                // on this call. A known terminal keeps its profile when it reconnects.
                ProfileTemplate template = context.ProfileTemplates.Where(p => p.IsDefault).FirstOrDefault();
                if (isNew && template != null)
                    new svcTerminal().UpdateTerminalProfile(terminalid, template.ProfileId);
            }
            // Built after the context is disposed, from a new context, so it reflects the profile
            // just assigned.
            return answer(SockerProtocolCode.CODE_RESP_CONNECTED, getSocketTerminal(terminalid));
        }

        public static string RespSyncProfile(string terminalId)
        {
            SocketTerminal terminal = getSocketTerminal(terminalId);
            if (terminal == null)
                return RespIllegal("unknown terminal");
            return answer(SockerProtocolCode.CODE_RESP_SYNC_PROFILE, terminal);
        }

        /// <summary>
        /// Records the heartbeat and hands over the terminal's queued commands that have not
        /// expired; each is delivered once, so it leaves the queue.
        /// </summary>
        public static string RespHeartBeat(string terminalId)
        {
            using (SyveZaContext context = new SyveZaContext())
            {
                Terminal terminal = context.Terminals.Where(p => p.TerminalId == terminalId).FirstOrDefault();
                if (terminal == null)
                    return RespIllegal("unknown terminal");
                terminal.IsOnline = true;
                terminal.LastHeartBeatTime = DateTime.Now;

                // The first ToList loads every queued row for the terminal. The expiry check then
                // runs in memory against the current time. Expired rows are neither sent nor
                // removed here. Ordering by Id hands commands over in the order they were queued.
                List<TerminalCommand> commands = context.TerminalCommands.Where(p => p.TerminalId == terminalId).ToList()
                    .Where(p => p.ExpiredTime > DateTime.Now).OrderBy(p => p.Id).ToList();
                // Removal is saved in the same SaveChanges as the heartbeat, before the answer is
                // returned.
                context.TerminalCommands.RemoveRange(commands);
                context.SaveChanges();
                return answer(SockerProtocolCode.CODE_RESP_HEARTBEAT, commands.Select(p => new SocketTerminalCommand()
                {
                    CommandId = p.Id,
                    CommandType = p.CommandType,
                    CommandText = p.CommandText
                }).ToList());
            }
        }

        public static string RespPatchApplied(string terminalId, string patchId)
        {
            using (SyveZaContext context = new SyveZaContext())
            {
                if (!context.Terminals.Any(p => p.TerminalId == terminalId))
                    return RespIllegal("unknown terminal");
                // An existing log for this patch is reused, so a repeated report only refreshes
                // the applied time instead of adding a second row.
                PatchLog log = context.PatchLogs.Where(p => p.TerminalId == terminalId && p.PatchId == patchId).FirstOrDefault();
                if (log == null)
                    log = context.PatchLogs.Add(new PatchLog() { TerminalId = terminalId, PatchId = patchId });
                log.IsPatched = true;
                log.PatchAppliedTime = DateTime.Now;
                context.SaveChanges();
            }
            return answer(SockerProtocolCode.CODE_RESP_PATCH_APPLIED, patchId);
        }

        /// <summary>
        /// The terminal's configuration as sent to it, or null for an unknown terminal.
        /// </summary>
        private static SocketTerminal getSocketTerminal(string terminalId)
        {
            using (SyveZaContext context = new SyveZaContext())
            {
                Terminal terminal = context.Terminals.Where(p => p.TerminalId == terminalId).FirstOrDefault();
                if (terminal == null)
                    return null;
                // Always the configuration row with the lowest Id. First throws when the table is
                // empty.
                SyveZaConfiguration configuration = context.SyveZaConfigurations.OrderBy(p => p.Id).First();
                SocketTerminal ret = new SocketTerminal()
                {
                    TerminalId = terminal.TerminalId,
                    TerminalName = terminal.TerminalName,
                    TerminalModel = terminal.TerminalModel,
                    TerminalGroup = terminal.TerminalGroup,
                    EffectiveDate = terminal.EffectiveDate,
                    ExpirationDate = terminal.ExpirationDate,
                    CustomerId = configuration.CustomerId,
                    CustomerName = configuration.CustomerName,
                    ServerTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                };

                // When the profile id matches no profile, Profile stays unset in the answer.
                Profile profile = context.Profiles.Where(p => p.ProfileId == terminal.ProfileId).FirstOrDefault();
                if (profile != null)
                {
                    // Servers is stored as one comma-separated string, and empty entries are
                    // dropped. For example, "a,,b," becomes ["a","b"].
                    ret.Profile = new SocketProfile()
                    {
                        Servers = (profile.Servers ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList(),
                        ConnectStrategy = profile.ConnectStrategy,
                        EnableWifi = profile.EnableWifi,
                        AllowUsingCache = profile.AllowUsingCache,
                        AutoLogon = profile.AutoLogon,
                        NtpServer = profile.NtpServer,
                        TimeZone = profile.TimeZone,
                        RdpLogonUser = profile.RdpLogonUser,
                        RdpLogonPassword = profile.RdpLogonPassword,
                        AllowReconfig = profile.AllowReconfig,
                        EnableSSH = profile.EnableSSH,
                        ScheduledShutdown = profile.ScheduledShutdown,
                        AutoUpdate = profile.AutoUpdate
                    };
                    RDPParameter rdp = context.RDPParameters.Where(p => p.ProfileId == terminal.ProfileId).FirstOrDefault();
                    // The two parameter strings are joined by a space and trimmed. For example,
                    // "/f" and null give "/f".
                    if (rdp != null)
                        ret.Profile.RDPParameters = new SocketRDPParameter()
                        {
                            Resolution = rdp.Resolution,
                            Parameters = ((rdp.RdpParameters ?? string.Empty) + " " + (rdp.AdditionalRdpParameters ?? string.Empty)).Trim()
                        };
                }

                // This terminal's logs are loaded once and then matched against each patch in
                // memory.
                List<PatchLog> logs = context.PatchLogs.Where(p => p.TerminalId == terminalId).ToList();
                // Every patch is listed, oldest release first. A patch with no log is reported as
                // not patched, with no applied time.
                foreach (Patch patch in context.Patches.OrderBy(p => p.PatchReleaseTime).ToList())
                {
                    PatchLog log = logs.Where(p => p.PatchId == patch.PatchId).FirstOrDefault();
                    ret.Patches.Add(new SocketPatchItem()
                    {
                        PatchId = patch.PatchId,
                        PatchDesc = patch.PatchDesc,
                        PatchFileName = patch.PatchFileName,
                        PatchUrl = patch.PatchUrl,
                        PatchReleaseTime = patch.PatchReleaseTime,
                        IsPatched = log != null && log.IsPatched,
                        PatchAppliedTime = log == null ? null : log.PatchAppliedTime
                    });
                }
                return ret;
            }
        }
    }
}
