/*
 * Tests the configuration side: a software update checked against a remote version INI, server
 * stages and settings read from App.config, INI files read and written, and system and user
 * settings loaded from and saved to the server. Update files and the config INI are written beside
 * the test host, under Application.StartupPath, and finally blocks delete them. The settings test
 * runs a session against a StubServer and inspects the rows it posts. Like the HTTP tests, these
 * share process-wide state, hence the shared collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Program.Tests.Support;
using Solnoren.Framework.Common.Base;
using Solnoren.Framework.Common.Configuration;
using Solnoren.Framework.Common.SCEnvLib;
using Solnoren.Framework.Common.Util;
using Solnoren.Framework.Common.Util.Update;
using TorriNex.Component;
using TorriNex.Helper;
using Xunit;

namespace Program.Tests.Common
{
    /// <summary>
    /// The property names match the setting codes Mode, Size and Wide, which is how Parse and
    /// Import map values to and from the settings.
    /// </summary>
    public class SettingsPoco
    {
        public string Mode { get; set; }
        public int Size { get; set; }
        public bool Wide { get; set; }
    }

    [Collection("TorriNex")]
    public class SettingsTests
    {
        static string Dat(string name) => Path.Combine(Application.StartupPath, "Dat", name);

        // The remote version file, the updater refresh, the full-install check and the files to update.
        // The program keeps its version files in Dat beside its executable (under dotnet test: the test host's folder).
        [Fact]
        public async Task ChecksForASoftwareUpdate()
        {
            using (var server = new StubServer())
            {
                // AutoUpdate reads and writes its version INI files in Dat, which may not exist
                // beside the test host.
                Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Dat"));
                // A new name on each run, so no earlier file collides with it. The finally block
                // deletes it.
                string dll = "t" + Guid.NewGuid().ToString("N") + ".dll";
                server.Put("/up/SolnorenCaseRecord_files.ini", "[Install]\r\nFullInstallVer=1\r\nUpdaterVer=2\r\n[Bin]\r\n" + dll + "=1.0.0.2\r\nsame.dll=1.0.0.1\r\n");
                server.Put("/up/SolnorenMain/Bin/SolnorenViewerUpdater.exe", "updater");
                server.Put("/up/SolnorenCaseRecord/Bin/" + dll, "new");
                File.WriteAllText(Dat("SolnorenCaseRecord_files.ini"), "[Install]\r\nFullInstallVer=1\r\nUpdaterVer=1\r\n[Bin]\r\n" + dll + "=1.0.0.1\r\nsame.dll=1.0.0.1\r\n");
                try
                {
                    var update = new AutoUpdate("SolnorenCaseRecord", server.Url + "/up");
                    bool fullInstall = true;
                    Assert.True(update.GetRemoteVersionFile());
                    Assert.Equal(new[] { dll }, update.GetUpdateFileList());
                    // The check passes and clears fullInstall because FullInstallVer matches.
                    // Because UpdaterVer rose, the updater executable is downloaded beside the
                    // executable.
                    Assert.True(update.CheckVersionFile(ref fullInstall, "SGVI"));
                    Assert.False(fullInstall);
                    Assert.Equal("updater", File.ReadAllText(Path.Combine(Application.StartupPath, "SolnorenViewerUpdater.exe")));

                    Assert.True(await update.DownloadUpdateIniFileAsync());
                    Assert.True(await update.UpdateIndividuallyAsync(dll, "SolnorenCaseRecord"));
                    Assert.Equal("new", File.ReadAllText(Path.Combine(Application.StartupPath, dll)));
                    // After the individual update the local version matches the remote one, so
                    // nothing is left to update.
                    Assert.Empty(update.GetUpdateFileList());

                    // A file the server lacks is not updated: the installed file and the local version stay.
                    server.Put("/up/SolnorenCaseRecord_files.ini", "[Bin]\r\n" + dll + "=1.0.0.3\r\n");
                    // Replies registered with Put live as files under server.DataDir, so deleting
                    // one makes the server lack that file.
                    File.Delete(Path.Combine(server.DataDir, "up", "SolnorenCaseRecord", "Bin", dll));
                    Assert.True(await update.DownloadUpdateIniFileAsync());
                    Assert.False(await update.UpdateIndividuallyAsync(dll, "SolnorenCaseRecord"));
                    Assert.Equal("new", File.ReadAllText(Path.Combine(Application.StartupPath, dll)));
                    Assert.Equal("1.0.0.2", SCIni.GetEntryValue("Bin", dll, Dat("SolnorenCaseRecord_files.ini")));

                    server.Put("/up/SolnorenCaseRecord_files.ini", "[Install]\r\nFullInstallVer=2\r\n");
                    Assert.True(update.GetRemoteVersionFile());
                    // A FullInstallVer of 2 against the local 1 makes the check fail and sets
                    // fullInstall.
                    Assert.False(update.CheckVersionFile(ref fullInstall, "SGVI"));
                    Assert.True(fullInstall);
                }
                finally
                {
                    // The downloaded remote INI is kept under its own _remote name, so it is
                    // deleted too.
                    foreach (string f in new[] { Dat("SolnorenCaseRecord_files.ini"), Dat("SolnorenCaseRecord_files_remote.ini"), Path.Combine(Application.StartupPath, dll), Path.Combine(Application.StartupPath, "SolnorenViewerUpdater.exe") })
                        File.Delete(f);
                }
            }
        }

        // The server stage from app.config (see the test project's App.config).
        [Fact]
        public void ReadsTheServerStageFromAppConfig()
        {
            var current = ServerSettings.CurrentServer;
            // The token stays percent-encoded here, although the download helpers send it as t+k.
            Assert.Equal((DevOpsMode.Development, "t%2Bk", "http://127.0.0.1:1/files"), (current.DevOpsMode, current.Restful.Token, current.FileDownload.Url));
            Assert.Equal(("prod", "8443"), (ServerSettings.GetServer(DevOpsMode.Product).Restful.Token, ServerSettings.GetServer(DevOpsMode.Product).Restful.Port));
            // A setting missing from appSettings falls back to the default given, 5.
            Assert.Equal((30, 5, true), (ServerSettings.GetSetting<int>("PageSize"), ServerSettings.GetSetting("Missing", 5), ServerSettings.GetSetting<bool>("RequestServerLog")));
            // A URL picks the stage it belongs to, here Product.
            Assert.Equal(DevOpsMode.Product, ServerSettings.GetServer("http://127.0.0.1:2/api").DevOpsMode);

            SCGlbl.SetUrl("http://127.0.0.1:2");
            ServerSettings.GetServer(DevOpsMode.Product).Restful.SetServerUrl();
            Assert.Equal("http://127.0.0.1:2:8443", SCGlbl.GetServerUrl());

            CommonSession.SetAppSetting("FileDwldSvrUrl", "http://files.example.test/down/load");
            // FileDownloadUrl keeps only the scheme and host of the configured value and drops its
            // path.
            Assert.Equal("http://files.example.test", DacBase.FileDownloadUrl);
        }

        // INI files, read and written (a managed body off Windows).
        [Fact]
        public void ReadsAndWritesIniFiles()
        {
            string ini = Path.Combine(TestDirs.NewTemp(), "a.ini");
            // The spaces around " = true " and the non-ASCII value test trimming and text
            // encoding.
            File.WriteAllText(ini, "[Env]\r\nflag = true \r\nname=가나\r\n[Bin]\r\na.dll=1.0\r\n");

            SCIni.SetIniValue("Env", "count", "3", ini);
            SCIni.SetEntryValue("Bin", "b.dll", "2.0", ini);
            // A null value removes the entry, leaving only b.dll in Bin.
            SCIni.SetEntryValue("Bin", "a.dll", null, ini);
            Assert.Equal(new[] { "Env", "Bin" }, SCIni.GetSectionNames(ini));
            // The new count entry goes to the end of its section.
            Assert.Equal(new[] { "flag", "name", "count" }, SCIni.GetEntryNames("Env", ini));
            Assert.Equal(new[] { "b.dll" }, SCIni.GetEntryNames("Bin", ini));
            Assert.Equal(("true", "가나", "3", ""), (SCIni.GetIniValue("Env", "flag", ini), SCIni.GetEntryValue("Env", "name", ini), SCIni.GetEntryValue("Env", "count", ini), SCIni.GetEntryValue("Env", "none", ini)));
            // A missing key gives the default (true here). The default for the non-boolean name is
            // false, so this case can't tell a failed parse from the default.
            Assert.Equal((true, true, false), (SCIni.GetBool("Env", "flag", false, ini), SCIni.GetBool("Env", "none", true, ini), SCIni.GetBool("Env", "name", false, ini)));
            // A missing file yields one empty name, not an empty array.
            Assert.Equal(new[] { "" }, SCIni.GetSectionNames(ini + ".none"));

            Directory.CreateDirectory(Path.Combine(FileUtils.GetApplicationPath(), "Dat"));
            string config = Path.Combine(FileUtils.GetApplicationPath(), SCIni.CONFIG_INI_PATH);
            try
            {
                su.SetIniEnv("viewMode", true);
                SCIni.makeEnvIniValue("viewMode", "False");
                // The later makeEnvIniValue with "False" leaves the stored true in place.
                Assert.True(su.GetIniEnv("viewMode"));
                // A key that was never written reads as false.
                Assert.False(su.GetIniEnv("other"));
            }
            finally { File.Delete(config.Replace('\\', Path.DirectorySeparatorChar)); }
        }

        // System and user settings stored on the server.
        [Fact]
        public void LoadsChangesAndSavesServerStoredSettings()
        {
            using (var server = new StubServer())
            using (var dialogs = new Program.Tests.TorriNex.DialogWatch())
            {
                CommonSession.Start(server);
                // ClearInst resets the settings instance, so the replies below are read fresh.
                SCEnv.ClearInst();
                object Env(string onr, string grp, string cd, string val) => new { SystmCd = "SOLNOREN", EnvStngOnrIdntId = onr, EnvStngGrpCd = grp, EnvStngCd = cd, EnvStngVal = val };
                // Wraps each reply's data in the status 200 and "success" envelope.
                void Reply(string path, object data) => server.Put(path + ".json", JObject.FromObject(new { status = 200, message = "success", data }).ToString());
                Reply("/dev/scframe/lib/scenv/listBySystm.on", new { SCEnvListBySystm = new[] { Env("SOLNOREN", "VIEW", "Mode", "list"), Env("SOLNOREN", "VIEW", "Size", "12"), Env("SOLNOREN", "VIEW", "Wide", "") } });
                Reply("/dev/scframe/lib/scenv/listByUser.on", new { SCEnvListByUser = new[] { Env("u1_D01", "U", "Mode", "grid") } });
                // Saves are answered under /stg, while reads go to the /dev path of the session.
                Reply("/stg/scframe/lib/scenv/saveClient.on", null);

                var system = new SCEnvSystem("VIEW", "Mode");
                // The empty Wide value reads as false, and an unknown code gives null.
                Assert.Equal(("list", 12, false, null), (system.GetValue("Mode"), system.GetValue<int>("Size"), system.GetValue<bool>("Wide"), system.GetValue("None")));
                var poco = system.Parse<SettingsPoco>();
                Assert.Equal(("list", 12, false), (poco.Mode, poco.Size, poco.Wide));
                system.SetValue("Size", 14);
                // Import overwrites all three values, so Wide becomes true and Size stays 14.
                system.Import(new SettingsPoco { Mode = "list", Size = 14, Wide = true });
                // On failure, the dialog texts that DialogWatch captured are shown in the message.
                Assert.True(system.Save(), "system " + string.Join("|", dialogs.Texts));
                var sent = JObject.Parse(server.Requests().Last().Body)["data"].Select(x => $"{x["envStngOnrDvsCd"]}:{x["envStngCd"]}={x["envStngVal"]}:{x["rowStatus"]}");
                // The rows are sorted before comparing because their order is not fixed. Each row
                // has owner division 1 and the UPDATE state.
                Assert.Equal(new[] { "1:Mode=list:" + SCGlbl.EnvStat.UPDATE.GetDBSaveState(), "1:Size=14:" + SCGlbl.EnvStat.UPDATE.GetDBSaveState(), "1:Wide=True:" + SCGlbl.EnvStat.UPDATE.GetDBSaveState() }, sent.OrderBy(x => x));

                // The owner id becomes u1_D01, matching the reply row, so Mode reads grid.
                var user = new SCEnvUser("u1", "D01", "U");
                Assert.Equal("grid", user.GetValue("Mode"));
                user.SetValue("Zoom", "150");
                // The new Zoom key follows the loaded Mode key.
                Assert.Equal(new[] { "Mode=grid", "Zoom=150" }, user.GetKeyValueDictionary().Select(x => x.Key + "=" + x.Value));
                Assert.True(user.Save(), "user " + string.Join("|", dialogs.Texts));
                // User rows are posted with owner division 4. The exact spacing in the match
                // depends on the body being indented JSON.
                Assert.Contains("\"envStngOnrDvsCd\": \"4\"", server.Requests().Last().Body);
                Assert.True(user.Remove("Mode"), "remove " + string.Join("|", dialogs.Texts));
                // Remove saves the Mode row in the DELETE state.
                Assert.Equal(SCGlbl.EnvStat.DELETE.GetDBSaveState(), (string)JObject.Parse(server.Requests().Last(r => r.Path.Contains("saveClient")).Body)["data"].Single(x => (string)x["envStngCd"] == "Mode")["rowStatus"]);
            }
        }
    }
}
