/*
 * Overrides the bar and ribbon localizer so that toolbar customization, quick access toolbar and
 * ribbon move and minimize captions and descriptions appear in Korean. GetLocalizedString is a
 * single switch with a return in each case, and the default branch hands any other BarString to
 * the base BarLocalizer, so the method returns from inside the switch for every id.
 */
using DevExpress.XtraBars.Localization;

namespace Solnoren.Framework.Common.Util {
    /// <summary>
    /// DevExpress Ribbon 국제화관련 util
    /// </summary>
    public class RibbonLocalizationUtil : BarLocalizer {
        /// <summary>
        /// key에 매핑하여 value를 반환한다.
        /// </summary>
        /// <param name="id">key값</param>
        /// <returns></returns>
        public override string GetLocalizedString(BarString id) {
            // Each case is one line returning its text; the longer description strings are
            // sentences shown to the user, for example RibbonDescriptionMinimized says the ribbon
            // appears when the top of the program is clicked.
            switch (id) {
                case BarString.AddOrRemove: return "추가/제거";
                case BarString.AllToolbars: return "모든 바";
                case BarString.AssignedToolbars: return "미할당 바";
                case BarString.Cancel: return "취소";
                case BarString.Close: return "닫기";
                case BarString.CollapseSuperTip: return "슈퍼팁 헤더 컬랩스";
                case BarString.CollapseSuperTipContents: return "슈퍼팁 텍스트 컬랩스";
                case BarString.Customize: return "사용자 정의";
                case BarString.CustomizeQatDescription: return "빠른 툴바 사용자 정의";
                case BarString.CustomizeRibbonDescription: return "리본 사용자 정의";
                case BarString.CustomizeToolbarSuperTipDescription: return "사용자 정의 툴바 슈퍼팁 텍스트";
                case BarString.CustomizeToolbarTextDescription: return "사용자 정의 툴바 텍스트";
                case BarString.CustomizeWindow: return "사용자 정의 윈도우 캡션";
                case BarString.RibbonMoveBelow: return "리본 툴바 위로";
                case BarString.RibbonMoveDown: return "리본 툴바 추가";
                case BarString.RibbonMoveUp: return "리본 툴바 아래로";
                case BarString.RibbonMinimize: return "리본 툴바 최소화";
                case BarString.RibbonRemove: return "리본 툴바 제거";
                case BarString.RibbonDescriptionMinimizedHover: return "리본 툴바 자동 숨기기";
                case BarString.RibbonDescriptionMinimized: return "리본 툴바 숨김. 프로그램의 상단을 클릭하면 나타납니다.";
                case BarString.RibbonDescriptionTabsMinimized: return "리본 메뉴만 보기";
                case BarString.RibbonDescriptionTabsMinimizedExtended: return "리본 메뉴를 클릭하면 툴바가 나타납니다.";
                case BarString.RibbonDescriptionTabsMinimizedExtendedHover: return "리본 메뉴/툴바 보기";
                case BarString.RibbonDescriptionTabsMinimizedHover: return "리본 메뉴/툴바가 항상 표시됩니다.";
                // Because default returns, no statement follows the switch, and a new caption only
                // needs a new case line above this one.
                default:
                    return base.GetLocalizedString(id);
            }
        }
    }
}
