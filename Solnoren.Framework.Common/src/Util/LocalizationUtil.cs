/*
 * Supplies Korean text for the editor library's filter clauses, boolean filter operators, filter
 * group menu items, dialog buttons, tab commands and text-edit context menu by overriding the
 * editors localizer. Each listed StringId returns a fixed string and every other id goes to the
 * base Localizer, so the class replaces only the ids it names and holds no state.
 */
using DevExpress.XtraEditors.Controls;

namespace Solnoren.Framework.Common.Util {
    /// <summary>
    /// DevExpress 컨트롤 국제화용 util
    /// </summary>
    public class LocalizationUtil : Localizer {
        /// <summary>
        /// Editors look up captions through this method; returning straight from the matching case
        /// keeps each listed id tied to exactly one string.
        /// </summary>
        public override string GetLocalizedString(StringId id) {
            switch (id) {
                case StringId.FilterClauseEqual:
                    return "같다";
                case StringId.FilterClauseNotEqual:
                    return "같지 않다";
                case StringId.FilterClauseGreater:
                    return "크다";
                case StringId.FilterClauseGreaterOrEqual:
                    return "크거나 같다";
                case StringId.FilterClauseLess:
                    return "작다";
                case StringId.FilterClauseLessOrEqual:
                    return "작거나 같다";
                case StringId.FilterClauseBetween:
                    return "사이에 있다";
                case StringId.FilterClauseNotBetween:
                    return "사이에 있지 않다";
                // The null-check clauses are worded as the value being empty or not empty, so the
                // filter menu never shows the term null.
                case StringId.FilterClauseIsNull:
                    return "값이 비어있다";
                case StringId.FilterClauseIsNotNull:
                    return "값이 비어있지 않다";
                case StringId.FilterClauseContains:
                    return "포함되어 있다";
                case StringId.FilterClauseNotContains:
                    return "포함되어 있지 않다";
                case StringId.FilterClauseBeginsWith:
                    return "~로 시작되는";
                case StringId.FilterClauseEndsWith:
                    return "~로 끝나는";
                case StringId.FilterClauseLike:
                    return "~와 비슷하다";
                case StringId.FilterClauseNotLike:
                    return "~와 비슷하지 않다";
                case StringId.FilterClauseDoesNotContain:
                    return "~이(가) 없는것";
                case StringId.FilterClauseDoesNotEqual:
                    return "~이(가) 아닌것";
                // Boolean operators used by the filter editor; AndNot is its own id, separate from
                // And, and therefore needs its own case and text.
                case StringId.BoolFilterClauseAnd:
                    return "조건(그리고)";
                case StringId.BoolFilterClauseAndNot:
                    return "조건(아니고)";
                case StringId.BoolFilterClauseOr:
                    return "조건(또는)";
                // Filter group menu items for adding a group, adding a condition and clearing
                // conditions; each is matched on its own id.
                case StringId.FilterGroupAddGroupSt:
                    return "그룹 추가";
                case StringId.FilterGroupAddItemSt:
                    return "조건 추가";
                case StringId.FilterGroupClearAllSt:
                    return "조건 모두 삭제";
                case StringId.FilterGroupClearSelfSt:
                    return "조건 행 삭제";
                case StringId.FilterGroupRecalcSt:
                    return "조건 추가 후";
                case StringId.DialogButtonAbort:
                    return "거부";
                case StringId.DialogButtonClose:
                    return "취소";
                case StringId.DialogButtonIgnore:
                    return "무시";
                case StringId.DialogButtonNo:
                    return "아니오";
                case StringId.DialogButtonOK:
                    return "확인";
                case StringId.DialogButtonRetry:
                    return "재시도";
                case StringId.DialogButtonYes:
                    return "예";
                case StringId.Close:
                    return "탭 닫기";
                case StringId.OpenList:
                    return "탭 목록 열기";
                // Each context-menu caption ends with a letter in parentheses that is part of the
                // returned text, for example 실행 취소(U) for Undo.
                case StringId.MenuItemNameUndo:
                    return "실행 취소(U)";
                case StringId.MenuItemNameCut:
                    return "잘라내기(T)";
                case StringId.MenuItemNameCopy:
                    return "복사(C)";
                case StringId.MenuItemNamePaste:
                    return "붙여넣기(P)";
                case StringId.MenuItemNameDelete:
                    return "삭제(D)";
                case StringId.MenuItemNameSelectAll:
                    return "모두 선택(A)";

            }
            // Every id not matched above drops out of the switch and gets the base Localizer's
            // text, so editors never receive an empty caption for an unlisted id.
            return base.GetLocalizedString(id);
        }
    }
}
