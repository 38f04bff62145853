using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Program.Tests.Biz;
using Program.Tests.Support;
using Solnoren.Biz;
using Solnoren.Framework.Model.VO;
using TorriNex.Http;
using Xunit;

namespace Program.Tests.Annotation
{
    /// <summary>The approval workflow, document state and settings, and the record lists, against the stand-in server.</summary>
    [Collection("TorriNex")]
    public class RecordListTests
    {
        /// <summary>
        /// One header set is shared by every biz object here; the approval test checks that this
        /// same instance, not a copy, is placed in the caller's parameters.
        /// </summary>
        static readonly RequestHeaders Headers = new RequestHeaders { SCUserId = "u1", SCDeptCd = "D01", SCPgmId = "P1", SCToken = "tk" };

        static StubServer Start()
        {
            // Each test starts its own server and disposes it; BizSession.Start points the biz
            // layer at it, so the server must exist before any biz object is built.
            var server = new StubServer();
            BizSession.Start(server);
            return server;
        }

        // Approval status, writing, electronic approval status, serial, discard, opinions, pending reasons, certificates.
        [Fact]
        public void ApprovalWorkflow()
        {
            using (var server = Start())
            {
                server.Reply("/solnorenAtrzAct/selectAtrzStat.on", new { selectAtrzStat = new { result = "2", lastAtrzStatCd = "X", ecazDocSrno = "123" } });
                server.Reply("/solnorenAtrzAct/saveAtrzInfWrt.on", new { saveAtrzInfWrt = "777" });
                server.Reply("/solnorenAtrzAct/selectDoeaonAtrzStat.on", new { selectDoeaonAtrzStat = new { result = "A^01", resultMsg = "미결재", ecdocId = "E1", evdncSeq = "3", ecazDocSrno = "" } });
                var act = new SolnorenAtrzActBiz(Headers);
                var param = new Hashtable { ["csNo"] = "2024가합1" };
                // The reply's three fields are joined with '|' in the order result,
                // lastAtrzStatCd, ecazDocSrno.
                Assert.Equal("2|X|123", act.selectAtrzStat(param));
                Assert.Same(Headers, param["reqHeader"]);
                string srno = null;
                // The return value is the fixed code "U"; the serial from the reply comes back
                // only through the ref argument.
                Assert.Equal("U", act.saveAtrzInfWrt(new Hashtable(), ref srno));
                Assert.Equal("777", srno);
                var stat = act.selectDoeaonAtrzStat(new Hashtable());
                // An empty ecazDocSrno in the reply leaves the key out of the result map entirely,
                // rather than storing "".
                Assert.Equal(new object[] { "A^01", "미결재", "E1", "3", false }, new object[] { stat["cbapprStatus"], stat["cbapprStatusMsg"], stat["docId"], stat["jidSer"], stat.ContainsKey("ecazDocSrno") });

                server.Reply("/solnorenEcazDocDscdPrcs/selectAtrzSrno.on", new { selectAtrzSrno = new[] { new { ecazDocSrno = "55" }, new { ecazDocSrno = "56" } } });
                server.Reply("/solnorenEcazDocDscdPrcs/saveAtrzDocDscd.on", new { saveAtrzDocDscd = "1" });
                var dscd = new SolnorenEcazDocDscdPrcsBiz(Headers);
                // Only the first serial of the list is returned; "56" is ignored.
                Assert.Equal("55", dscd.selectAtrzSrno(new Hashtable()));
                Assert.Equal("1", dscd.saveAtrzDocDscd(new Hashtable { ["ecazDocSrno"] = "55" }));

                // The second row is there to show that a null opinion and a date that does not
                // parse both come out as "" rather than failing.
                server.Reply("/solnorenAtrzSgntInfIdnty/selectElctnSgntOponInf.on", new { selectElctnSgntOponInf = new[] { new { atrzOponCtt = "동의\r\n함", atrzrChgDt = "20240102 13:05" }, new { atrzOponCtt = (string)null, atrzrChgDt = "어제" } } });
                server.Reply("/solnorenAtrzSgntInfIdnty/selectDoeaonAtrzSgntOpon.on", new { selectDoeaonAtrzSgntOpon = new[] { new { lastChgDt = "2024.01.02 13:05" } } });
                var sgnt = new SolnorenAtrzSgntInfIdntyBiz(Headers);
                var opinions = sgnt.selectElctnSgntOponInf(new Hashtable());
                // Both CR and LF become a space, so "\r\n" turns into two spaces; "20240102 13:05"
                // is reformatted to "2024.01.02 13:05".
                Assert.Equal(new[] { "동의  함", "2024.01.02 13:05", "", "" }, opinions.SelectMany(o => new[] { o.atrzOponCttLst, o.srnFiDate }));
                Assert.Equal("2024.01.02 13:05", sgnt.selectDoeaonAtrzSgntOpon(new Hashtable()).Single().srnFiDate);

                server.Reply("/solnorenDoeaonAtrzPndgRsn/selectDoeaonAtrzPndgRsn.on", new { selectDoeaonAtrzPndgRsn = new[] { new { atrzOponCtt = "보류" } } });
                Assert.Equal("보류", new SolnorenDoeaonAtrzPndgRsnBiz(Headers).selectDoeaonAtrzPndgRsn(new Hashtable()).Single().atrzOponCtt);

                server.Reply("/solnorenElctnSgnt/selectElctnSgntInf.on", new { selectElctnSgntInf = new[] { new { rrno = "9001011234567" }, new { rrno = "900101" } } });
                var certs = new SolnorenElctnSgntInfBiz(Headers).selectElctnSgntInf(new Hashtable());
                Assert.Equal("S", certs["gyulCd"]);
                // A 13-digit number yields yy.MM.dd from its first six digits ("9001011234567"
                // gives "90.01.01"); a shorter value is passed through unchanged.
                Assert.Equal(new[] { "90.01.01", "900101" }, ((List<DigitCertVO>)certs["CertList"]).Select(c => c.birthdate));
                // An empty reply is reported as gyulCd "E", while any parsed reply gives "S", even
                // with no certificates.
                server.Put("/solnorenElctnSgnt/selectElctnSgntInf.on", "");
                Assert.Equal("E", new SolnorenElctnSgntInfBiz(Headers).selectElctnSgntInf(new Hashtable())["gyulCd"]);
            }
        }

        // Document state history and release, statement change, earlier content, form list setting.
        [Fact]
        public void DocumentStateStatementsAndSettings()
        {
            using (var server = Start())
            {
                server.Reply("/solnorenDocStatMdfcn/selectDocStatChgHst.on", new { selectDocStatChgHst = new[] { new { bchgEcdocCtt = (string)null, achgEcdocCtt = "공개", userId = "u1" } } });
                server.Reply("/solnorenDocStatMdfcn/changeDocStatRlsYn.on", new { result = new { gyulCd = "S" } });
                var stat = new SolnorenDocStatMdfcnBiz(Headers);
                var hist = stat.selectDocStatChgHst(new Hashtable()).Single();
                // A null before-content is returned as "" so callers can bind it without null
                // checks.
                Assert.Equal(new[] { "", "공개" }, new[] { hist.bchgEcdocCtt, hist.achgEcdocCtt });
                Assert.Equal("S", stat.changeDocStatRlsYn(new Hashtable()));

                const string stmt = "/solnorenStmtCttChg/updateStmtStatCd.on";
                var chg = new SolnorenStmtCttChgBiz(Headers);
                // Any positive count means success: 2 gives true, while 0 and an empty reply both
                // give false.
                server.Reply(stmt, new { updateStmtStatCd = 2 });
                Assert.True(chg.updateStmtStatCd(new Hashtable()));
                server.Reply(stmt, new { updateStmtStatCd = 0 });
                Assert.False(chg.updateStmtStatCd(new Hashtable()));
                server.Put(stmt, "");
                Assert.False(chg.updateStmtStatCd(new Hashtable()));

                // This call returns the reply body verbatim, envelope included, instead of
                // unwrapping it.
                server.Put("/solnorenWrtInfInpt/updatePrvIntntInpt.on", "{\"data\":1}");
                Assert.Equal("{\"data\":1}", new SolnorenWrtInfInptBiz(Headers).updatePrvIntntInpt(new Hashtable { ["prvIntnt"] = "x" }));
                // Here the result sits under a "server" key in the reply, and only that inner
                // value is returned.
                server.Reply("/solnorenDsgnLstStng/saveDsgnLstCd.on", new { server = new { result = "OK" } });
                Assert.Equal("OK", new SolnorenDsgnLstStngBiz(Headers).saveDsgnLstCd(new Hashtable()));
                // Checks that the caller's prvIntnt value is carried into the posted JSON body.
                Assert.Equal("x", (string)JObject.Parse(server.Requests().Single(r => r.Path.Contains("WrtInfInpt")).Body)["prvIntnt"]);
            }
        }

        // Evidence, party positions, protocols (titles and statement text), originals, deliveries (sorted), digitisation.
        [Fact]
        public void EvidenceProtocolServiceAndDigitisationLists()
        {
            using (var server = Start())
            {
                server.Put("/solnorenDcmevdMng/selectDcmevdLbrrLst.on", "{\"data\":[]}");
                server.Reply("/solnorenDcmevdMng/changeDcmevdStat.on", new { result = new { gyulCd = "S" } });
                server.Put("/solnorenBtprtLbrrThrst/selectByBtprtLbrrThrstLst.on", "{\"data\":[1]}");
                var dcm = new SolnorenDcmevdLbrrCurstBiz(Headers);
                Assert.Equal("{\"data\":[]}", dcm.selectDcmevdLbrrLst(new Hashtable()));
                Assert.Equal("S", dcm.changeDcmevdStat(new Hashtable()));
                Assert.Equal("{\"data\":[1]}", new SolnorenByBtprtLbrrThrstBiz(Headers).selectByBtprtLbrrThrstLst(new Hashtable()));

                const string invrcd = "/solnorenInvrcdLst/selectInvrcdLst.on", orgdoc = "/solnorenOrgdocLst/selectOrglDocLst.on";
                // The second row covers an unparseable date, an empty time and null statement
                // text.
                server.Reply(invrcd, new { result = new[] { new { dxdyKndNm = "변론기일", dxdyDgr = "3", dxdyYmd = "20240102", dxdyHm = "1305", stmtCtt = "a\nb" }, new { dxdyKndNm = "선고", dxdyDgr = "1", dxdyYmd = "미정", dxdyHm = "", stmtCtt = (string)null } } });
                var joseo = new SolnorenInvrcdLstBiz(Headers).selectInvrcdLst(new Hashtable());
                // The title is "kind dgr차 \r\n(date time)": "20240102"/"1305" becomes "2024.01.02
                // 13:05", an unparseable date is kept as it is with an empty time ("(미정 )"), a
                // bare "\n" becomes "\r\n", and null text becomes "".
                Assert.Equal(new[] { "변론기일 3차 \r\n(2024.01.02 13:05)", "a\r\nb", "선고 1차 \r\n(미정 )", "" }, joseo.SelectMany(j => new[] { j.title, j.jinSulDesc }));
                server.Reply(orgdoc, new { selectOrglDocLst = new[] { new { ecdocId = "E1" } } });
                Assert.Equal("E1", new SolnorenOrgdocLstBiz(Headers).selectOrglDocLst(new Hashtable()).Single().ecdocId);
                // An empty reply must give an empty list, not null, for both list calls.
                server.Put(invrcd, "");
                server.Put(orgdoc, "");
                Assert.Empty(new SolnorenInvrcdLstBiz(Headers).selectInvrcdLst(new Hashtable()));
                Assert.Empty(new SolnorenOrgdocLstBiz(Headers).selectOrglDocLst(new Hashtable()));

                server.Reply("/solnorenDlvrStmtInfInq/selectDlvrDtl.on", new { selectDlvrDtl = new[] { new { dlvrplDvsCd = "B", dlvrplRltnrSeq = "1" }, new { dlvrplDvsCd = "A", dlvrplRltnrSeq = "10" }, new { dlvrplDvsCd = "A", dlvrplRltnrSeq = "2" } } });
                // Sorted by division code, then by sequence as a number, so "2" comes before "10".
                Assert.Equal(new[] { "A2", "A10", "B1" }, new SolnorenDlvrStmtInfInqBiz(Headers).selectDlvrDtl(new Hashtable()).Select(s => s.dlvrplDvsCd + s.dlvrplRltnrSeq));
                server.Reply("/solnorenPaprRcrdDgtzProgStat/selectDgtzProgStat.on", new { selectDgtzProgStat = new { result = "진행중" } });
                Assert.Equal("진행중", new SolnorenPaprRcrdDgtzDtlProgCurstBiz(Headers).selectDgtzProgStat(new Hashtable()));
            }
        }
    }
}
