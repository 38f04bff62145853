/*
 * Downloads files by sending a JSON body in an HTTP POST and writing the response bytes to a local
 * file path. The async methods build an HttpWebRequest and wrap it in a per-request
 * WebFileDownloadIns, whose param field holds the body, target file name, client object and
 * callbacks. That instance is passed as state through BeginGetRequestStream to
 * GetRequestStreamCallback, which writes the body and calls BeginGetResponse. GetResponseCallback
 * then streams the response into the file, reports progress, raises CompleteEvent and sets both
 * the per-request downloadDone and the shared static allDone. The synchronous methods do the same
 * write-and-copy on the calling thread.
 */
using TorriNex.Component;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Threading;
using Newtonsoft.Json;
using Solnoren.Framework.Common.Log;
using Solnoren.Framework.Model.VO;

namespace Solnoren.Framework.Common.Util
{
    /// <summary>
    /// The download methods create a separate instance for each request through the six-argument
    /// constructor; that instance, not the caller, is what the callbacks receive, so its param and
    /// downloadDone belong to one download only.
    /// </summary>
    public class WebFileDownloadIns
    {
        /// <summary>
        /// A single event shared by all instances. DownloadFileOtptAsync and
        /// DownloadFileExternalAsync reset it, NotifyRequestFailure and GetResponseCallback set it
        /// when a request ends, and DownloadJsonFileAsync waits on it. Because there is only one
        /// event, the end of any download sets it, whichever request a waiter cares about.
        /// </summary>
        static ManualResetEvent allDone;
        /// <summary>
        /// 해당 다운로드 요청의 완료 신호
        /// </summary>
        private ManualResetEvent downloadDone = new ManualResetEvent(false);
        public AsyncCompletedEventHandler CompleteEvent;
        /// <summary>
        /// Only the six-argument constructor assigns this. Instances from the parameterless
        /// constructor keep it null, which is why both callbacks check param before use.
        /// </summary>
        public WebFileDownloadInsReqParam param;
        private static WebFileDownloadIns _instance;

        public WebFileDownloadIns()
        {
            // The new event starts unsignaled; GetResponseCallback sets it when a download ends.
            allDone = new ManualResetEvent(false);
        }

        /// <summary>
        /// Creates the shared instance on first access and returns that same object on later
        /// accesses.
        /// </summary>
        public static WebFileDownloadIns Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new WebFileDownloadIns();
                    if (allDone == null)
                    {
                        allDone = new ManualResetEvent(false);
                        allDone.Set();
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// 생성자
        /// </summary>
        public WebFileDownloadIns(HttpWebRequest request, byte[] byteBody, string fileNm, SOLNORENDownload client, AsyncCompletedEventHandler completeEvent, ProgressEvent progEvent = null)
        {
            // Both callbacks receive only this object as AsyncState, so everything they need
            // (request, body, target path, client, callbacks) is bundled here.
            param = new WebFileDownloadInsReqParam();
            param.WebRequest = request;
            param.BodyParam = byteBody;
            param.FileName = fileNm;
            param.CompleteEvent = completeEvent;

            // The progress callback is optional; when it is omitted, progressEvent stays null and
            // GetResponseCallback skips progress reports.
            if (progEvent != null)
            {
                param.progressEvent = progEvent;
            }

            param.Client = client;
        }
        /// <summary>
        /// Json 파일 비동기 다운로드
        /// </summary>
        /// <param name="requestParams">bizData 포함 안됨</param>
        public void DownloadJsonFileAsync(string url, Hashtable requestParams, SOLNORENDownload client, Action<bool, string, string> completeEvent)
        {
            // bizData carries the Hashtable itself, while fileNm, panelGbn, listObj and
            // realObjFile are each serialized to JSON first. The outer serialization therefore
            // embeds them as escaped strings: a fileNm of a.txt appears as the string "\"a.txt\"".
            var jsom = new
            {
                bizData = requestParams,
                fileNm = JsonConvert.SerializeObject(requestParams["fileNm"]),
                panelGbn = JsonConvert.SerializeObject(client.panelGbn),
                listObj = JsonConvert.SerializeObject(client.listObj),
                realObjFile = JsonConvert.SerializeObject(client.realObjFile)
            };
            var pparam = JsonConvert.SerializeObject(jsom);

            // Blocks the calling thread until the shared allDone is in the signaled state.
            allDone.WaitOne();
        }

        public void DownloadFileAsync(string url, Hashtable requestParams, SOLNORENDownload client, AsyncCompletedEventHandler completeEvent, ProgressEvent progressEvent = null)
        {
            byte[] byteBody;
            // The body is only encoded here and returned through byteBody; it is written to the
            // request stream later, in GetRequestStreamCallback.
            var request = GetPostRequestHeader(url, requestParams, out byteBody);
            // The "fileNm" entry becomes the local path the response is saved to. If the key is
            // missing, the indexer yields null and ToString throws NullReferenceException before
            // any request starts.
            WebFileDownloadIns downloadIns = new WebFileDownloadIns(request, byteBody, requestParams["fileNm"].ToString(), client, completeEvent, progressEvent);
            // Returns at once and reports the result only through completeEvent. Unlike the Otpt
            // and External variants, it neither resets allDone nor waits on downloadDone.
            request.BeginGetRequestStream(new AsyncCallback(GetRequestStreamCallback), downloadIns);
        }

        public void DownloadFileOtptAsync(string url, Hashtable param, string filePath, SOLNORENDownload client, AsyncCompletedEventHandler completeEvent, ProgressEvent progressEvent = null)
        {
            //각종 요청 헤더 세팅·기본 설정
            var request = (HttpWebRequest)WebRequest.Create(url);
            // The whole Hashtable is serialized as the body without a bizData wrapper, and the
            // save path comes from filePath rather than from the parameters.
            var strParam = JsonConvert.SerializeObject(param);
            var byteBody = Encoding.UTF8.GetBytes(strParam);
            var length = byteBody.Length;
            SCLog.Info("DownloadFileOtptAsync Info : url : " + url + ", param : " + strParam); //파일다운로드 파라미터

            request.Method = "POST";
            request.ContentType = "application/json;charset=UTF-8";
            // A value of -1 means no timeout.
            request.Timeout = -1;
            // ContentLength must equal the number of body bytes written later. That is the UTF-8
            // byte count, not the character count: a single Hangul syllable counts as 3.
            request.ContentLength = length;
            request.Headers.Add("SC-PgmId", SCGlbl.GetSCPgmId());
            request.Headers.Add("SC-UserId", SCGlbl.GetSCUserId());
            request.Headers.Add("SC-Token", SolnorenUtil.GetLocalToken()); //2018.1.24. 추가
            //넘어온 File path 를 다운로드 요청 정보에 세팅
            WebFileDownloadIns downloadIns = new WebFileDownloadIns(request, byteBody, filePath, client, completeEvent, progressEvent);
            // The reset happens before the request starts, so a later wait on allDone blocks until
            // this request's callback sets it again.
            allDone.Reset();
            request.BeginGetRequestStream(new AsyncCallback(GetRequestStreamCallback), downloadIns);
            // Blocks the caller until GetResponseCallback ends this download.
            downloadIns.downloadDone.WaitOne();
        }

        /// <summary>
        /// Everything runs on the calling thread with no try block, so any network or file error
        /// propagates to the caller.
        /// </summary>
        public void DownloadFileOtptSync(string url, Hashtable param, string filePath)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            var strParam = JsonConvert.SerializeObject(param);
            byte[] byteBody = Encoding.UTF8.GetBytes(strParam);
            int length = byteBody.Length;

            SCLog.Info("DownloadFileOtptSync Info : url : " + url + ", param : " + strParam); //파일다운로드 파라미터

            request.Method = "POST";
            request.ContentType = "application/json;charset=UTF-8";
            request.Timeout = -1;
            request.ContentLength = length;
            request.Headers.Add("SC-PgmId", SCGlbl.GetSCPgmId());
            request.Headers.Add("SC-UserId", SCGlbl.GetSCUserId());
            // The token from GetToken is URL-unescaped before it is sent, so a "%2B" in it is sent
            // as "+".
            var token = Uri.UnescapeDataString(SolnorenUtil.GetToken(url));
            request.Headers.Add("SC-Token", token);

            // The body must be written and the stream disposed before the response is requested.
            using (Stream requestStream = request.GetRequestStream())
            {
                requestStream.Write(byteBody, 0, length);
            }

            // Waiting on .Result blocks the thread, and a failure surfaces as an
            // AggregateException wrapping the WebException.
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponseAsync().Result)
            {
                // File.Create overwrites any existing file at filePath.
                using (Stream networkStream = response.GetResponseStream())
                using (Stream fileStream = File.Create(filePath))
                {
                    byte[] buffer = new byte[4096];

                    // Read returns 0 only at end of stream, so the loop copies in chunks of up to
                    // 4096 bytes. For example, a 10000-byte response written with full reads goes
                    // out as 4096, 4096 and 1808 bytes.
                    int n = networkStream.Read(buffer, 0, buffer.Length);
                    while (n > 0)
                    {
                        fileStream.Write(buffer, 0, n);
                        n = networkStream.Read(buffer, 0, buffer.Length);
                    }
                }
            }
        }

        /// <summary>
        /// This variant wraps the parameters in bizData, sends SC-Token empty, puts
        /// SCGlbl.GetSCToken() in SC-TraceId and adds an SID header. Like DownloadFileOtptAsync, it
        /// blocks until the callback chain ends.
        /// </summary>
        public void DownloadFileExternalAsync(string url, Hashtable requestParams, SOLNORENDownload client, AsyncCompletedEventHandler completeEvent, ProgressEvent progressEvent = null)
        {
            var serializeParam = JsonConvert.SerializeObject(new { bizData = requestParams });
            SCLog.Info("DownloadFileAsync Info : url : " + url + ", param : " + serializeParam); //파일다운로드 파라미터

            byte[] byteArray = Encoding.UTF8.GetBytes(serializeParam);

            HttpWebRequest requestDown = (HttpWebRequest)WebRequest.Create(url);

            requestDown.Method = "POST";
            requestDown.ContentType = "application/json;charset=UTF-8";
            requestDown.Timeout = -1;
            requestDown.ContentLength = byteArray.Length;
            requestDown.Headers.Add("SC-PgmId", SCGlbl.GetSCPgmId());
            requestDown.Headers.Add("SC-UserId", SCGlbl.GetSCUserId());
            requestDown.Headers.Add("SID", StringUtils.ToBase64String(SolnorenUtil.SID));
            requestDown.Headers.Add("SC-Token", "");
            requestDown.Headers.Add("SC-TraceId", SCGlbl.GetSCToken());
            var testToken = SCGlbl.GetSCToken();
            WebFileDownloadIns downloadIns = new WebFileDownloadIns(requestDown, byteArray, requestParams["fileNm"].ToString(), client, completeEvent, progressEvent);
            allDone.Reset();
            requestDown.BeginGetRequestStream(new AsyncCallback(GetRequestStreamCallback), downloadIns);
            downloadIns.downloadDone.WaitOne();
        }

        /// <summary>
        /// Returns false when any exception is caught, and true otherwise.
        /// </summary>
        public bool DownloadFileSync(string url, object requestParams, string filename)
        {
            var rtn = true;
            try
            {
                byte[] byteBody;
                // requestParams is cast to Hashtable inside GetPostRequestHeader. Any other type
                // throws InvalidCastException, which the general catch below turns into false.
                var request = GetPostRequestHeader(url, requestParams, out byteBody);
                if (byteBody != null && byteBody.Length > 0)
                {
                    using (Stream requestStream = request.GetRequestStream())
                    {
                        requestStream.Write(byteBody, 0, byteBody.Length);
                    }

                    // Because .Result wraps failures in AggregateException, an error response
                    // reaches the general Exception catch rather than the WebException catch.
                    using (HttpWebResponse response = (HttpWebResponse)request.GetResponseAsync().Result)
                    {
                        using (Stream networkStream = response.GetResponseStream())
                        using (Stream fileStream = File.Create(filename))
                        {
                            byte[] buffer = new byte[4096];

                            int n = networkStream.Read(buffer, 0, buffer.Length);
                            while (n > 0)
                            {
                                fileStream.Write(buffer, 0, n);
                                n = networkStream.Read(buffer, 0, buffer.Length);
                            }
                        }
                    }
                }

            }
            catch (WebException webExcp)
            {
                SCLog.Info("파일 동기 다운로드 webExcp 오류 : " + webExcp.Message);
                SCLog.Info("파일 동기 다운로드 webExcp 파라미터 : " + JsonConvert.SerializeObject(requestParams)); // 보안 고려
                rtn = false;
            }
            catch (Exception ex)
            {
                SCLog.Info("파일 동기 다운로드 Exception 오류 : " + ex.Message);
                SCLog.Info("파일 동기 다운로드 Exception 파라미터 : " + JsonConvert.SerializeObject(requestParams)); // 보안 고려
                rtn = false;
            }

            return rtn;
        }

        /// <summary>
        /// This is the first stage of the async chain and runs when the request stream is ready.
        /// EndGetRequestStream must be called with the same asyncResult that the callback received.
        /// </summary>
        private void GetRequestStreamCallback(IAsyncResult asyncResult)
        {
            var downloadIns = (WebFileDownloadIns)asyncResult.AsyncState;
            WebFileDownloadInsReqParam param = downloadIns.param;

            HttpWebRequest httpWebRequest = null;

            if (param != null)
                httpWebRequest = param.WebRequest;

            try
            {
                if (httpWebRequest != null && param != null)
                {
                    Stream postStream = httpWebRequest.EndGetRequestStream(asyncResult);
                    postStream.Write(param.BodyParam, 0, param.BodyParam.Length);
                    // Closing the stream completes the body, which must happen before the response
                    // is requested.
                    postStream.Close();
                    // The same downloadIns is passed on as state, so GetResponseCallback sees the
                    // same param and downloadDone.
                    httpWebRequest.BeginGetResponse(new AsyncCallback(GetResponseCallback), downloadIns);
                }
            }
            catch (WebException webExcp)
            {
                var httpWebResponse = (HttpWebResponse)webExcp.Response;
                if (param != null)
                {
                    var str = Encoding.Default.GetString(param.BodyParam);
                    SCLog.Info("파일 비동기 다운로드 WebException 파라미터 : {0} {1}", str, webExcp.Message);

                }
                // A failure at this stage never reaches GetResponseCallback, so
                // NotifyRequestFailure reports the error and releases the waiters instead.
                NotifyRequestFailure(downloadIns, webExcp);
            }
            catch (Exception ex)
            {
                if (param != null)
                {
                    var str = Encoding.Default.GetString(param.BodyParam);
                    SCLog.Info("파일 비동기 다운로드 Exception 파라미터 : {0} {1}", str, ex.Message);
                }

                NotifyRequestFailure(downloadIns, ex);
            }
        }

        /// <summary>
        /// Ends a download whose request could not be sent: CompleteEvent gets the error and the
        /// waiting caller is released.
        /// </summary>
        private void NotifyRequestFailure(WebFileDownloadIns downloadIns, Exception exp)
        {
            WebFileDownloadInsReqParam param = downloadIns.param;
            if (param != null && param.CompleteEvent != null)
            {
                // The file name is passed as UserState and Cancelled is always false.
                param.CompleteEvent(param.Client, new AsyncCompletedEventArgs(exp, false, param.FileName));
            }
            // Both events are set: downloadDone releases the caller of this request, and allDone
            // releases anyone waiting on the shared event.
            downloadIns.downloadDone.Set();
            allDone.Set();
        }

        private void GetResponseCallback(IAsyncResult asyncResult)
        {
            // Each catch enqueues one exception at most, so the queue holds zero or one item. The
            // finally block moves that item into the completion args.
            var eQueue = new ConcurrentQueue<Exception>();

            var handler = (WebFileDownloadIns)asyncResult.AsyncState;

            WebFileDownloadInsReqParam param = handler.param;

            string downloadFileName = null;
            HttpWebResponse httpWebResponse = null;
            try
            {
                if (param != null)
                {
                    HttpWebRequest httpWebRequest = param.WebRequest;
                    downloadFileName = param.FileName;
                    // EndGetResponse throws WebException for error status codes; that case is
                    // caught below and passed to CompleteEvent as the error.
                    httpWebResponse = (HttpWebResponse)httpWebRequest.EndGetResponse(asyncResult);

                    long endLength = 0;
                    long downLength = 0;

                    using (Stream sIn = httpWebResponse.GetResponseStream())
                    using (Stream sOut = File.Open(downloadFileName, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.Read))
                    {
                        // ContentLength is -1 when the server sends no length, and that -1 is then
                        // passed to progressEvent as the total.
                        endLength = httpWebResponse.ContentLength;

                        byte[] buffer = new byte[4096];
                        int bytesRead = 0;

                        // The loop body also runs for the final read that returns 0. With full
                        // reads, a 5000-byte response produces progress calls of (4096, 5000),
                        // (5000, 5000) and (5000, 5000).
                        do
                        {
                            bytesRead = sIn.Read(buffer, 0, buffer.Length);
                            downLength = downLength + bytesRead;
                            sOut.Write(buffer, 0, bytesRead);

                            if (param.progressEvent != null)
                            {
                                param.progressEvent(downLength, endLength);
                            }

                        } while (bytesRead != 0);
                    }
                }
            }
            catch (WebException webExcp)
            {
                var httpWebResponse2 = (HttpWebResponse)webExcp.Response;
                if (param != null)
                {
                    var str = Encoding.Default.GetString(param.BodyParam);
                    SCLog.Info("파일 비동기 다운로드 WebException 파라미터 : {0} {1}", str, webExcp.Message);
                }

                eQueue.Enqueue(webExcp);
            }
            catch (Exception ex)
            {
                if (param != null)
                {
                    var str = Encoding.Default.GetString(param.BodyParam);
                    SCLog.Info("파일 비동기 다운로드 Exception 파라미터 : {0} {1}", str, ex.Message);
                }

                eQueue.Enqueue(ex);
            }
            finally
            {
                // 이제 끝났으니 성공 실패 여부, 에러가 있다면 에러를 반환해준다.
                Exception edq = null;
                // On success the queue is empty, so edq stays null and args.Error is null.
                if (!eQueue.IsEmpty)
                {
                    eQueue.TryDequeue(out edq);
                }
                if (param != null && param.CompleteEvent != null)
                {
                    // The file name is the UserState of the args. Cancelled is always false.
                    AsyncCompletedEventArgs args = new AsyncCompletedEventArgs(edq, false, downloadFileName);
                    param.CompleteEvent(param.Client, args);
                }
                // The response is closed only after CompleteEvent returns.
                if (httpWebResponse != null)
                {
                    httpWebResponse.Close();
                }
                // The events are set last, so a caller blocked in DownloadFileOtptAsync or
                // DownloadFileExternalAsync resumes only after CompleteEvent has run.
                handler.downloadDone.Set();
                allDone.Set();
            }
        }

        /// <summary>
        /// Post방식 리퀘스트의 헤더들을 정의한다.
        /// </summary>
        private HttpWebRequest GetPostRequestHeader(string url, object requestParams, out byte[] content)
        {
            // The cast requires a Hashtable; a null Hashtable makes ContainsKey throw
            // NullReferenceException.
            Hashtable obj = (Hashtable)requestParams;
            /*file down Class에서 serialize한 것*/
            string param = "";
            //문서출력 경우
            if ((obj.ContainsKey("bltndcYn") && obj["bltndcYn"].ToString() == "Y"))
            {
                // When bltndcYn is "Y", the Hashtable is sent as is, with no bizData wrapper and
                // no smkiToken.
                param = JsonConvert.SerializeObject(obj);
            }
            else
            {
                // In all other cases the parameters go under bizData, with smkiToken alongside.
                param = JsonConvert.SerializeObject(new
                {
                    bizData = requestParams,
                    smkiToken = SolnorenUtil.GetSmkiToken()
                });
            }

            //파일다운로드 파라미터
            SCLog.Info("DownloadFile Info : url : " + url + ", param : " + param.Replace(@"\", "").Replace("\"", "\'").Replace("{", "[").Replace("}", "]"));

            // content is returned through the out parameter and also sets ContentLength below, so
            // the body written later matches the header.
            content = Encoding.UTF8.GetBytes(param);

            HttpWebRequest requestDown = (HttpWebRequest)WebRequest.Create(url);

            requestDown.Method = "POST";
            requestDown.ContentType = "application/json;charset=UTF-8";
            requestDown.Timeout = -1;
            requestDown.ContentLength = content.Length;
            requestDown.Headers.Add("SC-PgmId", SCGlbl.GetSCPgmId());
            requestDown.Headers.Add("SC-UserId", SCGlbl.GetSCUserId());
            requestDown.Headers.Add("SC-Token", SolnorenUtil.GetLocalToken()); //2018.1.17. 추가

            return requestDown;
        }

        /// <summary>
        /// Uses the same chunked copy and progress reporting as GetResponseCallback, reading from a
        /// response object passed in directly.
        /// </summary>
        private void SaveAsFile(HttpWebResponse response, string filePath, ProgressEvent progressEvent = null)
        {
            using (Stream sIn = response.GetResponseStream())
            using (Stream sOut = File.Open(filePath, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.Read))
            {
                long endLength = response.ContentLength;
                byte[] buffer = new byte[4096];
                int bytesRead = 0;
                long downLength = 0;
                do
                {
                    bytesRead = sIn.Read(buffer, 0, buffer.Length);
                    downLength = downLength + bytesRead;
                    sOut.Write(buffer, 0, bytesRead);

                    if (progressEvent != null)
                    {
                        progressEvent(downLength, endLength);
                    }

                } while (bytesRead != 0);
            }
        }

    }

    /// <summary>
    /// Holds the state for one download that GetRequestStreamCallback and GetResponseCallback
    /// share.
    /// </summary>
    public class WebFileDownloadInsReqParam
    {
        private HttpWebRequest webRequest;

        private byte[] bodyParam;

        private string fileName;

        /// <summary>
        /// Optional. It stays null unless a progress callback is given to the WebFileDownloadIns
        /// constructor.
        /// </summary>
        public ProgressEvent progressEvent;

        private AsyncCompletedEventHandler completeEvent;

        private SOLNORENDownload client;

        /// <summary>
        /// http 웹 요청
        /// </summary>
        public HttpWebRequest WebRequest
        {
            get { return this.webRequest; }
            set { this.webRequest = value; }
        }

        /// <summary>
        /// 바디(데이터가 담긴)
        /// </summary>
        public byte[] BodyParam
        {
            get { return this.bodyParam; }
            set { this.bodyParam = value; }
        }

        /// <summary>
        /// 파일명
        /// </summary>
        public string FileName
        {
            get { return this.fileName; }
            set { this.fileName = value; }
        }

        /// <summary>
        /// 완료 표시
        /// </summary>
        public AsyncCompletedEventHandler CompleteEvent
        {
            get { return this.completeEvent; }
            set { this.completeEvent = value; }
        }

        public SOLNORENDownload Client
        {
            get { return this.client; }
            set { this.client = value; }
        }
    }
}
