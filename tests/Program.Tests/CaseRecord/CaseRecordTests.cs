using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Program.Tests.Support;
using static Program.Tests.Support.TestPdf;
using Xunit;

namespace Program.Tests.CaseRecord
{
    /// <summary>
    /// The case-record manager started as the README starts it: its own program folder whose settings point at the
    /// stand-in server and the pdfcmd stand-in, its own HOME (registry and 다운로드 folder), and a launch query; driven
    /// through its windows. Its temp folders sit at the drive root (ScTempCrm), so these run alone.
    /// </summary>
    [Collection("Screen")]
    public class CaseRecordTests : IDisposable
    {
        /// <summary>
        /// The name is court_caseNumber_caseName; Merged takes CaseName from the third '_' part.
        /// </summary>
        private const string Record = "서울중앙지방법원_2022001_손해배상";
        /// <summary>
        /// The same version is kept locally and served, so no update waits unless a test serves a
        /// newer one.
        /// </summary>
        private const string Version = "[Bin]\nSolnorenExternalCaseRcrdMgmnt.exe=1.0.0.0\n";
        private readonly StubServer server = new StubServer();
        private readonly string app = TestDirs.NewTemp(), home = TestDirs.NewTemp();
        private readonly string downloads;
        private Process program;

        private string Query => "scUserId=u1&scPgmId=SolnorenCsRcrdMngP01&scToken=tk&scUrl=" + server.Url;

        public CaseRecordTests()
        {
            // The built program in its own folder (its libraries linked; mono runs a linked exe from the link's target);
            // its settings and version file are its own.
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // Every file is linked, not copied. The exe is then replaced by a real copy so that
            // mono runs it from this folder and reads the settings beside it.
            Run("cp", "-rs \"" + bin.TrimEnd('/') + "/.\" \"" + app + "\"");
            File.Delete(Path.Combine(app, "SolnorenExternalCaseRcrdMgmnt.exe"));
            File.Copy(Path.Combine(bin, "SolnorenExternalCaseRcrdMgmnt.exe"), Path.Combine(app, "SolnorenExternalCaseRcrdMgmnt.exe"));
            string config = Path.Combine(app, "SolnorenExternalCaseRcrdMgmnt.exe.config");
            string settings = File.ReadAllText(config).Replace("http://127.0.0.1:8089", server.Url)
                .Replace("\"PdfcmdPath\" value=\"\"", "\"PdfcmdPath\" value=\"" + Path.Combine(app, "pdfcmd.exe") + "\"");
            // The config and the ini are links into the build output, so they are deleted before
            // writing; writing through a link would change the built files.
            File.Delete(config);
            File.WriteAllText(config, settings);
            File.Delete(Path.Combine(app, "Dat", "SolnorenExternalCaseRecord_files.ini"));
            File.WriteAllText(Path.Combine(app, "Dat", "SolnorenExternalCaseRecord_files.ini"), Version);
            server.Put("/SolnorenExternalCaseRecord_files.ini", Version);
            downloads = Path.Combine(home, "다운로드");
            Directory.CreateDirectory(downloads);

            // The case data: the user's case, and its newest document list (소장 changed, 답변서 as merged, 준비서면 new).
            server.Put("/sgvomain/selectMyCsInf.on.json", "{\"data\":{\"result\":{\"cortCd\":\"000210\",\"csNo\":\"2022001\"}}}");
            // 소장 changed on 2024-02-01, after its merged date of 2024-01-02, and 준비서면 is new, so
            // an update fetches F1 and F3.
            ServeDocuments("2024-02-01 10:00:00", "2024-02-02 10:00:00");
            // Page counts of 3, 1 and 2 give the rebuilt ranges 1-3, 4-4 and 5-6.
            server.Put("/files/F1.pdf", Pdf("complaint v2 p1", "complaint v2 p2", "complaint v2 p3"));
            server.Put("/files/F2.pdf", Pdf("answer p1"));
            server.Put("/files/F3.pdf", Pdf("brief p1", "brief p2"));
        }

        public void Dispose()
        {
            // A window left open would hold the shared ScTempCrm folder for the next test.
            if (program != null && !program.HasExited) program.Kill();
            server.Dispose();
        }

        [Fact]
        public void Start_StartsTheUpdaterWhenAnUpdateWaitsElseOpensTheWindow()
        {
            string updater = Path.Combine(app, "SolnorenExternalUpdater.exe");
            File.Delete(updater);
            File.WriteAllText(updater, "#!/bin/sh\nprintf '%s\\n' \"$@\" > \"" + app + "/updater-args.txt\"\n");
            Run("chmod", "+x \"" + updater + "\"");
            server.Put("/SolnorenExternalCaseRecord_files.ini", "[Bin]\nSolnorenExternalCaseRcrdMgmnt.exe=1.0.0.1\n");

            Start();
            Assert.True(program.WaitForExit(60000));
            Assert.True(Screen.WaitUntil(() => File.Exists(app + "/updater-args.txt")));
            // The updater gets the exe path and the escaped launch query prefixed with
            // type=SolnorenExternalCaseRecord.
            Assert.Equal(new[] { Path.Combine(app, "SolnorenExternalCaseRcrdMgmnt.exe"), Uri.EscapeDataString("type=SolnorenExternalCaseRecord&" + Query) },
                File.ReadAllLines(app + "/updater-args.txt"));

            server.Put("/SolnorenExternalCaseRecord_files.ini", Version);
            File.WriteAllBytes(Path.Combine(downloads, Record + ".pdf"), Merged(Record));
            Start();
            Assert.NotNull(Screen.WaitForWindow("사건기록관리", 60));
            Assert.False(program.HasExited);
        }

        [Fact]
        public void List_ShowsTheMergedRecordsOnOpeningOnRefreshAndInAChangedFolder()
        {
            Start();
            Confirm("목록 정보");    // the empty folder's notice
            File.WriteAllBytes(Path.Combine(downloads, Record + ".pdf"), Merged(Record));
            File.WriteAllBytes(Path.Combine(downloads, "메모.pdf"), Pdf("memo"));
            // Neither a PDF without docInfo nor a file that is not a PDF may get an info file;
            // only the record does.
            File.WriteAllText(Path.Combine(downloads, "광주지방법원_2021001_파손.pdf"), "no pdf");

            ClickOn("새로고침");
            Assert.True(Screen.WaitUntil(() => File.Exists(InfoFile(Record))));
            Assert.Single(Directory.GetFiles(Path.GetDirectoryName(InfoFile(Record))));

            // "변경" to the user's own folder ("Personal" in the folder dialog), which holds another case's record.
            File.WriteAllBytes(Path.Combine(home, "부산지방법원_2023005_대여금.pdf"), Merged("부산지방법원_2023005_대여금", "2023005"));
            ClickOn("변경");
            Xdo("mousemove --window " + Screen.WaitForWindow("Browse For Folder") + " 100 87 click 1");
            ClickOn("OK");
            Assert.True(Screen.WaitUntil(() => File.Exists(InfoFile("부산지방법원_2023005_대여금"))));
            Assert.False(File.Exists(InfoFile(Record)));
            // The chosen folder is kept in the registry file under the test's HOME.
            Assert.Contains(">" + home + "<", File.ReadAllText(Directory.GetFiles(Path.Combine(home, ".mono"), "values.xml", SearchOption.AllDirectories).Single()));

            // Its row updates only as the user's case: the server says it is not, so nothing is fetched.
            SelectRow(0);
            ClickOn("업데이트");
            Assert.NotNull(Screen.WaitForWindow("문서 업데이트"));
            Assert.Contains(server.Requests(), r => r.Path == "/sgvomain/selectMyCsInf.on" && r.Body.Contains("\"csNo\":\"2023005\""));
            Assert.DoesNotContain(server.Requests(), r => r.Path.StartsWith("/files/") || r.Path.StartsWith("/sgvomain/selectDocsXml"));
        }

        [Fact]
        public void OpenProtected_AsksForThePasswordAndReadsTheUnprotectedCopy()
        {
            File.WriteAllBytes(Path.Combine(downloads, Record + ".pdf"), Merged(Record, password: "1234"));
            StartUpdate(0, protect: false);

            EnterPassword("비밀번호 입력", "9999");
            Confirm("비밀번호 입력 오류 ");
            EnterPassword("비밀번호 입력", "1234");

            // Rebuilt from the unprotected copy, and left unprotected ("암호설정" is not ticked).
            Assert.True(Screen.WaitUntil(() => MergeInfo(Path.Combine(downloads, Record + ".pdf"))?["DocList"].Count() == 3, 90));
            Assert.Contains(server.Requests(), r => r.Path == "/sgvomain/selectMyCsInf.on" && r.Body.Contains("\"csNo\":\"2022001\""));
        }

        [Fact]
        public void OpenProtected_FiveWrongPasswordsSkipTheRecord()
        {
            File.WriteAllBytes(Path.Combine(downloads, Record + ".pdf"), Merged(Record, password: "1234"));
            StartUpdate(0, protect: false);

            // The values 991 to 994 are four failures; the fifth try, 995, reaches the limit.
            for (int i = 1; i < 5; i++)
            {
                EnterPassword("비밀번호 입력", "99" + i);
                Confirm("비밀번호 입력 오류 ");
            }
            EnterPassword("비밀번호 입력", "995");
            Confirm("비밀번호 최대입력횟수 도달");
            Assert.NotNull(Screen.WaitForWindow("문서 업데이트"));
            // A skipped record makes no server request at all.
            Assert.DoesNotContain(server.Requests(), r => r.Path.StartsWith("/sgvomain/"));
        }

        [Fact]
        public void Update_RebuildsTheRecordWithItsChangedAndNewDocumentsAndKeepsABackup()
        {
            byte[] original = Merged(Record);
            File.WriteAllBytes(Path.Combine(downloads, Record + ".pdf"), original);
            StartUpdate(0, protect: false);

            JObject info = null;
            Assert.True(Screen.WaitUntil(() => (info = MergeInfo(Path.Combine(downloads, Record + ".pdf")))?["DocList"].Count() == 3, 90));
            Assert.Equal(new[] { "소장_001:1-3", "답변서_002:4-4", "준비서면_003:5-6" }, info["DocList"].Select(d => d["DocName"] + ":" + d["PageRange"]));
            // The backup must hold the record's bytes from before the rebuild.
            Assert.Equal(original, File.ReadAllBytes(Backup()));
            var requests = server.Requests();
            Assert.Contains(requests, r => r.Path == "/sgvomain/selectMyCsInf.on" && r.Body.Contains("\"elpUserId\":\"u1\"") && r.Body.Contains("\"cortCd\":\"000210\""));
            Assert.Contains(requests, r => r.Path == "/sgvomain/selectDocsXml.on" && r.Body.Contains("\"userId\":\"u1\""));
            // F2 is not fetched because 답변서's lastChgDt equals its merged ModifyDate. Distinct and
            // the ordering compare only which files were fetched.
            Assert.Equal(new[] { "/files/F1.pdf", "/files/F3.pdf" }, requests.Where(r => r.Path.StartsWith("/files/")).Select(r => r.Path).Distinct().OrderBy(p => p));
        }

        [Fact]
        public void Update_OfAnUpToDateRecordSaysSoAndFetchesNothing()
        {
            // These dates equal the merged dates of 소장 and 준비서면, and docs 3 lists all three, so
            // nothing is newer.
            ServeDocuments("2024-01-02 10:00:00", "2024-01-03 09:00:00");
            File.WriteAllBytes(Path.Combine(downloads, Record + ".pdf"), Merged(Record, docs: 3));
            StartUpdate(0, protect: false);

            Assert.NotNull(Screen.WaitForWindow("OK"));    // "업데이트할 문서가 없습니다."
            Assert.Contains(server.Requests(), r => r.Path == "/sgvomain/selectDocsXml.on");
            Assert.DoesNotContain(server.Requests(), r => r.Path.StartsWith("/files/"));
            Assert.False(Directory.Exists(Path.Combine(downloads, "DownloaderBackup")) && Directory.GetFiles(Path.Combine(downloads, "DownloaderBackup")).Any());
        }

        [Fact]
        public void Update_WithPasswordTicked_ProtectsTheRebuiltRecord()
        {
            string pdf = Path.Combine(downloads, Record + ".pdf");
            File.WriteAllBytes(pdf, Merged(Record));
            StartUpdate(0, protect: true);

            string dialog = Screen.WaitForWindow("비밀번호 설정");
            Assert.NotNull(dialog);
            // The pause lets the dialog take the keyboard; Tab moves to the confirm field.
            Thread.Sleep(1000);
            Xdo("mousemove --window " + dialog + " 150 20 click 1 type pw1");
            Xdo("key Tab type pw1");
            Xdo("key Return");

            Assert.True(Screen.WaitUntil(() => MergeInfo(pdf, "pw1")?["DocList"].Count() == 3, 90));
            // The rebuilt file must not open without the password.
            Assert.Throws<BadPasswordException>(() => new PdfReader(pdf));
        }

        [Fact]
        public void Close_RemovesTheTempFoldersAndBackupsOlderThan21Days()
        {
            string backups = Path.Combine(downloads, "DownloaderBackup");
            Directory.CreateDirectory(backups);
            // Backups 22 and 20 days old sit on either side of the 21-day limit; the stamp uses
            // the yyyyMMddHHmmss format.
            string old = Path.Combine(backups, Record + "_" + DateTime.Now.AddDays(-22).ToString("yyyyMMddHHmmss") + ".pdf");
            string recent = Path.Combine(backups, Record + "_" + DateTime.Now.AddDays(-20).ToString("yyyyMMddHHmmss") + ".pdf");
            File.WriteAllBytes(old, Pdf("old"));
            File.WriteAllBytes(recent, Pdf("recent"));
            File.WriteAllBytes(Path.Combine(downloads, Record + ".pdf"), Merged(Record));
            Start();
            Assert.NotNull(Screen.WaitForWindow("사건기록관리", 60));
            Assert.True(File.Exists(InfoFile(Record)));

            ClickOn("닫기");

            Assert.True(program.WaitForExit(20000));
            Assert.False(File.Exists(old));
            Assert.True(File.Exists(recent));
            Assert.False(File.Exists(InfoFile(Record)));
        }

        private void Start()
        {
            // The query is quoted so that it reaches the program as one argument, '&' included.
            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(app, "SolnorenExternalCaseRcrdMgmnt.exe") + "\" \"" + Query + "\"")
            {
                UseShellExecute = false,
                WorkingDirectory = app
            };
            // HOME decides where the registry and the 다운로드 folder are.
            info.EnvironmentVariables["HOME"] = home;
            program = Process.Start(info);
        }

        /// <summary>Opens the program, ticks the row's check box, sets "암호설정" and presses "업데이트".</summary>
        private void StartUpdate(int row, bool protect)
        {
            Start();
            Assert.NotNull(Screen.WaitForWindow("사건기록관리", 60));
            SelectRow(row);
            // Each click toggles the box, so it is clicked only to untick it; this assumes it
            // opens ticked.
            if (!protect) ClickOn("암호설정");
            ClickOn("업데이트");
        }

        /// <summary>
        /// Rows are 26 pixels apart from y 82, so row 0 is at 82 and row 1 at 108.
        /// </summary>
        private void SelectRow(int row) => Xdo("mousemove --window " + Screen.FindWindow("사건기록관리") + " 33 " + (82 + 26 * row) + " click 1");

        private static void EnterPassword(string dialog, string password)
        {
            string id = Screen.WaitForWindow(dialog);
            Thread.Sleep(1000);    // until the dialog takes the keyboard
            Xdo("mousemove --window " + id + " 150 70 click 1 type " + password);
            Xdo("key Return");
        }

        private static void ClickOn(string name)
        {
            string id = Screen.WaitForWindow(name);
            Assert.NotNull(id);
            Screen.Click(id);
        }

        /// <summary>Waits for the message box with this title and presses its OK.</summary>
        private static void Confirm(string title)
        {
            Assert.NotNull(Screen.WaitForWindow(title, 60));
            ClickOn("OK");
        }

        private static void Xdo(string arguments) => Run("xdotool", arguments);

        private static void Run(string file, string arguments) =>
            Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false }).WaitForExit();

        /// <summary>
        /// The info files sit at the root of the downloads drive, not under HOME.
        /// </summary>
        private string InfoFile(string name) => Path.Combine(Path.GetPathRoot(downloads), "ScTempCrm", "ScMergeInfo", name + ".json");

        private string Backup() => Directory.Exists(Path.Combine(downloads, "DownloaderBackup"))
            ? Directory.GetFiles(Path.Combine(downloads, "DownloaderBackup")).FirstOrDefault() : null;

        /// <summary>The server's newest document list of case 2022001: 소장 changed at changed, 준비서면 created at added.</summary>
        private void ServeDocuments(string changed, string added)
        {
            string Doc(string serial, string name, string file, string created, string modified) =>
                "<Doc ecdocDtlSeq=\"" + serial + "\" ecdocNm=\"" + name + ".pdf\"><Merges><Merge file_id=\"" + file + "\" sPg=\"1\" ePg=\"-1\" outline_nm=\"" + name + "\"/>" +
                "<MergeInfo>frstInptDt=" + created + ",lastChgDt=" + modified + "</MergeInfo></Merges></Doc>";
            string xml = "<Main autoStart=\"N\" default_name=\"rec\" local=\"Y\" show=\"Y\">" +
                "<CaseInfo cortCd=\"000210\" cortNm=\"서울중앙지방법원\" csNo=\"2022001\" csNm=\"손해배상\" taskTypCd=\"CV\"/><Docs ecdocId=\"R1\"><Files>" +
                string.Concat(new[] { "F1", "F2", "F3" }.Select(f => "<File file_id=\"" + f + "\" addr=\"" + server.Url + "/files/" + f + ".pdf\"/>")) + "</Files>" +
                Doc("001", "소장_001", "F1", "2024-01-02 10:00:00", changed) + Doc("002", "답변서_002", "F2", "2024-01-03 10:00:00", "2024-01-03 10:00:00") +
                Doc("003", "준비서면_003", "F3", added, added) + "</Docs></Main>";
            // The XML is wrapped as data.result, the shape the program reads.
            server.Put("/sgvomain/selectDocsXml.on.json", JsonConvert.SerializeObject(new { data = new { result = xml } }));
        }

        /// <summary>
        /// A merged record as the downloader leaves it (merged 2024-01-05): 소장 (2 pages) and 답변서, or with docs 3
        /// also 준비서면; its merge information kept inside under "docInfo"; protected when a password is given.
        /// </summary>
        private static byte[] Merged(string name, string caseNumber = "2022001", string password = null, int docs = 2)
        {
            object Doc(string docName, string serial, string range, string date) =>
                new { RecordID = "R1", DocName = docName, DocSerial = serial, PageRange = range, CreateDate = date, ModifyDate = date };
            var list = new[] { Doc("소장_001", "001", "1-2", "2024-01-02 10:00:00"), Doc("답변서_002", "002", "3-3", "2024-01-03 10:00:00"),
                Doc("준비서면_003", "003", "4-5", "2024-01-03 09:00:00") }.Take(docs);
            string info = JsonConvert.SerializeObject(new
            {
                MergedFileName = name + ".pdf", CourtCode = "000210", CaseNumber = caseNumber, CaseName = name.Split('_')[2], TaskTypeCd = "CV",
                CreateDate = "2024-01-05 10:00:00", ModifyDate = (string)null, DocList = list
            });
            var ms = new MemoryStream();
            // Three pages cover 소장 (2) and 답변서 (1); with docs 3, the five pages add 준비서면 (2),
            // matching ranges 1-2, 3-3 and 4-5.
            var stamper = new PdfStamper(new PdfReader(Pdf(new[] { "complaint v1 p1", "complaint v1 p2", "answer p1", "brief p1", "brief p2" }.Take(docs == 3 ? 5 : 3).ToArray())), ms);
            stamper.MoreInfo = new System.util.NullValueDictionary<string, string> { { "docInfo", info } };
            // The user and owner passwords are the same, and only printing is allowed.
            if (password != null) stamper.SetEncryption(true, password, password, PdfWriter.AllowPrinting);
            stamper.Close();
            return ms.ToArray();
        }

        private static JObject MergeInfo(string pdf, string password = null)
        {
            try
            {
                using (var reader = new PdfReader(pdf, password == null ? null : Encoding.ASCII.GetBytes(password)))
                    return JObject.Parse(reader.Info["docInfo"]);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
