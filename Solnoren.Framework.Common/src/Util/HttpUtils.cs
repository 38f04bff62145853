/*
 * Fetches a URL's reply as a string by posting query pairs as form data through a WebClient. When
 * no dictionary is given, the pairs come from StringUtils.ConvertToDictionary on the url, and each
 * value passes through StringUtils.EncodeText before upload.
 */
using System;
using System.Net;
using System.Text;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Linq;


namespace Solnoren.Framework.Common.Util {
    /// <summary>
    /// Http 통신을 위한 util
    /// </summary>
    public static class HttpUtils {
        /// <summary>
        /// get url contents
        /// </summary>
        /// <param name="url"></param>
        /// <param name="queryDictionary"></param>
        /// <returns></returns>
        public static string GetUrlContents(string url, Dictionary<string, string> queryDictionary = null) {
            String response = string.Empty;

            if (queryDictionary == null) {
                queryDictionary = StringUtils.ConvertToDictionary(url, false);
            }
            try {
                using (var webClient = new WebClient()) {
                    // A null Proxy makes the client connect directly instead of using the system
                    // proxy settings.
                    webClient.Proxy = null;

                    var queryCollection = new NameValueCollection();
                    queryDictionary
                        .ToList()
                        .ForEach(kvp => queryCollection.Add(kvp.Key, StringUtils.EncodeText(kvp.Value)));
                    if (queryCollection == null || queryDictionary == null) {
                        response = webClient.DownloadString(url);
                    }
                    else {
                        // UploadValues posts the collection as form data to the url and returns
                        // the raw reply bytes.
                        byte[] receiveData = webClient.UploadValues(url, queryCollection);
                        // The reply is decoded as UTF-8, so non-ASCII text in the response
                        // is kept as characters.
                        response = System.Text.Encoding.UTF8.GetString(receiveData);
                    }
                }
            }

            catch (WebException) {

            }
            // After a WebException the catch leaves response as the empty string it started as, so
            // a failed request returns an empty string.
            return response;
        }
    }
}
