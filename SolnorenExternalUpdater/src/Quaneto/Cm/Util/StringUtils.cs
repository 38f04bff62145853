/*
 * Turns a query string into a dictionary of its name=value pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quaneto.Cm.Util
{
    public static class StringUtils
    {
        public static Dictionary<string, string> GetDictionaryFromQueryString(string queryString)
        {
            Dictionary<string, string> queryDictionary = new Dictionary<string, string>();
            try
            {
                // Text before the first '=' becomes the key and text up to any second '=' becomes
                // the value, so x?type=A&b=1 gives type=A and b=1; a repeated key makes Add throw.
                queryString.Split('?')
                    .Where(m => m.Contains('=')).SelectMany(pr => pr.Split('&')).Where(item => item.Contains('='))
                    .Select(item => new KeyValuePair<string, string>(item.Split('=')[0], item.Split('=')[1]))
                    .ToList().ForEach(kvp =>
                    {
                        queryDictionary.Add(kvp.Key, kvp.Value);
                    });
            }
            catch (ArgumentNullException ae)
            {
                throw ae;
            }
            return queryDictionary;
        }
    }
}
