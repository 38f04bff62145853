/*
 * Tests the Biz layer. Each test points the program's settings at a StubServer or a loopback TCP
 * port, calls one business class, then checks both the returned value and the requests the server
 * recorded. The viewer test reads launch parameters first. It then runs the viewers while
 * ModalCloser answers the failure boxes and the script from BizSession.FakeBrowser records each
 * page opened. The agent tests keep agent addresses in a temporary ini file and take their port
 * from FreePort through the static AgentIpAddress.PortNo. The file-list test parses one XML text,
 * from the server and from a folder, and both results go through AssertFileList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Program.Tests.Common;
using Program.Tests.Support;
using Solnoren.Biz;
using Solnoren.Biz.ScAgent;
using Solnoren.Dac.ScAgent;
using Solnoren.Framework.Common.Configuration;
using Solnoren.Framework.Model.ScAgent.DTO;
using Solnoren.Framework.Model.ScAgent.Enum;
using Solnoren.Framework.Model.VO.DownLoader;
using TorriNex.Component;
using TorriNex.Http;
using Xunit;

namespace Program.Tests.Biz
{
    /// <summary>The session lives in TorriNex's statics, so these run with the TorriNex tests, one at a time.</summary>
    [Collection("TorriNex")]
    public class BizTests
    {
        // Launch parameters of the companion viewers, and the install/web fallback when none is installed.
        [Fact]
        public void ViewerLaunchParametersAndFallbackWhenNotInstalled()
        {
            // The server is disposed when the block ends, so each test gets its own address and
            // its own request log.
            using (var server = new StubServer())
            {
                // The finally below sets CurrentServer back to null, so later tests in the
                // collection don't inherit this server or token.
                ServerSettings.CurrentServer = new ServerUrlsT { Restful = new ServerUrlT { Url = server.Url, Port = "", Token = "tk%2B1" } };
                try
                {
                    ServerSettings.CurrentServer.Setup();
                    CommonSession.SetAppSetting("LocalServerUrl", server.Url);

                    // No third argument, so this is the signed-in user's form of the parameters.
                    var app = ApplicationInvoker.GetSolnorenApplicationParamsDictionary("000100", "2024가합1");
                    Assert.Equal("sampleusr01", app["scUserId"]);
                    // The token comes back exactly as stored, with its percent escape intact.
                    Assert.Equal("tk%2B1", app["scToken"]);
                    Assert.Equal(server.Url, app["scUrl"]);
                    // The param value has '*' where '=' belongs, so the test puts '=' back before
                    // SCUtil.Decode can read it.
                    Assert.Contains("&userId=sampleusr01&purposeCd=2", SCUtil.Decode(app["param"].Replace("*", "=")));
                    // With a name given, scUserId becomes a fixed account, and the param's userId
                    // joins that account and the name with an underscore.
                    var party = ApplicationInvoker.GetSolnorenApplicationParamsDictionary("000100", "2024가합1", "홍길동");
                    Assert.Equal("SolnorenTodayCsInq", party["scUserId"]);
                    Assert.Contains("&userId=SolnorenTodayCsInq_홍길동&", SCUtil.Decode(party["param"].Replace("*", "=")));
                    // The parameter string starts with '&' and puts type=bubj first, then court,
                    // case, user and token.
                    Assert.StartsWith("&type=bubj&scCortCd=000100&scCsNo=2024가합1&scUserId=sampleusr01&scToken=tk%2B1&",
                        ApplicationInvoker.GetSolnorenApplicationParameters("000100", "2024가합1"));
                    string doc = ApplicationInvoker.GetSolnorenDocRcrdVwrParameters("000100", "2024가합1", "D7", "99");
                    // The document ids appear twice, once plain among the parameters and once
                    // percent-escaped inside a nested value.
                    Assert.Contains("&scDeptCd=D7&docList=99&", doc);
                    Assert.Contains(Uri.EscapeDataString("&docList=99&"), doc);

                    CommonSession.SetAppSetting("SolnorenServerUrl", server.Url);
                    CommonSession.SetAppSetting("InstallPageUrl", server.Url + "/install");
                    // From here on, any page the program opens through xdg-open is appended as a
                    // line to the file at opened.
                    string opened = BizSession.FakeBrowser(), run;
                    // ModalCloser must exist before the runs, because each failure box is modal
                    // and would otherwise block this thread.
                    using (var boxes = new ModalCloser())
                    {
                        run = ApplicationInvoker.RunSolnorenApplication("000100", "2024가합1");
                        // The returned launch string carries the case parameters again, escaped,
                        // as the value of param.
                        Assert.Contains("&param=" + Uri.EscapeDataString("&cortCd=000100&csNo=2024가합1&userId=sampleusr01"), run);
                        // The first page is written by a separate process, so the test waits for
                        // the file to appear instead of reading it at once.
                        Assert.True(Screen.WaitUntil(() => File.Exists(opened), 10));
                        // Each Run call returns the parameter string it was given unchanged, even
                        // when the viewer fails to start.
                        Assert.Equal("&a=1", ApplicationInvoker.RunSolnorenBubjApplication("&a=1"));
                        Assert.Equal("&a=2", ApplicationInvoker.RunEvdncApplication("&a=2"));
                        Assert.Equal("&a=3", ApplicationInvoker.RunDocApplication("&a=3"));
                        // One box per call, in call order, so the four captions also show which
                        // call failed.
                        Assert.Equal(new[] { "전자기록뷰어 설치 실패", "법정용기록뷰어 실행 실패", "[법정 증거서류등] 설치 실패", "문서뷰어 설치 실패" }, boxes.Texts);
                    }
                    string page = server.Url + "/sgvi/ui/sgvi000/SGVI001M01.xml?";
                    // The browser processes run on their own, so the test waits until all four
                    // lines are in the file.
                    Assert.True(Screen.WaitUntil(() => File.ReadAllLines(opened).Length == 4, 10));
                    string[] pages = File.ReadAllLines(opened);
                    // The viewer page gets the launch string with its leading '&' trimmed, so the
                    // query begins right after '?'.
                    Assert.Equal(page + run.TrimStart('&'), pages[0]);
                    // The second page is the install page with appType=SolnorenMain, not a viewer
                    // page with a=1. The later two calls open the viewer page with their own
                    // parameters.
                    Assert.Equal(new[] { server.Url + "/install?appType=SolnorenMain&update=N", page + "a=2", page + "a=3" }, pages.Skip(1));
                }
                finally { ServerSettings.CurrentServer = null; }
            }
        }

        // A command to the courtroom agents, received by an agent on loopback, answered back.
        [Fact]
        public async Task AgentCommandIsReceivedAndAnswered()
        {
            string ini = Path.Combine(TestDirs.NewTemp(), "agents.ini");
            // The port comes from FreePort, so another process could take it before the receiver
            // binds.
            int port = FreePort();
            // PortNo is static and is set before the Dac and the sender are built.
            AgentIpAddress.PortNo = port.ToString();
            var dac = new ActionIpAddressDac(ini);
            dac.Save(new AgentIpAddress { ActionTarget = ActionTarget.Judge, IpAddress = "127.0.0.1" });
            dac.Save(new AgentIpAddress { ActionTarget = ActionTarget.LeftAttendant, IpAddress = "0.0.0.0" });
            Assert.Null(dac.Read(ActionTarget.LeftAttendant));

            // The event handler stores the action before it signals, so received is set whenever
            // arrived has been set.
            var receiver = new AgentActionReceiver(port);
            AgentAction received = null;
            var arrived = new ManualResetEventSlim();
            receiver.ActionReceived += (s, a) => { received = a; arrived.Set(); };
            receiver.Start();
            try
            {
                // Start can return before the socket listens. The test polls the OS listener table
                // up to 50 times, 100 ms apart, about 5 s in all.
                for (int i = 0; i < 50 && !IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners().Any(e => e.Port == port); i++)
                    Thread.Sleep(100);
                // The target Pansa travels inside the message. The address it goes to comes from
                // the ini, where only Judge is stored.
                var action = new AgentAction { ActionType = AgentActionType.ShowCsOnViewer, ActionTarget = ActionTarget.Pansa };
                string[] replies;
                using (var sender = new AgentActionSender(ini))
                    replies = await sender.SendAsync(action);

                // One reply per stored address: a single "2" from the Judge entry.
                Assert.Equal(new[] { "2" }, replies);
                var result = action.Results.Single();
                // The result is filed under the ini entry that answered (Judge), not under the
                // action's own target.
                Assert.Equal(ActionTarget.Judge, result.ActionTarget);
                Assert.Equal("2", result.Message);
                // The event may fire after the reply has already come back, so the test waits up
                // to 5 s for it.
                Assert.True(arrived.Wait(5000));
                Assert.Equal(AgentActionType.ShowCsOnViewer, received.ActionType);
                Assert.Equal(ActionTarget.Pansa, received.ActionTarget);
            }
            finally { receiver.Stop(); }
        }

        [Fact]
        public async Task AgentNotListeningGivesConnectionError()
        {
            string ini = Path.Combine(TestDirs.NewTemp(), "agents.ini");
            // FreePort has already released the port and nothing binds it again, so the connection
            // attempt is refused.
            AgentIpAddress.PortNo = FreePort().ToString();
            new ActionIpAddressDac(ini).Save(new AgentIpAddress { ActionTarget = ActionTarget.Plaintiff, IpAddress = "127.0.0.1" });
            var action = new AgentAction { ActionType = AgentActionType.QuitCsViewer, ActionTarget = ActionTarget.Plaintiff };
            using (var sender = new AgentActionSender(ini))
                Assert.Equal(new[] { "connection error" }, await sender.SendAsync(action));
            Assert.Equal("connection error", action.Results.Single().Message);
        }

        // The case-record manager's calls unwrap data.result; an empty reply gives "".
        [Fact]
        public void CaseRecordCallsReturnDataResult()
        {
            using (var server = new StubServer())
            {
                // Start signs in user u1 with program P1 and token tk. The header assertions below
                // read those same values back.
                BizSession.Start(server);
                // Reply wraps the object as {"data": {...}}. The manager's calls unwrap
                // data.result and return what it holds.
                server.Reply("/solnorenDownloader/selectDocsXml.on", new { result = "<Main a=\"1\"/>" });
                server.Reply("/sgvomain/selectDocsXml.on", new { result = "<Main a=\"2\"/>" });
                // Here result is an object, so selectMyCaseInfo returns it as JSON text, which the
                // test parses.
                server.Reply("/sgvomain/selectMyCsInf.on", new { result = new { csNo = "2024가합1" } });
                // Put stores the empty body directly instead of wrapping it in data, and testSGVO
                // gives "" for it.
                server.Put("/sgvomain/testSGVO.on", "");
                var biz = new SolnorenCaseRecordMainBiz();
                var param = new Hashtable { { "cortCd", "000100" }, { "userId", "u1" } };

                Assert.Equal("<Main a=\"1\"/>", biz.selectDocsXml(param));
                Assert.Equal("<Main a=\"2\"/>", biz.selectDocsXmlExternal(param));
                Assert.Equal("2024가합1", (string)JObject.Parse(biz.selectMyCaseInfo(param))["csNo"]);
                Assert.Equal("", biz.testSGVO(param));

                var sent = server.Requests();
                // Exactly one request per call, in call order, each to its own path.
                Assert.Equal(new[] { "/solnorenDownloader/selectDocsXml.on", "/sgvomain/selectDocsXml.on", "/sgvomain/selectMyCsInf.on", "/sgvomain/testSGVO.on" },
                    sent.Select(r => r.Path));
                Assert.Equal("u1", sent[0].Headers["SC-Userid"]);
                Assert.Equal("P1", sent[0].Headers["SC-Pgmid"]);
                Assert.Equal("tk", sent[0].Headers["SC-Token"]);
                // The request body carries the session user as jobUserId, besides whatever the
                // Hashtable holds.
                Assert.Equal("u1", (string)JObject.Parse(sent[0].Body)["jobUserId"]);
            }
        }

        // The court downloader's look-ups pass the server's reply through; checkIP posts raw JSON.
        [Fact]
        public void CourtDownloaderLookupsAndIpCheck()
        {
            using (var server = new StubServer())
            {
                BizSession.Start(server);
                server.Reply("/solnorenDownloader/selectCourtInfo.on", new { cortNm = "서울중앙" });
                server.Reply("/solnorenDownloader/selectGiilList.on", new { list = new[] { "2024가합1" } });
                server.Reply("/solnorenDownloader/selectBD.on", new { bd = 3 });
                server.Reply("/solnorenDownloader/check.on", new { allowed = "Y" });
                var biz = new SolnorenCourtDownloaderBiz();

                // Unlike the case-record manager, these calls return the whole reply, data wrapper
                // included.
                Assert.Equal("서울중앙", (string)JObject.Parse(biz.selectCourtInfo(new Hashtable { { "cortCd", "000100" } }))["data"]["cortNm"]);
                Assert.Equal("2024가합1", (string)JObject.Parse(biz.selectGiilList(new Hashtable()))["data"]["list"][0]);
                // Values keep their JSON type: bd comes back as the number 3.
                Assert.Equal(3, (int)JObject.Parse(biz.selectBD(new Hashtable()))["data"]["bd"]);
                Assert.Equal("Y", (string)JObject.Parse(biz.checkIP(new Hashtable { { "ip", "127.0.0.1" } }))["data"]["allowed"]);

                var check = server.Requests().Last();
                Assert.Equal("/solnorenDownloader/check.on", check.Path);
                Assert.Equal("127.0.0.1", (string)JObject.Parse(check.Body)["ip"]);
                // The Hashtable is sent as the JSON body, so cortCd appears as a top-level field.
                Assert.Equal("000100", (string)JObject.Parse(server.Requests()[0].Body)["cortCd"]);
            }
        }

        // The download file list, read from the server and from a local test folder.
        private const string FileListXml = @"<Main autoStart=""Y"" default_name=""기록"" local=""N"" show=""Y"">
  <SolnorenLog>server log</SolnorenLog>
  <CaseInfo cortCd=""000100"" cortNm=""서울중앙"" csNo=""2024가합1"" csNm=""손해배상"" taskTypCd=""CV""/>
  <CommonFiles>
    <CommonFile type=""1"" text=""사본"" fontsize=""20"" fontname=""굴림"" commonfile_id=""W1"" color=""red"" addr="""" name=""wm""/>
    <CommonFile type=""3"" commonfile_id=""C1"" dcmevd_seq=""7"" name=""R1_증거_002.pdf"" addr=""http://h/f?ecdocId=R1&amp;ecdocDtlSeq=55""/>
    <CommonFile type=""3"" commonfile_id=""C2"" name=""dap"" addr=""http://h/f?ecdocId=R1&amp;ecdocDtlSeq=10000000000""/>
  </CommonFiles>
  <Docs ecdocId=""R1"">
    <Files><File addr=""http://h/a"" file_id=""F1""/></Files>
    <Doc ecdocDtlSeq=""11"" ecdocNm=""R1_소장_001.pdf"">
      <Watermarks><Watermark watermark_type=""T"" commonfile_id=""W1"" sPg=""1"" ePg=""3"" rotate=""45""/></Watermarks>
      <Merges><Merge file_id=""F1"" sPg=""1"" ePg=""3"" outline_nm=""소장""/><Info>frstInptDt=20240101,lastChgDt=20240102,docPageCnt=3</Info></Merges>
    </Doc>
    <Doc ecdocDtlSeq=""55"" dcmevdSeq=""7"">
      <Watermarks><Watermark commonfile_id=""W1"" sPg=""2""/></Watermarks>
      <Merges><Merge file_id=""C1"" sPg=""1"" ePg=""2""/><Info>dcmevdSeq=7,docPageCnt=2</Info></Merges>
    </Doc>
    <Doc ecdocDtlSeq=""10000000001"" ecdocNm=""dap""/>
  </Docs>
  <Docs ecdocId=""R0""><Doc ecdocDtlSeq=""1"" ecdocNm=""R0_답변서_000.pdf""><Merges><Info>docPageCnt=4</Info></Merges></Doc></Docs>
  <Docs ecdocId=""R9""/>
</Main>";

        [Fact]
        public async Task DownloadFileListFromServerAndFromLocalFolder()
        {
            using (var server = new StubServer())
            {
                BizSession.Start(server);
                server.Put("/sgvomain/downloadXml.on", FileListXml);
                string url = server.Url + "/sgvomain/downloadXml.on?fileId=L1";
                // false means the list is fetched from the url, so no folder is needed.
                AssertFileList(await new SolnorenDownloaderBiz().GetFileListAsync(url, false, null));
                // The fetch carries the session user in its headers, like the calls above.
                Assert.Equal("u1", server.Requests().Single().Headers["SC-UserId"]);

                string folder = TestDirs.NewTemp();
                File.WriteAllText(Path.Combine(folder, "L1.xml"), FileListXml);
                // true reads the file named by the url's fileId (L1 gives L1.xml) from the folder;
                // the server is not asked again.
                FileListDataT local = await new SolnorenDownloaderBiz().GetFileListAsync(url, true, folder);
                AssertFileList(local);
                // A stage still running gives the document the overall state 2, not a failure.
                local.SetMergeState("R1", "R1_소장_001", FileListDataT.PROCESSSTATE.RUNNING);
                Assert.Equal(2, local.GetDownloadPrcoessState("R1", "R1_소장_001"));
                // A fileId with no file in the folder gives null rather than an exception.
                Assert.Null(await new SolnorenDownloaderBiz().GetFileListAsync(server.Url + "/x?fileId=none", true, folder));
                File.WriteAllText(Path.Combine(folder, "bad.xml"), "<Main><CaseInfo></Main>");
                // Malformed XML also gives null.
                Assert.Null(await new SolnorenDownloaderBiz().GetFileListAsync(server.Url + "/x?fileId=bad", true, folder));
            }
        }

        private static void AssertFileList(FileListDataT list)
        {
            // Every expectation below comes from FileListXml.
            Assert.Equal(FileListDataT.DOWNLOADTYPE.SOLNOREN, list.DownloadType);
            Assert.Equal("기록", list.DefaultName);
            Assert.Equal("2024가합1", list.CaseInfo.csNo);
            Assert.Equal("CV", list.CaseInfo.comTaskTypCd);
            // Only the type 1 entry W1 is kept as a common file; the two type 3 entries are not in
            // this list.
            Assert.Equal("W1", list.CommonFileList.Single().Commonfile_ID);
            // The XML lists R1 before R0, yet the records come out R0 then R1. R9, which has no
            // documents, is absent.
            Assert.Equal(new[] { "R0", "R1" }, list.RecordDataList.Select(r => r.RecordID));
            var r1 = list.RecordDataList[1];
            // Names lose the .pdf extension. The second document has no ecdocNm; its name is that
            // of C1, whose addr carries the matching ecdocDtlSeq=55.
            Assert.Equal(new[] { "R1_소장_001", "R1_증거_002" }, r1.DocList.Select(d => d.DocName));
            // C1 is listed with the record's own file F1, ahead of it.
            Assert.Equal(new[] { "C1", "F1" }, r1.FileList.Select(f => f.FileID));
            var complaint = r1.DocList[0];
            // Page count and modify date come from the Info text: docPageCnt=3 and
            // lastChgDt=20240102.
            Assert.Equal(3, complaint.PageCount);
            Assert.Equal("20240102", complaint.ModifyDate);
            Assert.Equal("45", complaint.WaterMarkList.Single().Rotate);
            Assert.Equal("소장", complaint.MergeList.Single().OutLineName);
            var evidence = r1.DocList[1];
            Assert.Equal("55", evidence.DocSerial);
            Assert.Equal("2", evidence.WaterMarkList.Single().StartPage);
            Assert.Equal("2", evidence.MergeList.Single().EndPage);
            Assert.Equal(7, list.PageTotal);
        }

        // Notification users and the LDAP id, with the request headers sent along.
        [Fact]
        public void NotificationUsersAndLdapId()
        {
            using (var server = new StubServer())
            {
                BizSession.Start(server);
                server.Reply("/solnorenAlrmUser/selectAlrmUser.on", new { alimList = new[] { new { userId = "a" }, new { userId = "b" } } });
                server.Reply("/solnorenAlrmUser/selectLDAPID.on", new { alimList = new { gyulCd = "00", userId = "ldap01", userNm = "홍길동" } });
                // The headers are passed to the constructor here instead of being read from the
                // session.
                var biz = new SolnorenAlrmUserBiz(new RequestHeaders { SCUserId = "u1", SCPgmId = "P1" });

                // Two entries in alimList give a count of 2.
                Assert.Equal(2, biz.selectAlrmUser(new Hashtable { { "cortCd", "000100" } }).Count);
                var ldap = biz.selectLDAPID(new Hashtable());
                // For the LDAP id, alimList is a single object, and its fields are read straight
                // off.
                Assert.Equal("ldap01", ldap.userId);
                Assert.Equal("홍길동", ldap.userNm);
                // The headers travel in the JSON body under reqHeader.
                Assert.Equal("u1", (string)JObject.Parse(server.Requests()[0].Body)["reqHeader"]["SCUserId"]);
                server.Put("/solnorenAlrmUser/selectAlrmUser.on.json", "{\"data\":{}}");
                // A reply whose data has no alimList makes the call throw NullReferenceException.
                Assert.ThrowsAny<NullReferenceException>(() => biz.selectAlrmUser(new Hashtable()));
            }
        }

        // Split a document for masking, on the server the settings name (SMKServerUrl).
        [Fact]
        public void DocumentSplitOnMaskingServer()
        {
            using (var server = new StubServer())
            {
                BizSession.Start(server);
                // SMKServerUrl carries its own path, so the split calls go to /smk/... on the same
                // server.
                CommonSession.SetAppSetting("SMKServerUrl", server.Url + "/smk");
                server.Reply("/smk/smk000/docSplit.on", new { leader = new[] { new { docNm = "소장", pages = "1-3" } }, member = new[] { new { docNm = "첨부", pages = "4" }, new { docNm = "별지", pages = "5" } } });
                server.Reply("/smk/smk000/saveDocSplit.on", new { gyulCd = "00" });
                var biz = new SolnorenOfdocSpltBiz();

                // The reply's leader and member arrays come back as typed lists, in the order
                // sent.
                var split = biz.docSplit(new Hashtable { { "ecdocId", "E1" }, { "userId", "u1" } });
                Assert.Equal("1-3", split.leader.Single().pages);
                Assert.Equal(new[] { "첨부", "별지" }, split.member.Select(m => m.docNm));
                // saveDocSplit returns only gyulCd from the reply.
                Assert.Equal("00", biz.saveDocSplit(new Hashtable { { "ecdocId", "E1" } }));
                Assert.Equal("E1", (string)JObject.Parse(server.Requests()[0].Body)["ecdocId"]);
                // The session token from Start goes along here too, although the calls use another
                // base address.
                Assert.Equal("tk", server.Requests()[0].Headers["SC-Token"]);

                server.Put("/smk/smk000/docSplit.on", "");
                // An empty reply gives empty, non-null leader and member lists rather than null.
                var empty = biz.docSplit(new Hashtable());
                Assert.Empty(empty.leader);
                Assert.Empty(empty.member);
            }
        }

        /// <summary>
        /// Port 0 asks the OS for any free loopback port. The probe stops at once, so the port is
        /// only known to have been free a moment ago.
        /// </summary>
        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }
}
