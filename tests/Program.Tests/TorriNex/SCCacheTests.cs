using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Newtonsoft.Json.Linq;
using Program.Tests.Support;
using TorriNex.Component;
using TorriNex.Helper;
using TorriNex.Message;
using TorriNex.Model;
using Xunit;
using static TorriNex.Component.SCGlbl;

namespace Program.Tests.TorriNex
{
    /// <summary>
    /// The "TorriNex" collection is defined with DisableParallelization, so this class never runs
    /// beside SCHttpTests, which sets the same statics.
    /// </summary>
    [Collection("TorriNex")]
    public class SCCacheTests
    {
        /// <summary>
        /// One code row as an anonymous object whose property names become the JSON keys; the three
        /// extra columns default to empty strings.
        /// </summary>
        static object Cd(string systm, string onr, string grp, string cd, string nm, string fstm = "", string scntm = "", string mtjr = "") =>
            new { SystmCd = systm, IntgCdOnrIdntId = onr, IntgGrpCd = grp, IntgCd = cd, IntgCdNm = nm, FstmIntgCdAddCtt = fstm, ScntmIntgCdAddCtt = scntm, IntgInscrtMtjrCdLstCtt = mtjr };

        /// <summary>
        /// One settings row; dvs defaults to null, and Reply serializes with
        /// NullValueHandling.Ignore, so a null dvs leaves that key out of the JSON entirely.
        /// </summary>
        static object Env(string systm, string onr, string grp, string cd, string val, string dvs = null) =>
            new { SystmCd = systm, EnvStngOnrIdntId = onr, EnvStngGrpCd = grp, EnvStngCd = cd, EnvStngVal = val, EnvStngOnrDvsCd = dvs };

        /// <summary>
        /// Six rows: three in system STG (SSB 열람, task CV 민사, task HS 가사) and three CS_DVS_CD rows
        /// of SSB, two owned by CV (101 with extras A/1/12, 102 with B/1/3) and one by HS (201).
        /// </summary>
        internal static void PutCodes(StubServer server) => server.Reply("/dev/scframe/lib/sccd/list.on", new
        {
            SCCdLst = new[]
            {
                Cd("STG", "STG", "SYSTM_CD", "SSB", "열람"), Cd("STG", "STG", "JDCPC_OFCWK_TASK_TYP_CD", "CV", "민사"), Cd("STG", "STG", "JDCPC_OFCWK_TASK_TYP_CD", "HS", "가사"),
                Cd("SSB", "CV", "CS_DVS_CD", "101", "가합", "A", "1", "12"), Cd("SSB", "CV", "CS_DVS_CD", "102", "가단", "B", "1", "3"), Cd("SSB", "HS", "CS_DVS_CD", "201", "드단", "A", "2", "5")
            }
        });

        // The court list and its look-ups.
        [Fact]
        public void LoadsTheCourtListAndLooksCourtsUp()
        {
            // The usings dispose in reverse order, so the DialogWatch.None check runs before the
            // server stops.
            using (var server = new StubServer())
            using (DialogWatch.None())
            {
                // Points the session at the stub with /dev as server path, which is why reply
                // paths here begin with /dev/.
                TorriNexSession.Start(server);
                // Three courts of types 20, 10 and 99; the last is the one the filters below
                // include or leave out.
                server.Reply("/dev/scframe/lib/sccort/list.on", new
                {
                    SCortList = new[]
                    {
                        new { CortCd = "000100", CortTypCd = "20", CortFullNm = "서울 고등 법원", CortAbrvtdNm = "서울고법", DscrtNm = "서울고등", BdcrtNm = "서울", MccrtNm = "" },
                        new { CortCd = "000210", CortTypCd = "10", CortFullNm = "서울중앙지방법원", CortAbrvtdNm = "서울중앙", DscrtNm = "", BdcrtNm = "중앙", MccrtNm = "" },
                        new { CortCd = "000990", CortTypCd = "99", CortFullNm = "시험법원", CortAbrvtdNm = "시험", DscrtNm = "", BdcrtNm = "", MccrtNm = "" }
                    }
                });

                // LoadCortLst must succeed first; every look-up after it reads the loaded list.
                Assert.True(SCCort.LoadCortLst());
                // With "Y" only the type 20 and 10 courts come back, in reply order; passing true
                // as the second argument keeps all three.
                Assert.Equal(new[] { "000100", "000210" }, SCCort.GetCortLst("Y").Select(c => c.CortCd));
                Assert.Equal(3, SCCort.GetCortLst("Y", true).Count);
                // "1099" selects the courts of type 10 and 99 and leaves out the type 20 court.
                Assert.Equal(new[] { "000210", "000990" }, SCCort.GetCortLstByTyp("1099").Select(c => c.CortCd));
                // GetFullNm() with no argument uses court 000100 set by Start and returns its full
                // name without the spaces of "서울 고등 법원"; GetCortNmExtnlJdbn(false) gives its
                // DscrtNm.
                Assert.Equal(("서울고등법원", "서울고등", "서울중앙지방법원", "중앙"), (SCCort.GetFullNm(), SCCort.GetCortNmExtnlJdbn(false), SCCort.GetFullNm("000210"), SCCort.GetBdcrtNm("000210")));
            }
        }

        // Integrated codes filtered by system, task and extra values.
        [Fact]
        public void LoadsIntegratedCodesAndFiltersThem()
        {
            using (var server = new StubServer())
            using (DialogWatch.None())
            {
                TorriNexSession.Start(server);
                // PutCodes is needed because LoadIntgCdLst requests the shared code list path.
                PutCodes(server);

                // The key "SSB-CS_DVS_CD" joins system and group with a hyphen.
                Assert.True(SCCd.LoadIntgCdLst("SSB-CS_DVS_CD"));
                // SetTask picks the owner CV, so the list below holds 101 and 102 and not HS's
                // 201.
                Assert.True(SCCd.SetTask(Systm.SSB, SCGlbl.Task.CV));
                Assert.Equal(new[] { "101", "102" }, SCCd.GetIntgCdLst("CS_DVS_CD").Select(x => x.IntgCd));
                // Name by code, code by name, and the first extra value of 101, here "A".
                Assert.Equal(("가단", "102", "A"), (SCCd.GetIntgCdNm("CS_DVS_CD", "102"), SCCd.GetIntgCdNmToCd("CS_DVS_CD", "가단"), SCCd.GetFstmIntgCdAddCtt("CS_DVS_CD", "101")));
                Assert.Equal(new[] { "102" }, SCCd.GetIntgCdLstByFstmCtt("CS_DVS_CD", "B").Select(x => x.IntgCd));
                // Code 101 has the list "12", which contains 2, while 102 has "3", so only 101
                // matches.
                Assert.Equal(new[] { "101" }, SCCd.GetIntgCdLstByInscrtMtjr("CS_DVS_CD", "2").Select(x => x.IntgCd));
                // Switching the task to HS narrows the same loaded list to 201 without another
                // load.
                Assert.True(SCCd.SetTask(Systm.SSB, SCGlbl.Task.HS));
                Assert.Equal(new[] { "201" }, SCCd.GetIntgCdLst("CS_DVS_CD").Select(x => x.IntgCd));
            }
        }

        // Settings loaded per owner kind, edited, and saved as one batch.
        [Fact]
        public void LoadsEditsAndSavesEnvironmentSettings()
        {
            using (var server = new StubServer())
            using (DialogWatch.None())
            {
                TorriNexSession.Start(server);
                // Clears the settings statics, so values and edits left by other tests cannot show
                // up in the batch checked below.
                SCEnv.ClearInst();
                // One endpoint per owner kind (system, program, court, user), holding values 10,
                // 20, 30 and 12 that the asserts below trace back.
                server.Reply("/dev/scframe/lib/scenv/listBySystm.on", new { SCEnvListBySystm = new[] { Env("SSB", "SSB", "BASE", "PAGE", "10") } });
                server.Reply("/dev/scframe/lib/scenv/listByPgm.on", new { SCEnvListByPgm = new[] { Env("SSB", "P1", "BASE", "PAGE", "20") } });
                server.Reply("/dev/scframe/lib/scenv/listByCort.on", new { SCEnvListByCort = new[] { Env("SSB", "000100", "BASE", "PAGE", "30") } });
                server.Reply("/dev/scframe/lib/scenv/listByUser.on", new { SCEnvListByUser = new[] { Env("SSB", "u1_D01", "INDCT", "FONT", "12") } });
                // The save is answered under /stg/, not /dev/; the null data is left out of the
                // reply by Reply's serializer settings.
                server.Reply("/stg/scframe/lib/scenv/saveClient.on", null);

                // The && chain stops at the first load that returns false, so a failure names no
                // single loader.
                Assert.True(SCEnv.LoadInstBySystm(Systm.SSB, "BASE") && SCEnv.LoadInstByPgm(Systm.SSB, "P1", "BASE") && SCEnv.LoadInstByCort(Systm.SSB, "000100", "BASE") && SCEnv.LoadInstByUser(Systm.SSB, "u1_D01", "INDCT"));
                Assert.Equal(("10", "20", "30", "12"), (SCEnv.GetValBySystm(Systm.SSB, "BASE", "PAGE"), SCEnv.GetValByPgm(Systm.SSB, "P1", "BASE", "PAGE"), SCEnv.GetValByCort(Systm.SSB, "000100", "BASE", "PAGE"), SCEnv.GetValByUser(Systm.SSB, "u1_D01", "INDCT", "FONT")));

                // FONT was loaded with 12, so this edit becomes an UPDATE; ZOOM below was never
                // loaded and becomes an INSERT.
                SCEnv.SetValByUser(new SCEnvGrpKeyData { SystmCd = "SSB", EnvStngOnrIdntId = "u1_D01", EnvStngGrpCd = "INDCT", EnvStngCd = "FONT", EnvStngVal = "14" });
                SCEnv.SetValByUser(new SCEnvGrpKeyData { SystmCd = "SSB", EnvStngOnrIdntId = "u1_D01", EnvStngGrpCd = "INDCT", EnvStngCd = "ZOOM", EnvStngVal = "150", EnvStngIndctTurn = 2 });
                // Marks the loaded court PAGE setting (value 30) for deletion.
                SCEnv.DelValByCort(new SCEnvGrpKeyData { SystmCd = "SSB", EnvStngOnrIdntId = "000100", EnvStngGrpCd = "BASE", EnvStngCd = "PAGE" });
                // SaveToDb sends every pending edit in one request, the last one the server saw.
                Assert.True(SCEnv.SaveToDb());

                // Each sent row becomes "owner kind:setting=value:row status" from the lower-camel
                // JSON keys of the body's data array.
                var sent = JObject.Parse(server.Requests().Last().Body)["data"].Select(x => $"{x["envStngOnrDvsCd"]}:{x["envStngCd"]}={x["envStngVal"]}:{x["rowStatus"]}");
                // The court row carries owner kind 3 and the user rows kind 4; sorting makes the
                // check independent of send order.
                Assert.Equal(new[] { "3:PAGE=30:" + EnvStat.DELETE.GetDBSaveState(), "4:FONT=14:" + EnvStat.UPDATE.GetDBSaveState(), "4:ZOOM=150:" + EnvStat.INSERT.GetDBSaveState() }, sent.OrderBy(x => x));
                // After saving, the deleted court setting reads as an empty string and the updated
                // user setting as its new value.
                Assert.Equal("", SCEnv.GetValByCort(Systm.SSB, "000100", "BASE", "PAGE"));
                Assert.Equal("14", SCEnv.GetValByUser(Systm.SSB, "u1_D01", "INDCT", "FONT"));
            }
        }

        // Court holidays and date arithmetic.
        [Fact]
        public void KnowsCourtHolidaysAndCountsWorkingDays()
        {
            using (var server = new StubServer())
            using (DialogWatch.None())
            {
                TorriNexSession.Start(server);
                // Two holidays: the 9999 row and Monday 6 May 2024.
                server.Reply("/dev/scframe/lib/scdate/list.on", new { SCDateList = new[] { new { HldyYmd = "99990301" }, new { HldyYmd = "20240506" } } });

                Assert.True(SCDate.LoadCortHolidayLst("000100"));
                // 1 March matches the 9999 row; 5 May 2024 is a Sunday; Tuesday 7 May is a working
                // day; Saturday 4 May counts only in the IsHldyWSat variant.
                Assert.Equal((true, true, false, true), (SCDate.IsHldy("20240301"), SCDate.IsHldy("20240505"), SCDate.IsHldy("20240507"), SCDate.IsHldyWSat("20240504")));
                // A court holiday is one of the calendar, yearly or not; a Sunday is none.
                Assert.Equal((true, true, false), (SCDate.IsCortHoliday("20240301"), SCDate.IsCortHoliday("20240506"), SCDate.IsCortHoliday("20240505")));
                // 3 May plus 2 days is Sunday 5 May; that day and the 6 May holiday are stepped
                // over, giving Tuesday 7 May.
                Assert.Equal("20240507", SCDate.GetNxtYmdSkipLastHldy("20240503", 2));
                // 7 May minus 1 is the 6 May holiday; stepping back over it and Sunday 5 May stops
                // on Saturday 4 May, which is not skipped here.
                Assert.Equal("20240504", SCDate.GetPrevYmdSkipLastHldy("20240507", 1));
                // Plain calendar arithmetic: 31 May plus 13 days crosses the month end to 13 June,
                // 7 May minus 4 days is 3 May, and 3 to 7 May is 4 days.
                Assert.Equal(("20240613", "20240503", 4), (SCDate.GetNxtYmd("20240531", 13), SCDate.GetPrevYmd("20240507", 4), SCDate.GetDaysBetween("20240503", "20240507")));
            }
        }

        /// <summary>
        /// The calendar cell provider reads the loaded holiday list and colours 6 May without
        /// opening any dialog for the working day.
        /// </summary>
        [Fact]
        public void CalendarColoursCourtHolidaysWithoutAskingAboutOtherDays()
        {
            using (var server = new StubServer())
            using (DialogWatch.None())
            {
                TorriNexSession.Start(server);
                server.Reply("/dev/scframe/lib/scdate/list.on", new { SCDateList = new[] { new { HldyYmd = "20240506" } } });
                Assert.True(SCDate.LoadCortHolidayLst("000100"));
                var provider = new DateEditCellStyleProvider();
                var holiday = new CalendarCellStyle { Date = new DateTime(2024, 5, 6) };
                var workday = new CalendarCellStyle { Date = new DateTime(2024, 5, 7) };

                // An ordinary watch nested inside None records any dialog so the test can assert
                // there were none during UpdateAppearance itself.
                using (var dialogs = new DialogWatch())
                {
                    provider.UpdateAppearance(holiday);
                    provider.UpdateAppearance(workday);
                    Assert.Empty(dialogs.Texts);
                }
                // The holiday gets foreground colour 208,49,68 while the working day keeps
                // Color.Empty.
                Assert.Equal((Color.FromArgb(255, 208, 49, 68), Color.Empty), (holiday.Appearance.ForeColor, workday.Appearance.ForeColor));
            }
        }

        /// <summary>
        /// Three panels: 102 names 101 as its upper panel with type 1 and elected flag Y; the user
        /// holds 101 and 102, and 102 is marked for receipt; panel 101 has a kind 01 member 김재판 and
        /// a kind 02 member u1 이배석.
        /// </summary>
        internal static void PutPanels(StubServer server) => server.Reply("/dev/stgif/selectUserJdbnLst.on", new
        {
            JdbnLst = new[]
            {
                new { JdbnCd = "101", JdbnNm = "민사1부", JdcpcOfcwkTaskTypCd = "CV", IntgInscrtMtjrCd = "1", UprJdbnCd = "101", JdbnTypCd = "0", CfupMarkNm = "가", ElctnJdbnYn = "N" },
                new { JdbnCd = "102", JdbnNm = "민사2부", JdcpcOfcwkTaskTypCd = "CV", IntgInscrtMtjrCd = "2", UprJdbnCd = "101", JdbnTypCd = "1", CfupMarkNm = "나", ElctnJdbnYn = "Y" },
                new { JdbnCd = "201", JdbnNm = "가사1부", JdcpcOfcwkTaskTypCd = "HS", IntgInscrtMtjrCd = "5", UprJdbnCd = "201", JdbnTypCd = "0", CfupMarkNm = "다", ElctnJdbnYn = "N" }
            },
            UserJdbnLst = new[]
            {
                new { JdbnCd = "101", JdbnNm = "민사1부", JdcpcOfcwkTaskTypCd = "CV", IntgInscrtMtjrCd = "1", RcptJdbnYn = "N" },
                new { JdbnCd = "102", JdbnNm = "민사2부", JdcpcOfcwkTaskTypCd = "CV", IntgInscrtMtjrCd = "2", RcptJdbnYn = "Y" }
            },
            RcptJdbnLst = new object[0],
            JdbnMbrLst = new[]
            {
                new { CortCd = "000100", JdbnCd = "101", JdcpcOfcwkTaskTypCd = "CV", JdbnMbrDvsCd = "01", JdbnMbrIndctTurn = 1, JdbnMbrNm = "김재판", JdbnMbrJdgeMarkNm = "J1", JdbnCfgUserId = "j1" },
                new { CortCd = "000100", JdbnCd = "101", JdcpcOfcwkTaskTypCd = "CV", JdbnMbrDvsCd = "02", JdbnMbrIndctTurn = 1, JdbnMbrNm = "이배석", JdbnMbrJdgeMarkNm = "J2", JdbnCfgUserId = "u1" }
            },
            UserTaskLst = new[] { new { JdcpcOfcwkTaskTypCd = "CV" } }
        });

        // Judicial panels, their lists, look-ups and the user's tasks built on them.
        [Fact]
        public void LoadsPanelsAndBuildsTheirLists()
        {
            using (var server = new StubServer())
            using (DialogWatch.None())
            {
                TorriNexSession.Start(server);
                // PutCodes supplies the task names that GetUserTaskLst pairs with the user's
                // tasks, such as CV with 민사.
                PutCodes(server);
                PutPanels(server);

                Assert.True(SCJdbn.LoadJdbnLst("000100", "u1"));
                // Makes 101 the current panel, which the no-argument getters and member lists
                // below read.
                Assert.True(SCJdbn.SetJdbn("101", SCGlbl.Task.CV));
                Assert.Equal(("101", "민사1부", "민사2부"), (SCJdbn.GetJdbnCd(), SCJdbn.GetJdbnNm(), SCJdbn.GetJdbnCdToNm("102")));
                // The judge list holds the kind 01 member; the participant list holds the kind 02
                // member as (display turn, name).
                Assert.Equal(new[] { "김재판" }, SCJdbn.GetJdgeLst().Select(x => x.value));
                Assert.Equal(new[] { (1, "이배석") }, SCJdbn.GetPartcpLst());
                // The values end in the panel code, so the last three characters are compared; the
                // list holds the CV panels 101 and 102 and not HS's 201.
                Assert.Equal(new[] { "101", "102" }, SCJdbn.GetJdbnLst(new JObject { ["isAllJdbnLst"] = true }).Select(x => x.value.Substring(x.value.Length - 3)));
                // Only 102 has ElctnJdbnYn Y.
                Assert.Equal(new[] { "102" }, SCJdbn.GetJdbnLst(new JObject { ["elctnJdbnTyp"] = "ELCTN_JDBN" }).Select(x => x.value.Substring(x.value.Length - 3)));
                // u1 is the kind 02 member of panel 101 only, so one panel matches.
                Assert.Single(SCJdbn.GetJdbnLstByMbrDvsAndId(new JObject { ["jdbnMbr"] = "PARTCP", ["jdbnCfgUserId"] = "u1" }));
                Assert.Equal(new[] { ("CV", "민사") }, SCUser.GetUserTaskLst());
                Assert.Equal(("1", "12"), (SCUser.GetUserInscrtMtjrCdLstCtt(), SCUser.GetAllInscrtMtjrCdLstCtt()));
                // 102 is the user's panel with RcptJdbnYn Y.
                Assert.True(SCJdbn.IsRcptJdbn("102", SCGlbl.Task.CV));
            }
        }

        /// <summary>
        /// The upper panel name follows the code asked for, not the current panel 101.
        /// </summary>
        [Fact]
        public void UpperPanelNameIsThatOfTheAskedPanel()
        {
            using (var server = new StubServer())
            using (DialogWatch.None())
            {
                TorriNexSession.Start(server);
                PutPanels(server);
                Assert.True(SCJdbn.LoadJdbnLst("000100", "u1"));
                Assert.True(SCJdbn.SetJdbn("101", SCGlbl.Task.CV));

                // 102's upper panel is 101, so its name is built from 민사1부; 101 is its own upper
                // panel and gives an empty string.
                Assert.Equal(("대등(대표:민사1부)", ""), (SCJdbn.GetUprJdbnNm("102", SCGlbl.Task.CV), SCJdbn.GetUprJdbnNm("101", SCGlbl.Task.CV)));
            }
        }

        // Case numbers and format checks.
        [Fact]
        public void BuildsAndChecksCaseNumbersAndFormats()
        {
            using (var server = new StubServer())
            using (DialogWatch.None())
            {
                TorriNexSession.Start(server);
                PutCodes(server);
                // Sets the CV task before building numbers that use the case type name 가단.
                Assert.True(SCCd.SetTask(Systm.SSB, SCGlbl.Task.CV));
                // Year "2024" keeps 4 characters, the case type takes 3 and the serial is
                // zero-padded to 7 ("0000123"), 14 in all.
                string dbCsNo = SCLib.GetDbCsNo("2024", "가단", "123");
                Assert.Equal(14, dbCsNo.Length);
                Assert.Equal(("2024가단123", "2024", "0000123"), (SCLib.GetUserCsNo(dbCsNo), dbCsNo.Substring(0, 4), dbCsNo.Substring(7)));
                Assert.Equal(dbCsNo, SCLib.GetUserToDbCsNo("2024가단123"));
                Assert.Equal((true, false), (SCLib.IsValidEml("a.b@court.go.kr"), SCLib.IsValidEml("a@")));
                // 2024 is a leap year, so 29 February is valid; in 2023 it is not.
                Assert.Equal((true, false), (SCLib.IsValidYmd("20240229"), SCLib.IsValidYmd("20230229")));
                Assert.True(SCLib.IsValidMblTelNo("010-1234-5678"));
                // The no-message check: a bad year or case type is false, with no dialog.
                Assert.Equal((true, false, false), (SCLib.IsValidCsNoNoMsg(dbCsNo), SCLib.IsValidCsNoNoMsg("0999" + dbCsNo.Substring(4)), SCLib.IsValidCsNoNoMsg(dbCsNo.Substring(0, 4) + "999" + dbCsNo.Substring(7))));
                // A range filter over values beyond int: a 14-digit case number matches itself.
                Assert.Equal(new[] { dbCsNo }, SCUtil.SetRange(new[] { new { csNo = dbCsNo }, new { csNo = "7" } }, "csNo", dbCsNo, true, false));
            }
        }

        // Files whose version changed are fetched into their folders.
        [Fact]
        public void UpdatesFilesWhoseVersionChanged()
        {
            using (var server = new StubServer())
            using (DialogWatch.None())
            {
                string local = TestDirs.NewTemp();
                // Local version 1 lists a.dll in ROOT and sub\b.dll in BIN.
                File.WriteAllText(Path.Combine(local, "ver.ini"), "[VERSION]\nver=1\n[ROOT]\na.dll=1\n[BIN]\nsub\\b.dll=1\n");
                // Version 2 raises a.dll to 2, keeps b.dll at 1 and adds sub\c.dll; files are
                // fetched by bare name under /update.
                server.Put("/update/ver.ini", "[VERSION]\nver=2\n[ROOT]\na.dll=2\n[BIN]\nsub\\b.dll=1\nsub\\c.dll=1\n");
                server.Put("/update/a.dll", "A2");
                server.Put("/update/c.dll", "C1");

                var updates = SCUpdate.GetChkUpdateLst(Path.Combine(local, "ver.ini"), server.Url + "/update/ver.ini");
                // Only changed or new entries are listed, so b.dll at an unchanged version is left
                // out.
                Assert.Equal(new[] { "a.dll", "c.dll" }, updates.Select(x => x.FileName));
                var done = SCUpdate.FileUpdate(local, "ver.ini", server.Url + "/update", updates);

                Assert.All(done, x => Assert.True(x.IsVerChange, x.ErrorMsg));
                // A ROOT entry lands in the local folder itself; a BIN entry lands under BIN with
                // its sub path.
                Assert.Equal(("A2", "C1"), (File.ReadAllText(Path.Combine(local, "a.dll")), File.ReadAllText(Path.Combine(local, "BIN", "sub", "c.dll"))));
                // The local ver.ini is rewritten to the new version after the files arrive.
                Assert.Contains("ver=2", File.ReadAllText(Path.Combine(local, "ver.ini")));

                // A file the server lacks keeps the local version, so the next check asks for it again.
                server.Put("/update/ver.ini", "[VERSION]\nver=3\n[ROOT]\na.dll=2\nd.dll=1\n");
                // Version 3 asks for d.dll, which the server lacks.
                var failed = SCUpdate.FileUpdate(local, "ver.ini", server.Url + "/update",
                    SCUpdate.GetChkUpdateLst(Path.Combine(local, "ver.ini"), server.Url + "/update/ver.ini"));
                // The one pending file fails, and ver.ini keeps version 2.
                Assert.False(failed.Single().IsVerChange);
                Assert.Contains("ver=2", File.ReadAllText(Path.Combine(local, "ver.ini")));
            }
        }

        // Numbered messages from message.ini.
        [Fact]
        public void ReadsNumberedMessages()
        {
            // The messages are read from a Message folder under the startup path; no server is
            // needed.
            string dir = Path.Combine(Application.StartupPath, "Message");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "message.ini"), "[STG]\nscmsg.stg.w_0001 = {0} 사건이 없습니다.\\n다시 입력하세요.\n[SSB]\nscmsg.ssb.i_0001=열람\n");
            // SetMessageFilePath("") is called before GetMessage reads message.ini.
            SCMessage.SetMessageFilePath("");

            using (var dialogs = new DialogWatch())
            {
                // {0} takes the argument, and the literal backslash-n written in the file becomes
                // Environment.NewLine.
                Assert.Equal("2024가단1 사건이 없습니다." + Environment.NewLine + "다시 입력하세요.", SCMessage.GetMessage("STG", "scmsg.stg.w_0001", "2024가단1"));
                Assert.Equal("열람", SCMessage.GetMessage("SSB", "scmsg.ssb.i_0001"));
                Assert.Empty(dialogs.Texts);
                // An id not shaped like the ones in the file returns an empty string and opens one
                // dialog, which this watch answers OK and records.
                Assert.Equal("", SCMessage.GetMessage("STG", "stg_0001"));
                Assert.Contains("메세지 ID 의 패턴", dialogs.Texts.Single());
            }
        }

        // String helpers and the SMKI token.
        [Fact]
        public void StringHelpersAndSmkiToken()
        {
            using (var server = new StubServer())
            using (DialogWatch.None())
            {
                // "7" left-padded to width 3 is "007"; "001234567" loses its leading zeros and
                // gains commas; the second comma token is trimmed to "b"; "가A1" counts 가 as two
                // bytes, 5 in all; only the digits of "가1-23나45" are kept.
                Assert.Equal(("007", "1,234,567", "b", 5, "12345"), (SCUtil.GetLPadding("7", 3, "0"), SCUtil.GetCommaFmt("001234567"), SCUtil.GetToken("a, b ,c", ',', 2), SCUtil.GetByteLen("가A1"), SCUtil.GetNumrExtrStr("가1-23나45")));
                // All spaces are removed, not only those at the ends; "x" is right-padded to three
                // characters.
                Assert.Equal(("ab", "x  ", true), (SCUtil.SkipSpaces(" a b "), SCUtil.GetRPadding("x", 3, " "), SCUtil.IsJson("{\"a\":1}")));
                // The string helpers above run before sign-in; the token call below needs the
                // session.
                TorriNexSession.Start(server);
                server.Reply("/smki/smkifile/selectToken.on", new { token = "SMKI-1" });
                // The token is read from /smki/smkifile/selectToken.on, outside /dev, both with
                // the session URL and with an explicit URL.
                Assert.Equal(("SMKI-1", "SMKI-1"), (SCUtil.GetSmkiToken(), SCUtil.GetSmkiToken(server.Url)));
            }
        }
    }
}
