using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Grid;
using Solnoren.Framework.Common.Events;
using Solnoren.Framework.Common.Events.SolnorenTodayCsInq;
using Solnoren.Framework.Common.Extensions;
using Solnoren.Framework.Common.UI;
using Solnoren.Framework.Common.Util;
using Program.Tests.Support;
using Solnoren.Framework.Model.VO;
using Xunit;

namespace Program.Tests.Common
{
    public class HelperTests
    {
        // The XML and object helpers.
        [Fact]
        public void XmlAndObjectHelpers()
        {
            var doc = new XmlDocument();
            doc.LoadXml("<r><a x='1' y='2'><b id='in'/></a><c x='1'/></r>");
            XmlElement a = (XmlElement)doc.DocumentElement.FirstChild, c = (XmlElement)doc.DocumentElement.LastChild;
            // IsAttributesChanged checks only in one direction. The extra y on a counts as a
            // change against c, but c's lone x matches a, and comparing with "x" alone finds no
            // change.
            Assert.Equal((true, false, false), (a.IsAttributesChanged(c), c.IsAttributesChanged(a), a.IsAttributesChanged(c, new[] { "x" })));
            // Attributes named after the target are left out of the copy. So c gets x but not y,
            // and GetAttribute returns "" for the missing y.
            a.CopyAttributes(c, "y");
            Assert.Equal(("1", "", "in"), (c.GetAttribute("x"), c.GetAttribute("y"), doc.DocumentElement.GetFirstElementsByTagName("b").GetAttribute("id")));

            var dict = new Dictionary<string, object> { { "mode", "grid" }, { "Size", 3 } };
            var poco = new SettingsPoco();
            // Dictionary keys meet properties without regard to case, so "mode" fills Mode.
            dict.ExportValues(poco);
            Assert.Equal(("grid", 3), (poco.Mode, poco.Size));
            // With the third argument true, GetValue takes the key out of the dictionary. A
            // missing key yields the given default, 9.
            Assert.Equal((3, 9, true), ((int)dict.GetValue("Size", 0, true), dict.GetValue("none", 9), !dict.ContainsKey("Size")));
            var back = new Dictionary<string, object>();
            back.Import(poco);
            // Import writes every public property, including Wide, which the source dictionary
            // never had.
            Assert.Equal(new[] { "Mode", "Size", "Wide" }, back.Keys.OrderBy(x => x));
            Assert.Equal((DayOfWeek.Friday, DayOfWeek.Sunday), (BslExtensions.ParseEnum<DayOfWeek>("Friday"), BslExtensions.ParseEnum("x", DayOfWeek.Sunday)));
            // Split treats each character of ",;" as a separator. TrimStart's true ignores case,
            // so "A." still strips "a.". TrimEnd removes a whole suffix.
            Assert.Equal(("userId", "a|b|c", "b.pdf", "a"), ("UserId".ToCamelCase(), string.Join("|", "a,b;c".Split(",;")), "a.b.pdf".TrimStart("A.", true), "a.pdf".TrimEnd(".pdf")));
            var table = new DataTable();
            table.Columns.Add("k"); table.Columns.Add("v");
            // AddRow fills columns in order; columns it is not given hold DBNull.
            Assert.Equal(("k1", DBNull.Value), (table.AddRow("k1")["k"], table.Rows[0]["v"]));
            Assert.Equal("http://h.example", new Uri("http://h.example:81/p?q").GetRootUri());
        }

        // The small helpers.
        [Fact]
        public void SmallHelpers()
        {
            // rootFolder is static, so the test points it at a fresh temp folder before creating
            // anything.
            FolderInfo.rootFolder = TestDirs.NewTemp();
            FolderInfo.createDownloadFolder("000100", "2024가단1");
            // Layout is root, then the code, then the current year, then the case number.
            Assert.True(Directory.Exists(Path.Combine(FolderInfo.rootFolder, "000100", DateTime.Now.Year.ToString(), "2024가단1")));
            // A set fileTypNm becomes the extension as is, with a dot (".HWP"). Type "X" falls
            // back to fileNm's last extension. A set edmsFileExtsnNm wins and comes back without a
            // dot.
            Assert.Equal((".HWP", ".docx", ".pdf", "ext"), (FolderInfo.getExtj(new OrigEDocVO { fileTypNm = "HWP" }), FolderInfo.getExtj(new OrigEDocVO { fileTypNm = "X", fileNm = "a.b.docx" }),
                FolderInfo.getExtjForOrigCb(new EDocFileVO { orglFileNm = "a.pdf" }), FolderInfo.getExtjForOrigCb(new EDocFileVO { orglFileNm = "a.pdf", edmsFileExtsnNm = "ext" })));
            Assert.Equal(("003", "", true, "D1_2", "D1", "GH", "HP"), (su.getSaGbn("2024003000001A"), su.getSaGbn("short"), su.isGaso("052"), su.make_doc_list("D1", "2"), su.make_doc_list("D1", "0"), su.getHpTaskDvs("2024253000001A"), su.getHpTaskDvs("x")));
            Assert.Equal(32, su.newGuid().Length);
            // A missing assembly file yields null rather than an exception.
            Assert.Null(AssemblyUtil.GetGuid(Path.Combine(TestDirs.NewTemp(), "none.dll")));
        }

        // ObjMain's events through the app-wide aggregators.
        [Fact]
        public void EventsReachTheirSubscribers()
        {
            var seen = new List<bool>();
            var shown = EventAggregators.SolnorenTodayCsInqEventAggregator.GetEvent<SolnorenTodayCsInqM01ShownEvent>();
            var token = shown.Subscribe(seen.Add);
            EventAggregators.SolnorenTodayCsInqEventAggregator.GetEvent<SolnorenTodayCsInqM01ShownEvent>().Publish(true);
            // Same event type on a different aggregator: the subscriber must not see this false.
            EventAggregators.SCcntAgentEventAggregator.GetEvent<SolnorenTodayCsInqM01ShownEvent>().Publish(false);
            shown.Unsubscribe(token);
            // Published after Unsubscribe, so it must not arrive either; seen ends as just "True".
            shown.Publish(false);
            int actions = 0;
            var activate = EventAggregators.SCcntAgentEventAggregator.GetEvent<Solnoren.Framework.Common.Events.SolnorenDocRcrdVwrEvents.SolnorenTestLoader_ActivateAction>();
            activate.Subscribe(() => actions++);
            activate.Publish();
            Assert.Equal(("True", 1), (string.Join(",", seen), actions));
        }

        // The styled buttons show their colours and image.
        [Fact]
        public void StyledButtonsShowTheirColoursAndImage()
        {
            using (var form = new System.Windows.Forms.Form())
            {
                var blue = new BtnBlue();
                var green = new BtnGreen { Enabled = false };
                form.Controls.AddRange(new System.Windows.Forms.Control[] { blue, green });
                form.Show();
                Assert.Equal((Color.FromArgb(245, 248, 253).ToArgb(), Color.FromArgb(70, 109, 220).ToArgb()), (blue.BackColor.ToArgb(), blue.ForeColor.ToArgb()));
                // A disabled green button shows the lighter foreground, and enabling it switches
                // to (28,129,127).
                Assert.Equal(Color.FromArgb(156, 233, 231).ToArgb(), green.ForeColor.ToArgb());
                green.Enabled = true;
                Assert.Equal(Color.FromArgb(28, 129, 127).ToArgb(), green.ForeColor.ToArgb());
                Assert.NotNull(blue.Image);
                Assert.NotNull(green.Image);
            }
        }

        // The four localizers, made active, answer in Korean.
        [Fact]
        public void LocalizersAnswerInKorean()
        {
            // Active localizers are process-wide, so every later test in the process sees these.
            Localizer.Active = new LocalizationUtil();
            GridLocalizer.Active = new GridViewLocalizationUtil();
            DocumentManagerLocalizer.Active = new MdiLocalizationUtil();
            BarLocalizer.Active = new RibbonLocalizationUtil();
            Assert.Equal(("확인", "탭 닫기"), (Localizer.Active.GetLocalizedString(StringId.DialogButtonOK), Localizer.Active.GetLocalizedString(StringId.Close)));
            Assert.Equal("취소", BarLocalizer.Active.GetLocalizedString(BarString.Cancel));
            // Grid and document-manager strings are checked only against the enum name: a
            // translation exists, without fixing its text.
            Assert.NotEqual(GridStringId.MenuColumnSortAscending.ToString(), GridLocalizer.Active.GetLocalizedString(GridStringId.MenuColumnSortAscending));
            Assert.NotEqual(DocumentManagerStringId.DockMenuItemClose.ToString(), DocumentManagerLocalizer.Active.GetLocalizedString(DocumentManagerStringId.DockMenuItemClose));
        }

        // The grid row of a document is found, focused and selected.
        [Fact]
        public void GridRowsOfADocumentAreFocusedAndSelected()
        {
            var doc = new EDocVO { ecdocId = "D2", ecdocDtlSeq = "1" };
            var view = new GridView();
            SolnorenGridUtil.GridFocusFirstRow(new List<EDocVO> { new EDocVO { ecdocId = "D1", ecdocDtlSeq = "1" }, new EDocVO { ecdocId = "D2", ecdocDtlSeq = "1" } }, doc, view);
            // D2/1 sits at index 1, so row handle 1 is focused and the focus colour is turned on.
            Assert.Equal((1, true), (view.FocusedRowHandle, view.Appearance.FocusedRow.Options.UseBackColor));
            SolnorenGridUtil.GridFocusFirstRow(new List<EDocVO> { new EDocVO { ecdocId = "D2", ecdocDtlSeq = "9" } }, doc, view);
            // With no match (seq 9) the focused handle stays at 1, but the focus colour is turned
            // off.
            Assert.Equal((1, false), (view.FocusedRowHandle, view.Appearance.FocusedRow.Options.UseBackColor));

            var sj = new List<SjVO> { new SjVO { ecdocId = "D1" }, new SjVO { ecdocId = "D2", ecdocDtlSeq = "1" }, new SjVO { ecdocId = "D2", ecdocDtlSeq = "2" }, new SjVO { ecdocId = "D2", ecdocDtlSeq = "3" } };
            SolnorenGridUtil.GridSelectFocusFirstRow(sj, doc, view);
            // Every row with ecdocId D2 is selected whatever its seq, multi-select is switched on,
            // and focus lands on row 1.
            Assert.Equal(("1,2,3", 1, true), (string.Join(",", view.GetSelectedRows()), view.FocusedRowHandle, view.OptionsSelection.MultiSelect));

            var jg = new GridView();
            SolnorenGridUtil.GridFocusFirstRow(new List<JgVO> { new JgVO { ecdocId = "D0" }, new JgVO { ecdocId = "D2" }, new JgVO { ecdocId = "D2" } }, doc, jg);
            // For JgVO only the first D2 row is selected, though row 2 is D2 too.
            Assert.Equal(("1", 1), (string.Join(",", jg.GetSelectedRows()), jg.FocusedRowHandle));
        }
    }
}
