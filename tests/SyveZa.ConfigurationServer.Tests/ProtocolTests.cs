/*
 * Plays a terminal against the socket listener. Each test opens its own TCP connection, sends JSON
 * messages whose code field selects the request, and reads back a JSON answer. In the answers
 * checked here, the answer code is the request code plus 1000, and refused messages get the code
 * illegal. The listener is started once through a static Lazy and shared by every test instance in
 * the process.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SyveZa.ConfigurationServer.Model.ORM;
using SyveZa.ConfigurationServer.Model.ORM.Tables;
using SyveZa.ConfigurationServer.Win;
using SyveZa.ConfigurationServer.Win.Services;
using Xunit;

namespace SyveZa.ConfigurationServer.Tests
{
    /// <summary>
    /// A terminal talking to the listener over TCP on 127.0.0.1, the port from App.config.
    /// </summary>
    public class ProtocolTests : TestDb, IDisposable
    {
        /// <summary>
        /// Lazy runs Start only on first use, and later uses reuse the stored result, so the
        /// listener is started once no matter how many test instances are built.
        /// </summary>
        private static readonly Lazy<bool> started = new Lazy<bool>(() => { new SocketService().Start(); return true; });
        private readonly TcpClient terminal;

        public ProtocolTests()
        {
            Assert.True(started.Value);
            // Each test gets its own client connection, which Dispose closes.
            terminal = new TcpClient("127.0.0.1", 19611);
        }

        /// <summary>
        /// new hides TestDb's Dispose; this version closes the client before the base cleanup runs.
        /// </summary>
        public new void Dispose()
        {
            terminal.Close();
            base.Dispose();
        }

        private JObject send(object message)
        {
            // A string is sent as it is, so malformed text can be tested; any other object is
            // serialised to JSON first.
            byte[] bytes = Encoding.UTF8.GetBytes(message as string ?? JsonConvert.SerializeObject(message));
            terminal.GetStream().Write(bytes, 0, bytes.Length);
            byte[] buffer = new byte[65536];
            terminal.ReceiveTimeout = 5000;
            string text = string.Empty;
            // TCP may split an answer, so chunks are appended until the text parses as a JSON
            // object. ReceiveTimeout makes a missing answer throw after five seconds instead of
            // hanging the test.
            while (true)
            {
                text += Encoding.UTF8.GetString(buffer, 0, terminal.GetStream().Read(buffer, 0, buffer.Length));
                try { return JObject.Parse(text); } catch (JsonReaderException) { }
            }
        }

        private static object connect(string terminalId)
        {
            // A connect request (code 1001) with fixed terminal details in which only the terminal
            // id varies.
            return new { code = "1001", terminalid = terminalId, terminalname = "Lobby", terminalversion = "2.0", ip = "127.0.0.1", mac = "11:22", model = "X1", effectivedate = "2024-01-01", expirationdate = "2030-01-01" };
        }

        [Fact]
        public void ConnectRegistersANewTerminalWithACopyOfTheDefaultTemplate()
        {
            // A default template whose profile lists two servers and whose RDP row sets an 800x600
            // resolution.
            new svcProfileTemplate().Add(new ProfileTemplate() { TemplateId = "t1", TemplateName = "Default", IsDefault = true, ProfileId = "tp" },
                new Profile() { ProfileId = "tp", Servers = "a,b" }, new RDPParameter() { ProfileId = "tp", Resolution = "800x600" });

            JObject answer = send(connect("T100"));
            Assert.Equal("2001", (string)answer["code"]);
            Assert.Equal(new[] { "a", "b" }, answer["data"]["Profile"]["Servers"].Select(s => (string)s));

            Terminal stored = new svcTerminal().getTerminalById("T100");
            Assert.True(stored.IsOnline);
            Assert.Equal("Lobby", stored.TerminalName);
            // The new terminal gets its own profile, not the template's, but that profile carries
            // the same RDP values.
            Assert.NotEqual("tp", stored.ProfileId);
            Assert.Equal("800x600", new svcProfile().getRDPParameterById(stored.ProfileId).Resolution);
        }

        [Fact]
        public void HeartBeatDeliversAQueuedCommandOnceAndLeavesExpiredOnes()
        {
            send(connect("T100"));
            svcCommand commands = new svcCommand();
            // One command still valid for three minutes, and one already expired.
            commands.Add("T100", "shutdown", "command", DateTime.Now.AddSeconds(180));
            commands.Add("T100", "reboot", "command", DateTime.Now.AddSeconds(-1));

            JObject first = send(new { code = "1000", terminalid = "T100" });
            Assert.Equal("2000", (string)first["code"]);
            // The heartbeat answer (2000) carries only the live command.
            Assert.Equal("shutdown", (string)first["data"].Single()["CommandType"]);
            // A second heartbeat gets an empty list, so a delivered command is not sent again.
            Assert.Empty(send(new { code = "1000", terminalid = "T100" })["data"]);
            using (SyveZaContext context = new SyveZaContext())
                Assert.Equal("reboot", context.TerminalCommands.Single().CommandType);
        }

        [Fact]
        public void PatchAppliedIsRecordedAndSyncProfileCarriesIt()
        {
            AddTerminal("T001", "Front desk", "p1", DateTime.Now);
            using (SyveZaContext context = new SyveZaContext())
            {
                // AddTerminal leaves a single RDP row, the one for p1, and both of its parameter
                // strings are set here.
                context.RDPParameters.Single().RdpParameters = "/f";
                context.RDPParameters.Single().AdditionalRdpParameters = "/sound";
                context.Patches.Add(new Patch() { PatchId = "P1", PatchFileName = "p1.zip", PatchReleaseTime = DateTime.Today });
                context.Patches.Add(new Patch() { PatchId = "P2", PatchFileName = "p2.zip", PatchReleaseTime = DateTime.Today });
                context.SaveChanges();
            }

            // The patch-applied report (1003) for P1 is acknowledged with 2003.
            Assert.Equal("2003", (string)send(new { code = "1003", terminalid = "T001", patchid = "P1" })["code"]);
            JObject answer = send(new { code = "1002", terminalid = "T001" });
            Assert.Equal("2002", (string)answer["code"]);
            JToken data = answer["data"];
            Assert.Equal(new[] { "srv1", "srv2" }, data["Profile"]["Servers"].Select(s => (string)s));
            Assert.Equal("1024x768", (string)data["Profile"]["RDPParameters"]["Resolution"]);
            // The sync profile answer joins the two parameter strings with a space: "/f" and
            // "/sound" become "/f /sound".
            Assert.Equal("/f /sound", (string)data["Profile"]["RDPParameters"]["Parameters"]);
            Assert.Equal("Demo Customer", (string)data["CustomerName"]);
            // IsPatched follows the patch list order: P1 was reported as applied and P2 was not.
            Assert.Equal(new[] { true, false }, data["Patches"].Select(p => (bool)p["IsPatched"]));
        }

        [Fact]
        public void RefusedMessagesGetTheIllegalAnswerAndTheConnectionStaysUsable()
        {
            // Refused in turn: text that is not JSON, a message with no code, an unknown code, a
            // 1003 message without patchid, and a heartbeat from an unknown terminal. The final
            // connect on the same socket shows that none of them closed the connection.
            Assert.Equal("illegal", (string)send("not json")["code"]);
            Assert.Equal("illegal", (string)send(new { terminalid = "T100" })["code"]);
            Assert.Equal("illegal", (string)send(new { code = "1999", terminalid = "T100" })["code"]);
            Assert.Equal("illegal", (string)send(new { code = "1003", terminalid = "T100" })["code"]);
            Assert.Equal("illegal", (string)send(new { code = "1000", terminalid = "nobody" })["code"]);
            Assert.Equal("2001", (string)send(connect("T100"))["code"]);
        }

        [Fact]
        public void SocketClientDeliversAMessageTheServiceActsOn()
        {
            // The service acts on the message without answering this caller directly, so the test
            // polls the database for up to about five seconds.
            SocketClient.ConnectAgent();
            SocketClient.Send(JsonConvert.SerializeObject(connect("T200")));
            Terminal stored = null;
            for (int i = 0; i < 50 && stored == null; i++)
            {
                System.Threading.Thread.Sleep(100);
                stored = new svcTerminal().getTerminalById("T200");
            }
            SocketClient.Close();
            Assert.NotNull(stored);
        }
    }
}
