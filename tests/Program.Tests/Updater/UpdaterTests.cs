using System;
using System.Diagnostics;
using System.IO;
using Program.Tests.Support;
using Xunit;

namespace Program.Tests.Updater
{
    /// <summary>The updater started as its callers start it: "&lt;caller exe&gt;" "&lt;query&gt;" [more].</summary>
    [Collection("Screen")]
    public class UpdaterTests : IDisposable
    {
        /// <summary>
        /// Everything the updater needs to run from the test folder. Each file is copied from the
        /// test output, so if one is absent File.Copy throws and every test fails during setup.
        /// </summary>
        private static readonly string[] UpdaterFiles =
        {
            "SolnorenExternalUpdater.exe", "DevExpress.Stub.dll", "INIFileParser.dll", "log4net.dll",
            "System.Resources.Extensions.dll", "System.Memory.dll", "System.Buffers.dll",
            "System.Numerics.Vectors.dll", "System.Runtime.CompilerServices.Unsafe.dll"
        };

        private readonly StubServer server = new StubServer();
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own empty folder and
        /// server, and File.Copy without overwrite never meets an existing file.
        /// </summary>
        private readonly string app = TestDirs.NewTemp();
        private Process updater;

        private string Caller => Path.Combine(app, "SolnorenExternalCaseRcrdMgmnt.exe");

        /// <summary>The updater beside the case-record manager, with its settings and local version file.</summary>
        public UpdaterTests()
        {
            foreach (string file in UpdaterFiles)
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(app, file));
            Directory.CreateDirectory(Path.Combine(app, "Dat"));
            // The server address is given only in the caller's config file, so the updater can
            // reach the stub server only by reading it from there.
            File.WriteAllText(Caller + ".config", "<configuration><appSettings><add key=\"UpdateServerUrl\" value=\""
                + server.Url + "\" /></appSettings></configuration>");
            // The caller that the updater restarts: it records the arguments it got.
            File.WriteAllText(Caller, "#!/bin/sh\necho \"$@\" > \"" + app + "/restarted.txt\"\n");
            // Without the execute bit the restart cannot run the script. Waiting keeps a test from
            // starting the updater before the mode is set.
            Process.Start("chmod", "+x \"" + Caller + "\"").WaitForExit();
        }

        public void Dispose()
        {
            // Kill an updater left running by a failed test, before the server it polls is
            // disposed.
            if (updater != null && !updater.HasExited) updater.Kill();
            server.Dispose();
        }

        private string Local(string path) => Path.Combine(app, path);

        private void Start(params string[] args)
        {
            // Each argument is wrapped in quotes so a temp path with spaces stays one argument.
            // Arguments must not themselves hold a double quote.
            updater = TestDirs.StartExe(Local("SolnorenExternalUpdater.exe"), string.Join(" ", Array.ConvertAll(args, a => "\"" + a + "\"")));
        }

        private void RunUpdate(string localIni, string remoteIni)
        {
            File.WriteAllText(Local(@"Dat/SolnorenExternalCaseRecord_files.ini"), localIni);
            server.Put("/SolnorenExternalCaseRecord_files.ini", remoteIni);
            // The query stays percent-encoded, and the restart test expects the caller to get it
            // back unchanged.
            Start(Caller, "type%3DSolnorenExternalCaseRecord%26scUserId%3Du1");
            // The replaced version file is the sign that the run has got past the download, so
            // every later check on fetched files depends on this wait.
            Assert.True(Screen.WaitUntil(() => File.ReadAllText(Local("Dat/SolnorenExternalCaseRecord_files.ini")) == remoteIni, 60),
                "the local version file was not replaced by the server's");
        }

        [Fact]
        public void StartedByHandShowsTheNoticeAndExits()
        {
            // With no arguments the updater only shows the notice and exits with 0, never opening
            // the update window.
            Start();
            string notice = Screen.WaitForWindow("전자기록뷰어 업데이트");
            Assert.NotNull(notice);
            Assert.Null(Screen.FindWindow("예시기관 전자기록뷰어 자동 업데이트"));
            Screen.Click(Screen.FindWindow("OK"));
            Assert.True(updater.WaitForExit(20000));
            Assert.Equal(0, updater.ExitCode);
        }

        [Fact]
        public void UpdatesChangedFilesBySectionAndListsTheFailedOnes()
        {
            File.WriteAllText(Local("SolnorenExternalUpdater.exe.UPDATE.dll"), "old updater part");
            server.Put("/SgvoMain/Bin/SolnorenExternalUpdater.exe.UPDATE.dll", "new updater part");
            server.Put("/SgvoMain/Lib/lib1.dll", "lib 1.1");
            server.Put("/SgvoMain/Img/logo.png", "image");
            server.Put("/SgvoMain/Dat/settings.txt", "settings");
            server.Put("/SgvoMain/Bin/same.dll", "must not be fetched");

            // same.dll has the same version on both sides, so it is neither requested nor written.
            // missing.dll is listed but not put on the server, so it must land in the failed list.
            // Sections map to folders: Bin to the app folder, Lib to Lib, Img to Lib/Images, Dat
            // to Dat.
            RunUpdate("[Bin]\nsame.dll=1.0\nSolnorenExternalUpdater.exe.UPDATE.dll=1.0\n[Lib]\nlib1.dll=1.0\n",
                "[Bin]\nsame.dll=1.0\nSolnorenExternalUpdater.exe.UPDATE.dll=1.1\nmissing.dll=1.0\n[Lib]\nlib1.dll=1.1\n[Img]\nlogo.png=1.0\n[Dat]\nsettings.txt=1.0\n");

            Assert.Equal("new updater part", File.ReadAllText(Local("SolnorenExternalUpdater.exe.UPDATE.dll")));
            // The updater's own part is not lost: the earlier file is kept beside it with ".old"
            // added.
            Assert.Equal("old updater part", File.ReadAllText(Local("SolnorenExternalUpdater.exe.UPDATE.dll.old")));
            Assert.Equal("lib 1.1", File.ReadAllText(Local("Lib/lib1.dll")));
            Assert.Equal("image", File.ReadAllText(Local("Lib/Images/logo.png")));
            Assert.Equal("settings", File.ReadAllText(Local("Dat/settings.txt")));
            Assert.False(File.Exists(Local("same.dll")));
            Assert.Contains("missing.dll", File.ReadAllText(Local("Dat/External_files_failed.ini")));
            var requests = server.Requests();
            // A changed file is probed with HEAD before it is fetched with GET.
            Assert.Contains(requests, r => r.Method == "HEAD" && r.Path == "/SgvoMain/Lib/lib1.dll");
            Assert.Contains(requests, r => r.Method == "GET" && r.Path == "/SgvoMain/Lib/lib1.dll");
            Assert.DoesNotContain(requests, r => r.Path == "/SgvoMain/Bin/same.dll");
        }

        [Fact]
        public void AppendsTheReleaseNoteAndRestartsTheCallerOnConfirm()
        {
            File.WriteAllText(Local("Dat/release.log"), "earlier note");
            server.Put("/SolnorenExternalCaseRecord_release.log", "note of 1.1");
            server.Put("/SgvoMain/Dat/settings.txt", "settings");

            RunUpdate("[Dat]\nsettings.txt=1.0\n", "[Dat]\nsettings.txt=1.1\n");

            Assert.True(Screen.WaitUntil(() => File.ReadAllText(Local("Dat/release.log")).Contains("note of 1.1")));
            Assert.StartsWith("earlier note", File.ReadAllText(Local("Dat/release.log")));
            Assert.True(Screen.WaitUntil(() =>
            {
                // The confirm box may not be shown yet, so the click is retried until the
                // restarted caller has written its file.
                Screen.Click(Screen.FindWindow("확인"));
                return File.Exists(Local("restarted.txt"));
            }));
            Assert.True(updater.WaitForExit(20000));
            // The restarted caller gets only the query, not the caller path the updater was
            // started with.
            Assert.Equal("type%3DSolnorenExternalCaseRecord%26scUserId%3Du1", File.ReadAllText(Local("restarted.txt")).Trim());
        }

        [Fact]
        public void WithoutAReleaseNoteTheLogIsLeftAlone()
        {
            File.WriteAllText(Local("Dat/release.log"), "earlier note");
            server.Put("/SgvoMain/Dat/settings.txt", "settings");

            RunUpdate("[Dat]\nsettings.txt=1.0\n", "[Dat]\nsettings.txt=1.1\n");

            // No release note is put on the server. Waiting for its request makes sure the log is
            // checked only after the updater has tried to fetch it.
            Assert.True(Screen.WaitUntil(() => server.Requests().Exists(r => r.Path == "/SolnorenExternalCaseRecord_release.log")));
            Assert.Equal("earlier note", File.ReadAllText(Local("Dat/release.log")));
        }
    }

    /// <summary>
    /// These tests find and click real windows, so this collection must not run alongside any
    /// other.
    /// </summary>
    [CollectionDefinition("Screen", DisableParallelization = true)]
    public class ScreenCollection { }
}
