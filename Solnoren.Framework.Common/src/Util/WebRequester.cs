/*
 * Builds HttpWebRequest objects that carry program id, user id and token headers, and reads their
 * text responses. The constructors fix the header values, falling back to SCGlbl for each null
 * argument; one constructor also records the body shape (_isOtpt) and whether smkiToken is added.
 * GetRequest serializes the parameters and writes the body before returning, while GetTextRequest
 * builds a request without a body and can add a server-log query flag.
 * RequestTextAsync(HttpWebRequest) sends a request and returns the text from ReadTextAsync,
 * logging errors and returning null on failure. ReadTextAsync logs any serverLog found in a JSON
 * response.
 */
using Solnoren.Framework.Common.Configuration;
using Solnoren.Framework.Common.Log;
using Solnoren.Framework.Model.VO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TorriNex.Component;
using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace Solnoren.Framework.Common.Util
{
    public class WebRequester
    {
        /// <summary>
        /// These header values are fixed at construction. _scToken may still be null, in which case
        /// GetRequest fills it in later.
        /// </summary>
        protected string _scProgramId;
        protected string _scUserId;
        protected string _scToken;
        protected string _scTraceId;

        /// <summary>
        /// 외부전달용 파라미터 구조(bizData)
        /// </summary>
        protected bool _isOtpt;

        /// <summary>
        /// smkiToken을 포함할 것인지 선택(외부전달용에서는 스킵하게)
        /// </summary>
        protected bool _withSmkiToken;

        /// <summary>
        /// Chains to the three-null constructor, so all header values come from SCGlbl; it then
        /// stores the body flags and gives _scTraceId a new GUID for each instance.
        /// </summary>
        public WebRequester(bool isOtpt = false, bool withSmkiToken = false) : this(null, null, null)
        {
            _isOtpt = isOtpt;
            _withSmkiToken = withSmkiToken;
            _scTraceId = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// When false, RequestTextAsync logs only its end marker, without the response text.
        /// </summary>
        public bool ToLogResponseText = true;

        /// <summary>
        /// With this constructor, _isOtpt and _withSmkiToken keep their default of false, so
        /// GetRequest wraps any parameters in bizData without a token.
        /// </summary>
        public WebRequester(string scToken, string scUser, string scProgramId)
        {
            if (scToken != null)
                _scToken = scToken;
            else
                _scToken = SCGlbl.GetSCToken();
            if (scUser != null)
                _scUserId = scUser;
            else
                _scUserId = SCGlbl.GetSCUserId();
            if (scProgramId != null)
                _scProgramId = scProgramId;
            else
                _scProgramId = SCGlbl.GetSCPgmId();
        }

        /// <summary>
        /// 파일 다운로드 시
        /// </summary>
        public HttpWebRequest GetRequest(string requestUrl, object requestParams = null, string method = null, string contentType = "application/json;charset=UTF-8")
        {
            SCLog.Info("WebRequester.GetTextRequest() Start, requestUrl=" + requestUrl);

            string requestBody = null;

            if (requestParams != null)
            {
                // There are four body shapes. With no parameters there is no body. With _isOtpt,
                // the parameters are serialized as is, optionally with smkiToken spliced in.
                // Otherwise the body is {bizData, smkiToken} when _withSmkiToken is set, or just
                // {bizData}.
                if (_isOtpt)
                {
                    requestBody = JsonConvert.SerializeObject(requestParams);
                    //바꾸지 않고 다시 {, } 를 쓰기
                    if (_withSmkiToken)
                    {
                        //마지막 }을 찾아서 그것을 ,"smkiToken":"....."} 로 변경
                        var idx = requestBody.LastIndexOf("}");
                        // Splices the token in before the last closing brace. For example, {"a":1}
                        // has idx 6 and becomes {"a":1,"smkiToken":"T"}. Output with no "}" gets
                        // no token.
                        if (idx > 0)
                        {
                            var smkiToken = SolnorenUtil.GetSmkiToken();
                            requestBody = requestBody.Substring(0, idx) + ",\"smkiToken\":\"" + smkiToken + "\"}";
                        }
                    }
                }
                else if (_withSmkiToken)
                {
                    var smkiToken = SolnorenUtil.GetSmkiToken();
                    requestBody = JsonConvert.SerializeObject(new { bizData = requestParams, smkiToken = smkiToken });
                }
                else
                    requestBody = JsonConvert.SerializeObject(new { bizData = requestParams });
            }
            SCLog.Debug("WebFileDownloader.GetPostRequest()  url : " + requestUrl + ",\nparam : " + requestBody);

            // With a null method the request keeps the HttpWebRequest default of GET, unless a
            // body is written below, in which case POST is used.
            var request = (HttpWebRequest)WebRequest.Create(requestUrl);
            if (method != null)
                request.Method = method;
            else if (requestBody != null)
                request.Method = "POST";

            request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)";
            request.ContentType = contentType;
            request.Timeout = -1;
            request.Headers.Add("Accept-Encoding", "application/x-gzip");
            request.Headers.Add("SC-PgmId", _scProgramId);
            request.Headers.Add("SC-UserId", _scUserId);

            // A missing token is fetched once through GetToken, unescaped and stored in the field,
            // so later calls on this instance reuse it.
            if (_scToken == null)
            {
                var scToken = SolnorenUtil.GetToken(requestUrl);
                if (scToken != null)
                    _scToken = Uri.UnescapeDataString(scToken);
            }

            if (_scToken != null)
                request.Headers.Add("SC-Token", _scToken);

            SCLog.Info("*************************************************************************************");
            SCLog.Info("SC-PgmId = " + _scProgramId);
            SCLog.Info("SC-UserId = " + _scUserId);
            // The log shows only a mask, never the token value.
            SCLog.Info("SC-Token = " + (_scToken != null ? "******" : null));
            SCLog.Info("*************************************************************************************");

            // The body is written before returning, which requires ContentLength to be set first.
            // The caller then only needs to get the response.
            if (requestBody != null)
            {
                byte[] requestData = Encoding.UTF8.GetBytes(requestBody);
                request.ContentLength = requestData.Length;
                using (var requestStream = request.GetRequestStream())
                {
                    requestStream.Write(requestData, 0, requestData.Length);
                }
            }
            return request;
        }

        public async Task<string> RequestTextAsync(string requestUrl, object requestParams = null, string method = null)
        {
            SCLog.Info("WebRequester.RequestTextAsync(string requestUrl) Start");

            HttpWebRequest httpWebRequest = GetTextRequest(requestUrl);
            var responseText = await RequestTextAsync(httpWebRequest);

            SCLog.Info("WebRequester.RequestTextAsync(string requestUrl) End");
            return responseText;
        }

        public HttpWebRequest GetTextRequest(string requestUrl)
        {
            SCLog.Info("WebRequester.GetTextRequest() Start, requestUrl=" + requestUrl);

            // 서버로그옵션
            bool requestServerLog = false;
            // The setting comes from ServerSettings when a current server exists, defaulting to
            // true if the key is missing. Otherwise it comes from appSettings "RequestServerLog",
            // where only "true" counts, ignoring case and surrounding spaces; " TRUE " is
            // accepted, and a missing value leaves it false.
            if (ServerSettings.CurrentServer != null)
            {
                requestServerLog = ServerSettings.GetSetting<bool>("RequestServerLog", true);
            }
            else
            {
                var requestServerLogString = ConfigurationManager.AppSettings["RequestServerLog"];
                if (!string.IsNullOrWhiteSpace(requestServerLogString))
                {
                    requestServerLog = requestServerLogString.Trim().ToLower() == "true";
                }
            }

            if (requestServerLog)
            {
                // Appends with '&' when requestUrl already has a query string, else with '?'. Example:
                // "a?x=1" becomes "a?x=1&requestServerLog=True", because bool.ToString gives
                // "True".
                requestUrl = requestUrl + (requestUrl.Contains("?") ? "&" : "?") + "requestServerLog=" + requestServerLog;
            }


            var httpWebRequest = (HttpWebRequest)WebRequest.Create(requestUrl);

            httpWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)";
            // No body is written and no method is set, so the request uses the HttpWebRequest
            // default method of GET.
            httpWebRequest.ContentType = "application/octet-stream";

            httpWebRequest.Timeout = -1;
            httpWebRequest.Headers.Add("Accept-Encoding", "application/x-gzip");
            httpWebRequest.Headers.Add("SC-PgmId", _scProgramId);
            httpWebRequest.Headers.Add("SC-UserId", _scUserId);
            httpWebRequest.Headers.Add("SC-Token", _scToken);

            SCLog.Info("*************************************************************************************");
            SCLog.Info("SC-PgmId = " + _scProgramId);
            SCLog.Info("SC-UserId = " + _scUserId);
            SCLog.Info("SC-Token = " + (_scToken != null ? "******" : null));
            SCLog.Info("*************************************************************************************");

            return httpWebRequest;
        }

        /// <summary>
        /// Returns null when getting the response fails for any reason. Errors are logged rather
        /// than thrown.
        /// </summary>
        public async Task<string> RequestTextAsync(HttpWebRequest httpWebRequest)
        {
            SCLog.Info("WebRequester.RequestTextAsync() Start");
            Stopwatch stopwatch = null;
            // Timing is on only when this appSetting is exactly "true". Unlike RequestServerLog,
            // case matters here.
            if (ConfigurationManager.AppSettings["server.request.laptime.logging"] == "true")
            {
                stopwatch = Stopwatch.StartNew();
            }

            HttpWebResponse response = null;
            try
            {
                response = (HttpWebResponse)(await httpWebRequest.GetResponseAsync());
            }
            catch (WebException ex)
            {
                SCLog.Error(ex, null);
                // The body of an error response is parsed as RestfulResponseData only so it can be
                // logged.
                if (ex.Response != null)
                {
                    var errorData = await ReadTextFromResponseAsync<RestfulResponseData>(ex.Response);
                    if (errorData != null)
                        SCLog.Error(errorData.ToString());
                }
            }
            catch (Exception ex)
            {
                SCLog.Error(ex, null);
            }
            if (stopwatch != null)
            {
                SCLog.Debug(string.Format(@"httpWebRequest.GetResponseAsync(): RequestUrl = {0}, Laptime:{1} ms", httpWebRequest.RequestUri.AbsoluteUri, stopwatch.ElapsedMilliseconds));
            }

            string responseText;
            if (response != null)
            {
                // ReadTextAsync runs outside the try block, so a parse error raised there
                // propagates to the caller.
                responseText = ReadTextAsync(response);
            }
            else
            {
                responseText = null;
            }

            if (ToLogResponseText)
            {
                SCLog.Info("WebRequester.RequestTextAsync() End, responseText = " + responseText);
            }
            else
            {
                SCLog.Info("WebRequester.RequestTextAsync() End");
            }

            return responseText;
        }

        /// <summary>
        /// When T is string, the method returns the raw text. For any other T it parses the text as
        /// a JSON object, logs any parse failure and returns default(T) in that case. A
        /// RestfulResponseData result also gets the raw text in Data.
        /// </summary>
        protected async Task<T> ReadTextFromResponseAsync<T>(WebResponse response)
        {
            SCLog.Info("WebRequester.ReadTextFromResponseAsync() Start");

            T readed = default(T);


            using (var stream = response.GetResponseStream())
            using (var reader = new System.IO.StreamReader(stream, Encoding.UTF8))
            {



                var responseText = await reader.ReadToEndAsync();

                SCLog.Info("WebFileDownloader.ReadTextFromResponseAsync<T>(), responseText: \n" + responseText);

                // A blank or whitespace body returns that text when T is string, and default(T)
                // otherwise.
                if (!string.IsNullOrWhiteSpace(responseText))
                {
                    if (typeof(T) == typeof(string))
                    {
                        readed = (T)(object)(responseText);
                    }
                    else
                    {
                        JObject o;
                        try
                        {
                            // JObject.Parse requires a top-level object; a JSON array body throws,
                            // is logged, and leaves readed at default.
                            o = JObject.Parse(responseText);
                            readed = o.ToObject<T>();
                        }
                        catch (NullReferenceException ex)
                        {
                            SCLog.Error(ex, null);
                        }
                        catch (Exception ex)
                        {
                            SCLog.Error(ex, null);
                        }

                        // A failed parse leaves readed null for reference types, so this check
                        // skips it.
                        if (readed is RestfulResponseData)
                        {
                            RestfulResponseData messageData = (RestfulResponseData)(object)readed;
                            messageData.Data = responseText;
                        }
                    }
                }
                else if (typeof(T) == typeof(string))
                {
                    readed = (T)(object)(responseText);
                }
            }

            SCLog.Info("WebRequester.ReadTextFromResponseAsync() Start");
            return readed;
        }

        public async Task<string> RequestTextAsync(string requestUrl)
        {
            SCLog.Info("WebRequester.RequestTextAsync(string requestUrl) Start");

            HttpWebRequest httpWebRequest = GetTextRequest(requestUrl);
            var responseText = await RequestTextAsync(httpWebRequest);

            SCLog.Info("WebRequester.RequestTextAsync(string requestUrl) End");
            return responseText;
        }

        /// <summary>
        /// Despite its name, this reads the whole body synchronously and returns it as a string.
        /// </summary>
        public string ReadTextAsync(HttpWebResponse response)
        {
            string body = null;
            using (var stream = response.GetResponseStream())
            using (var reader = new System.IO.StreamReader(stream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            if (!string.IsNullOrWhiteSpace(body))
            {
                // Only bodies that start with "{" are parsed; all others are returned without
                // logging. A malformed body that starts with "{" makes JObject.Parse throw, and
                // the exception leaves this method.
                if (body.StartsWith("{") && body.StartsWith("{"))
                {
                    var o = Newtonsoft.Json.Linq.JObject.Parse(body);
                    // Result is null when the body has no "data" key.
                    var Result = o["data"];
                    // A body such as {"data":""} returns "" instead of the body.
                    if (Result != null && Result.ToString() == "")
                    {
                        return "";
                    }
                    // serverLog is read only when data is an object. For example,
                    // {"data":{"serverLog":"x"}} logs x.
                    var serverLog = (Result as JObject)?["serverLog"];
                    string responseText = null;
                    if (serverLog != null)
                    {
                        responseText = serverLog.ToObject<string>();
                    }
                    // Without a serverLog entry, the whole body is logged between the markers.
                    if (responseText == null)
                    {
                        responseText = body;
                    }
                    if (responseText != null)
                    {
                        SCLog.Info("\n------------------------------------------------[Server Log Start]-------------------------------------------------------------------------------------------------------------------------------");
                        SCLog.Info(responseText);
                        SCLog.Info("\n------------------------------------------------[Server Log End]---------------------------------------------------------------------------------------------------------------------------------");

                        // RESTfulController 의 경우 응답 데이터에 ServerLog 를 세팅하는데, 그것을 로깅한 후 삭제하도록 구현해두었다.
                        if (serverLog != null)
                            serverLog.Parent.Remove();
                    }
                }
            }
            return body;
        }
    }
}
