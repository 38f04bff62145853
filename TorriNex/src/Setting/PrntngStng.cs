using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TorriNex.Component;
using TorriNex.Helper;

namespace TorriNex.Setting
{
    /// <summary>
    /// 인쇄설정 화면: 사용자와 메뉴의 인쇄옵션(PRNTNG_OPT, PRNTNG_OPT_HWP, PRNTNG_OPT_EXUS)을
    /// SCEnv 에서 읽어 보여주고, 바꾼 값을 SCEnv 로 저장한다.
    /// 값은 ';' 로 나눈 항목이며, 항목 위치는 SCEnv.GetPrntngStng 이 읽는 위치와 같다.
    /// </summary>
    public class PrntngStng : Form
    {
        // 옵션별 (항목 위치, 항목명); 화면에 없는 위치의 항목은 읽은 값 그대로 저장한다.
        static readonly Dictionary<SCGlbl.PrntngStng, (int idx, string nm)[]> Fields = new Dictionary<SCGlbl.PrntngStng, (int, string)[]>
        {
            { SCGlbl.PrntngStng.PRNTNG_OPT, new[] { (2, "프린터"), (0, "인쇄매수") } },
            { SCGlbl.PrntngStng.PRNTNG_OPT_HWP, new[] { (7, "프린터"), (0, "인쇄매수"), (1, "용지설정사용"), (2, "왼쪽여백"), (3, "위쪽여백"), (4, "오른쪽여백"), (5, "아래쪽여백") } },
            { SCGlbl.PrntngStng.PRNTNG_OPT_EXUS, new[] { (1, "프린터") } } // 값이 있으면 외부문서를 종이로 출력한다.
        };

        /// <summary>
        /// Computed once when the form is built, so Save writes under the user and department of
        /// that moment.
        /// </summary>
        readonly string envStngOnrIdntId = SCEnv.GetUserOnrIdntId(SCUser.GetUserId(), SCUser.GetDeptCd());
        /// <summary>
        /// val keeps the value as read. Save starts from it so hidden positions survive, and
        /// compares against it to detect changes.
        /// </summary>
        readonly List<(SCGlbl.PrntngStng opt, string cd, string val, TextBox[] boxes)> options = new List<(SCGlbl.PrntngStng, string, string, TextBox[])>();

        public PrntngStng(SCGlbl.OpenPrntngTyp openPrntngTyp)
        {
            Text = "인쇄설정";
            StartPosition = FormStartPosition.CenterScreen;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            var opts = new List<(SCGlbl.PrntngStng, string)>();
            // HWP hides PRNTNG_OPT and PDF hides PRNTNG_OPT_HWP. PRNTNG_OPT_EXUS appears only for
            // ALL, keyed by "PRTNM" instead of the menu id.
            if (openPrntngTyp != SCGlbl.OpenPrntngTyp.HWP) opts.Add((SCGlbl.PrntngStng.PRNTNG_OPT, SCUser.GetMenuId()));
            if (openPrntngTyp != SCGlbl.OpenPrntngTyp.PDF) opts.Add((SCGlbl.PrntngStng.PRNTNG_OPT_HWP, SCUser.GetMenuId()));
            if (openPrntngTyp == SCGlbl.OpenPrntngTyp.ALL) opts.Add((SCGlbl.PrntngStng.PRNTNG_OPT_EXUS, "PRTNM"));

            // SCEnv.GetPrntngStng 과 같은 한 번의 요청으로 읽는다.
            SCEnv.LoadInstByUser(SCGlbl.Systm.STG, envStngOnrIdntId, $"{SCGlbl.PrntngStng.PRNTNG_OPT.GetName()}:{SCUser.GetMenuId()},{SCGlbl.PrntngStng.PRNTNG_OPT_HWP.GetName()}:{SCUser.GetMenuId()},{SCGlbl.PrntngStng.PRNTNG_OPT_EXUS.GetName()}");

            var layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(10) };
            foreach (var (opt, cd) in opts)
            {
                string val = SCEnv.GetValByUser(SCGlbl.Systm.STG, envStngOnrIdntId, opt.GetName(), cd);
                string[] parts = val.Split(';');
                layout.Controls.Add(new Label { Text = opt.GetName(), AutoSize = true, Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold) });
                // Makes the group label just added span both columns.
                layout.SetColumnSpan(layout.Controls[layout.Controls.Count - 1], 2);
                var boxes = Fields[opt].Select(f =>
                {
                    layout.Controls.Add(new Label { Text = f.nm, AutoSize = true, Anchor = AnchorStyles.Left });
                    // Shows the item at that position, or empty when the value is shorter. With
                    // "2;x;P1", 프린터 shows "P1" and 인쇄매수 shows "2".
                    var box = new TextBox { Name = opt.GetName() + "_" + f.idx, Width = 200, Text = f.idx < parts.Length ? parts[f.idx] : "" };
                    layout.Controls.Add(box);
                    return box;
                }).ToArray();
                options.Add((opt, cd, val, boxes));
            }

            var btnSave = new Button { Text = "저장" };
            var btnClose = new Button { Text = "닫기", DialogResult = DialogResult.Cancel };
            // The dialog closes only when Save succeeds. On failure it stays open with the edits.
            btnSave.Click += (s, e) => { if (Save()) DialogResult = DialogResult.OK; };
            var buttons = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill };
            buttons.Controls.AddRange(new Control[] { btnSave, btnClose });
            layout.Controls.Add(buttons);
            layout.SetColumnSpan(buttons, 2);
            Controls.Add(layout);
            AcceptButton = btnSave;
            CancelButton = btnClose;
        }

        /// <summary>
        /// 바뀐 옵션을 SCEnv 에 설정하고 서버에 저장한다.
        /// </summary>
        bool Save()
        {
            var changed = new List<Model.SCEnvGrpKeyData>();
            foreach (var (opt, cd, val, boxes) in options)
            {
                var parts = val.Split(';').ToList();
                for (int i = 0; i < boxes.Length; i++)
                {
                    int idx = Fields[opt][i].idx;
                    while (parts.Count <= idx) parts.Add("");
                    parts[idx] = boxes[i].Text.Trim();
                }
                // When every item is empty, stores "" rather than a run of ';'.
                string newVal = parts.All(x => x == "") ? "" : string.Join(";", parts);
                if (newVal != val)
                {
                    changed.Add(new Model.SCEnvGrpKeyData { SystmCd = SCGlbl.Systm.STG.GetName(), EnvStngOnrIdntId = envStngOnrIdntId, EnvStngGrpCd = opt.GetName(), EnvStngCd = cd, EnvStngVal = newVal });
                }
            }

            // With nothing changed, nothing is sent to the server and the form closes as
            // successful.
            if (changed.Count == 0) return true;

            SCEnv.SetValByUser(changed);
            return SCEnv.SaveToDb();
        }
    }
}
