/*
 * Performs the same file downloads as WebFileDownload, but the body wraps only the parameters,
 * SC-Token is sent empty and the SC token travels in SC-TraceId. DownloadFileAsync builds the
 * request, stores it with body, file name and handlers in an instance, starts
 * BeginGetRequestStream and blocks on that instance's downloadDone. GetRequestStreamCallback
 * writes the body and chains to GetResponseCallback, which streams the response to disk with
 * progress, invokes the completion handler and sets the event. NotifyRequestFailure is the failure
 * path for request-stream errors in both this class and WebFileDownload. DownloadFileSync runs the
 * same exchange on the calling thread without handlers.
 */
using Newtonsoft.Json;
using Solnoren.Framework.Common.Log;
using TorriNex.Component;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Solnoren.Framework.Common.Util
{
    /// <summary>
    /// 웹 파일을 다운로드하는 웹 요청 클래스의 외부 API 버전
    /// Server Header 항목인 Token 필드 사용하지 않음.
    /// </summary>
    public class WebFileDownloadExternal
    {
        /// <summary>
        /// 해당 다운로드 요청의 완료 신호
        /// </summary>
        private ManualResetEvent downloadDone = new ManualResetEvent(false);

        /// <summary>
        /// 파일 다운로드 후 Call할 완료 이벤트
        /// </summary>
        public AsyncCompletedEventHandler CompleteEvent;

        /// <summary>
        /// 파일 다운로드 요청 파라미터
        /// </summary>
        public WebFileDownloadReqParam param;

        /// <summary>
        /// Leaves param null, and both callbacks then skip the transfer.
        /// </summary>
        public WebFileDownloadExternal() { }

        /// <summary>
        /// 파일 다운로드 웹 요청 파라미터 
        /// </summary>
        /// <param name="request">Request</param>
        /// <param name="byteBody">파라미터 Byte</param>
        /// <param name="fileNm">생성할 파일명</param>
        /// <param name="client">SOLNORENDownload</param>
        /// <param name="completeEvent">다운로드 후 Call할 완료 이벤트</param>
        /// <param name="progEvent">다운로드 진행 이벤트</param>
        public WebFileDownloadExternal(HttpWebRequest request
            , byte[] byteBody
            , string fileNm
            , SOLNORENDownload client
            , AsyncCompletedEventHandler completeEvent
            , ProgressEvent progEvent = null)
        {
            // The static callbacks reach this data only through the instance passed as AsyncState.
            param = new WebFileDownloadReqParam();
            param.WebRequest = request;
            param.BodyParam = byteBody;
            param.FileName = fileNm;
            param.CompleteEvent = completeEvent;
            // Without a progress handler the field keeps its default and the copy loop skips
            // reporting.
            if (progEvent != null)
            {
                param.progressEvent = progEvent;
            }
            param.Client = client;
        }
        /// <summary>
        /// 파일 다운로드 요청
        /// </summary>
        /// <param name="url">URL</param>
        /// <param name="requestParams">File 요청 파라미터</param>
        /// <param name="client">SOLNORENDownload</param>
        /// <param name="completeEvent">다운로드 후 Call할 완료 이벤트</param>
        /// <param name="progressEvent">다운로드 진행 이벤트</param>
        public static void DownloadFileAsync(string url, Hashtable requestParams
            , SOLNORENDownload client, AsyncCompletedEventHandler completeEvent
            , ProgressEvent progressEvent = null)
        {
            byte[] byteBody;
            HttpWebRequest request = GetPostRequestHeader(url, requestParams, out byteBody);
            // The file path is taken from requestParams["fileNm"]; a missing key gives null, and
            // ToString throws before the request starts.
            WebFileDownloadExternal webFileDownload = new WebFileDownloadExternal(request
                , byteBody
                , requestParams["fileNm"].ToString()
                , client
                , completeEvent
                , progressEvent);

            request.BeginGetRequestStream(new AsyncCallback(GetRequestStreamCallback), webFileDownload);
            // Blocks the caller until GetResponseCallback or NotifyRequestFailure sets
            // downloadDone, so the completion handler has been invoked by the time this returns.
            webFileDownload.downloadDone.WaitOne();
        }

        /// <summary>
        /// 파라미터로 받은 경로/파일명 으로 파일 다운로드 (동기처리)
        /// </summary>
        /// <param name="url">URL</param>
        /// <param name="requestParams">File 요청 파라미터</param>
        /// <param name="filename">생성할 파일명</param>
        public static void DownloadFileSync(string url, Object requestParams, string filename)
        {
            byte[] byteBody;
            // Headers and body come from this class's GetPostRequestHeader, so no token is added
            // to the body.
            HttpWebRequest request = GetPostRequestHeader(url, requestParams, out byteBody);
            // Each catch clause logs and rethrows; the derived exception types are listed before
            // their IOException and ArgumentException bases, as catch order requires.
            try
            {
                // A null or empty body skips the exchange entirely and leaves no file.
                if ((byteBody != null) && (byteBody.Length != 0))
                {
                    using (Stream postStream = request.GetRequestStream()) {
                        postStream.Write(byteBody, 0, byteBody.Length);
                    }

                    // .Result blocks, and a failed response arrives as AggregateException, which
                    // none of the catch clauses match; the copy stops when Read returns 0, and
                    // File.Create truncates an existing file.
                    using (HttpWebResponse response = (HttpWebResponse)request.GetResponseAsync().Result) {
                        using (Stream responseStream = response.GetResponseStream()) {
                            using (var fileStream = File.Create(filename)) {
                                var buffer = new byte[4096];
                                var bytesRead = responseStream.Read(buffer, 0, buffer.Length);
                                while (bytesRead > 0) {
                                    fileStream.Write(buffer, 0, bytesRead);
                                    bytesRead = responseStream.Read(buffer, 0, buffer.Length);
                                }
                            }
                        }
                    }
                }
            }
            catch (ProtocolViolationException exp)
            {
                SCLog.Info("파일 동기 다운로드 ProtocolViolationException : " + exp.Message);
                throw;
            }
            catch (DirectoryNotFoundException exp)
            {
                SCLog.Info("파일 동기 다운로드 DirectoryNotFoundException : " + exp.Message);
                throw;
            }
            catch (System.InvalidOperationException exp)
            {
                SCLog.Info("파일 동기 다운로드 InvalidOperationException : " + exp.Message);
                throw;
            }
            catch (System.IO.PathTooLongException exp)
            {
                SCLog.Info("파일 동기 다운로드 PathTooLongException : " + exp.Message);
                throw;
            }
            catch (System.ArgumentNullException exp)
            {
                SCLog.Info("파일 다운로드 ArgumentNullException : " + exp.Message);
                throw;
            }
            catch (System.ArgumentException exp)
            {
                SCLog.Info("파일 다운로드 ArgumentException : " + exp.Message);
                throw;
            }
            catch (System.IO.IOException exp)
            {
                SCLog.Info("파일 다운로드 IOException : " + exp.Message);
                throw;
            }
        }
        private static void GetRequestStreamCallback(IAsyncResult asyncResult)
        {
            WebFileDownloadExternal webFileDownload = (WebFileDownloadExternal)asyncResult.AsyncState;
            try
            {
                // param is read inside the try, and nothing happens when it is null.
                WebFileDownloadReqParam param = webFileDownload.param;
                if (param != null)
                {
                    HttpWebRequest request = param.WebRequest;
                    Stream postStream = request.EndGetRequestStream(asyncResult);
                    // The stream is closed after the body is written, so the upload is complete
                    // before BeginGetResponse.
                    postStream.Write(param.BodyParam, 0, param.BodyParam.Length);
                    postStream.Close();
                    request.BeginGetResponse(new AsyncCallback(GetResponseCallback), webFileDownload);
                }
            }
            catch (WebException e)
            {
                HttpWebResponse objResponse = (HttpWebResponse)e.Response;
                // Both catch clauses hand the exception to NotifyRequestFailure, which reports it
                // and releases the waiting caller.
                NotifyRequestFailure(webFileDownload.param, webFileDownload.downloadDone, e);
            }
            catch (Exception exp)
            {
                NotifyRequestFailure(webFileDownload.param, webFileDownload.downloadDone, exp);
            }
        }
        /// <summary>
        /// Reports a request-stream failure: invokes the completion handler with the exception as
        /// Error and the file name as UserState, then sets downloadDone. WebFileDownload also calls
        /// this with its own param and event.
        /// </summary>
        internal static void NotifyRequestFailure(WebFileDownloadReqParam param, ManualResetEvent downloadDone, Exception exp)
        {
            try
            {
                // With a null param or no handler nothing is reported, but the event is still set.
                if (param != null && param.CompleteEvent != null)
                {
                    param.CompleteEvent.Invoke(param.Client, new AsyncCompletedEventArgs(exp, false, param.FileName));
                }
            }
            finally
            {
                // Placed in finally so the blocked caller is released even if the completion
                // handler throws.
                downloadDone.Set();
            }
        }
        /// <summary>
        /// Same stages as WebFileDownload.GetResponseCallback, but the request body is not logged
        /// on failure.
        /// </summary>
        private static void GetResponseCallback(IAsyncResult asyncResult)
        {

            // Holds at most one exception; the finally block dequeues it, leaving null after a
            // successful transfer.
            ConcurrentQueue<Exception> eQueue = new ConcurrentQueue<Exception>();
            var WebFileDownload = (WebFileDownloadExternal)asyncResult.AsyncState;
            var param = WebFileDownload.param;
            string fileName = null;
            HttpWebResponse webResponse = null;
            try
            {
                if (param != null)
                {
                    HttpWebRequest request = param.WebRequest;

                    fileName = param.FileName;

                    webResponse = (HttpWebResponse)request.EndGetResponse(asyncResult);

                    long totByte = 0;
                    long recvByte = 0;

                    using (Stream responseStream = webResponse.GetResponseStream())
                    {
                        // FileMode.Create overwrites any existing file, and FileShare.Read allows
                        // concurrent readers.
                        using (Stream fs = File.Open(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read))
                        {
                            // This is -1 when the server sends no Content-Length, and progress
                            // handlers receive that value as the total.
                            totByte = webResponse.ContentLength;
                            byte[] buffer = new byte[4096];
                            int count;
                            // Each Read returns up to 4096 bytes; the loop writes and reports even
                            // the final zero-length read, so the last progress call repeats the
                            // total received.
                            do
                            {
                                count = responseStream.Read(buffer, 0, buffer.Length);
                                recvByte = recvByte + count;
                                fs.Write(buffer, 0, count);
                                if (param.progressEvent != null)
                                {
                                    param.progressEvent.Invoke(recvByte, totByte);
                                }
                            }
                            while (count != 0);
                        }
                    }
                }
            }
            catch (WebException e)
            {
                HttpWebResponse objResponse = (HttpWebResponse)e.Response;
                eQueue.Enqueue(e);
            }
            catch (Exception exp)
            {
                eQueue.Enqueue(exp);
            }
            finally
            {
                Exception exception = null;
                if (!eQueue.IsEmpty)
                {
                    eQueue.TryDequeue(out exception);
                }

                // The handler receives the client as sender, the captured exception or null,
                // cancelled false, and the file name as UserState.
                if (param != null && param.CompleteEvent != null)
                {
                    AsyncCompletedEventArgs eCompleteArgs
                        = new AsyncCompletedEventArgs(exception, false, fileName);
                    param.CompleteEvent.Invoke(param.Client, eCompleteArgs);
                }

                if (webResponse != null)
                {
                    webResponse.Close();
                }
                // Set after the handler has run and the response is closed, so the waiting entry
                // point returns only then.
                WebFileDownload.downloadDone.Set();
            }
        }

        /// <summary>
        /// Wraps requestParams in a single-argument RequestParam, encodes it as UTF-8 for the body,
        /// and sets ContentLength to that byte count.
        /// </summary>
        private static HttpWebRequest GetPostRequestHeader(string url, Object requestParams, out byte[] content)
        {
            string requestParam = JsonConvert.SerializeObject(new RequestParam<Object>(requestParams));
            SCLog.Info("DownloadFileAsync Info : url : " + url + ", param : " + requestParam);
            content = Encoding.UTF8.GetBytes(requestParam);
            int contentLength = content.Length;
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/json;charset=UTF-8";
            request.Timeout = -1;
            request.ContentLength = contentLength;

            request.Headers.Add("SC-PgmId", SCGlbl.GetSCPgmId());
            request.Headers.Add("SC-UserId", SCGlbl.GetSCUserId());
            // SC-TraceId carries GetSCToken(), and SC-Token is added empty instead of the local
            // token that WebFileDownload sends.
            request.Headers.Add("SC-TraceId", SCGlbl.GetSCToken());
            request.Headers.Add("SC-Token", "");

            return request;
        }
        /// <summary>
        /// Same copy-and-progress loop as GetResponseCallback, working on an already obtained
        /// response.
        /// </summary>
        private static void SaveAsFile(HttpWebResponse response, string filePath, ProgressEvent progressEvent = null)
        {
            using (Stream responseStream = response.GetResponseStream())
            {
                using (Stream fs = File.Open(filePath, FileMode.Create, FileAccess.ReadWrite, FileShare.Read))
                {
                    long totByte = response.ContentLength;
                    byte[] buffer = new byte[4096];
                    int count;
                    long recvByte = 0;
                    do
                    {
                        count = responseStream.Read(buffer, 0, buffer.Length);
                        recvByte = recvByte + count;
                        fs.Write(buffer, 0, count);
                        if (progressEvent != null)
                        {
                            progressEvent.Invoke(recvByte, totByte);
                        }
                    }
                    while (count != 0);
                }
            }
        }
    }
}
