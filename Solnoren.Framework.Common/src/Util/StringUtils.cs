using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Solnoren.Framework.Common.Util
{
    /// <summary>
    /// Query-string, Base64 and null-safe string helpers.
    /// </summary>
    public static class StringUtils
    {
        /// <summary>
        /// Writes each pair as "&amp;key=value"; with isEncode the values are escaped.
        /// </summary>
        public static string ConvertToQueryStringBase(Dictionary<string, string> dict, bool isEncode)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var kvp in dict)
            {
                sb.Append("&" + kvp.Key + "=" + (isEncode ? EncodeQueryStringValue(kvp.Value) : kvp.Value));
            }
            return sb.ToString();
        }

        /// <summary>
        /// The inner pairs go, escaped as one value, under paramName after the outer pairs.
        /// </summary>
        public static string ConvertToQueryString(Dictionary<string, string> dict, Dictionary<string, string> paramDict, string paramName, bool isEncode)
        {
            return ConvertToQueryStringBase(dict, isEncode) + "&" + paramName + "=" + EncodeQueryStringValue(ConvertToQueryStringBase(paramDict, isEncode));
        }

        public static string EncodeQueryStringValue(string value)
        {
            return Uri.EscapeDataString(value ?? string.Empty);
        }

        /// <summary>
        /// Splits "a?x=1&amp;y=2" into {x:1, y:2}; with isDecode the values are unescaped. A
        /// duplicate key throws ArgumentException.
        /// </summary>
        public static Dictionary<string, string> ConvertToDictionary(string queryString, bool isDecode)
        {
            Dictionary<string, string> queryDictionary = new Dictionary<string, string>();
            queryString.Split('?')
                .Where(m => m.Contains('=')).SelectMany(pr => pr.Split('&')).Where(item => item.Contains('='))
                .Select(item => new KeyValuePair<string, string>(item.Split('=')[0], item.Split('=')[1]))
                .ToList().ForEach(kvp =>
                {
                    queryDictionary.Add(kvp.Key, isDecode ? Uri.UnescapeDataString(kvp.Value) : kvp.Value);
                });
            return queryDictionary;
        }

        public static string EncodeText(string text)
        {
            return Uri.EscapeDataString(text ?? string.Empty);
        }

        /// <summary>
        /// null becomes "", so callers can compare with Equals.
        /// </summary>
        public static string IsNullEmpty(string value)
        {
            return value ?? string.Empty;
        }

        public static string[] SplitString(string value, string separator)
        {
            return value.Split(new[] { separator }, StringSplitOptions.None);
        }

        public static string ToBase64String(string value)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(value ?? string.Empty));
        }

        public static string ToBase64StringEUCKR(string value)
        {
            return Convert.ToBase64String(Encoding.GetEncoding("euc-kr").GetBytes(value ?? string.Empty));
        }

        public static string toDecodeBase64StringUTF8(string value)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(value));
        }

        /// <summary>
        /// Text that is not a whole number gives 0.
        /// </summary>
        public static int ToInt(string value)
        {
            return int.TryParse(value, out int result) ? result : 0;
        }
    }
}
