/*
 * Wraps HTTP calls to a server and turns their JSON replies into typed values. Post<T> and
 * PostAsync<T> resolve a relative URL against SCGlbl.GetServerUrl() in GetAbsoluteUrl, build the
 * body in SerializeRequestParameters, send it through SCHttp and hand the reply text to
 * ParseResponseResult<T>. That method rejects replies that carry Errors, logs and strips any
 * serverLog, and walks a slash-separated path from the data node. The remaining request methods
 * return the reply text unparsed, sending through SCHttp or straight through WebRequest or
 * WebClient, and differ in headers, timeout and whether exceptions are logged, swallowed, wrapped
 * or rethrown. DownloadFileAsync chains two async callbacks that share one WebReqParam, and blocks
 * on its Done event until they finish.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Solnoren.Framework.Common.Configuration;
using Solnoren.Framework.Common.Extensions;
using Solnoren.Framework.Common.Log;
using Solnoren.Framework.Model;
using Solnoren.Framework.Model.VO;
using TorriNex.Component;
using TorriNex.Http;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace Solnoren.Framework.Common.Util
{
    public class SolnorenHttp
    {
        /// <summary>
        /// Shared by every SerializeRequestParameters call. CamelCasePropertyNamesContractResolver
        /// writes a property such as UserId as "userId". PostSOLNOREN, PostExtraSOLNOREN and
        /// DownloadFileAsync serialize with Json.NET defaults instead.
        /// </summary>
        private static readonly Newtonsoft.Json.JsonSerializerSettings _jsonSettings = new Newtonsoft.Json.JsonSerializerSettings() { ContractResolver = new Newtonsoft.Json.Serialization.CamelCasePropertyNamesContractResolver() };

        /// <summary>
        /// Synchronous form of PostAsync&lt;T&gt;. A null reqParams stays null here instead of
        /// becoming "{}". A string reqParams still goes through SerializeRequestParameters, so it
        /// can gain the requestServerLog flag.
        /// </summary>
        public static T Post<T>(string url, object reqParams, string jsonPathes = null)
        {
            var requestUrl = GetAbsoluteUrl(url);
            var jsonParams = SerializeRequestParameters(reqParams);
            var result = SCHttp.HttpWebRequest(requestUrl, jsonParams, true);
            return ParseResponseResult<T>(result, jsonPathes, requestUrl);
        }

        public static async Task<T> PostAsync<T>(string url, object reqParams, string jsonPathes = null)
        {
            var requestUrl = GetAbsoluteUrl(url);
            string jsonParams;
            // A string is taken as ready-made JSON and skips SerializeRequestParameters, so it
            // gets neither the jobUserId copy nor the requestServerLog flag.
            if (reqParams is string)
            {
                jsonParams = (string)reqParams;
            }
            else
            {
                jsonParams = SerializeRequestParameters(reqParams);
            }

            // SerializeRequestParameters returns null only for a null request, so a null reqParams
            // is sent as an empty JSON object.
            if (jsonParams == null)
                jsonParams = "{}";

            System.Diagnostics.Stopwatch sw = null;
            // The comparison is exact and case-sensitive, so "True" or a missing setting leaves sw
            // null and nothing is timed.
            if (System.Configuration.ConfigurationManager.AppSettings["server.request.laptime.logging"] == "true")
                sw = System.Diagnostics.Stopwatch.StartNew();

            string sresult = null;
            // The callback gets a success flag and the reply or error text. On success it only
            // stores the text in sresult, which is parsed after the await completes.
            await SCHttp.HttpWebRequestAsync(requestUrl, jsonParams, (successful, results) =>
            {
                if (sw != null)
                {
                    // ElapsedMilliseconds is read when the callback runs, so the lap time covers
                    // the request round trip but not the parsing below.
                    SCLog.Debug(string.Format("SolnorenHttp.PostAsync<{0}>(): RequestUrl = {1}, Laptime:{2} ms", typeof(T).Name, requestUrl, sw.ElapsedMilliseconds));
                }
                if (successful)
                {
                    sresult = results;
                    return;
                }
                SCLog.Error("Http Web Request Error: RequestUrl = " + requestUrl + "\nresults: " + results);
                if (!string.IsNullOrWhiteSpace(results))
                {
                    // The error text is scanned line by line as "Name: Value" pairs, and the first
                    // line named Status supplies the code. For example, a line "Status: 404" gives
                    // strStatusCode "404".
                    var exLines = results.Trim().Split(Environment.NewLine);
                    string strStatusCode = null;
                    foreach (var exLine in exLines)
                    {
                        var nameValue = exLine.Split(':');
                        if (nameValue[0].Trim() == "Status")
                        {
                            strStatusCode = nameValue[1].Trim();
                            break;
                        }
                    }

                    int iStatusCode;
                    // A missing or non-numeric status falls back to 500. For example, "Status:
                    // abc" fails TryParse and becomes 500. The whole error text becomes the
                    // exception message.
                    if (string.IsNullOrWhiteSpace(strStatusCode))
                    {
                        iStatusCode = 500;
                    }
                    else
                    {
                        if (!int.TryParse(strStatusCode, out iStatusCode))
                            iStatusCode = 500;
                    }
                    throw new System.Web.HttpException(iStatusCode, results);
                }
                // Empty or whitespace error text carries no status, so a generic 500 is raised.
                throw new System.Web.HttpException(500, "Internal Server Error");
            });

            // sresult is set only by a successful callback. ParseResponseResult turns a null
            // source into default(T).
            return ParseResponseResult<T>(sresult, jsonPathes, requestUrl);
        }

        /// <summary>
        /// Turns a request object into the JSON body text. It returns null for null, passes a
        /// string through unchanged, and serializes anything else with _jsonSettings. It may then
        /// append a requestServerLog flag.
        /// </summary>
        private static string SerializeRequestParameters(object requestParameters)
        {
            if (requestParameters is IDictionary)
            {
                var reqdict = (IDictionary)requestParameters;
                // Changes the caller's dictionary in place. For example, {userId:"u1"} also gets
                // jobUserId "u1". An existing jobUserId is kept, even when it differs from userId.
                if (!reqdict.Contains("jobUserId") && reqdict.Contains("userId"))
                    reqdict["jobUserId"] = reqdict["userId"];
            }

            string jsonParams;
            if (requestParameters == null)
                jsonParams = null;
            else if (requestParameters is string)
                jsonParams = (string)requestParameters;
            else
                jsonParams = JsonConvert.SerializeObject(requestParameters, _jsonSettings);

            // Only text ending in a closing brace, meaning a JSON object, can take the flag.
            // Arrays, null and other strings are returned as they are.
            if (jsonParams != null && jsonParams.EndsWith("}"))
            {
                var requestServerLog = false;
                // With a current server, the RequestServerLog server setting decides, defaulting
                // to true. Otherwise the appSettings entry decides, compared case-insensitively
                // after trimming, and a missing entry leaves the flag off.
                if (ServerSettings.CurrentServer != null)
                    requestServerLog = ServerSettings.GetSetting<bool>("RequestServerLog", true);
                else
                {
                    var serverRequestServerLog = System.Configuration.ConfigurationManager.AppSettings["RequestServerLog"];
                    if (!string.IsNullOrWhiteSpace(serverRequestServerLog))
                        requestServerLog = serverRequestServerLog.Trim().ToLower() == "true";
                }
                if (requestServerLog)
                    jsonParams = jsonParams.Substring(0, jsonParams.Length - 1) + (jsonParams == "{}" ? "" : ",") + "\"requestServerLog\":\"" + requestServerLog + "\"}";
            }

            return jsonParams;
        }

        /// <summary>
        /// 응답 결과(JSON)에서 원하는 값만을 추출
        /// </summary>
        /// <typeparam name="T">원하는 값의 타입. e.g. string</typeparam>
        /// <param name="source">응답 결과(JSON).</param>
        /// <param name="jsonPath">원하는 값의 JSON 경로</param>
        /// <returns>원하는 값</returns>
        public static T ParseResponseResult<T>(string source, string jsonPathes, string requestUrl)
        {
            // Only null short-circuits here. An empty or whitespace source is handled separately
            // in each branch below.
            if (source == null)
                return default(T);

            string[] tokens;

            // Slashes are trimmed at both ends before splitting. For example, " /data/items/ "
            // gives ["data","items"]. A null or blank path means no walk, and the whole source is
            // deserialized below.
            if (!string.IsNullOrWhiteSpace(jsonPathes))
                tokens = jsonPathes.Trim().Trim('/').Split('/');
            else
                tokens = null;

            T obj;

            if (tokens != null)
            {
                JObject jobj = null;
                JToken jt;
                RestfulResponseData rrd = null;
                if (!string.IsNullOrWhiteSpace(source))
                {
                    // JObject.Parse accepts only a JSON object at the top level. The same parsed
                    // object is then read as the RestfulResponseData envelope to check for server
                    // errors.
                    jobj = JObject.Parse(source);
                    rrd = jobj.ToObject<RestfulResponseData>();
                    if (rrd != null)
                    {
                        if (rrd.Errors != null)
                        {
                            // A reply with a non-null Errors block is raised as a 500
                            // RestfulServiceException carrying the error object, before any path
                            // is walked.
                            var ex = new RestfulServiceException(500, rrd.Errors.ErrorMessage)
                            {
                                ResponsedError = rrd.Errors,
                            };
                            throw ex;
                        }
                    }
                    // A leading @ starts the walk at the reply root instead of at its data
                    // property. For example, "@result/count" reads root.result.count, while
                    // "result/count" reads data.result.count.
                    if (jsonPathes.Length > 0 && tokens.First().StartsWith("@"))  // Root 그대로 사용
                    {
                        jt = jobj;
                        tokens[0] = tokens[0].TrimStart('@');
                    }
                    else
                        jt = jobj["data"];

                    // Server Log가 있으면 기록하고 root에서 제거
                    var serverLog = (jt as JObject)?["serverLog"];
                    if (serverLog != null)
                    {
                        var l = serverLog.ToObject<string>();
                        SCLog.Info("\n------------------------------------------------[Server Log Start]-------------------------------------------------------------------------------------------------------------------------------");
                        SCLog.Info(l);
                        SCLog.Info("\n------------------------------------------------[Server Log End]---------------------------------------------------------------------------------------------------------------------------------");
                        serverLog.Parent.Remove();
                    }
                    // The response is logged after serverLog has been removed. The message text is
                    // the same whether Post<T> or PostAsync<T> made the call.
                    SCLog.Debug(string.Format("SolnorenHttp.PostAsync<{0}>(): RequestUrl = {1}, Result =\n{2}", typeof(T).Name, requestUrl, jobj));

                    int iStart = -1;
                    // A first segment named data is skipped because the walk may already stand on
                    // data. So "data/items" and "items" reach the same node. After the @ is
                    // trimmed, "@data/items" also skips data and reads root.items.
                    foreach (var token in tokens)
                    {
                        iStart++;
                        if (iStart == 0 && token == "data")
                            continue;
                        // A missing step, or a step below a value that is not an object (a
                        // missing, null or array data), ends the walk with null, and the result
                        // is then default(T) instead of an exception.
                        jt = (jt as JObject)?[token];
                        if (jt == null)
                            break;
                    }
                }
                else
                    jt = null;

                // Json.NET converts the node that was reached into T. A walk that ended on null
                // yields default(T).
                if (jt != null)
                    obj = jt.ToObject<T>();
                else
                    obj = default(T);
                if (obj != null)
                {
                    // A result type that implements IServerResponseRawData also receives the
                    // parsed envelope, with its Data replaced by the text of the reply's data
                    // node.
                    if (obj is IServerResponseRawData)
                    {
                        var so = (IServerResponseRawData)obj;
                        so.ServerResponseRawData = rrd;
                        so.ServerResponseRawData.Data = jobj["data"].ToString();
                    }
                }
                return obj;
            }
            // Without a path, the reply is not unwrapped and Errors is not checked. A string T
            // returns the raw text, and any other T deserializes the whole object. For a
            // non-string T, blank text gives default(T).
            if (typeof(T) == typeof(string))
            {
                obj = (T)Convert.ChangeType(source, typeof(T));
            }
            else if (!string.IsNullOrWhiteSpace(source))
            {
                var jt = JObject.Parse(source);
                obj = jt.ToObject<T>();
            }
            else
                obj = default(T);
            return obj;
        }

        /// <summary>
        /// Walks a slash path from a given token, with the same first-segment data skip as
        /// ParseResponseResult. It has no @ prefix, no Errors check and no serverLog handling. Each
        /// node is indexed directly, without the JObject check used there.
        /// </summary>
        public static T ToObject<T>(JToken jt, string jsonPathes)
        {
            string[] tokens;

            if (!string.IsNullOrWhiteSpace(jsonPathes))
                tokens = jsonPathes.Trim().Trim('/').Split('/');
            else
                tokens = null;

            T obj;

            if (tokens != null)
            {
                int iStart = -1;
                foreach (var token in tokens)
                {
                    iStart++;
                    if (iStart == 0 && token == "data")
                        continue;
                    jt = jt[token];
                    if (jt == null)
                        break;
                }
            }

            if (jt != null)
                obj = jt.ToObject<T>();
            else
                obj = default(T);
            return obj;
        }

        private static string GetAbsoluteUrl(string url)
        {
            string requestUrl = null;
            if (url.Length > 7)
            {
                if (url.Length > 8 && url.Substring(0, 8).ToLower() == "https://")
                    requestUrl = url;
                else if (url.Substring(0, 7).ToLower() == "http://")
                    requestUrl = url;
            }
            if (requestUrl == null)
                requestUrl = SCGlbl.GetServerUrl() + (url.StartsWith("/") ? string.Empty : "/") + url;
            SCLog.Debug("Request URL: " + requestUrl);
            return requestUrl;
        }

        /// <summary>
        /// Plain POST that returns the reply body read as UTF-8. A Timeout of -1 means the request
        /// never times out. Each exception is logged with its type and rethrown.
        /// </summary>
        public static string Post(string url, string body = "")
        {
            string responseResult = string.Empty;
            try
            {

                var request = WebRequest.Create(url);
                request.Method = "POST";
                request.Timeout = -1;

                // An empty body sends the POST with no content type, no length and no request
                // stream.
                if (!"".Equals(body))
                {
                    request.ContentType = "application/json;charset=UTF-8";
                    request.ContentLength = Encoding.UTF8.GetBytes(body).Length;

                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(Encoding.UTF8.GetBytes(body), 0, Encoding.UTF8.GetBytes(body).Length);
                    }
                }

                using (WebResponse response = request.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("UTF-8")))
                    {
                        responseResult = reader.ReadToEnd();
                    }
                }
            }
            catch (NotSupportedException exception)
            {
                SCLog.Error("Post NotSupportedException : {0}", exception.Message);
                throw exception;
            }
            catch (OutOfMemoryException exception)
            {
                SCLog.Error("Post OutOfMemoryException : {0}", exception.Message);
                throw exception;
            }
            catch (WebException exception)
            {
                SCLog.Error("Post WebException : {0}", exception.Message);
                throw exception;
            }
            catch (Exception exception)
            {
                SCLog.Error("Post Exception : {0}", exception.Message);
                throw exception;

            }

            return responseResult;
        }

        /// <summary>
        /// Copies userId into a missing jobUserId in the caller's table. The table is serialized
        /// with Json.NET defaults, so a null table becomes the text "null". The server URL is
        /// always prefixed, even to an absolute URL.
        /// </summary>
        public static string PostSOLNOREN(string url, Hashtable param = null)
        {
            if (param != null && !param.Contains("jobUserId") && param.Contains("userId"))
                param["jobUserId"] = param["userId"];
            string jsonParam = JsonConvert.SerializeObject(param);
            url = SCGlbl.GetServerUrl() + (url.StartsWith("/") ? string.Empty : "/") + url;
            String result = "";
            try
            {
                result = SCHttp.HttpWebRequest(url, jsonParam, true);
            }
            catch (JsonReaderException exception)
            {
                SCLog.Error("{0}\n{1}", exception.Message, exception.StackTrace);
            }
            return result;
        }

        /// <summary>
        /// Like PostSOLNOREN, but the base URL is read from the named config entry. No exception is
        /// caught here.
        /// </summary>
        public static string PostExtraSOLNOREN(string appSetting, string url, Hashtable param = null)
        {
            string svrUrl = SolnorenUtil.GetConfigValue(appSetting);
            SCLog.Info("PostExtraSOLNOREN 실행 : " + appSetting + ", 입력 url : " + url + ", 출력 url : " + svrUrl);
            if (param != null && !param.Contains("jobUserId") && param.Contains("userId"))
                param["jobUserId"] = param["userId"];
            // Json.NET defaults keep the table's key casing, and no requestServerLog flag is added
            // here, unlike SerializeRequestParameters.
            string jsonParam = JsonConvert.SerializeObject(param);
            url = svrUrl + (url.StartsWith("/") ? string.Empty : "/") + url;

            return SCHttp.HttpWebRequest(url, jsonParam, true);
        }

        /// <summary>
        /// GET against a base URL read from the named config entry. The base and url are joined
        /// with no slash inserted, so url must start with one if the base lacks it. Returns the
        /// reply body as text.
        /// </summary>
        public static string GetExtraSOLNOREN(string appSetting, string url)
        {
            string responseResult = string.Empty;
            try
            {
                string svrUrl = SolnorenUtil.GetConfigValue(appSetting);
                SCLog.Info("코난서버호출 : {0}{1}", svrUrl, url);

                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(svrUrl + url);
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1)";

                // Setting ServicePointManager.SecurityProtocol changes the allowed protocols for
                // the whole process, not just this request. It is done whenever "https" appears
                // anywhere in the base URL, in any case.
                if (svrUrl.ToLower().Contains("https"))
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    request.KeepAlive = true;
                }

                request.Method = "GET";
                request.ContentType = "application/json";
                request.Timeout = -1;

                // The reader uses StreamReader's default encoding, which is UTF-8 unless the reply
                // starts with a byte-order mark.
                using (WebResponse response = request.GetResponse())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            responseResult = reader.ReadToEnd();
                        }
                    }
                }
                return responseResult;
            }
            catch (WebException e)
            {
                var response = (HttpWebResponse)e.Response;
                throw e;
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }


        /// <summary>
        /// GET that sends strToken in an authentication header. A null url becomes an empty string,
        /// which WebRequest.Create rejects, and that rejection surfaces as the wrapped Exception
        /// below.
        /// </summary>
        public static string GetSmlr(string url, string strToken)
        {
            string responseResult = string.Empty;
            try
            {
                var request = WebRequest.Create(url ?? "");

                request.Method = "GET";
                request.ContentType = "application/json;charset=UTF-8";
                // This Headers.Add overload takes a single "name:value" string and splits it at
                // the first colon.
                request.Headers.Add("authentication:" + strToken);
                request.Timeout = -1;

                using (WebResponse response = request.GetResponse())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            responseResult = reader.ReadToEnd();
                        }
                    }
                }
                return responseResult;
            }
            catch (WebException e)
            {
                var response = (HttpWebResponse)e.Response;
                throw e;
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// POST form of GetSmlr. The authentication header is added only inside the non-empty-body
        /// branch, so an empty body sends the request without the token.
        /// </summary>
        public static string PostSmlr(string url, string strToken, string body = "")
        {
            string responseResult = string.Empty;
            try
            {

                var request = WebRequest.Create(url);
                request.Method = "POST";
                request.Timeout = -1;

                if (!"".Equals(body))
                {
                    request.ContentType = "application/json;charset=UTF-8";
                    request.Headers.Add("authentication:" + strToken);
                    request.ContentLength = Encoding.UTF8.GetBytes(body).Length;

                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(Encoding.UTF8.GetBytes(body), 0, Encoding.UTF8.GetBytes(body).Length);
                    }
                }

                using (WebResponse response = request.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("UTF-8")))
                    {
                        responseResult = reader.ReadToEnd();
                    }
                }
            }
            catch (NotSupportedException exception)
            {
                SCLog.Error("Post NotSupportedException : {0}", exception.Message);
                throw exception;
            }
            catch (OutOfMemoryException exception)
            {
                SCLog.Error("Post OutOfMemoryException : {0}", exception.Message);
                throw exception;
            }
            catch (WebException exception)
            {
                SCLog.Error("Post WebException : {0}", exception.Message);
                throw exception;
            }
            catch (Exception exception)
            {
                SCLog.Error("Post Exception : {0}", exception.Message);
                throw exception;

            }

            return responseResult;
        }

        /// <summary>
        /// 비동기로 파일 다운로드 하기
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <param name="filename"></param>
        /// <param name="client"></param>
        /// <param name="completeEvent"></param>
        public static void DownloadFileAsync(string url, Hashtable param, string filename, SOLNORENDownload client, AsyncCompletedEventHandler completeEvent)
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url ?? "");

                // The caller's table is nested under one key, so the body has the shape
                // {"dma_downloadFile": {...param...}}.
                string jsonParam = JsonConvert.SerializeObject(new Hashtable() { { "dma_downloadFile", param } });

                //PostData만들기
                request.Method = "POST";
                request.ContentType = "application/json;charset=UTF-8";
                request.Timeout = -1;

                // ContentLength must equal the byte count GetRequestStreamCallback writes. Both
                // come from UTF-8 encoding of the same jsonParam.
                var length = Encoding.UTF8.GetBytes(jsonParam).Length;
                request.ContentLength = length;

                WebReqParam reqParam = new WebReqParam(request, jsonParam, filename, client, completeEvent);

                // Starts the first callback stage, then blocks this thread until either callback
                // sets Done. The method therefore returns only after the download has ended.
                request.BeginGetRequestStream(new AsyncCallback(GetRequestStreamCallback), reqParam);
                reqParam.Done.WaitOne();
                // The download has ended: the completion handler gets its result, and a failure in
                // either callback reaches the caller here, through the catches below.
                completeEvent?.Invoke(client, new AsyncCompletedEventArgs(reqParam.Error, false, filename));
                if (reqParam.Error != null) throw reqParam.Error;
            }
            catch (WebException e)
            {
                // A WebException passes through unchanged, and any other exception, including a
                // stored non-web Error, is rewrapped as a plain Exception.
                var response = (HttpWebResponse)e.Response;
                throw e;
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// Carries one download's request, body, target file, client and handler across the calling
        /// thread and both callbacks. All of these are fixed in the constructor, and only Error and
        /// Done change later.
        /// </summary>
        private class WebReqParam
        {
            private HttpWebRequest webRequest;
            private string bodyParam;
            private string fileName;
            private AsyncCompletedEventHandler completeEvent;
            private SOLNORENDownload _client;
            /// <summary>
            /// Starts unset, so DownloadFileAsync's WaitOne blocks until a callback sets it.
            /// </summary>
            private ManualResetEvent done = new ManualResetEvent(false);

            /// <summary>
            /// Set when this download has ended, with or without an Error.
            /// </summary>
            public ManualResetEvent Done
            {
                get { return done; }
            }

            /// <summary>
            /// Null on success. Each callback stores a failure here before setting Done, so the
            /// value is in place when the waiting caller wakes.
            /// </summary>
            public Exception Error { get; set; }

            public HttpWebRequest WebRequest
            {
                get { return webRequest; }
            }
            public string BodyParam
            {
                get { return bodyParam; }
            }
            public string FileName
            {
                get { return fileName; }
            }

            public AsyncCompletedEventHandler CompleteEvent
            {
                get { return completeEvent; }
            }

            public SOLNORENDownload Client
            {
                get { return _client; }
            }

            public WebReqParam(HttpWebRequest request, string body, string fileNm, SOLNORENDownload client, AsyncCompletedEventHandler completeEvent)
            {
                webRequest = request;
                bodyParam = body;
                fileName = fileNm;
                this.completeEvent = completeEvent;
                _client = client;
            }
        }

        /// <summary>
        /// First async stage: writes the body, then starts the response stage. A failure here ends
        /// the download: the stream is closed and the waiting caller released with the error.
        /// </summary>
        private static void GetRequestStreamCallback(IAsyncResult asynchronousResult)
        {
            WebReqParam reqParam = (WebReqParam)asynchronousResult.AsyncState;
            HttpWebRequest request = reqParam.WebRequest;
            string body = reqParam.BodyParam;
            // The body is re-encoded here with the same UTF-8 bytes that set ContentLength in
            // DownloadFileAsync.
            byte[] byte1 = Encoding.UTF8.GetBytes(body);
            int len = byte1.Length;

            Stream postStream = null;
            try
            {
                postStream = request.EndGetRequestStream(asynchronousResult);
                postStream.Write(byte1, 0, len);
                // HttpWebRequest needs the request stream closed before the response is requested.
                postStream.Close();

                // Done is not set on this path, because GetResponseCallback now owns the job of
                // releasing the caller.
                request.BeginGetResponse(new AsyncCallback(GetResponseCallback), reqParam);
            }
            catch (Exception e)
            {
                postStream?.Close();
                reqParam.Error = e;
                reqParam.Done.Set();
            }
        }

        /// <summary>
        /// GetResponseCallback
        /// </summary>
        /// <param name="asynchronousResult"></param>
        private static void GetResponseCallback(IAsyncResult asynchronousResult)
        {
            // Second stage, which streams the reply body into fileName. File.Create replaces any
            // existing file at that path.
            WebReqParam reqParam = (WebReqParam)asynchronousResult.AsyncState;
            HttpWebRequest request = reqParam.WebRequest;
            string fileName = reqParam.FileName;
            var lenBuf = 4096;
            HttpWebResponse response = null;
            try
            {
                response = (HttpWebResponse)request.EndGetResponse(asynchronousResult);

                using (var rs = response.GetResponseStream())
                {
                    using (var ws = File.Create(fileName))
                    {
                        var data = new byte[lenBuf];
                        int streamLen;
                        do
                        {
                            // Reads up to 4096 bytes at a time and writes exactly the number read.
                            // The loop stops after a read of zero, and that final write of zero
                            // bytes has no effect.
                            streamLen = rs.Read(data, 0, data.Length);
                            ws.Write(data, 0, streamLen);
                        } while (streamLen != 0);
                    }
                }
            }
            catch (WebException e)
            {
                var r = (HttpWebResponse)e.Response;
                // This runs on a thread-pool callback: the error is handed to DownloadFileAsync,
                // which throws it to its caller.
                reqParam.Error = e;
            }
            catch (Exception e)
            {
                // A non-web failure is wrapped, so the original type is lost but its full ToString
                // text is kept as the message.
                reqParam.Error = new Exception(e.ToString());
            }
            finally
            {
                if (response != null)
                    response.Close();

                // Reached on success and on every failure, so the thread waiting in
                // DownloadFileAsync is always released.
                reqParam.Done.Set();
            }
        }




        /// <summary>
        /// GET with no timeout. Every exception is logged and swallowed, so a failure returns an
        /// empty string, the same as an empty reply.
        /// </summary>
        public static string Get(string url)
        {
            string responseResult = string.Empty;
            try
            {
                var request = WebRequest.Create(url);
                request.Method = "GET";
                request.ContentType = "application/json";
                request.Timeout = -1;

                using (WebResponse response = request.GetResponse())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            responseResult = reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (NotImplementedException ex)
            {
                SCLog.Error(ex.ToString());

            }
            catch (ArgumentNullException ex)
            {
                SCLog.Error(ex.ToString());

            }
            catch (Exception ex)
            {
                SCLog.Error(ex.ToString());
            }

            return responseResult;
        }

        /// <summary>
        /// Sends with any HttpMethod, whose ToString gives the verb name such as GET. No Timeout is
        /// set, so the WebRequest default applies. NotImplementedException and
        /// ArgumentNullException are logged and give an empty string, and all other exceptions are
        /// rewrapped.
        /// </summary>
        public static string webRequest(HttpMethod method, string url, string body = "")
        {
            string responseResult = string.Empty;
            try
            {


                var request = WebRequest.Create(url);
                request.Method = method.ToString();

                if (!"".Equals(body))
                {
                    request.ContentType = "application/json;charset=UTF-8";
                    request.ContentLength = Encoding.UTF8.GetBytes(body).Length;

                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(Encoding.UTF8.GetBytes(body), 0, Encoding.UTF8.GetBytes(body).Length);
                    }
                }

                using (WebResponse response = request.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("UTF-8")))
                    {
                        responseResult = reader.ReadToEnd();
                    }
                }

            }
            catch (NotImplementedException ex)
            {
                SCLog.Error(ex.ToString());

            }
            catch (ArgumentNullException ex)
            {
                SCLog.Error(ex.ToString());

            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            return responseResult;
        }

        /// <summary>
        /// Fixes the verb to GET and forwards the body unchanged.
        /// </summary>
        public static string webRequest(string url, string body = "")
        {
            return webRequest(HttpMethod.Get, url, body);
        }

        /// <summary>
        /// Reads the URL through WebClient with a fixed user-agent header. Failures other than the
        /// two logged types are written to the console, not to SCLog. Every failure returns an
        /// empty string.
        /// </summary>
        public static string callWebClient(String targetURL)
        {
            string responseResult = string.Empty;
            try
            {
                WebClient _http = new WebClient();
                _http.Headers.Add("user-agent", "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)");

                using (Stream stream = _http.OpenRead(targetURL))
                {
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        responseResult = reader.ReadToEnd();
                        reader.Close();
                        stream.Close();
                    }
                }
            }
            catch (NotImplementedException ex)
            {
                SCLog.Error(ex.ToString());

            }
            catch (ArgumentNullException ex)
            {
                SCLog.Error(ex.ToString());

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

            return responseResult;
        }

        /// <summary>
        /// Like Get, but with the default request timeout instead of none, and unlisted exceptions
        /// are written to the console rather than the log.
        /// </summary>
        public static string callWebRequest(String targetURL)
        {
            string responseResult = string.Empty;
            try
            {
                var request = WebRequest.Create(targetURL);
                request.Method = "GET";
                request.ContentType = "application/json";

                using (WebResponse response = request.GetResponse())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            responseResult = reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (NotImplementedException ex)
            {
                SCLog.Error(ex.ToString());

            }
            catch (ArgumentNullException ex)
            {
                SCLog.Error(ex.ToString());

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

            return responseResult;
        }

        /// <summary>
        /// Removes every forward slash and backslash and does no other encoding. For example,
        /// "a/b\c" becomes "abc".
        /// </summary>
        public static string ParamEncode(String url)
        {
            return url.Replace("/", "").Replace("\\", "");
        }

        /// <summary>
        /// Deserializes the whole text with Json.NET defaults. There is no envelope unwrapping,
        /// Errors check or path walk, unlike ParseResponseResult.
        /// </summary>
        public static T CallServiceGet<T>(string result)
        {
            return JsonConvert.DeserializeObject<T>(result);
        }
    }

}
