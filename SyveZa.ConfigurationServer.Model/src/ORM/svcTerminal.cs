/*
 * Reads and writes terminal records through an Entity Framework context, along with the Profile
 * and RDPParameter rows each terminal is tied to by ProfileId. The two list methods for all
 * terminals and the dashboard open their own short-lived context per call. Every other method uses
 * the instance's context field, so entities it loads stay tracked and pending changes build up
 * across calls on the same instance. Add, delete and the combined update handle the terminal,
 * profile and RDP rows together and commit them with a single SaveChanges. Updates apply values
 * onto tracked entities with the inherited UpdateModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveZa.ConfigurationServer.Model;
using SyveZa.ConfigurationServer.Model.ORM.Tables;
using SyveZa.ConfigurationServer.Model.ORM.Views;
using System.Linq.Expressions;
using System.Data.Entity;

namespace SyveZa.ConfigurationServer.Model.ORM
{
    public class svcTerminal : svcBase
    {
        /// <summary>
        /// Created with the instance and never disposed here, so it keeps tracking every entity
        /// loaded through it for the life of the service.
        /// </summary>
        private SyveZaContext context = new SyveZaContext();

        public List<Terminal> getAllTerminals()
        {
            // This local context hides the field; it is disposed once ToList runs, so the returned
            // terminals are not tracked by either context.
            using (SyveZaContext context = new SyveZaContext())
            {
                var q = from p in context.Terminals
                        select p;
                q = q
                    .OrderBy(p => p.TerminalId);
                return q
                    .ToList();
            }
        }

        public List<VwTerminal> getAllTerminalsForDashboard(string filter)
        {
            using (SyveZaContext context = new SyveZaContext())
            {
                // The inner join drops any terminal whose ProfileId has no matching Profile. A
                // null or empty filter returns every joined terminal; otherwise a terminal matches
                // when the filter text appears in its TerminalId or TerminalName.
                var q = context.Terminals.Join(
                        context.Profiles,
                        t=>t.ProfileId,
                        p=>p.ProfileId,
                        (t,p) => new {t,p}).Where(h=> string.IsNullOrEmpty(filter) || h.t.TerminalId.Contains(filter) || h.t.TerminalName.Contains(filter)).OrderBy(h=> h.t.TerminalId)
                        .Select(h => new VwTerminal() {
                            AutoLogon = h.p.AutoLogon,
                            EffectiveDate = h.t.EffectiveDate,
                            EnableWifi = h.p.EnableWifi,
                            ExpirationDate = h.t.ExpirationDate,
                            Id = h.t.Id,
                            Ip = h.t.Ip,
                            IsOnline = h.t.IsOnline,
                            LastConnectedTime = h.t.LastConnectedTime,
                            LastHeartBeatTime = h.t.LastHeartBeatTime,
                            ProfileId = h.t.ProfileId,
                            RdpLogonPassword = h.p.RdpLogonPassword,
                            RdpLogonUser = h.p.RdpLogonUser,
                            Remark = h.t.Remark,
                            Servers = h.p.Servers,
                            TerminalGroup = h.t.TerminalGroup,
                            TerminalId = h.t.TerminalId,
                            TerminalMac = h.t.TerminalMac,
                            TerminalModel = h.t.TerminalModel,
                            TerminalName = h.t.TerminalName,
                            TerminalVersion = h.t.TerminalVersion,
                            IsSelected = false
                        });
            
                // The query runs here, while the local context is still open.
                return q.ToList();
            }
        }

        public Terminal getTerminalById(string terminalId)
        {
            // Returns null when no terminal has this ID; a found terminal is tracked by the field
            // context, so later edits to it are saved by the next SaveChanges.
            return context.Terminals.Where(p => p.TerminalId.Equals(terminalId)).FirstOrDefault();
        }

        public List<Terminal> getTerminals(string terminalGroup, string terminalIdName)
        {
            // AsEnumerable moves the filtering into memory, so every terminal row is loaded before
            // the Where clauses run.
            var q = context.Terminals.AsEnumerable();
                // Only string.Empty skips a filter; for example, ("", "T1") filters by ID or name
                // alone.
                if (terminalGroup != string.Empty)
                    q = q.Where(p => p.TerminalGroup != null && p.TerminalGroup.Contains(terminalGroup));
                if (terminalIdName != string.Empty)
                    q = q.Where(p => p.TerminalId.Contains(terminalIdName) || p.TerminalName.Contains(terminalIdName));

            return q.ToList<Terminal>();
        }

        /// <summary>
        /// All three rows are committed by one SaveChanges; the caller must give them matching
        /// ProfileIds for later lookups to find them.
        /// </summary>
        public void Add(Terminal terminal, Profile profile, RDPParameter rdpParameter)
        {
            context.Profiles.Add(profile);
            context.RDPParameters.Add(rdpParameter);
            context.Terminals.Add(terminal);
            context.SaveChanges();
        }

        public void Delete(List<string> lstTerminal)
        {
            // IDs with no matching terminal are skipped; removals are only staged in the loop and
            // committed together at the end.
            for (int i = 0; i < lstTerminal.Count; i++)
            {
                string terminalId = lstTerminal[i];
                Terminal q = context.Terminals.Where(p => p.TerminalId.Equals(terminalId)).FirstOrDefault();
                if (q != null)
                {
                    Profile qProfile = context.Profiles.Where(p => p.ProfileId.Equals(q.ProfileId)).FirstOrDefault();
                    if (qProfile != null)
                    {
                        // Only the first RDPParameter found for the profile is removed.
                        RDPParameter qRDPParameter = context.RDPParameters.Where(p => p.ProfileId.Equals(q.ProfileId)).FirstOrDefault();
                        if (qRDPParameter != null)
                        {
                            context.RDPParameters.Remove(qRDPParameter);
                        }
                        context.Profiles.Remove(qProfile);
                    }

                    context.Terminals.Remove(q);
                }
            }
            context.SaveChanges();
        }

        public void Update(Terminal terminal)
        {
            Terminal q = context.Terminals.Where(p => p.TerminalId.Equals(terminal.TerminalId)).FirstOrDefault();
            if (q != null)
            {
                UpdateModel<Terminal>(q, terminal);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// The profile is applied only when the terminal and its profile both exist, and the RDP
        /// parameters only when the profile also exists. SaveChanges runs even when no terminal is
        /// found.
        /// </summary>
        public void Update(Terminal terminal, Profile profile, RDPParameter rdpParameter)
        {
            Terminal qTerminal = context.Terminals.Where(p => p.TerminalId.Equals(terminal.TerminalId)).FirstOrDefault();
            if (qTerminal != null)
            {
                UpdateModel<Terminal>(qTerminal, terminal);

                Profile qProfile = context.Profiles.Where(p => p.ProfileId.Equals(qTerminal.ProfileId)).FirstOrDefault();
                if (qProfile != null)
                {
                    RDPParameter qRDPParam = context.RDPParameters.Where(p => p.ProfileId.Equals(qTerminal.ProfileId)).FirstOrDefault();
                    if (qRDPParam != null)
                    {
                        UpdateModel<RDPParameter>(qRDPParam, rdpParameter);
                    }

                    UpdateModel<Profile>(qProfile, profile);
                }
            }

            context.SaveChanges();
        }

        /// <summary>
        /// Gives the terminal the settings of the target profile and its RDP parameters. It returns
        /// without changes if the terminal, the target profile or the target's RDP parameters are
        /// missing.
        /// </summary>
        public void UpdateTerminalProfile(string terminalId, string profileId)
        {
            Terminal qTerminal = context.Terminals.Where(p => p.TerminalId.Equals(terminalId)).FirstOrDefault();
            if (qTerminal == null) return;

            Profile qProfileTarget = context.Profiles.Where(p => p.ProfileId.Equals(profileId)).FirstOrDefault();
            if (qProfileTarget == null) return;

            RDPParameter qRDPParamTarget = context.RDPParameters.Where(p => p.ProfileId.Equals(qProfileTarget.ProfileId)).FirstOrDefault();
            if (qRDPParamTarget == null) return;

            // A terminal with no profile gets a new copy under a fresh ID, so it does not share
            // the target's rows; later edits to it leave the target untouched.
            if (qTerminal.ProfileId == null)
            {
                Profile profile = new Profile();
                UpdateModel<Profile>(profile, qProfileTarget);
                // A new GUID as a lowercase string becomes the copy's key, and the new RDP row and
                // the terminal are pointed at it.
                profile.ProfileId = Guid.NewGuid().ToString().ToLower();

                RDPParameter rdpParam = new RDPParameter();
                UpdateModel<RDPParameter>(rdpParam, qRDPParamTarget);
                rdpParam.ProfileId = profile.ProfileId;

                qTerminal.ProfileId = profile.ProfileId;

                context.Profiles.Add(profile);
                context.RDPParameters.Add(rdpParam);
            }
            else
            {
                Profile qProfile = context.Profiles.Where(p => p.ProfileId.Equals(qTerminal.ProfileId)).FirstOrDefault();
                if (qProfile == null) return;

                RDPParameter qRDPParam = context.RDPParameters.Where(p => p.ProfileId.Equals(qTerminal.ProfileId)).FirstOrDefault();
                if (qRDPParam == null) return;

                // The terminal's ID is kept before the target's values are applied and is then set
                // back on both rows, so they stay keyed to this terminal.
                string terminalProfileId = qTerminal.ProfileId;
                UpdateModel<Profile>(qProfile, qProfileTarget);
                UpdateModel<RDPParameter>(qRDPParam, qRDPParamTarget);
                qProfile.ProfileId = terminalProfileId;
                qRDPParam.ProfileId = terminalProfileId;
            }

            context.SaveChanges();
        }

        /// <summary>
        /// prop must be a property of RDPParameter that accepts value; otherwise reflection throws
        /// before SaveChanges runs.
        /// </summary>
        public void UpdateTerminalRdpParameter(string terminalId, System.Reflection.PropertyInfo prop, object value)
        {
            Terminal qTerminal = context.Terminals.Where(p => p.TerminalId.Equals(terminalId)).FirstOrDefault();
            if (qTerminal == null) return;

            RDPParameter qRDPParameter = context.RDPParameters.Where(p => p.ProfileId.Equals(qTerminal.ProfileId)).FirstOrDefault();
            if (qRDPParameter == null) return;

            // set param value....
            prop.SetValue(qRDPParameter, value, null);

            context.SaveChanges();
        }

        public void updateTerminalGroup(string terminalId, string terminalGroup)
        {
            Terminal terminal = context.Terminals.Where(p => p.TerminalId.Equals(terminalId)).FirstOrDefault();
            if (terminal == null) return;
            // The value is stored as given, and getTerminalGroup later splits it on commas.
            terminal.TerminalGroup = terminalGroup;
            context.SaveChanges();
        }

        /// <summary>
        /// A terminal's group may hold several comma-separated names. The keys are joined, split,
        /// de-duplicated, and blank entries are dropped. Example: groups "A,B", "B" and null give
        /// "A,B,B", then A and B. Parts are not trimmed, so "A, B" yields " B" apart from "B".
        /// </summary>
        public List<string> getTerminalGroup()
        {
            string strGroup = string.Empty;
            // The grouping query runs when the foreach enumerates it.
            var q = context.Terminals.GroupBy(p => p.TerminalGroup);
            foreach(IGrouping<string,Terminal> gp in q)
            {
                if (gp.Key == null) continue;
                strGroup += (strGroup == "" ? "" : ",") + gp.Key;
            }

            string[] s = strGroup.Split(',');
            var q2 = s.Distinct();
            List<string> t = new List<string>();

            foreach(string s2 in q2)
            {
                if (s2.Trim() == string.Empty) continue;
                t.Add(s2);
            }
            return t;
        }

    }
}
