using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Program.Tests.Biz;
using Program.Tests.Common;
using Program.Tests.Support;
using Solnoren.Biz;
using Solnoren.Framework.Model.VO;
using TorriNex.Http;
using Xunit;

namespace Program.Tests.Viewer
{
    /// <summary>
    /// The case viewer's business calls (SolnorenViewerMainBiz, SolnorenViewerCommonBiz) against the
    /// stand-in server, signed in the way a program is (BizSession). Each reply is {"data": ...}.
    /// </summary>
    [Collection("TorriNex")]
    public class ViewerTests
    {
        /// <summary>
        /// Main is the controller prefix of SolnorenViewerMainBiz. Every request path is Main +
        /// method name + ".on".
        /// </summary>
        private const string Main = "/solnorenViewerMain/", CsNo = "2024999000001";

        /// <summary>
        /// A new table on every call, so a method that changes its parameters cannot affect the
        /// next call.
        /// </summary>
        private static Hashtable P() => new Hashtable { { "cortCd", "000100" }, { "csNo", CsNo }, { "userId", "u1" } };

        /// <summary>Writes, for each property of replies, {"data": value} as the answer of {controller}{name}.on.</summary>
        private static void Replies(StubServer server, object replies, string controller = Main)
        {
            // The stub answers a request for "X.on" with the file "X.on.json", so each property
            // name here must match the method's endpoint.
            foreach (JProperty p in JObject.FromObject(replies).Properties())
                server.Put(controller + p.Name + ".on.json", new JObject { ["data"] = p.Value }.ToString());
        }

        /// <summary>Methods that read data.{own name} (or data.{own name}.{then}): each is answered "{name}-v" and must return it.</summary>
        private static void OwnKey(StubServer server, string then, params (string name, Func<Hashtable, string> call)[] rows)
        {
            foreach (var (name, call) in rows)
            {
                JToken value = name + "-v";
                if (then != null) value = new JObject { [then] = value };
                // The outer key picks the endpoint and the inner object becomes data, e.g.
                // {"data":{"selectJdgeHmrceNo":"selectJdgeHmrceNo-v"}}.
                Replies(server, new JObject { [name] = new JObject { [name] = value } });
                // Rows run in order and each reply is written just before its own call, so one
                // row's answer never serves another.
                Assert.Equal(name + "-v", call(P()));
            }
        }

        private static SolnorenViewerMainBiz Start(StubServer server)
        {
            BizSession.Start(server);
            // These headers travel with every call: SCPgmId inside the body's reqHeader, SCUserId
            // as the SC-Userid HTTP header.
            return new SolnorenViewerMainBiz(new RequestHeaders { SCUserId = "u1", SCPgmId = "P1" });
        }

        // Case, user and rights, with the agreement-case branch (a related case of a listed code).
        [Fact]
        public void CaseUserAndRights()
        {
            using (var server = new StubServer())
            {
                var biz = Start(server);
                Replies(server, new
                {
                    selectUserInf = new { userInfo = new { userId = "u1", userNm = "홍길동" } },
                    selectCsInf = new
                    {
                        selectCsInf = new { gyulCd = "S", csNo = CsNo, cortCd = "000100", saSystmCd = "LBA" },
                        doccntinfo = new { docCnt = 3 },
                        sjcntinfo = new { docCnt = 2 },
                        inscrtCsinfo = new[] { new { inscrtReltCsNo = "2024001000009" }, new { inscrtReltCsNo = "2024129000002" } },
                        inscrtDvsInf = new[] { new { cortCd = "000100", csNo = "x", simGbn = "1" }, new { cortCd = "000100", csNo = CsNo, simGbn = "2" } },
                    },
                    selectPrtcpoRcrdRvwAtho = new { result = "Y" },
                    selectExmnCmsnrRdngAtho = new { gyulCd = "S" },
                    selectRdngPsblYn = new { selectRdngPsblYn = false },
                    selectUserAthoPstnLst = new { selectUserAthoPstnLst = new[] { new { userPstnCd = "J" } } },
                    selectBySystmCsDvsCd = new { saGbn = new[] { "가합", "나" } },
                    selectByUserSystmCsDvsCd = new { saGbn = new[] { new { csNm = "가합" } } },
                    selectUrgngCsYn = new { urgngcsyn = true },
                    selectAdmtCsYn = new { admtcsyn = "Y" },
                    selectFmlyCsYn = new { fmlycsyn = "N" },
                    selectBfNxtCsNo = new { selectBfNxtCsNo = new { bfCsNo = "2024999000000", nxtCsNo = "2024999000002" } },
                    selectRelCsInf = new { selectRelCsInf = new[] { new { reltCsNo = "R1", reltCsCortCd = "000200" }, new { reltCsNo = "R2", reltCsCortCd = "000300" } } },
                });

                UserInfoVO user = biz.selectUserInf(P());
                Assert.Equal(new[] { "홍길동", "Y" }, new[] { user.userNm, user.validUserYn });
                SagunInfoVO cs = biz.selectCsInf(P());
                // docCnt comes from doccntinfo and sjTotalCnt from sjcntinfo. inscrtDvs is "2"
                // because it is taken from the row whose cortCd and csNo match the request, not
                // the "x" row.
                Assert.Equal((3, 2, true, "2"), (cs.docCnt, cs.sjTotalCnt, cs.agrmtCsYn, cs.inscrtDvs));
                Assert.Equal(CsNo, biz.selectCsDtlInf(P()).csNo);
                // A result of "Y" is returned as true.
                Assert.True(biz.selectPrtcpoRcrdRvwAtho(P()));
                Assert.Equal("S", biz.selectExmnCmsnrRdngAtho(P()));
                Assert.False(biz.selectRdngPsblYn(P()));
                Assert.Equal("J", biz.selectUserAthoPstnLst(P()).Single().userPstnCd);
                Assert.Equal(new[] { "가합", "나" }, biz.selectBySystmCsDvsCd(P()));
                Assert.Equal("가합", biz.selectByUserSystmCsDvsCd(P()).Single().csNm);
                Assert.True(biz.selectUrgngCsYn(P()));
                Assert.Equal("Y", biz.selectAdmtCsYn(P()));
                Assert.Equal("N", biz.selectFmlyCsYn(P()));
                // "P" picks bfCsNo and "N" picks nxtCsNo from the same reply.
                Assert.Equal("2024999000000", biz.selectBfNxtCsNo(P(), "P"));
                Assert.Equal("2024999000002", biz.selectBfNxtCsNo(P(), "N"));
                var related = new List<RelSagunVO>();
                // Returns the court code of the row matching "R2" and fills the given list with
                // every related case.
                Assert.Equal("000300", biz.selectRelCsInf(P(), "R2", related));
                Assert.Equal(new[] { "R1", "R2" }, related.Select(r => r.reltCsNo));
                OwnKey(server, null, ("selectAnthRcrdRdngAthoYn", biz.selectAnthRcrdRdngAthoYn), ("selectJdgeHmrceNo", biz.selectJdgeHmrceNo));

                var sent = server.Requests();
                // The third request is selectCsInf again because selectCsDtlInf reads the same
                // endpoint.
                Assert.Equal(Main + "selectCsInf.on", sent[2].Path);
                Assert.Equal("P1", (string)JObject.Parse(sent[1].Body)["reqHeader"]["SCPgmId"]);
                Assert.Equal("u1", sent[1].Headers["SC-Userid"]);

                // An empty userInfo marks the user invalid; the own case number of a listed code is an agreement case.
                Replies(server, new { selectUserInf = new { userInfo = "" }, selectCsInf = new { selectCsInf = new { gyulCd = "S", csNo = "2024051000001", saSystmCd = "LBA" }, doccntinfo = new { docCnt = 0 }, sjcntinfo = new { docCnt = 0 }, inscrtCsinfo = new object[0], inscrtDvsInf = new object[0] } });
                Assert.Equal("N", biz.selectUserInf(P()).validUserYn);
                Assert.True(biz.selectCsInf(P()).agrmtCsYn);
            }
        }

        // Record and document lists; selectDoevetLst and selectUrgngRcrdDocLst read the record list's caselist.
        [Fact]
        public void RecordAndDocumentLists()
        {
            using (var server = new StubServer())
            {
                var biz = Start(server);
                Replies(server, new
                {
                    selectCsRcrdLst = new { caselist = new { sjList = new[] { new { dcmevdNo = "갑1" } }, eDoc = new[] { new { ecdocId = "E1", kofileCrtrYmd = "2024.03.05" } }, eDocFile = new[] { new { fileNm = "a.pdf" } }, lastReadBox = new { ecdocId = "E1" }, relSagun = new[] { new { reltCsNo = "P9", reltCsCortCd = "000200" } } } },
                    selectRcrdDocLst = new { girokInfo = new { eDoc = new[] { new { ecdocId = "E2", kofileCrtrYmd = "20240306" } }, eDocFile = new object[0], lastReadBox = new { ecdocId = "E2" } } },
                    selectNoReqDgtzDmndOfdocLst = new { girokInfo = new[] { new { ecdocId = "N1" } } },
                    selectAtchDocLst = new { selectAtchDocLst = new[] { new { fileNm = "b.pdf" }, new { fileNm = "c.pdf" } } },
                    selectDcmevdLst = new { selectDcmevdLst = new[] { new { dcmevdNo = "을1" } } },
                    selectCtrfrmRcrdLst = new { selectCtrfrmRcrdLst = new[] { new { issuePstgNm = "쟁점", issueSeq = "3", issuePstgDdlnYmd = "20240102", regList = new[] { new { rltnrNm = "홍" } } } } },
                    selectDcrpLst = new { selectDcrpLst = new { eDoc = new[] { new { jdbnNm = "1부" }, new { jdbnNm = "2부" } } } },
                    selectRhblBnkpDcrpNum = new { selectRhblBnkpDcrpNum = new { dclrNum = 4 } },
                    selectMaxDcmevdNo = new { selectMaxDcmevdNo = new[] { new { dcmevdNo = "갑7" } } },
                    selectDocIdUnitInvrcdCrrctHst = new { selectDocIdUnitInvrcdCrrctHst = new[] { new { invrcdEcdocId = "J1" } } },
                    selectVndcData = new { gyulCd = new[] { new { intgCdNm = "소명 서류 - 가ㆍ나" } } },
                    selectAddSbmsnScanOfdocYn = new { moreRegMG = "Y" },
                });

                Assert.Equal("E1", (string)JObject.Parse(biz.selectCsRcrdLst(P()))["data"]["caselist"]["eDoc"][0]["ecdocId"]);
                Assert.Equal("갑1", biz.selectDoevetLst(P()).Single().dcmevdNo);
                // prncstCortCd is taken from the relSagun row whose reltCsNo equals the given
                // prncstCsNo "P9", giving "000200". The date "2024.03.05" becomes "24.03.05".
                var urgent = biz.selectUrgngRcrdDocLst(P(), new GirokInfoVO { sagunInfoVO = new SagunInfoVO { prncstCsNo = "P9" } }, "127.0.0.1");
                Assert.Equal(new[] { "24.03.05", "a.pdf", "E1", "000200" }, new[] { urgent.eDocList.Single().kofileCrtrYmd, urgent.eDocFileList.Single().fileNm, urgent.lastReadBoxVO.ecdocId, urgent.sagunInfoVO.prncstCortCd });
                var records = biz.selectRcrdDocLst(P(), new GirokInfoVO());
                // Both date forms give the short one: "20240306" becomes "24.03.06".
                Assert.Equal(new[] { "24.03.06", "E2" }, new[] { records.eDocList.Single().kofileCrtrYmd2, records.lastReadBoxVO.ecdocId });
                Assert.Equal("N1", biz.selectNoReqDgtzDmndOfdocLst(P()).Single().ecdocId);
                Assert.Equal(new[] { "b.pdf", "c.pdf" }, biz.selectAtchDocLst(P()).Select(f => f.fileNm));
                Assert.Equal("을1", biz.selectDcmevdLst(P()).Single().dcmevdNo);
                var issue = biz.selectCtrfrmRcrdLst(P(), new SagunInfoVO { csNo = CsNo }).Single();
                // issuePstgDdlnYmd "20240102" yields both "2024.01.02" and "24.01.02". csNo comes
                // from the SagunInfoVO passed in, not from the reply.
                Assert.Equal(new[] { "쟁점", "3", "2024.01.02", "24.01.02", CsNo, "홍" }, new[] { issue.docNm, issue.ecdocDtlSeq, issue.kofileCrtrYmd, issue.orddcsYmd, issue.csNo, issue.listDaejoVO.Single().rltnrNm });
                var reports = new List<EDocPlusFileVO> { new EDocPlusFileVO() };
                // Each eDoc row is appended to the caller's list and the number added is returned:
                // 1 existing + 2 = 3.
                Assert.Equal(2, biz.selectDcrpLst(reports, P()));
                Assert.Equal(3, reports.Count);
                Assert.Equal(4, biz.selectRhblBnkpDcrpNum(P()));
                Assert.Equal("갑7", biz.selectMaxDcmevdNo(P()).Single().dcmevdNo);
                Assert.Equal("J1", biz.selectDocIdUnitInvrcdCrrctHst(P()).Single().invrcdEcdocId);
                // Worked example of the code-name rewrite: "소명 서류 - 가ㆍ나" comes back as "소명-가/나".
                Assert.Equal("소명-가/나", biz.selectVndcData(P()).Single().intgCdNm);
                Assert.Equal("Y", biz.selectAddSbmsnScanOfdocYn(P()));
                OwnKey(server, null, ("selectOrgdocFileInf", biz.selectOrgdocFileInf), ("selectMjrtyOrglEcdocDlvrStat", biz.selectMjrtyOrglEcdocDlvrStat), ("selectEcdocCnvtYn", biz.selectEcdocCnvtYn));

                // selectCsRcrdLst, selectDoevetLst and selectUrgngRcrdDocLst each fetch the record
                // list, so all three requests go to the same endpoint.
                Assert.Equal(new[] { "selectCsRcrdLst", "selectCsRcrdLst", "selectCsRcrdLst" }, server.Requests().Take(3).Select(r => r.Path.Replace(Main, "").Replace(".on", "")));
                // An empty reply resets the lists the caller passed in.
                server.Put(Main + "selectRcrdDocLst.on", "");
                // The passed eDocList is not empty, yet the result's list is, so an empty reply
                // clears rather than keeps it.
                Assert.Empty(biz.selectRcrdDocLst(P(), new GirokInfoVO { eDocList = records.eDocList }).eDocList);
            }
        }

        // The judges' panel, each judge placed by member code and mark.
        [Fact]
        public void JudgesPanel()
        {
            using (var server = new StubServer())
            {
                var biz = Start(server);
                Func<string, string, string, object> m = (dvs, mark, id) => new { jdbnMbrDvsCd = dvs, jdbnMbrJdgeMarkNm = mark, jdbnCfgUserId = id, jdbnMbrNm = id + "명", jdbnCd = "J1", cortCd = "000100" };
                Replies(server, new
                {
                    selectJdgeLst = new { pansainfo = new[] { m("01", "나", "p2"), m("01", "가", "p1"), m("01", "마", "p5"), m("02", "", "c1"), m("02", "", "c2"), m("03", "", "u1"), m("04", "가", "x") } },
                    selectPrmnCnccLst = new { pansainfo = new[] { m("01", "", "s1"), m("01", "", "s2") } },
                    selectAojAsstnLst = new { assistList = new[] { new { }, new { } } },
                });

                PansaVO panel = biz.selectJdgeLst(P());
                // Members with code 01 go by mark: "가" to pansa1, "나" to pansa2, "마" to pansa5.
                // Unfilled judge and member slots are "", while juim2 stays null. Code 02 fills
                // cham slots in order, 03 fills juim, and 04 is ignored.
                Assert.Equal(new[] { "p1", "p2", "", "", "p5", "c1", "c2", "", "u1", null }, new[] { panel.pansa1Id, panel.pansa2Id, panel.pansa3Id, panel.pansa4Id, panel.pansa5Id, panel.cham1Id, panel.cham2Id, panel.cham3Id, panel.juim1Id, panel.juim2Id });
                Assert.Equal("p1명", panel.pansa1Nm);
                SangimVO sangim = biz.selectPrmnCnccLst(P());
                // Only the first of the two rows is used.
                Assert.Equal(new[] { "s1", "s1명", "J1" }, new[] { sangim.sjoId, sangim.sjoNm, sangim.jdbnCd });
                Assert.Equal(2, biz.selectAojAsstnLst(P()).Count);
            }
        }

        // Approval from the viewer.
        [Fact]
        public void ApprovalFromViewer()
        {
            using (var server = new StubServer())
            {
                var biz = Start(server);
                Replies(server, new
                {
                    selectAtrzCmptnDoc = new { dataApprList = new[] { new { ecazDocSrno = "A1" } } },
                    selectAtrzDmndTrgt = new { chamapprrequeslist = new[] { new { pansa1Id = "p1" } } },
                    changeAtstrStat = new { gyulCd = "S" },
                    selectEcazDocSrno = new { selectEcazDocSrno = "12345," },
                });

                Assert.Equal("A1", biz.selectAtrzCmptnDoc(P()).Single().ecazDocSrno);
                Assert.Equal("p1", biz.selectAtrzDmndTrgt(P()).Single().pansa1Id);
                Assert.Equal("S", biz.changeAtstrStat(P()));
                // The trailing comma of "12345," is dropped.
                Assert.Equal("12345", biz.selectEcazDocSrno(P()));
            }
        }

        // Property and registry documents.
        [Fact]
        public void PropertyAndRegistryDocuments()
        {
            using (var server = new StubServer())
            {
                var biz = Start(server);
                Replies(server, new
                {
                    selectPinNoMstNo = new { dataApprList = new { linkCorpRgstMngNo = "L1", rgstDvs = "1", pinNoInfLst = new[] { new { owbldYn = "Y" }, new { owbldYn = "N" } } } },
                    selectBltndcLst = new { dataApprList = new[] { new { ofdocNm = "회보서" } } },
                    selectBltndcCtt = new { hbsData = new { bltndcEnctt = "ZGF0YQ==", btprtNm = "홍", btprtAddr = "서울", inqInstnDlvrblRchYmd = "2024.01.02", prpinqInstnNm = "은행", btprtCrno = "110111", btprtRrno = "" } },
                });

                PinListInfoVO pins = biz.selectPinNoMstNo(P());
                // owbldYn "Y" becomes "유" and "N" becomes "무".
                Assert.Equal(new[] { "L1", "유", "무" }, new[] { pins.linkCorpRgstMngNo, pins.pinnoVec[0].owbldYn, pins.pinnoVec[1].owbldYn });
                Assert.Equal("회보서", biz.selectBltndcLst(P()).Single().ofdocNm);
                var docs = new List<EDocVO> { new EDocVO { ecdocId = "H0" }, new EDocVO { ecdocId = "H1" } };
                biz.selectBltndcCtt(P(), docs, "H1");
                // Only the document whose ecdocId is "H1" is filled. The date "2024.01.02" becomes
                // "2024-01-02", the content is passed through as sent, and an empty btprtRrno
                // leaves btprtEnrrno null.
                Assert.Equal(new[] { "ZGF0YQ==", "홍", "서울", "2024-01-02", "은행", "110111", null }, new[] { docs[1].bltndcData, docs[1].btprtNm, docs[1].btprtAddr, docs[1].inqInstnDlvrblRchYmd, docs[1].prpinqInstnNm, docs[1].btprtCrno, docs[1].btprtEnrrno });
                Assert.Null(docs[0].bltndcData);
            }
        }

        // The annotation list, sorted by last change, dates and memo classes split.
        [Fact]
        public void AnnotationListSortedByLastChange()
        {
            using (var server = new StubServer())
            {
                var biz = Start(server);
                Replies(server, new
                {
                    selectAnntLst = new
                    {
                        annotationList = new object[]
                        {
                            new { ecdocId = "A", kofileCrtrYmd = "2024.01.02", memoClNm = "가|나", charLastChgDt = "20240105120000" },
                            new { ecdocId = "B", kofileCrtrYmd = "0000.00.00", memoClNm = "다|라|마", charLastChgDt = "20240101090000" },
                            new { ecdocId = "C", kofileCrtrYmd = "20240103", charLastChgDt = "20240103090000" },
                        }
                    }
                });

                var notes = biz.selectAnntLst(P());
                // Oldest change first: B (0101), then C (0103), then A (0105).
                Assert.Equal(new[] { "B", "C", "A" }, notes.Select(n => n.ecdocId));
                // "0000.00.00" gives an empty short date, and "20240103" gives "24.01.03".
                Assert.Equal(new[] { "", "24.01.03", "24.01.02" }, notes.Select(n => n.kofileCrtrYmd2));
                // memoClNm is split on "|" into two parts: a third part is dropped, and a missing
                // value gives two empty parts.
                Assert.Equal(new[] { "다|", "|", "가|나" }, notes.Select(n => n.memoClNm1 + "|" + n.memoClNm2));
            }
        }

        // Writes and logs; those answering data.{name}.gyulCd share one table, as do those answering data.{name}.
        [Fact]
        public void WritesAndLogs()
        {
            using (var server = new StubServer())
            {
                var biz = Start(server);
                OwnKey(server, "gyulCd", ("saveOfdocRdngYn", biz.saveOfdocRdngYn), ("saveTlstInqOfdoc", biz.saveTlstInqOfdoc), ("changeDocRdngLimtRmv", biz.changeDocRdngLimtRmv), ("insertDcmevdSbmsnYn", biz.insertDcmevdSbmsnYn));
                OwnKey(server, null, ("saveMltmdInqLog", biz.saveMltmdInqLog), ("saveCsRvwCmptn", biz.saveCsRvwCmptn), ("designateSpnStat", biz.designateSpnStat));
                Replies(server, new { selectCrtfcsIssuHst = new { gyulCd = "S" }, insertFileDwldJobHst = new { insertFileDwldJobHst = 1 }, deleteOfdoc = new { cnt = 1 }, deleteAtch = new { cnt = 2 } });
                Assert.Equal("S", biz.selectCrtfcsIssuHst(P()));
                Assert.Equal(1, biz.insertFileDwldJobHst(P()));
                // deleteOfdoc and deleteAtch return the raw reply text, not a parsed value.
                Assert.Equal(1, (int)JObject.Parse(biz.deleteOfdoc(new Hashtable { { "ecdocId", "E1" } }))["data"]["cnt"]);
                Assert.Equal(2, (int)JObject.Parse(biz.deleteAtch(P()))["data"]["cnt"]);

                var save = JObject.Parse(server.Requests().First().Body);
                // The body carries the case number, the job user and the reqHeader together.
                Assert.Equal(new[] { CsNo, "u1", "u1" }, new[] { (string)save["csNo"], (string)save["jobUserId"], (string)save["reqHeader"]["SCUserId"] });
                Assert.Equal("E1", (string)JObject.Parse(server.Requests().Single(r => r.Path == Main + "deleteOfdoc.on").Body)["ecdocId"]);
                // Nothing answered: a read-mark save counts as done ("S"), a download log as not written (-1).
                server.Put(Main + "saveOfdocRdngYn.on.json", "");
                server.Put(Main + "insertFileDwldJobHst.on.json", "");
                Assert.Equal("S", biz.saveOfdocRdngYn(P()));
                Assert.Equal(-1, biz.insertFileDwldJobHst(P()));
            }
        }

        // Streaming, OCR and keys.
        [Fact]
        public void StreamingOcrAndKeys()
        {
            using (var server = new StubServer())
            {
                var biz = Start(server);
                Replies(server, new
                {
                    selectStrmYn = new { streamingYN = "Y" },
                    selectMltmdStrmYn = new { streamingYN = "N" },
                    selectOcrConvTrgtYn = new { gyulCd = "Y" },
                    selectTxtPdfConvImmDmndRslt = new { selectTxtPdfConvImmDmndRslt = "3" },
                    generateEcypnKey = new { ecypnKey = "k-1" },
                });

                Assert.Equal("Y", biz.selectStrmYn());
                Assert.Equal("N", biz.selectMltmdStrmYn(P()));
                Assert.Equal("Y", biz.selectOcrConvTrgtYn(P()));
                // The text "3" is returned as the number 3.
                Assert.Equal(3, biz.selectTxtPdfConvImmDmndRslt(P()));
                Assert.Equal("k-1", biz.generateEcypnKey(P()));
                // selectStrmYn takes no parameters yet still sends the program id.
                Assert.Equal("P1", (string)JObject.Parse(server.Requests()[0].Body)["reqHeader"]["SCPgmId"]);
            }
        }

        // Full-text search on the servers of the settings SearchUrl/SearchUrlJsd.
        [Fact]
        public void FullTextSearch()
        {
            using (var server = new StubServer())
            {
                var biz = Start(server);
                CommonSession.SetAppSetting("SearchUrl", server.Url + "/search");
                CommonSession.SetAppSetting("SearchUrlJsd", server.Url + "/searchJsd");
                Func<string, string, string, string, object> row = (doc, no, brnc, typ) => new { csNo = CsNo, ecdocId = doc, ecdocDtlSeq = "1", kofileCrtrYmd = "20240102", page = "3,5,", evdncNo = no, evdncBrncNo = brnc, evdncAplyTypCd = typ, orderNo = "9" };
                server.Put("/search.json", new JObject { ["result"] = new JObject { ["rows"] = JArray.FromObject(new[] { row("D1", "", "", ""), new { kofileCrtrYmd = "x", page = "1" } }) } }.ToString());
                server.Put("/searchJsd.json", new JObject { ["result"] = new JObject { ["rows"] = JArray.FromObject(new[] { row("D1", "5", "2", "1"), row("D1", "5", "2", "2"), row("D2", "6", "", "3"), row("D3", "7", "", "6") }) } }.ToString());

                // taskCd CV goes to SearchUrl. "20240102" gives "2024.01.02" and "24.01.02", and
                // "3,5," loses its trailing comma. A row dated "x" gets empty dates.
                var plain = biz.SearchNew("?q=a&taskCd=CV");
                Assert.Equal(new[] { "2024.01.02|24.01.02|3,5", "||1" }, plain.Select(s => s.kofileCrtrYmd + "|" + s.kofileCrtrYmd2 + "|" + s.page));
                // taskCd HG goes to SearchUrlJsd, and all four rows come back unmerged.
                Assert.Equal(4, biz.SearchNew("?q=a&taskCd=HG").Count);
                var jsd = biz.SearchNewJsd("?q=a");
                // Rows of one document are merged: D1's two rows give one entry "5-2" with order
                // 3. A number without a branch stays "6", and D3 keeps its own orderNo 9.
                Assert.Equal(new[] { "D1 5-2 3", "D2 6 2", "D3 7 9" }, jsd.Select(s => s.ecdocId + " " + s.evdncDocmtWrtNo + " " + s.orderNo));
                // An empty branch number is returned as "0".
                Assert.Equal("0", jsd[1].evdncBrncNo);
                Assert.Equal(new[] { "/search?q=a&taskCd=CV", "/searchJsd?q=a&taskCd=HG", "/searchJsd?q=a" }, server.Requests().Select(r => r.Path));
            }
        }

        // Viewer common services; the cipher is the server's.
        [Fact]
        public void ViewerCommonServices()
        {
            using (var server = new StubServer())
            {
                BizSession.Start(server);
                const string Common = "/solnorenViewerCommon/";
                Replies(server, new
                {
                    selectPropertiesVal = new { server = "3" },
                    updateOfdocKofilePndgProg = new { gyulCd = "S" },
                    selectAtrzDoc = new { atrzDoc = new { ecazDocSrno = "A1" } },
                    getSignInfo = new { getSignInfo = new { userCertStr = "UC", signCertStr = "" } },
                    EncrypteAES256String = new { encrypteaes256string = "ENC" },
                    DecrypteAES256String = new { decrypteaes256string = "plain" },
                }, Common);
                // The common biz takes no request headers.
                var biz = new SolnorenViewerCommonBiz();

                Assert.Equal("3", biz.selectPropertiesVal(new Hashtable { { "key", "printCnt" } }));
                Assert.Equal("S", biz.updateOfdocKofilePndgProg(P()));
                Assert.Equal("A1", (string)JObject.Parse(biz.selectAtrzDoc(P()))["data"]["atrzDoc"]["ecazDocSrno"]);
                CertInfo cert = biz.getSignInfo("u1");
                // An empty signCertStr comes back as null.
                Assert.Equal(new[] { "UC", null }, new[] { cert.userCertStr, cert.signCertStr });
                Assert.Equal("ENC", biz.EncrypteAES256String("plain"));
                Assert.Equal("plain", biz.DecrypteAES256String("ENC"));

                var sent = server.Requests();
                // The requests go in call order. Indexes 0, 3, 4 and 5 are selectPropertiesVal,
                // getSignInfo, encrypt and decrypt, each with its own parameter name.
                Assert.Equal(new[] { "printCnt", "u1", "plain", "ENC" }, new[] { (string)JObject.Parse(sent[0].Body)["key"], (string)JObject.Parse(sent[3].Body)["userId"], (string)JObject.Parse(sent[4].Body)["encStr"], (string)JObject.Parse(sent[5].Body)["decStr"] });
                Assert.Equal(Common + "EncrypteAES256String.on", sent[4].Path);
            }
        }
    }
}
