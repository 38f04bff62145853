using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using Newtonsoft.Json.Linq;
using Program.Tests.Biz;
using Program.Tests.Common;
using Program.Tests.Support;
using Solnoren.Biz;
using Solnoren.Framework.Model.DTO;
using Solnoren.Framework.Model.Enum;
using Solnoren.Framework.Model.VO;
using TorriNex.Http;
using Xunit;

namespace Program.Tests.Annotation
{
    /// <summary>The session lives in TorriNex's statics, so these run with the TorriNex tests, one at a time.</summary>
    [Collection("TorriNex")]
    public class AnnotationTests
    {
        /// <summary>
        /// The token is checked in the request body of the first bookmark call, so it must stay
        /// "tk".
        /// </summary>
        static readonly RequestHeaders Headers = new RequestHeaders { SCUserId = "u1", SCDeptCd = "D01", SCPgmId = "P1", SCToken = "tk" };
        const string Memo = "/solnorenPdfViewerMemo/";

        /// <summary>
        /// BizSession sends every biz call to this server until it is disposed at the end of the
        /// using block.
        /// </summary>
        static StubServer Start()
        {
            var server = new StubServer();
            BizSession.Start(server);
            return server;
        }

        static XmlDocument Xml(string xml) { var xd = new XmlDocument(); xd.LoadXml(xml); return xd; }

        static JObject Body(StubServer.Request r) => JObject.Parse(r.Body);

        static string B64(string text) => Convert.ToBase64String(Encoding.UTF8.GetBytes(text));

        // Bookmarks saved, deleted and read through manageBookmrk; the content is Base64, one entry a "\n\r\n".
        [Fact]
        public void BookmarksSavedDeletedAndRead()
        {
            using (var server = Start())
            {
                var biz = new SolnorenPdfDocViewerBiz(Headers);
                const string path = "/solnorenPdfDocViewer/manageBookmrk.on";
                // One reply serves all three calls. The content splits on "\n\r\n", and the
                // trailing "\n" of the last entry does not show up in what is read.
                server.Reply(path, new { bookmarkresult = new { bookmarkactioncd = "OK", bookmarkactionresult = "DONE", bookmarkcontent = B64("3 Fit\n\r\n표지\n") } });
                Assert.Equal("DONE", biz.bookmarkSave(new Hashtable { ["actCd"] = "I" }));
                Assert.Equal("DONE", biz.bookmarkDelete(new Hashtable { ["actCd"] = "D" }));
                Assert.Equal(new[] { "3 Fit", "표지" }, biz.bookmarkRead(new Hashtable { ["actCd"] = "R" }).Select(a => a.bookmarkContent));
                var sent = server.Requests();
                Assert.Equal(new[] { "I", "D", "R" }, sent.Select(r => (string)Body(r)["actCd"]));
                Assert.Equal("tk", (string)Body(sent[0])["reqHeader"]["SCToken"]);
                // Any action code other than "OK" makes save give "" and read give an empty list.
                server.Reply(path, new { bookmarkresult = new { bookmarkactioncd = "NO" } });
                Assert.Equal("", biz.bookmarkSave(new Hashtable()));
                Assert.Empty(biz.bookmarkRead(new Hashtable()));
            }
        }

        // Annotations and annotation groups on the server.
        [Fact]
        public void AnnotationsAndGroupsOnTheServer()
        {
            using (var server = Start())
            {
                var biz = new SolnorenPdfDocViewerBiz(Headers);
                const string dir = "/solnorenPdfDocViewer/";
                server.Reply(dir + "manageAnntCtt.on", new { annoresult = new { annactioncd = "OK", annactionresult = "SUCCEED" } });
                Assert.True(biz.annoSave(new Hashtable()));
                Assert.Equal("SUCCEED", biz.annoDelete(new Hashtable()));
                // The same body carries two result objects that differ only in case. annoSave and
                // annoDelete read the lower-case one, and annoSaveBaedang reads the PascalCase one
                // ("B7").
                server.Reply(dir + "manageAnntCtt.on", new { annoresult = new { annactioncd = "OK", annactionresult = "FAILED" }, AnnoResult = new { AnnActionCd = "OK", AnnActionResult = "B7" } });
                // annoSave is true only for "SUCCEED", while annoDelete hands back the result text
                // as it is.
                Assert.False(biz.annoSave(new Hashtable()));
                Assert.Equal("FAILED", biz.annoDelete(new Hashtable()));
                Assert.Equal("B7", biz.annoSaveBaedang(new Hashtable()));
                var groups = new[] { "insertAnnoGrp", "selectAnnoGrp", "updateAnnoGrp", "deleteAnnoGrp", "updateEcdocMemo" };
                foreach (var m in groups)
                    server.Reply(dir + m + ".on", new { grpNm = "g1" });
                // Clearing here lets the path check below cover only the five group calls, in the
                // order they are made.
                server.ClearRequests();
                Assert.True(biz.insertAnnoGrp(new Hashtable { ["grpNm"] = "g1" }));
                Assert.Contains("\"g1\"", biz.selectAnnoGrp(new Hashtable()));
                Assert.True(biz.updateAnnoGrp(new Hashtable()));
                Assert.True(biz.deleteAnnoGrp(new Hashtable()));
                Assert.True(biz.updateEcdocMemo(new Hashtable()));
                Assert.Equal(groups.Select(m => dir + m + ".on"), server.Requests().Select(r => r.Path));
            }
        }

        // Document comparison (GET from the configured server; the JSD one for JSD task codes) and claim text.
        [Fact]
        public void CompareDocumentsAndClaimText()
        {
            using (var server = Start())
            {
                // The URLs end in "?" because the query string is appended to them directly, as
                // the expected paths show.
                CommonSession.SetAppSetting("DocCmprsUrl", server.Url + "/cmprs?");
                CommonSession.SetAppSetting("DocCmprsUrlJsd", server.Url + "/cmprsJsd?");
                // The second page has pageIdx "p", which is not a number, so it is dropped and
                // only page 3 comes back.
                server.Put("/cmprs", "[{\"pageIdx\":\"3\",\"texts\":[{\"text\":\"가\",\"rect\":{\"top\":1,\"left\":2,\"bottom\":3,\"right\":4}}]},{\"pageIdx\":\"p\",\"texts\":[]}]");
                server.Put("/cmprsJsd", "[]");
                var biz = new SolnorenPdfDocViewerBiz(Headers);
                var pages = biz.selectDocCmprs("ecdocId=E1&cortCd=000100");
                Assert.Equal(3, pages.Single().pageIdx);
                Assert.Equal(4, pages[0].texts[0].rect.right);
                // Task code HY goes to the JSD URL and MM to the ordinary one; a query with only a
                // court code also goes to the ordinary one.
                Assert.Empty(biz.selectDocCmprs("ecdocId=E1&taskCd=HY"));
                Assert.Single(biz.selectDocCmprs("ecdocId=E1&taskCd=MM"));
                Assert.Equal(new[] { "/cmprs?ecdocId=E1&cortCd=000100", "/cmprsJsd?ecdocId=E1&taskCd=HY", "/cmprs?ecdocId=E1&taskCd=MM" }, server.Requests().Select(r => r.Path));

                server.Reply("/solnorenPdfDocViewer/selectCsPrpclCtt.on", new { selectCsPrpclCtt = new[] { new { prpclCtt = "A", clmCasCtt = "x" }, new { prpclCtt = "B", clmCasCtt = "y" } } });
                // The type picks which field is joined over all rows: EXTR_PRPCL joins prpclCtt
                // and CLM joins clmCasCtt.
                Assert.Equal("AB", biz.selectCsPrpclCtt(new Hashtable(), "EXTR_PRPCL"));
                Assert.Equal("xy", biz.selectCsPrpclCtt(new Hashtable(), "CLM"));
            }
        }

        static LoginInfo User() => new LoginInfo { cortCd = "000100", csNo = "2024가합1", userId = "u1" };

        // Memos of a PDF listed, added, modified and removed; the dap document they go into.
        [Fact]
        public async Task MemosOfAPdf()
        {
            using (var server = Start())
            {
                var biz = new SolnorenPdfMemoBiz(User());
                // Code "02" is read back as EcdocMemoType.Text.
                server.Reply(Memo + "selectMemoList.on", new { memocontent = new[] { new { EcdocIndctTypCd = "02", MemoContent = "<Talk/>" } } });
                server.Reply(Memo + "insertMemo.on", new { memoresult = new { gyulCd = "S" } });
                server.Reply(Memo + "updateMemo.on", new { memoresult = new { gyulCd = "E" } });
                server.Reply(Memo + "deleteMemo.on", new { memoresult = new { gyulCd = "S" } });
                var memo = (await biz.GetMemoListAsync("E1", "1")).Single();
                Assert.Equal(EcdocMemoType.Text, memo.EcdocIndctTypCd);
                Assert.True(await biz.AddMemoAsync(new { ecdocMemoId = "M1" }));
                // gyulCd "S" means success; "E" gives false.
                Assert.False(await biz.ModifyMemoAsync(new { ecdocMemoId = "M1" }));
                Assert.True(await biz.RemoveMemoAsync("M1"));
                var sent = server.Requests();
                // A fresh LoginInfo with the same fields yields the same Ticket, so User() can be
                // called again to compare.
                Assert.Equal(User().Ticket, (string)Body(sent[0])["ticket"]);
                Assert.Equal("M1", (string)Body(sent[3])["ecdocMemoId"]);

                Assert.Equal("<dap><assembly><document path=\"/d/a.pdf\" /><xfdf xmlns=\"http://ns.adobe.com/xfdf/\" xml:space=\"preserve\" /></assembly></dap>",
                    SolnorenPdfMemoBiz.CreateDapXmlDocument("/d/a.pdf").OuterXml);
                // When a second argument is given, the document element is written without its
                // path attribute.
                Assert.Equal("<document />", SolnorenPdfMemoBiz.CreateDapXmlDocument("/d/a.pdf", "C1").SelectSingleNode("/dap/assembly/document").OuterXml);
            }
        }

        /// <summary>
        /// Shared by every kind so that only the kind-specific attributes differ. The rect and
        /// popup values are the same across kinds.
        /// </summary>
        const string Common = "page=\"2\" title=\"제목\" subject=\"u1\" rect=\"10,20,42,52\" date=\"D:20240102030405\" creationdate=\"D:20240102030405\"";
        const string Popup = "<popup page=\"2\" rect=\"100,350,300,500\" open=\"yes\" />";

        /// <summary>One viewer annotation of each kind, as the viewer hands it over, with the memo code it is stored under.</summary>
        static readonly (PapyrusMemoType Type, string Code, string Xml)[] Kinds =
        {
            (PapyrusMemoType.Highlight, "01", "<highlight " + Common + " name=\"M0\" color=\"#FF0000\" coords=\"10,25,40,25,10,20,40,20\" />"),
            (PapyrusMemoType.Text, "02", "<text " + Common + " name=\"M1\" color=\"#00FF00\" icon=\"Comment\"><contents>메모 <b>굵게</b></contents>" + Popup + "</text>"),
            (PapyrusMemoType.Line, "03", "<line " + Common + " name=\"M2\" color=\"#0000FF\" start=\"10,20\" end=\"30,40\" width=\"3\" />"),
            (PapyrusMemoType.Ink, "04", "<ink " + Common + " name=\"M3\" color=\"#0000FF\" width=\"2\" opacity=\"100\"><inklist><gesture>10,20;30,40.5</gesture></inklist></ink>"),
            (PapyrusMemoType.Underline, "05", "<underline " + Common + " name=\"M4\" color=\"#FF0000\" coords=\"10,25,40,25,10,20,40,20\" />"),
            (PapyrusMemoType.Square, "06", "<square " + Common + " name=\"M5\" color=\"#0000FF\" interior-color=\"#FFFF00\" opacity=\"100\" width=\"2\" />"),
            (PapyrusMemoType.Circle, "07", "<circle " + Common + " name=\"M6\" color=\"#0000ff\" interior-color=\"#ffff00\" opacity=\"100\" width=\"2\" />"),
            (PapyrusMemoType.GlobalText, "08", "<text " + Common + " name=\"M7\" color=\"#00ff00\" icon=\"Comment\"><contents>공개</contents>" + Popup + "</text>"),
            (PapyrusMemoType.BText, "18", "<text " + Common + " name=\"M8\" color=\"#00FF00\" icon=\"Comment\"><contents />" + Popup + "</text>"),
            (PapyrusMemoType.LinkIcon, "29", "<linkIcon " + Common + " name=\"AB12\" color=\"#000000\" linkName=\"갑1\" linkPage=\"4\" linkUrl=\"http://127.0.0.1/x\" />"),
        };

        // Viewer annotations stored as memos and shown again as the same viewer annotations.
        [Fact]
        public async Task AnnotationsStoredAsMemosAndShownAgain()
        {
            using (var server = Start())
            {
                var biz = new SolnorenPdfAnnotationBiz(User());
                foreach (var op in new[] { "insertMemo", "updateMemo", "deleteMemo" })
                    server.Reply(Memo + op + ".on", new { memoresult = new { gyulCd = "S" } });
                foreach (var k in Kinds)
                    Assert.True(await biz.AddAnnotationAsync(k.Type, k.Type == PapyrusMemoType.LinkIcon ? null : Xml(k.Xml).DocumentElement.GetAttribute("name"), Xml(k.Xml), "E1", "1"));
                var sent = server.Requests().Select(Body).ToList();
                Assert.Equal(Kinds.Select(k => k.Code), sent.Select(b => (string)b["ecdocIndctTypCd"]));
                // Only the first (highlight) memo is checked for this value.
                Assert.Equal("3", (string)sent[0]["eExtrlSttsInfoNo"]);
                // prvsnYn is "N" for a private text note and "Y" for the global one (code 08).
                Assert.Equal(new[] { "SOLNOREN401", "N", "Y" }, new[] { (string)sent[0]["pgmId"], (string)sent[1]["prvsnYn"], (string)sent[7]["prvsnYn"] });

                // The server hands each stored memo back (decoded) under the code it was stored with.
                server.Reply(Memo + "selectMemoList.on", new { memocontent = sent.Select(b => new { EcdocIndctTypCd = (string)b["ecdocIndctTypCd"], MemoContent = Encoding.UTF8.GetString(Convert.FromBase64String((string)b["memoContent"])) }) });
                var dap = await biz.GetAnnotationDapAsync("E1", "1", "/d/a.pdf");
                var shown = dap.SelectSingleNode("/dap/assembly/xfdf/annots").ChildNodes.Cast<XmlElement>().ToList();
                Assert.Equal(Kinds.Select(k => Xml(k.Xml).DocumentElement.Name), shown.Select(e => e.Name));
                for (int i = 0; i < Kinds.Length; i++)
                    Assert.False(biz.IsAnnotationChanged(shown[i], Xml(Kinds[i].Xml).DocumentElement, Kinds[i].Type), Kinds[i].Type.ToString());
                // Markup inside contents is flattened to its text when shown.
                Assert.Equal("메모 굵게", shown[1]["contents"].InnerText);

                // What counts as a change: any attribute for shapes, the text or popup for sticky notes.
                var moved = Xml(Kinds[2].Xml).DocumentElement; moved.SetAttribute("end", "31,40");
                Assert.True(biz.IsAnnotationChanged(shown[2], moved, PapyrusMemoType.Line));
                var edited = Xml(Kinds[1].Xml).DocumentElement; edited.SetAttribute("title", "다른 제목");
                // For a sticky note, a title change alone is not a change; only its contents or
                // popup are.
                Assert.False(biz.IsAnnotationChanged(shown[1], edited, PapyrusMemoType.Text));
                edited["contents"].InnerText = "새 메모";
                Assert.True(biz.IsAnnotationChanged(shown[1], edited, PapyrusMemoType.Text));

                server.ClearRequests();
                Assert.True(await biz.ModifyAnnotationAsync(PapyrusMemoType.Text, "M1", Xml(Kinds[1].Xml)));
                Assert.True(await biz.RemoveAnnotationAsync("M1"));
                Assert.Equal(new[] { Memo + "updateMemo.on", Memo + "deleteMemo.on" }, server.Requests().Select(r => r.Path));
            }
        }

        /// <summary>
        /// Records which annotations the biz removes from the viewer and reports success (0) for
        /// each.
        /// </summary>
        class Viewer : AxnppapyrusLib.AxPapyrusPlugIn
        {
            public readonly List<string> Deleted = new List<string>();
            public override int deleteAnnotation_1(string p_annotName) { Deleted.Add(p_annotName); return 0; }
        }

        // The read-only login opened for purpose 2 or 3, the dangGbn "2" session and the size limit refuse, sending nothing.
        [Fact]
        public async Task AnnotationRefusals()
        {
            using (var server = Start())
            using (var boxes = new ModalCloser())
            {
                var line = Xml(Kinds[2].Xml);
                foreach (var purpose in new[] { "2", "3" })
                {
                    var readOnly = new SolnorenPdfAnnotationBiz(User(), null, purpose) { loginType = LoginInfo.LoginType.TELVOZA };
                    Assert.False(await readOnly.AddAnnotationAsync(PapyrusMemoType.Line, "M2", line, "E1", "1"));
                    Assert.False(await readOnly.ModifyAnnotationAsync(PapyrusMemoType.Line, "M2", line));
                    Assert.False(await readOnly.RemoveAnnotationAsync("M2"));
                }
                // Two purposes times three refused calls give six boxes, one per call.
                Assert.Equal(6, boxes.Texts.Count);
                var user = User(); user.dangGbn = "2";
                Assert.False(await new SolnorenPdfAnnotationBiz(user).AddAnnotationAsync(PapyrusMemoType.Line, "M2", line, "E1", "1"));
                // A dangGbn "2" user is refused without a box, so the count stays at six.
                Assert.Equal(6, boxes.Texts.Count);

                var viewer = new Viewer();
                var biz = new SolnorenPdfAnnotationBiz(User(), viewer);
                // 3000 Hangul characters push the memo past the size limit.
                line.DocumentElement.SetAttribute("title", new string('가', 3000));
                Assert.False(await biz.AddAnnotationAsync(PapyrusMemoType.Line, "M2", line, "E1", "1"));
                var note = Xml(Kinds[1].Xml);
                note.DocumentElement["contents"].InnerText = new string('가', 3000);
                Assert.False(await biz.ModifyAnnotationAsync(PapyrusMemoType.Text, "M1", note));
                // Only the refused add removes its annotation from the viewer; the refused modify
                // leaves M1 in place.
                Assert.Equal(new[] { "M2" }, viewer.Deleted);
                // Each oversize refusal shows one box: 6 + 2 = 8.
                Assert.Equal(8, boxes.Texts.Count);
                Assert.Empty(server.Requests());
            }
        }

        // Bookmarks kept as memos (code 11), shown again as viewer bookmarks.
        [Fact]
        public async Task BookmarksAsMemos()
        {
            using (var server = Start())
            {
                foreach (var op in new[] { "insertMemo", "updateMemo", "deleteMemo" })
                    server.Reply(Memo + op + ".on", new { memoresult = new { gyulCd = "S" } });
                var biz = new SolnorenPdfBookmarkBiz(User());
                var title = Xml("<title Action=\"Goto\" Name=\"ab-12\" Page=\"3 Fit\" Color=\"#FF4682\">뉴스</title>").DocumentElement;
                Assert.True(await biz.AddBookmark(title, "E1", "1"));
                Assert.True(await biz.ModifyBookmark(title, "E1", "1"));
                Assert.True(await biz.RemoveBookmark("AB12"));
                var sent = server.Requests();
                Assert.Equal(new[] { "insertMemo", "updateMemo", "deleteMemo" }.Select(m => Memo + m + ".on"), sent.Select(r => r.Path));
                var added = Body(sent[0]);
                // The name "ab-12" is stored as "AB12", the page is the number before " Fit", and
                // bookmarks use purpose code 11.
                Assert.Equal(new[] { "AB12", "3", "11" }, new[] { (string)added["memoContent"], (string)added["page"], (string)added["purposeCd"] });
                // Unlike annotations, a bookmark's svgContent is Base64 of EUC-KR bytes.
                string content = Encoding.GetEncoding("euc-kr").GetString(Convert.FromBase64String((string)added["svgContent"]));

                server.Reply(Memo + "selectMemoList.on", new { memocontent = new[] { new { EcdocIndctTypCd = "11", MemoContent = content } } });
                var dap = await new SolnorenPdfAnnotationBiz(User()).GetAnnotationDapAsync("E1", "1", "/d/a.pdf");
                Assert.Equal("<title Action=\"Goto\" Name=\"AB12\" Page=\"3 Fit\" Color=\"#FF4682\">뉴스</title>",
                    dap.SelectSingleNode("/dap/assembly/xfdf/bookmarks").InnerXml);
            }
        }

        // Text and image watermarks written into the dap document's assembly.
        [Fact]
        public void WatermarksIntoTheDap()
        {
            var dap = SolnorenPdfMemoBiz.CreateDapXmlDocument("/d/a.pdf");
            var biz = new SolnorenPdfWatermarkBiz(dap);
            using (var font = new Font("NanumGothic", 20f, FontStyle.Bold))
                biz.AddTextWatermark(new PdfTextWatermark { TextContent = "열람용", Color = Color.FromArgb(10, 20, 30), Font = font, Alignment = PdfWatermarkAlignment.RightBottom, Opacity = 128, X = 1.5, Y = 2, Pages = "-1", AllowView = true });
            biz.AddImageWatermark(new PdfImageWatermark { ImageFilePath = "/d/logo.png", ImageRatio = 50, Opacity = 64, X = 3, Y = 4, AllowPrint = false });
            var marks = dap.SelectNodes("/dap/assembly/watermark").Cast<XmlElement>().ToList();
            // RightBottom is written as 8. allowPrint is True even though it was never set, while
            // y is not among the checked attributes.
            Assert.Equal(new[] { "text", "128", "10", "20", "30", "8", "20", "True", "False", "1.5", "-1", "True", "True", "열람용" },
                new[] { "type", "opacity", "colorR", "colorG", "colorB", "alignment", "fontSize", "bold", "italic", "x", "pages", "allowView", "allowPrint" }.Select(marks[0].GetAttribute).Concat(new[] { marks[0].InnerText }));
            // An image watermark left at its defaults gets alignment 0, pages 1 and allowView
            // False.
            Assert.Equal(new[] { "image", "64", "0", "50", "3", "4", "1", "False", "False", "/d/logo.png" },
                new[] { "type", "opacity", "alignment", "imageRatio", "x", "y", "pages", "allowView", "allowPrint" }.Select(marks[1].GetAttribute).Concat(new[] { marks[1].InnerText }));
        }
    }
}
