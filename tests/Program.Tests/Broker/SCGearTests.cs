/*
 * Tests SCGear, the static bridge to the web shell, against ProcessBroker, which BrokerProcess
 * runs with Key on its command line. Each test starts a broker and connects. It then calls SCUtil
 * or SCGlbl and reads the JSON messages the shell printed back through WaitMessage and WaitLine.
 * The constructor clears the static storage key and connect-web flag, which would otherwise carry
 * over between tests. One test drives ProcessBrokerExClient directly. Another reads SCGear's
 * private client by reflection to watch its OnClose event.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using Dalveren.ProcessBrokerEx;
using Newtonsoft.Json.Linq;
using TorriNex.Component;
using Xunit;

namespace Program.Tests.Broker
{
    /// <summary>
    /// DisableParallelization keeps this collection from running alongside any other collection as
    /// well as within itself.
    /// </summary>
    [CollectionDefinition("Broker", DisableParallelization = true)]
    public class BrokerCollection { }

    /// <summary>
    /// The bridge to the web shell through the process broker. SCGear is static and the
    /// handshake pipe name is fixed ("ProcessBrokerEx", under Mono the socket
    /// $TMPDIR/CoreFxPipe_ProcessBrokerEx), so these tests run one at a time.
    /// </summary>
    [Collection("Broker")]
    public class SCGearTests
    {
        /// <summary>
        /// The broker hands this key out as the shell's storage key, so the tests compare SCGlbl's
        /// key against it.
        /// </summary>
        private const string Key = "0123456789ABCDEF";
        public SCGearTests()
        {
            SCGlbl.SetSCStgKey("");
            SCGlbl.setSCConnectWeb(false);
        }

        [Fact]
        public void ConnectWeb_TakesTheShellsStorageKey_AndCheckConnectWebConfirmsIt()
        {
            using (var broker = new BrokerProcess(Key))
            {
                Assert.True(SCGear.Connect());
                Assert.True(SCGear.IsConnect);

                // ConnectWeb sends getScStgKey with user and court. Key and flag are asserted
                // right after this returns.
                Assert.True(SCUtil.ConnectWeb("http://127.0.0.1/stg", "user01", "000100"));
                var param = broker.WaitMessage("getScStgKey")["param"];
                Assert.Equal("user01", (string)param["userId"]);
                Assert.Equal("000100", (string)param["cortCd"]);
                Assert.Equal(Key, SCGlbl.GetSCStgKey());
                Assert.True(SCGlbl.isConnectWeb());

                // The check sends the stored key in checkScStgKey, and a match leaves the flag on.
                Assert.True(SCUtil.CheckConnectWeb());
                Assert.Equal(Key, (string)broker.WaitMessage("checkScStgKey")["param"]["scStgKey"]);
                Assert.True(SCGlbl.isConnectWeb());
            }
        }

        [Fact]
        public void StorageKey_IsReplacedOnlyWhenForced_AndAWrongKeyIsNotConfirmed()
        {
            using (var broker = new BrokerProcess(Key))
            {
                Assert.True(SCGear.Connect());
                SCGlbl.SetSCStgKey("WRONGKEY");
                SCGlbl.setSCConnectWeb(true);
                // CheckConnectWeb still returns true on a mismatch; the outcome shows only in
                // isConnectWeb.
                Assert.True(SCUtil.CheckConnectWeb());
                broker.WaitLine(l => l == "key mismatch");
                Assert.False(SCGlbl.isConnectWeb());

                // Without the force flag, the broker's reply ("sent ") does not replace the key
                // already held, so the wrong key and the false flag stay.
                Assert.True(SCUtil.ConnectWeb("http://127.0.0.1/stg", "user01", "000100"));
                broker.WaitLine(l => l.StartsWith("sent "));
                Assert.Equal("WRONGKEY", SCGlbl.GetSCStgKey());
                Assert.False(SCGlbl.isConnectWeb());

                // Forcing replaces the key with the shell's key and turns the flag back on.
                Assert.True(SCUtil.ConnectWeb("http://127.0.0.1/stg", "user01", "000100", true));
                Assert.Equal(Key, SCGlbl.GetSCStgKey());
                Assert.True(SCGlbl.isConnectWeb());
            }
        }

        [Fact]
        public void OpenRequests_ReachTheShell()
        {
            using (var broker = new BrokerProcess(Key))
            {
                Assert.True(SCGear.Connect());
                SCGlbl.SetSCStgKey(Key);
                SCUser.SetMenuId("MENU01");

                // Sent back to back: every request reaches the shell, in order.
                Assert.True(SCUtil.OpenMenu("M100", "000100", "{\"caseNo\":\"2024가합1\"}"));
                Assert.True(SCUtil.OpenAddrSrch("000100", "ObbeFen", "Addr", "addrDone"));
                Assert.True(SCUtil.OpenUrlPopup("000100", "/pgm/view", "{\"w\":800}"));
                SCGlbl.SetSCMenuIcnIndct(false);
                // With the indicator off, OpenMenuIcnIndctUrl returns false and sends nothing, so
                // only one btn_topTitleNtc appears below.
                Assert.False(SCUtil.OpenMenuIcnIndctUrl());
                SCGlbl.SetSCMenuIcnIndct(true);
                Assert.True(SCUtil.OpenMenuIcnIndctUrl());
                // Without menuId or hpsId in json the current menu is added.
                Assert.True(SCUtil.OpenHelp("000100"));
                Assert.True(SCUtil.OpenHelp("000100", "{\"hpsId\":\"H1\"}"));

                // The second openHelp (n = 1) has hpsId from its json, and no menuId is added to
                // it.
                var p = broker.WaitMessage("openHelp", 1)["param"];
                Assert.Equal("H1", (string)p["hpsId"]);
                Assert.Null(p["menuId"]);
                Assert.Equal(new[] { "openMenu", "openAddrSrch", "openUrlPopup", "btn_topTitleNtc", "openHelp", "openHelp" },
                    broker.Lines().Where(l => l.StartsWith("message ")).Select(l => (string)JObject.Parse(l.Substring(8))["trgtDvs"]));
                p = broker.WaitMessage("openMenu")["param"];
                // The openMenu param merges the stored key, the menu id, the court and the fields
                // of the json argument.
                Assert.Equal(new[] { Key, "M100", "000100", "2024가합1" }, new[] { "scStgKey", "menuId", "scCortCd", "caseNo" }.Select(k => (string)p[k]));
                Assert.Equal("addrDone", (string)broker.WaitMessage("openAddrSrch")["param"]["callbackDvs"]);
                p = broker.WaitMessage("openUrlPopup")["param"];
                Assert.Equal("/pgm/view", (string)p["pgmUrl"]);
                Assert.Equal(800, (int)p["w"]);
                Assert.Equal("MENU01", (string)broker.WaitMessage("btn_topTitleNtc")["param"]["scMenuId"]);
                Assert.Equal("MENU01", (string)broker.WaitMessage("openHelp")["param"]["menuId"]);
            }
        }

        [Fact]
        public void OpenRequests_WithoutConnection_ReturnFalse()
        {
            // This relies on BrokerProcess.Dispose in earlier tests having closed SCGear.
            Assert.False(SCGear.IsConnect);
            // The indicator is on, so OpenMenuIcnIndctUrl can only fail for lack of a connection.
            SCGlbl.SetSCMenuIcnIndct(true);
            Assert.False(SCUtil.OpenMenu("M100", "000100", "{}"));
            Assert.False(SCUtil.OpenAddrSrch("000100", "ObbeFen", "Addr", "addrDone"));
            Assert.False(SCUtil.OpenUrlPopup("000100", "/pgm/view", "{}"));
            Assert.False(SCUtil.OpenMenuIcnIndctUrl());
            Assert.False(SCUtil.OpenHelp("000100"));
        }

        // One pipe at a time: a second ConnectAsync during the handshake starts none, a pipe connected
        // by name replaces the open one, and a Close during the handshake leaves no pipe to open.
        [Fact]
        public void Client_KeepsOnePipe_AndOpensNoneAfterClose()
        {
            using (var broker = new BrokerProcess(Key))
            using (var client = new ProcessBrokerExClient())
            {
                int opened = 0;
                client.OnOpen += (s, e) => Interlocked.Increment(ref opened);
                Assert.True(client.ConnectAsync());
                // Both calls return true, but the second starts no second handshake; the count of
                // one handshake line shows this.
                Assert.True(client.ConnectAsync());
                broker.WaitLine(l => l.StartsWith("open "));
                // The pause gives a late second open time to show up in the count.
                Thread.Sleep(1000);
                Assert.Equal(1, opened);
                Assert.Single(broker.Lines().Where(l => l.StartsWith("handshake ")));

                // No one serves this name, yet the open pipe is closed first, as the broker's
                // closed line shows.
                client.ConnectByPipeName("ProcessBrokerEx_none");
                broker.WaitLine(l => l.StartsWith("closed ProcessBrokerEx_"));

                client.Close();
                opened = 0;
                Assert.True(client.ConnectAsync());
                client.Close();
                // Waiting for the second handshake line (skip 1) proves the broker saw this
                // attempt, even though Close came first.
                broker.WaitLine(l => l.StartsWith("handshake "), 1);
                Thread.Sleep(2000);
                // After the 2 s pause OnOpen still has not fired, so the closed client opened no
                // pipe.
                Assert.Equal(0, opened);
            }
        }

        [Fact]
        public void Close_EndsWithUserClose()
        {
            using (var broker = new BrokerProcess(Key))
            {
                Assert.True(SCGear.Connect());
                // The field is private and static, so renaming it breaks this test at run time.
                var client = (ProcessBrokerExClient)typeof(SCGear).GetField("PBExClient", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                string reason = null;
                var closed = new ManualResetEvent(false);
                EventHandler<string> onClose = (s, e) => { reason = e; closed.Set(); };
                client.OnClose += onClose;
                try
                {
                    Assert.True(SCGear.Close());
                    Assert.True(closed.WaitOne(10000));
                    // A close the program asks for reports the reason "UserClose" to OnClose.
                    Assert.Equal("UserClose", reason);
                    Assert.False(SCGear.IsConnect);
                    broker.WaitLine(l => l.StartsWith("closed ProcessBrokerEx_"));
                    // After Close, sending fails and returns false instead of throwing.
                    Assert.False(SCGear.SendMessage("{\"trgtDvs\":\"openMenu\"}"));
                }
                finally
                {
                    // The client is static and outlives the test, so the handler is removed to
                    // keep it from firing in later tests.
                    client.OnClose -= onClose;
                }
            }
        }
    }
}
