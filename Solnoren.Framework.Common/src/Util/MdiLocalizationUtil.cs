/*
 * Gives Korean labels to the document manager's tab context-menu commands (closing, splitting into
 * tab groups, moving between groups, docking, floating and pinning) by overriding its localizer
 * lookup. Unlike the other localizers it stores the result in a local variable and returns once at
 * the end, with the default branch delegating to the base class.
 */
using DevExpress.XtraBars.Docking2010;
namespace Solnoren.Framework.Common.Util {
    public class MdiLocalizationUtil : DocumentManagerLocalizer {
        #region methods
        /// <summary>
        /// 해당 id 에 대한 localized된 string 을 반환한다.
        /// </summary>
        /// <param name="id">string id</param>
        /// <returns>localized string</returns>
        public override string GetLocalizedString(DocumentManagerStringId id) {
            // This starting value never reaches the caller, because every path through the switch,
            // default included, assigns resultText.
            string resultText = "";
            switch (id) {
                case DocumentManagerStringId.DockMenuItemClose:
                    resultText = "닫기";
                    break;
                case DocumentManagerStringId.DockMenuItemCloseAll:
                    resultText = "모두 닫기";
                    break;
                case DocumentManagerStringId.DockMenuItemCloseAllButThis:
                    resultText = "이 창 빼고 모두 닫기";
                    break;
                case DocumentManagerStringId.DockMenuItemNewHorizontalTabGroup:
                    resultText = "가로로 문서 나누기";
                    break;
                case DocumentManagerStringId.DockMenuItemNewVerticalTabGroup:
                    resultText = "세로로 문서 나누기";
                    break;
                case DocumentManagerStringId.DockMenuItemNextTabGroup:
                    resultText = "다음 문서 그룹으로 이동";
                    break;
                case DocumentManagerStringId.DockMenuItemPreviousTabGroup:
                    resultText = "이전 문서 그룹으로 이동";
                    break;
                case DocumentManagerStringId.DockMenuItemDock:
                    resultText = "붙이기";
                    break;
                case DocumentManagerStringId.DockMenuItemFloat:
                    resultText = "떼어내기";
                    break;
                case DocumentManagerStringId.DockMenuItemPin:
                    resultText = "탭고정";
                    break;
                case DocumentManagerStringId.DockMenuItemPinAll:
                    resultText = "탭고정 해제";
                    break;
                case DocumentManagerStringId.DockMenuItemCloseAllButPinned:
                    resultText = "탭고정을 제외하고 모두 닫기";
                    break;
                // Ids not listed here get the base DocumentManagerLocalizer text, so unmapped menu
                // items keep the library's own wording.
                default:
                    resultText = base.GetLocalizedString(id);
                    break;
            }
            return resultText;
        }
        #endregion
    }
}
