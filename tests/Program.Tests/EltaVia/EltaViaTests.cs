/*
 * Exercises the record download pipeline against a local stub HTTP server that serves four test
 * PDFs and a file-list XML describing one record with three documents. Each document passes
 * through download, merge, watermarking, encryption and, when compression is on, packing into an
 * SDV archive. SolnorenDownloadManager advances these stages one step per UpdateProcess call. The
 * stage managers (PDFMergeManager, PDFWatermarkManager, PDFEncryptManager, SDVCompressManager) are
 * also called directly on a hand-built FileListData from OneDocument. Encryption and packing
 * refuse a document whose preceding stage is not SUCCESS, so tests that call a stage directly set
 * the earlier states by hand. Outputs are checked by reopening them with iTextSharp and
 * SharpZipLib.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using AxnppapyrusLib;
using EltaVia;
using EltaVia.Quaneto.Rdr.Data;
using EltaVia.Quaneto.Rdr.Module;
using ICSharpCode.SharpZipLib.Zip;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Newtonsoft.Json.Linq;
using Program.Tests.Support;
using static Program.Tests.Support.TestPdf;
using Solnoren.Framework.Model.VO;
using Xunit;

namespace Program.Tests.EltaVia
{
    /// <summary>
    /// The record download pipeline (EltaVia). Its temp folders sit at the drive root (ScTempCrm), shared by every run, so
    /// these tests run one at a time.
    /// </summary>
    [Collection("ScTempCrm")]
    public class EltaViaTests : IDisposable
    {
        /// <summary>
        /// Court code, case number and task type between carets, the same values as the CaseInfo in
        /// FileListXml; the tests splice it into each selection line between the merged record name
        /// and the document serial.
        /// </summary>
        private const string Line = "^000210^2022001^CV^";
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own server and output
        /// folder.
        /// </summary>
        private readonly StubServer server = new StubServer();
        private readonly string outDir = Path.Combine(TestDirs.NewTemp(), "out");
        private readonly string tempBase;

        public EltaViaTests()
        {
            Directory.CreateDirectory(outDir);
            // The shared temp base is derived from the output path and wiped here, so files left
            // by an earlier test cannot satisfy a later one's existence checks.
            tempBase = new FileListData { OutputResultPath = outDir }.GetBaseTempPath();
            if (Directory.Exists(tempBase)) Directory.Delete(tempBase, true);
            // The watermarking stage falls back to this external tool for owner-protected PDFs;
            // see Watermarking_FallsBackToPdfcmdForAnOwnerProtectedDocument.
            SetAppSetting("PdfcmdPath", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pdfcmd.exe"));
            // Each argument becomes one page labelled with that text. F1 has 3 pages and F4 has 2,
            // which the page counts in the merge assertions rely on.
            server.Put("/files/F1.pdf", Pdf("F1-1", "F1-2", "F1-3"));
            server.Put("/files/F2.pdf", Pdf("F2"));
            server.Put("/files/F3.pdf", Pdf("F3"));
            server.Put("/files/F4.pdf", Pdf("F4-1", "F4-2"));
            // The list is built with the server's own URL, so every File addr points back at this
            // stub.
            server.Put("/filelist.xml", FileListXml(server.Url));
        }

        /// <summary>
        /// Only the server is released; the output and temp folders are left for the next
        /// constructor to clear.
        /// </summary>
        public void Dispose() => server.Dispose();

        [Fact]
        public void DownloadFilelist_ReadsTheCaseRecordsDocumentsMergesAndWatermarks()
        {
            var manager = NewManager();
            var results = new List<int>();
            manager.FileListDownloadedEvent += ret => results.Add(ret);

            // The csNo query is part of the URL the manager requests; the stub serves the XML
            // regardless.
            manager.DownloadFilelist(server.Url + "/filelist.xml?csNo=1");

            // A single event with 0 is the success result; the failure codes appear in the next
            // test.
            Assert.Equal(new[] { 0 }, results);
            Assert.Equal(SolnorenDownloadManager.RECORDDOWNLOADSTATUS.Record_FileListDownloaded, manager.RecordDownloadStatus);
            FileListData list = Assert.Single(manager.FldList);
            // The XML's taskTypCd surfaces as comTaskTypCd.
            Assert.Equal(new[] { "000210", "2022001", "CV", "손해배상" }, new[] { list.CaseInfo.cortCd, list.CaseInfo.csNo, list.CaseInfo.comTaskTypCd, list.CaseInfo.csNm });
            Assert.Equal(new[] { "docno", "view" }, list.CommonFileList.Select(c => c.Commonfile_ID));
            RecordData record = Assert.Single(list.RecordDataList);
            Assert.Equal("R1", record.RecordID);
            Assert.Equal(server.Url + "/files/F2.pdf?fileId=F2", record.FileList.Single(f => f.FileID == "F2").FileAddress);
            // The XML lists documents as 003, 001, 002, yet they come out in serial order, with
            // the ".pdf" of ecdocNm dropped.
            Assert.Equal(new[] { "소장_001", "답변서_002", "준비서면_003" }, record.DocList.Select(d => d.DocName));
            DocData doc = record.DocList[0];
            // F1 is cut to pages 1-2 of its 3. The -1 end page of F2 is kept as it stands and, as
            // the merge tests show, yields F2's single page.
            Assert.Equal(new[] { "F1:1-2", "F2:1--1" }, doc.MergeList.Select(m => m.MergeFileID + ":" + m.StartPage + "-" + m.EndPage));
            Assert.Equal(new[] { "docno:01", "view:02" }, doc.WaterMarkList.Select(w => w.CommonFileID + ":" + w.Pos));
            // CreateDate is taken from frstInptDt in the MergeInfo text, not from lastChgDt.
            Assert.Equal("2024-01-02 10:00:00", doc.CreateDate);
        }

        [Fact]
        public void DownloadFilelist_ReportsAMissingListAndAnUnreadableOne()
        {
            var manager = NewManager();
            var results = new List<int>();
            manager.FileListDownloadedEvent += ret => results.Add(ret);
            // Truncated XML, so fetching succeeds but parsing fails.
            server.Put("/bad.xml", "<Main><CaseInfo");

            manager.DownloadFilelist(server.Url + "/missing.xml?csNo=1");
            manager.DownloadFilelist(server.Url + "/bad.xml?csNo=1");

            // -100 is reported for the URL the stub has nothing for, and -200 for the unparsable
            // one. Neither adds an entry to FldList.
            Assert.Equal(new[] { -100, -200 }, results);
            Assert.Empty(manager.FldList);
            // Well-formed XML whose root is not Main is rejected as well.
            Assert.False(manager.ParsingFileListXML("<Other/>"));
        }

        [Fact]
        public void UpdateProcess_ReplacesChangedDocumentsAndAppendsNewOnesInTheMergedRecord()
        {
            // Two merged records: "Other" has nothing selected and comes first; "M Main", a name with a space, gets document 001
            // replaced and 003 added, in place.
            File.WriteAllBytes(Path.Combine(outDir, "M_Other.pdf"), Pdf("B"));
            // Pages 1-2 are the old document 001 and page 3 is document 002; the MergeInfoVO below
            // records those ranges.
            File.WriteAllBytes(Path.Combine(outDir, "M Main.pdf"), Pdf("old-1", "old-2", "B"));
            var manager = NewManager();
            manager.MergeInfoList.Add(Info("M_Other.pdf", Doc("답변서_002", "002", "1-1", false)));
            manager.MergeInfoList.Add(Info("M Main.pdf", Doc("소장_001", "001", "1-2", true), Doc("답변서_002", "002", "3-3", false)));
            Directory.CreateDirectory(manager.m_FileListData.GetTempPath_MergeInfo());
            // Parsing the XML directly fills FldList without a download, which is why the status
            // is set by hand further down.
            Assert.True(manager.ParsingFileListXML(FileListXml(server.Url)));
            var states = new List<string>();
            var finished = new List<string>();
            bool done = false;
            manager.SetPDFDownloadStatusEvent += (index, state, condition) => states.Add(state);
            manager.PDFDownlaodFinishedEvent += (index, name, ok) => finished.Add(index + name + ok);
            manager.RecordDownloadedFinishedEvent += () => done = true;

            // Without DownloadFilelist the manager never reaches this status on its own.
            manager.RecordDownloadStatus = SolnorenDownloadManager.RECORDDOWNLOADSTATUS.BeforeDownload;
            manager.StartDownloadProcess(new List<string> { "M_Other", "M Main" },
                new List<string> { "R1^소장_001^0^M Main" + Line + "001^1-2^False", "R1^준비서면_003^2^M Main" + Line + "003^^True" });
            // The password given here is what the encryption stage applies, hence the
            // BadPasswordException below.
            manager.FldList[0].OutputResultPath = outDir;
            manager.FldList[0].PDFPassword = "1234";
            // Each UpdateProcess call advances the pipeline by one step. The 100-call cap turns a
            // stalled pipeline into a failed assertion instead of a hang.
            for (int i = 0; i < 100 && !done; i++) manager.UpdateProcess();

            Assert.True(done);
            // Distinct keeps first appearances, so this checks the stages were entered in pipeline
            // order, starting from the waiting state.
            Assert.Equal(new[] { "대기중", "다운로드", "PDF 병합", "워터마킹", "PDF암호화" }, states.Distinct());
            // The index is the third field of the selection line, so documents 001 and 003 report
            // 0 and 2.
            Assert.Equal(new[] { "0소장_001True", "2준비서면_003True" }, finished);
            string merged = Path.Combine(outDir, "M Main.pdf");
            Assert.Throws<iTextSharp.text.pdf.BadPasswordException>(() => new PdfReader(merged));
            using (var reader = new PdfReader(merged, System.Text.Encoding.ASCII.GetBytes("1234")))
            {
                // 001 is replaced by F1 pages 1-2 plus F2 (3 pages), 002 keeps its single page,
                // and 003 is F4 (2 pages): 3 + 1 + 2 = 6.
                Assert.Equal(6, reader.NumberOfPages);
                Assert.Equal(new[] { "소장_001@1 Fit", "답변서_002@4 Fit", "준비서면_003@5 Fit" }, Bookmarks(reader));
                Assert.NotEqual(0, XObjects(reader, 1));   // the document-number text and the "열람용" label
                // Page 4 is document 002, which carries no watermarks and was not reprocessed.
                Assert.Equal(0, XObjects(reader, 4));
                var info = JObject.Parse(reader.Info["docInfo"]);
                // The stored merge information is rewritten with the new ranges: 1-3, 4-4 and 5-6.
                Assert.Equal(new[] { "1-3", "4-4", "5-6" }, info["DocList"].Select(d => (string)d["PageRange"]));
            }
            // The record with nothing selected keeps its single page.
            Assert.Equal(1, new PdfReader(Path.Combine(outDir, "M_Other.pdf")).NumberOfPages);
        }

        [Fact]
        public void PdfMerge_JoinsTheDownloadedDocumentsIntoOneRecordWithBookmarksAndMergeInformation()
        {
            var manager = NewManager();
            manager.DownloadFilelist(server.Url + "/filelist.xml?csNo=1");
            manager.FldList[0].OutputResultPath = outDir;
            // The record is written under its name without the space.
            manager.StartDownloadProcess(new List<string> { "M First" },
                new List<string> { "R1^소장_001^0^M First" + Line + "001^^False", "R1^답변서_002^1^M First" + Line + "002^^False" });
            // This pump only runs until the downloads complete; merging is then triggered by the
            // explicit PdfMerge call.
            for (int i = 0; i < 100 && !manager.m_IsDownloadCompleted; i++) manager.UpdateProcess();

            Assert.All(manager.FldList[0].RecordDataList[0].DocList.Take(2), d => Assert.Equal(100, d.DownloadPercent));
            Assert.True(manager.PdfMerge());

            using (var reader = new PdfReader(Path.Combine(outDir, "MFirst.pdf")))
            {
                // 001 takes 3 pages (F1 pages 1-2 plus F2) and 002 takes 1 (F3), giving 4 pages
                // with bookmarks at 1 and 4.
                Assert.Equal(4, reader.NumberOfPages);
                Assert.Equal(new[] { "소장_001@1 Fit", "답변서_002@4 Fit" }, Bookmarks(reader));
                var info = JObject.Parse(reader.Info["docInfo"]);
                Assert.Equal("2022001", (string)info["CaseNumber"]);
                Assert.Equal(new[] { "1-3", "4-4" }, info["DocList"].Select(d => (string)d["PageRange"]));
            }
            // The merge information is also saved as JSON under the merge-info temp folder, named
            // after the merged file.
            Assert.True(File.Exists(Path.Combine(manager.m_FileListData.GetTempPath_MergeInfo(), "MFirst.json")));
        }

        [Fact]
        public void UpdateProcess_ReportsAFailedDownloadAndGoesOnWithTheNextDocument()
        {
            // With F3 gone, only 002, which merges F3, can fail to download.
            File.Delete(Path.Combine(server.DataDir, "files", "F3.pdf"));
            var manager = NewManager();
            var finished = new List<string>();
            manager.PDFDownlaodFinishedEvent += (index, name, ok) => finished.Add(index + name + ok);
            manager.DownloadFilelist(server.Url + "/filelist.xml?csNo=1");
            manager.FldList[0].OutputResultPath = outDir;
            manager.StartDownloadProcess(new List<string> { "M" },
                new List<string> { "R1^답변서_002^1^M" + Line + "002^^False", "R1^준비서면_003^2^M" + Line + "003^^False" });
            for (int i = 0; i < 100 && !manager.m_IsDownloadCompleted; i++) manager.UpdateProcess();

            Assert.True(manager.m_IsDownloadCompleted);
            // Distinct is needed because the same finish may be reported more than once while
            // pumping.
            Assert.Equal(new[] { "1답변서_002False", "2준비서면_003True" }, finished.Distinct());
            Assert.Equal(100, manager.FldList[0].GetDocData("R1", "준비서면_003").DownloadPercent);

            // A later piece whose pages can't be cut fails the document and keeps every downloaded piece.
            FileListData list = OneDocument(out DocData doc);
            // Marking the download done lets MergePDFFile run on the hand-placed files.
            doc.DownloadState = FileListData.PROCESSSTATE.SUCCESS;
            string whole = list.GetTempPath() + "/F2.pdf", part = list.GetTempPath() + "/F3.pdf";
            File.WriteAllBytes(whole, Pdf("A"));
            File.WriteAllBytes(part, Pdf("B"));
            doc.MergeList.Add(new MergeData { MergeFileID = "F2", StartPage = "1", EndPage = "-1", SavePath = whole });
            doc.MergeList.Add(new MergeData { MergeFileID = "F3", StartPage = "2", EndPage = "3", SavePath = part });
            list.RecordDataList[0].FileList.AddRange(new[] { new FileData { FileID = "F2" }, new FileData { FileID = "F3" } });
            // F3 holds one page, so its range 2-3 cannot be cut and the merge returns false.
            Assert.False(new PDFMergeManager(list, new AxPapyrusPlugIn()).MergePDFFile("R1", "소장_001"));
            Assert.True(File.Exists(whole) && File.Exists(part));
            // A stage still running gives the document the overall state 2, not a failure.
            doc.IsMergeState = FileListData.PROCESSSTATE.RUNNING;
            // The overall state is returned as an int. A RUNNING merge makes it 2 even after the
            // merge failure above.
            Assert.Equal(2, list.GetDownloadPrcoessState("R1", "소장_001"));
        }

        [Fact]
        public void Watermarking_FallsBackToPdfcmdForAnOwnerProtectedDocument()
        {
            FileListData list = OneDocument(out DocData doc);
            doc.IsMergeState = FileListData.PROCESSSTATE.SUCCESS;
            doc.WaterMarkList.Add(new WaterMarkData { CommonFileID = "docno", Pos = "01", Alpha = "100", StartPage = "1", EndPage = "-1", X = "0", Y = "0", Rotate = "0" });
            list.CommonFileList.Add(new CommonFileData { Commonfile_ID = "docno", Type = "0", Text = "2022가합1", Fontname = "NanumGothic", Fontsize = "12", Color = "#000000" });
            // Encrypts with an empty user password and an owner password that allows printing
            // only, so the file opens but cannot be modified in place.
            var owner = new MemoryStream();
            PdfEncryptor.Encrypt(new PdfReader(Pdf("A", "B")), owner, true, "", "owner", PdfWriter.AllowPrinting);
            File.WriteAllBytes(list.GetTempPath() + "/R1_001.pdf", owner.ToArray());

            // The owner protection forces the pdfcmd fallback configured in the constructor.
            Assert.True(new PDFWatermarkManager(list, new AxPapyrusPlugIn()).WatermarkingFilePDF("R1", "소장_001"));
            // 85 is the progress recorded after watermarking; encryption brings it to 100.
            Assert.Equal(85, doc.DownloadPercent);
            // The document number is drawn on both pages ("1-"): each page's font maps glyphs to its characters.
            var reader = new PdfReader(list.GetTempPath() + "/R1_001.pdf");
            // Each character must appear in the page fonts' character maps as a four-digit hex
            // code, e.g. '1' is 0x31 and is sought as <0031>.
            Assert.All(new[] { 1, 2 }, page => Assert.True("2022가합1".All(c => FontMaps(reader, page).Contains("<" + ((int)c).ToString("X4") + ">"))));
        }

        [Fact]
        public void SetPDFEncryption_ProtectsTheFinishedDocumentWithTheRecordPassword()
        {
            FileListData list = OneDocument(out DocData doc);
            list.PDFPassword = "pw";
            // The colon in the name is replaced with a hyphen in the output file name, as the path
            // below shows.
            doc.DocName = "소장:1";
            doc.IsWatermarkState = FileListData.PROCESSSTATE.SUCCESS;
            string temp = list.GetTempPath() + "/R1_001.pdf";
            File.WriteAllBytes(temp, Pdf("A", "B"));
            var manager = new PDFEncryptManager(list, new AxPapyrusPlugIn());

            Assert.True(manager.SetPDFEncryption("R1", "소장:1"));

            string output = Path.Combine(outDir, "소장-1.pdf");
            Assert.Throws<iTextSharp.text.pdf.BadPasswordException>(() => new PdfReader(output));
            Assert.Equal(2, new PdfReader(output, System.Text.Encoding.ASCII.GetBytes("pw")).NumberOfPages);
            // Encryption is the last stage when compression is off, so progress reaches 100.
            Assert.Equal(100, doc.DownloadPercent);

            // With compression on, the document's own temp copy is protected in place for the archive.
            list.Compress = "Y";
            // With Compress "Y", the copy under the record and serial subfolder is encrypted in
            // place instead of a file being written to the output folder.
            string packed = list.GetTempPath("R1\\001") + "\\R1_001.pdf";
            Directory.CreateDirectory(list.GetTempPath("R1\\001"));
            File.WriteAllBytes(packed, Pdf("A"));
            Assert.True(manager.SetPDFEncryption("R1", "소장:1"));
            Assert.Throws<iTextSharp.text.pdf.BadPasswordException>(() => new PdfReader(packed));
        }

        [Fact]
        public void SetPDFEncryption_RefusesAnUnwatermarkedDocumentAndCopiesWithoutAPassword()
        {
            FileListData list = OneDocument(out DocData doc);
            string temp = list.GetTempPath() + "/R1_001.pdf";
            File.WriteAllBytes(temp, Pdf("A"));
            var manager = new PDFEncryptManager(list, new AxPapyrusPlugIn());
            string output = Path.Combine(outDir, "소장_001.pdf");

            // The watermark state is still NONE, so nothing is written.
            Assert.False(manager.SetPDFEncryption("R1", "소장_001"));
            Assert.False(File.Exists(output));

            doc.IsWatermarkState = FileListData.PROCESSSTATE.SUCCESS;
            // With no password set, the file is copied to the output unencrypted and the temp copy
            // is removed.
            Assert.True(manager.SetPDFEncryption("R1", "소장_001"));
            Assert.Equal(1, new PdfReader(output).NumberOfPages);
            Assert.False(File.Exists(temp));

            // Encryption of a non-PDF input is reported as false, not thrown.
            File.WriteAllText(temp, "not a pdf");
            list.PDFPassword = "pw";
            Assert.False(manager.EncryptionPDF(temp, output + ".x"));
        }

        [Fact]
        public void CompressSDV_PacksDocumentsAndCommonFilesIntoAPasswordProtectedZip()
        {
            FileListData list = OneDocument(out DocData doc);
            list.SDVFileName = "record.sdv";
            doc.IsPDFEncryptState = FileListData.PROCESSSTATE.SUCCESS;
            byte[] pdf = Pdf("A");
            File.WriteAllBytes(list.GetTempPath() + "/R1.pdf", pdf);
            string common = list.GetTempPath() + "/cover.txt";
            File.WriteAllText(common, "cover");
            var manager = new SDVCompressManager(list);
            var percents = new List<int>();
            manager.CompressPercentEvent += (percent, name) => percents.Add(percent);

            // true opens the archive stream. Entries are added by the calls below, and passing
            // false closes it, after which the file is read back.
            manager.SetZipOutputStream(true);
            Assert.True(manager.SetCompressSDV("R1", "소장_001"));
            Assert.True(manager.CompressSDV(common, null));
            // A common file that does not exist is reported as false and adds no entry.
            Assert.False(manager.CompressSDV(list.GetTempPath() + "/missing.txt", null));
            manager.SetZipOutputStream(false);

            using (var zip = new ZipFile(Path.Combine(outDir, "record.sdv")) { Password = "<ZIP_PASSWORD>" })
            {
                var entries = zip.Cast<ZipEntry>().ToList();
                // Only the document and the one existing common file were packed.
                Assert.Equal(2, entries.Count);
                Assert.All(entries, e => Assert.True(e.IsCrypted));
                // Documents are stored under a fixed ScTempCrm/ScUpdate prefix.
                Assert.Equal("ScTempCrm/ScUpdate/R1.pdf", entries[0].Name);
                Assert.Equal(pdf, Read(zip, entries[0]));
                Assert.Equal("cover", System.Text.Encoding.UTF8.GetString(Read(zip, entries[1])));
            }
            // The last progress report is 100.
            Assert.Equal(100, percents.Last());
            Assert.Equal(100, doc.DownloadPercent);
            File.Delete(list.GetTempPath() + "/R1.pdf");
            // Packing fails once the document's PDF is missing.
            Assert.False(manager.SetCompressSDV("R1", "소장_001"));
            doc.IsPDFEncryptState = FileListData.PROCESSSTATE.FAIL;
            // Packing is refused when the encryption state is FAIL.
            Assert.False(manager.SetCompressSDV("R1", "소장_001"));
        }

        [Fact]
        public void CancelRecordDownload_ResetsTheStatesAndRemovesTheTempFolder()
        {
            var manager = NewManager();
            manager.DownloadFilelist(server.Url + "/filelist.xml?csNo=1");
            manager.FldList[0].OutputResultPath = outDir;
            var lines = new List<string> { "R1^답변서_002^1^M" + Line + "002^^False", "R1^준비서면_003^2^M" + Line + "003^^False" };
            manager.StartDownloadProcess(new List<string> { "M" }, lines);
            // Two steps take document 002 through download and merge, leaving temp files to be
            // cleared.
            manager.UpdateProcess();
            manager.UpdateProcess();
            DocData doc = manager.FldList[0].GetDocData("R1", "답변서_002");
            Assert.Equal(FileListData.PROCESSSTATE.SUCCESS, doc.IsMergeState);
            Assert.True(Directory.Exists(manager.m_FileListData.GetTempPath()));

            manager.CancelRecordDownload();

            Assert.Equal(SolnorenDownloadManager.RECORDDOWNLOADSTATUS.Record_FileListDownloaded, manager.RecordDownloadStatus);
            // Every state goes back to NONE and progress to 0, including for documents that never
            // started.
            Assert.All(manager.FldList[0].RecordDataList[0].DocList, d => Assert.Equal("NONE NONE NONE NONE 0",
                d.DownloadState + " " + d.IsMergeState + " " + d.IsWatermarkState + " " + d.IsPDFEncryptState + " " + d.DownloadPercent));
            Assert.False(Directory.Exists(manager.m_FileListData.GetTempPath()));
            manager.StartDownloadProcess(new List<string> { "M" }, lines);
            // After a cancel the same selection can be started again from the ready state.
            Assert.Equal(SolnorenDownloadManager.RECORDDOWNLOADSTATUS.Record_PDFFileDownloadReady, manager.RecordDownloadStatus);
        }

        private SolnorenDownloadManager NewManager()
        {
            // A new manager writes to this test's output folder.
            var manager = new SolnorenDownloadManager(new AxPapyrusPlugIn(), "e");
            manager.m_FileListData.OutputResultPath = outDir;
            return manager;
        }

        private FileListData OneDocument(out DocData doc)
        {
            // Compress "N" keeps the encryption stage writing to the output folder rather than
            // into the archive layout.
            var list = new FileListData { OutputResultPath = outDir, Compress = "N" };
            doc = new DocData { DocName = "소장_001", DocSerial = "001" };
            var record = new RecordData { RecordID = "R1" };
            record.DocList.Add(doc);
            list.RecordDataList.Add(record);
            // The stage managers read and write inside this folder, so it must exist before they
            // are called.
            Directory.CreateDirectory(list.GetTempPath());
            return list;
        }

        /// <summary>
        /// Builds the merge information stored for an existing merged record, which the update path
        /// reads to locate each document's pages.
        /// </summary>
        private static MergeInfoVO Info(string name, params CaseDocVO[] docs) => new MergeInfoVO
        {
            MergedFileName = name, CourtCode = "000210", CaseNumber = "2022001", TaskTypeCd = "CV", DocList = docs.ToList()
        };

        private static CaseDocVO Doc(string name, string serial, string range, bool update) => new CaseDocVO
        {
            RecordID = "R1", DocName = name, DocSerial = serial, PageRange = range, IsUpdateRequired = update
        };

        /// <summary>
        /// Each File addr carries a fileId query, and Doc elements are deliberately out of serial
        /// order to check sorting. Document 001 alone has watermarks and MergeInfo dates.
        /// </summary>
        private static string FileListXml(string url) =>
            "<Main autoStart=\"N\" default_name=\"rec\" local=\"Y\" show=\"Y\">" +
            "<CaseInfo cortCd=\"000210\" cortNm=\"서울중앙지방법원\" csNo=\"2022001\" csNm=\"손해배상\" taskTypCd=\"CV\"/>" +
            "<CommonFiles><CommonFile type=\"0\" commonfile_id=\"docno\" name=\"docno\" text=\"2022가합1\" fontname=\"NanumGothic\" fontsize=\"12\" color=\"#000000\"/>" +
            "<CommonFile type=\"1\" commonfile_id=\"view\" name=\"view\"/></CommonFiles>" +
            "<Docs ecdocId=\"R1\"><Files>" + string.Concat(new[] { "F1", "F2", "F3", "F4" }.Select(f => "<File file_id=\"" + f + "\" addr=\"" + url + "/files/" + f + ".pdf?fileId=" + f + "\"/>")) + "</Files>" +
            "<Doc ecdocDtlSeq=\"003\" ecdocNm=\"준비서면_003.pdf\"><Merges><Merge file_id=\"F4\" sPg=\"1\" ePg=\"-1\" outline_nm=\"준비서면\"/></Merges></Doc>" +
            "<Doc ecdocDtlSeq=\"001\" ecdocNm=\"소장_001.pdf\"><Watermarks>" +
            "<Watermark commonfile_id=\"docno\" pos=\"01\" alpha=\"100\" sPg=\"1\" ePg=\"-1\" x=\"0\" y=\"0\" rotate=\"0\" zoom=\"100\"/>" +
            "<Watermark commonfile_id=\"view\" pos=\"02\" alpha=\"100\" sPg=\"1\" ePg=\"1\" x=\"0\" y=\"0\" rotate=\"0\" zoom=\"100\"/></Watermarks>" +
            "<Merges><Merge file_id=\"F1\" sPg=\"1\" ePg=\"2\" outline_nm=\"소장\"/><Merge file_id=\"F2\" sPg=\"1\" ePg=\"-1\" outline_nm=\"별지\"/>" +
            "<MergeInfo>frstInptDt=2024-01-02 10:00:00,lastChgDt=2024-01-03 10:00:00</MergeInfo></Merges></Doc>" +
            "<Doc ecdocDtlSeq=\"002\" ecdocNm=\"답변서_002.pdf\"><Merges><Merge file_id=\"F3\" sPg=\"1\" ePg=\"-1\" outline_nm=\"답변서\"/></Merges></Doc>" +
            "</Docs></Main>";

        /// <summary>
        /// iTextSharp stores a bookmark's page as "N Fit", so entries read like "소장_001@1 Fit".
        /// </summary>
        private static IEnumerable<string> Bookmarks(PdfReader reader) =>
            SimpleBookmark.GetBookmark(reader).Select(b => b["Title"] + "@" + b["Page"]);

        /// <summary>
        /// Counts the XObjects in a page's resources, giving 0 when the page has no resources or
        /// none of that kind.
        /// </summary>
        private static int XObjects(PdfReader reader, int page) =>
            reader.GetPageN(page).GetAsDict(PdfName.Resources)?.GetAsDict(PdfName.Xobject)?.Size ?? 0;

        private static byte[] Read(ZipFile zip, ZipEntry entry)
        {
            using (var ms = new MemoryStream())
            {
                // Reading the entry through ZipFile decrypts it with the password set on the
                // archive.
                zip.GetInputStream(entry).CopyTo(ms);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Sets a value of the test's appSettings in the configuration Mono has loaded (its config system keeps it).
        /// </summary>
        private static void SetAppSetting(string key, string value)
        {
            // Reaches into ConfigurationManager's private static configuration system, because
            // appSettings cannot be set through public API.
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var config = (System.Configuration.Configuration)system.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system);
            // Removing first avoids a duplicate-key error when the key is already configured.
            config.AppSettings.Settings.Remove(key);
            config.AppSettings.Settings.Add(key, value);
        }
    }
}
