using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;
using Program.Tests.Support;
using TorriNex.Component;
using TorriNex.Message;
using TorriNex.Setting;
using Xunit;

namespace Program.Tests.TorriNex
{
    [Collection("TorriNex")]
    public class SCDialogTests
    {
        /// <summary>
        /// Searches the whole control tree by caption. Single fails if no button or several buttons
        /// match.
        /// </summary>
        static void Click(Form form, string text) => DialogWatch.All(form).OfType<Button>().Single(b => b.Text == text).PerformClick();

        // The print settings screen shows the user's options for the menu and saves changes.
        [Fact]
        public void PrintSettingsScreenShowsAndSavesTheMenuOptions()
        {
            using (var server = new StubServer())
            {
                TorriNexSession.Start(server);
                SCEnv.ClearInst();
                server.Reply("/dev/scframe/lib/scenv/listByUser.on", new
                {
                    SCEnvListByUser = new[]
                    {
                        new { SystmCd = "STG", EnvStngOnrIdntId = "u1_D01", EnvStngGrpCd = "PRNTNG_OPT", EnvStngCd = "M2", EnvStngVal = "2;x;P1", EnvStngOnrDvsCd = "USER" },
                        new { SystmCd = "STG", EnvStngOnrIdntId = "u1_D01", EnvStngGrpCd = "PRNTNG_OPT_HWP", EnvStngCd = "M2", EnvStngVal = "1;Y;10;10;10;10;z;HP", EnvStngOnrDvsCd = "USER" }
                    }
                });
                server.Reply("/stg/scframe/lib/scenv/saveClient.on", new { });
                string shown = null;

                using (new DialogWatch(act: form =>
                {
                    // Any other form is closed with OK, so only the settings screen is driven.
                    if (!(form is PrntngStng)) { form.DialogResult = DialogResult.OK; return; }
                    shown = string.Join(",", DialogWatch.All(form).OfType<TextBox>().Select(t => t.Text));
                    form.Controls.Find("PRNTNG_OPT_2", true).Single().Text = "P2";
                    Click(form, "저장");
                }))
                {
                    SCUtil.OpenPrntngEnv(SCGlbl.OpenPrntngTyp.PDF, "M2");
                }

                // The text boxes show the parts of "2;x;P1" in control order. PRNTNG_OPT_2 holds
                // the third part.
                Assert.Equal("P1,2", shown);
                Assert.Equal("M2", SCUser.GetMenuId());
                var requests = server.Requests();
                // The first request loads all three groups at once, with the menu ID appended to
                // the first two.
                Assert.Equal("PRNTNG_OPT:M2,PRNTNG_OPT_HWP:M2,PRNTNG_OPT_EXUS", (string)JObject.Parse(requests[0].Body)["envStngGrpCdLst"]);
                // Only the PRNTNG_OPT row changed, so one row is saved, with its third part
                // replaced: "2;x;P1" becomes "2;x;P2".
                JToken saved = JObject.Parse(requests.Last().Body)["data"].Single();
                Assert.Equal(("PRNTNG_OPT", "M2", "2;x;P2", "u1_D01"), ((string)saved["envStngGrpCd"], (string)saved["envStngCd"], (string)saved["envStngVal"], (string)saved["envStngOnrIdntId"]));
            }
        }

        [Fact]
        public void PrintSettingsNeedMenuAndDepartment()
        {
            using (var server = new StubServer())
            using (var dialogs = new DialogWatch())
            {
                TorriNexSession.Start(server);
                SCUser.SetMenuId("");
                SCUtil.OpenPrntngEnv();
                SCUser.SetDeptCd("");
                SCUtil.OpenPrntngEnv(SCGlbl.OpenPrntngTyp.ALL, "M1");

                // Each missing value produces one dialog and no server call.
                Assert.Equal(2, dialogs.Texts.Count);
                Assert.StartsWith("설정된 메뉴ID 정보가 없습니다.", dialogs.Texts[0]);
                Assert.StartsWith("설정된 부서코드 정보가 없습니다.", dialogs.Texts[1]);
                Assert.Empty(server.Requests());
            }
        }

        // Message box and confirmation.
        [Fact]
        public void MessageBoxAndConfirmation()
        {
            // Thirty repeats make the text long enough to be shown in a MemoEdit. A short text
            // appears as plain dialog text.
            string longText = string.Concat(Enumerable.Repeat("긴 안내 문장입니다. ", 30));
            string memo = null;
            using (var dialogs = new DialogWatch(act: form =>
            {
                memo = DialogWatch.All(form).OfType<MemoEdit>().Single().Text;
                form.DialogResult = DialogResult.OK;
            }))
            {
                SCUtil.ShowMsg("알림", longText);
            }
            Assert.Equal(longText, memo);

            using (var dialogs = new DialogWatch())
            {
                SCUtil.ShowMsg("알림", "저장했습니다.");
                Assert.Equal(new[] { "저장했습니다." }, dialogs.Texts);
            }
            using (new DialogWatch(act: form => Click(form, "예")))
                Assert.Equal(DialogResult.Yes, SCUtil.ShowConfirm("확인", "삭제할까요?"));
            using (new DialogWatch(act: form => Click(form, "아니오")))
                Assert.Equal(DialogResult.No, SCUtil.ShowConfirm("확인", "삭제할까요?", DialogResult.No));
        }

        [Fact]
        public void LeftClickOnTheMessageBoxDoesNotFail()
        {
            using (var form = new SCMessageForm("알림", "끌어서 옮기기", MessageBoxButtons.OK))
            {
                form.Show();
                // 0x0201 is WM_LBUTTONDOWN. Invoking WndProc through reflection delivers it
                // straight to the form's handler.
                Message click = Message.Create(form.Handle, 0x0201, IntPtr.Zero, IntPtr.Zero);
                typeof(Form).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { click });
                Assert.True(form.Visible);
            }
        }
    }
}
