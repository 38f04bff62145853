using System;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using Program.Tests.Support;
using Solnoren.Framework.Model.Const;
using Solnoren.Framework.Model.Enum;
using Solnoren.Framework.Model.VO;
using Solnoren.Framework.Model.VO.DocRcrd;
using TorriNex.Component;
using TorriNex.Http;
using Xunit;

namespace Program.Tests.Model
{
    public class ModelTests
    {
        // The session ticket and the program id that the annotation calls send.
        [Fact]
        public void LoginInfoGivesTicketAndProgramId()
        {
            var login = new LoginInfo { cortCd = "000100", csNo = "2024가단1", userId = "u1" };

            Assert.Equal("000100;2024가단1;u1", Encoding.UTF8.GetString(Convert.FromBase64String(login.Ticket)));
            Assert.Equal((LoginInfo.LoginType.nebu, "SOLNOREN401"), (login.loginType, login.ProgramId));
            Assert.Equal("SOLNOREN601", new LoginInfo(LoginInfo.LoginType.bubj).ProgramId);
        }

        // A viewer memo type becomes the two-digit Ecdoc code of the same name.
        [Fact]
        public void MemoTypeMapsToEcdocCodeByName()
        {
            var types = new[] { PapyrusMemoType.Highlight, PapyrusMemoType.Text, PapyrusMemoType.GlobalText, PapyrusMemoType.BText, PapyrusMemoType.Square, PapyrusMemoType.LinkIcon };
            Assert.Equal(new[] { "01", "02", "08", "18", "06", "29" }, types.Select(t => t.ToEcdocIndctTypCd()));
            // Every viewer type has its namesake, so none of them is refused.
            Assert.All(Enum.GetValues(typeof(PapyrusMemoType)).Cast<PapyrusMemoType>(), t => Assert.Matches("^[0-9]{2}$", t.ToEcdocIndctTypCd()));
        }

        // The server's reply envelope binds with an object as data, and a stored memo binds its code.
        [Fact]
        public void ServerReplyBindsDataErrorsAndMemoCode()
        {
            var reply = JObject.Parse("{\"status\":500,\"data\":{\"memoList\":[{\"ecdocIndctTypCd\":\"08\",\"memoContent\":\"m\"}]},\"errors\":{\"errorMessage\":\"실패\"}}")
                .ToObject<RestfulResponseData>();
            var memo = ((JObject)reply.Data)["memoList"][0].ToObject<PdfDocMemo>();

            Assert.Equal((System.Net.HttpStatusCode.InternalServerError, "실패"), (reply.Status, reply.Errors.ErrorMessage));
            Assert.Equal((EcdocMemoType.GlobalText, "m"), (memo.EcdocIndctTypCd, memo.MemoContent));
        }

        // The bundle request carries the party fields only; a file without its own EDMS id falls back to the original's.
        [Fact]
        public void DownloadRequestChoosesBundleOrFileFields()
        {
            var bundle = JObject.Parse(new EDocFileVO { bltndcYn = "Y", cortCd = "000100", csNo = "2024가단1", btprtDvsCd = "99", ecdocId = "E1" }.dwldUrl)["reqParam"];
            Assert.Equal(("Y", "2024가단1", "99", null), ((string)bundle["bltndcYn"], (string)bundle["csNo"], (string)bundle["btprtDvsCd"], bundle["ecdocId"]));

            var single = JObject.Parse(new EDocFileVO { comTaskTypCd = "GA", orglFileEdmsDocId = "ORG1" }.dwldUrl)["reqParam"];
            Assert.Equal(("GA", "ORG1"), ((string)single["jobKind"], (string)single["fileEdmsDocId"]));
        }

        // Where a viewed document is kept on disk, named from its ids.
        [Fact]
        public void DocumentPathsFollowIdsAndExtension()
        {
            var doc = new DocRcrdVo { cortCd = "000100", csNo = "2024가단9", ecdocId = "E1", ecdocDtlSeq = "3", ecdocFileSeq = "2", fileNm = "소장.PDF", fileTypCd = "200" };
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Work", "000100" + DateTime.Now.Year + "2024가단9");

            Assert.Equal((Path.Combine(dir, "E1_3_2.pdf"), "E1_3", "E1_3_2", true, false), (doc.DownloadedFilePath, doc.DocId, doc.FileId, doc.IsPdfFile, doc.IsFileExistant));
            Directory.CreateDirectory(dir);
            File.WriteAllText(doc.DownloadedFilePath, "%PDF");
            try { Assert.True(doc.IsFileExistant); } finally { Directory.Delete(dir, true); }

            var tmp = new DocRcrdVo { docType = "Tmp", evdncLstSeq = "12", evdncFileSeq = "5", fileNm = "녹취", fileTypNm = "HWP", ecdocDtlSeq = "3", orglDocSrno = "7" };
            Assert.Equal(("12_0", "12_0_5.hwp", false, "7"), (tmp.DocId, Path.GetFileName(tmp.DownloadedFilePath), tmp.IsPdfFile, tmp.RealEcdocDtlSeq));
            Assert.Equal("", new DocRcrdVo { ecdocId = "E1" }.DownloadedFilePath);
        }

        // A split's page text becomes the ordered list of single pages.
        [Fact]
        public void SplitPagesExpandRangesInOrder()
        {
            var source = new DocSplitVO { pages = "10, 3-5,1,x,7-6" };
            var copy = new DocSplitVO(source);

            Assert.Equal(("1|3|4|5|10", source.rowId), (copy.pages, copy.rowId));
            Assert.Equal("1|2", new DocSplitVO(new DocSplitVO { pages = "1|2" }, false).pages);
        }

        // The signed-in user's role on the case's panel.
        [Fact]
        public void RoleFlagsFollowTheUsersSeat()
        {
            var info = new PansaInfo(new PansaVO { pansa1Id = "J1", pansa2Id = "J2", cham1Id = "C1", juim2Id = "M2" }, new SangimVO { sjoId = "C1" });
            (bool, bool, bool, bool, bool) Flags(string id)
            {
                info.setPansaFlag(new LoginInfo { cutUserId = id });
                return (PansaInfo.jaepanJangPansaFlag, PansaInfo.apprPansaFlag, PansaInfo.pansaFlag, PansaInfo.chamFlag, PansaInfo.juimFlag);
            }

            Assert.Equal((true, true, true, false, false), Flags("J1"));
            Assert.Equal((false, false, true, false, false), Flags("J2"));
            Assert.Equal((false, true, true, true, false), Flags("C1"));
            Assert.Equal((false, false, false, false, true), Flags("M2"));
        }

        // A progress code's label and icon, and the icon found from a label.
        [Fact]
        public void ConstLabelAndIconLookUps()
        {
            var entry = SolnorenConst.solnorenConst.Single(x => x.constCd == SolnorenConstEnum.SONGDAL_COMPLETE);

            Assert.Equal((SolnorenConstUtil.SONGDAL_COMPLETE, "icon-Circle"), (entry.constText, entry.constImg));
            Assert.Equal(entry.constImg, SolnorenConstImage.GetConstImage(SolnorenConstUtil.SONGDAL_COMPLETE));
            Assert.Equal("", SolnorenConstImage.GetConstImage(SolnorenConstUtil.GIRMOK_ALL));
            // Every code has exactly one entry, so a look-up by code is never ambiguous.
            Assert.Equal(Enumerable.Range(0, Enum.GetNames(typeof(SolnorenConstEnum)).Length), SolnorenConst.solnorenConst.Select(x => (int)x.constCd).OrderBy(x => x));
        }
    }

    /// <summary>TorriNex keeps the SC headers in statics, so this runs with the TorriNex tests.</summary>
    [Collection("TorriNex")]
    public class ModelDownloadTests
    {
        // The download request of a record file, posted as the SC server's download body.
        [Fact]
        public void DownloadRequestFetchesTheFile()
        {
            using (var server = new StubServer())
            {
                server.Put("/file/download.on", new byte[] { 1, 2, 3 });
                SCGlbl.SetSCUserId("u1"); SCGlbl.SetSCPgmId("P1"); SCGlbl.SetSCToken("tk");
                var file = new EDocFileVO { systmCd = "CM", cortCd = "000100", ecdocId = "E1", ecdocDtlSeq = "3", ecdocFileSeq = "1", edmsUsePurpDvsCd = "3", fileEdmsDocId = "DOC1" };
                string dir = TestDirs.NewTemp();

                Assert.True(SCHttp.DownloadFile(server.Url + "/file/download.on", dir, file.dwldUrl, true));

                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Directory.GetFiles(dir).Single()));
                var sent = JObject.Parse(server.Requests().Single().Body)["reqParam"];
                Assert.Equal("N|CM|000100|E1|3|1|3|DOC1|1|N", string.Join("|", new[] { "bltndcYn", "jobKind", "cortCd", "ecdocId", "ecdocDtlSeq", "ecdocFileSeq", "edmsUsePurpDvsCd", "fileEdmsDocId", "ecdocCrtHstDvsCd", "extnlUserYn" }.Select(k => (string)sent[k])));
            }
        }
    }
}
