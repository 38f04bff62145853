/*
 * Treats null, empty and whitespace-only strings as one equal blank value; any other pair must
 * match exactly, ordinal and case-sensitive.
 */
namespace Solnoren.Framework.Model.Common;

public static class StringUtils {
    public static bool SemanticEquals(string strA, string strB) {
        if (string.IsNullOrWhiteSpace(strA) && string.IsNullOrWhiteSpace(strB))
            return true;

        if (string.IsNullOrWhiteSpace(strA) || string.IsNullOrWhiteSpace(strB))
            return false;

        return strA == strB;
    }
}
