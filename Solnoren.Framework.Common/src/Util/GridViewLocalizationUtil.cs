/*
 * Supplies Korean text for grid menus, filter popups, editor buttons and find-panel captions by
 * overriding the grid localizer's lookup. GetLocalizedString maps each listed GridStringId to a
 * fixed Korean string and passes any other id to the base localizer, so ids not listed keep the
 * library's own text. The class holds no state, and an instance changes the displayed text only
 * once the grid library is told to use it as its localizer.
 */
using DevExpress.XtraGrid.Localization;

namespace Solnoren.Framework.Common.Util {
    /// <summary>
    /// DevExpress 컨트롤 국제화용 util
    /// </summary>
    public class GridViewLocalizationUtil : GridLocalizer
    {
        /// <summary>
        /// The grid calls this for each caption it needs; the switch returns from the first
        /// matching case, so each listed id yields exactly one string and the order of the cases
        /// has no effect on the result.
        /// </summary>
        public override string GetLocalizedString(GridStringId id)
        {
            // Every case returns, so no case falls into the next; an id that matches no case drops
            // out of the switch to the base call at the end of the method.
            switch (id)
            {
                case GridStringId.AutoFilterCustomItem:
                    return "자동 필터된 행 숨김";
                case GridStringId.AutoFilterRowCustomItem:
                    return "자동 필터된 행 보기";
                case GridStringId.AverageResultDescription:
                    return "평균결과 타입 설명";
                case GridStringId.MenuBandCustomize:
                    return "밴드 사용자 정의";
                case GridStringId.MenuColumnBestFit:
                    return "컬럼 간격 최적화";
                case GridStringId.MenuColumnBestFitAllColumns:
                    return "모든 컬럼 최적화";
                case GridStringId.MenuColumnClearFilter:
                    return "필터 지우기";
                case GridStringId.MenuColumnClearSorting:
                    return "정렬 지우기";
                case GridStringId.MenuColumnColumnCustomization:
                    return "숨긴 컬럼 보기";
                case GridStringId.MenuColumnCountResultDescription:
                    return "개수 결과 타입 설명";
                case GridStringId.MenuColumnCountResultDescriptionEx:
                    return "사용자 결과 타입 설명";
                case GridStringId.MenuColumnCriteriaModify:
                    return "조건 편집기";
                case GridStringId.MenuColumnFilter:
                    return "필터링 하기";
                case GridStringId.MenuColumnFilterEditor:
                    return "필터 편집기";
                case GridStringId.MenuColumnFilterModes:
                    return "필터 모드";
                case GridStringId.MenuColumnFilterModesDescription:
                    return "필터 모드 텍스트";
                case GridStringId.MenuColumnFilterModesValueDescription:
                    return "필터 모드 값";
                case GridStringId.MenuColumnFindFilterHide:
                    return "찾기 필터 숨기기";
                case GridStringId.MenuColumnFindFilterShow:
                    return "찾기 필터 보기";
                case GridStringId.MenuColumnGroup:
                    return "그룹화하기";
                case GridStringId.MenuColumnGroupBox:
                    return "그룹 박스";
                // The group-interval ids cover day, hour, month, none, smart and year grouping,
                // and each needs its own case because ids are matched one by one, so adding an
                // interval means adding a case here.
                case GridStringId.MenuColumnGroupIntervalDay:
                    return "그룹 일 단위 간격";
                case GridStringId.MenuColumnGroupIntervalHour:
                    return "그룹 메뉴 단위 간격 ";
                case GridStringId.MenuColumnGroupIntervalMonth:
                    return "그룹 월 단위 간격 ";
                case GridStringId.MenuColumnGroupIntervalNone:
                    return "그룹 간격 없음";
                case GridStringId.MenuColumnGroupIntervalSmart:
                    return "그룹 자동 간격";
                case GridStringId.MenuColumnGroupIntervalYear:
                    return "그룹 연 단위 간격";
                case GridStringId.MenuColumnGroupResultEditor:
                    return "그룹 결과 편집기";
                case GridStringId.MenuColumnGroupSummarySortingForm:
                    return "그룹 결과 정렬 양식";
                case GridStringId.MenuColumnMaxResultDescription:
                    return "최대 결과 타입 설명";
                case GridStringId.MenuColumnMinResultDescription:
                    return "최소 결과 타입 설명";
                case GridStringId.MenuColumnRemoveColumn:
                    return "컬럼 제거";
                case GridStringId.MenuColumnResetGroupSummarySorting:
                    return "결과 정렬 초기화";
                case GridStringId.MenuColumnShowColumn:
                    return "컬럼 보기";
                case GridStringId.MenuColumnSortAscending:
                    return "오림차순 정렬";
                case GridStringId.MenuColumnSortDescending:
                    return "내림차순 정렬";
                case GridStringId.MenuColumnSortGroupBy:
                    return "그룹 결과 메뉴 정렬";
                case GridStringId.MenuColumnSumResultDescription:
                    return "합계 결과 타입 설명";
                case GridStringId.MenuColumnUngroup:
                    return "그룹화 해제";
                case GridStringId.MenuGroupPanelClearGrouping:
                    return "패널 그룹 지우기";
                case GridStringId.MenuGroupPanelCollapseAll:
                    return "패널 전체 컬랩스";
                case GridStringId.MenuGroupPanelExpandAll:
                    return "패널 전체 확장";
                case GridStringId.MenuGroupPanelHide:
                    return "패널 숨기기";
                case GridStringId.MenuGroupPanelShow:
                    return "패널 보기";
                // Filter popup and calculator popup entries; the calculator's OK and Cancel use
                // the same words as the editor buttons below, but they are separate ids and
                // changing one does not change the other.
                case GridStringId.PopupFilterAll:
                    return "전체 필터링";
                case GridStringId.PopupFilterBlanks:
                    return "공백 필터링";
                case GridStringId.PopupFilterCustom:
                    return "사용자 필터링";
                case GridStringId.PopupFilterNonBlanks:
                    return "비공백 필터링";
                case GridStringId.PopupCalcCancel:
                    return "취소";
                case GridStringId.PopupCalcOk:
                    return "확인";
                // Editor forms
                case GridStringId.EditorButtonApply:
                    return "적용";
                case GridStringId.EditorButtonCancel:
                    return "취소";
                case GridStringId.EditorFilterEditorCaption:
                    return "필터 편집기";
                case GridStringId.EditorButtonOk:
                    return "확인";
                // MenuGroupPanelCustomText sits among the editor cases but is matched by id like
                // the rest, so where it stands in the switch makes no difference.
                case GridStringId.MenuGroupPanelCustomText:
                    return "패널 사용자 정의";
                case GridStringId.FindControlClearButton:
                    return "지우기";
                case GridStringId.FindControlFindButton:
                    return "찾기";
                   
                // Captions for the group panel, new-item row, find navigator, warning box and data
                // errors end the list; any further id needs its own case before the switch closes,
                // or it keeps the base text.
                case GridStringId.GridGroupPanelText:
                    return "그리드 그룹 패널 텍스트";
                case GridStringId.GridNewRowText:
                    return "그리드 새로운 행 텍스트";
                case GridStringId.FindNavigatorButtonDescription:
                    return "추가 검색";
                case GridStringId.FindNavigatorNotFound:
                    return "잘못된 열 검색";
                case GridStringId.MessageWarningCaption:
                    return "윈도 경고 캡션";
                case GridStringId.ViewDataErrors:
                    return "서버 요청 에러";
            }
            // Reached for every id not handled above, returning the base localizer's text so
            // unlisted captions still show a value rather than an empty string.
            return base.GetLocalizedString(id);
        }
    }
}
