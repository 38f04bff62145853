/*
 * Sends POST requests that carry the user id, program id and token from SCGlbl as SC-Userid,
 * SC-Pgmid and SC-Token headers, and converts objects to and from JSON. Every network method first
 * calls CheckScHeaderKey and sends nothing when any of the three values is empty. Downloads take
 * their local file name from GetFileNameFromResponse, and failed synchronous or async string calls
 * get their message from GetWebException, which reads the error body as TransferData. Errors reach
 * the caller through a return value, a completion callback or an SCUtil.ShowMsg dialog; the
 * isThrowException flag or a null callback chooses which.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

using TorriNex.Component;
using TorriNex.Types;

using Newtonsoft.Json;

namespace TorriNex.Http
{
    public class SCHttp
    {
        /// <summary>
        /// Posts json as a UTF-8 body and streams the reply into destinationDirectory under the
        /// name GetFileNameFromResponse picks. progressCallback gets (true, path, bytes so far,
        /// total) after each chunk of up to 8192 bytes. completionCallback gets (true, path, json)
        /// on success or (false, base exception text, json) on any exception. The original json is
        /// handed back each time, so one callback can serve several downloads and still tell them
        /// apart.
        /// </summary>
        public static async Task DownloadFileAsync(string url, string destinationDirectory, string json, Action<bool, string, int, int> progressCallback, Action<bool, string, string> completionCallback)
        {
            if (!CheckScHeaderKey())
            {
                // Without the headers no request is made; the failure goes to completionCallback
                // when one is given, otherwise to a dialog.
                if (completionCallback != null)
                {
                    completionCallback(false, "Request Headers 정보가 없습니다.", json);
                }
                else
                {
                    SCUtil.ShowMsg("오류", "Request Headers 정보가 없습니다.");
                }

                return;
            }

            try
            {
                HttpWebRequest httpWReq = (HttpWebRequest)WebRequest.Create(url);
                httpWReq.Method = HttpMethod.Post.ToString();
                httpWReq.ContentType = "application/json";
                httpWReq.Headers.Add("SC-Userid", SCGlbl.GetSCUserId());
                httpWReq.Headers.Add("SC-Pgmid", SCGlbl.GetSCPgmId());
                httpWReq.Headers.Add("SC-Token", SCGlbl.GetSCToken());

                string destinationPath = "";

                // ContentLength must be the byte count of the UTF-8 encoding, not json.Length,
                // because a non-ASCII character takes several bytes.
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(json);
                httpWReq.ContentLength = bytes.Length;

                // The body is written and its stream disposed before GetResponseAsync is awaited;
                // this part runs synchronously even inside the async method.
                using (Stream requestStream = httpWReq.GetRequestStream())
                {
                    requestStream.Write(bytes, 0, bytes.Length);
                }

                WebResponse response = await httpWReq.GetResponseAsync();
                using (HttpWebResponse httpWResp = (HttpWebResponse)response)
                {
                    // 서버에서 받은 파일명을 유지하기 위해 응답 헤더에서 파일명 추출
                    string fileNameFromResponse = GetFileNameFromResponse(httpWResp);
                    destinationPath = Path.Combine(destinationDirectory, fileNameFromResponse);

                    // 파일 저장
                    using (Stream responseStream = httpWResp.GetResponseStream())
                    {
                        using (FileStream fileStream = File.Create(destinationPath))
                        {
                            byte[] buffer = new byte[8192];

                            int totalBytesRead = 0;

                            // HttpWebResponse.ContentLength is -1 when the server sends no length,
                            // so every progress callback then receives -1 as the total.
                            int contentLength = (int)httpWResp.ContentLength;

                            int bytesRead;
                            while ((bytesRead = await responseStream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                            {
                                await fileStream.WriteAsync(buffer, 0, bytesRead);

                                totalBytesRead += bytesRead;

                                progressCallback(true, destinationPath, totalBytesRead, contentLength);
                            }
                            fileStream.Close();
                        }
                    }
                }

                // Reached only after the file stream and response are disposed, so the file is
                // complete on disk when the callback sees its path.
                completionCallback(true, destinationPath, json);
            }
            catch (NotSupportedException ex)
            {
                // NotSupportedException, which WebRequest.Create raises for an unregistered URI
                // scheme, is reported exactly like any other exception.
                completionCallback(false, ex.GetBaseException().ToString(), json);
            }
            catch (Exception ex)
            {
                completionCallback(false, ex.GetBaseException().ToString(), json);
            }
        }

        /// <summary>
        /// Synchronous download without progress; returns whether the saved file exists afterwards.
        /// On missing headers or any exception it either throws, when isThrowException is set, or
        /// shows a dialog and returns false.
        /// </summary>
        public static bool DownloadFile(string url, string destinationDirectory, string body, bool isThrowException = false)
        {
            if (!CheckScHeaderKey())
            {
                if (isThrowException)
                {
                    throw new Exception("Request Headers 정보가 없습니다.");
                }
                else
                {
                    SCUtil.ShowMsg("오류", "Request Headers 정보가 없습니다.");
                    return false;
                }
            }

            try
            {
                HttpWebRequest httpWReq = (HttpWebRequest)WebRequest.Create(url);
                httpWReq.Method = HttpMethod.Post.ToString();
                httpWReq.ContentType = "application/json";
                httpWReq.Headers.Add("SC-Userid", SCGlbl.GetSCUserId());
                httpWReq.Headers.Add("SC-Pgmid", SCGlbl.GetSCPgmId());
                httpWReq.Headers.Add("SC-Token", SCGlbl.GetSCToken());

                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(body);
                httpWReq.ContentLength = bytes.Length;

                using (Stream requestStream = httpWReq.GetRequestStream())
                {
                    requestStream.Write(bytes, 0, bytes.Length);
                }

                using (HttpWebResponse httpWResp = (HttpWebResponse)httpWReq.GetResponse())
                {
                    // 서버에서 받은 파일명을 유지하기 위해 응답 헤더에서 파일명 추출
                    string fileNameFromResponse = GetFileNameFromResponse(httpWResp);
                    string destinationPath = Path.Combine(destinationDirectory, fileNameFromResponse);

                    // 파일 저장
                    using (Stream responseStream = httpWResp.GetResponseStream())
                    {
                        using (FileStream fileStream = File.Create(destinationPath))
                        {
                            // File.Create has already made the file, so an empty reply body still
                            // leaves a zero-length file and the method returns true.
                            responseStream.CopyTo(fileStream);
                        }
                    }

                    return File.Exists(destinationPath);
                }
            }
            catch (ArgumentNullException ex)
            {
                if (isThrowException)
                {
                    throw ex;
                }
                else
                {
                    SCUtil.ShowMsg("오류", ex.Message);
                }
            }
            catch (ArgumentException ex)
            {
                if (isThrowException)
                {
                    throw ex;
                }
                else
                {
                    SCUtil.ShowMsg("오류", ex.Message);
                }
            }
            catch (Exception ex)
            {
                if (isThrowException)
                {
                    throw ex;
                }
                else
                {
                    SCUtil.ShowMsg("오류", ex.Message);
                }
            }

            return false;
        }

        /// <summary>
        /// Posts a multipart form in which each userFormData pair becomes a string part named by
        /// its key, and each files entry becomes a part named "files" whose file name is the
        /// dictionary key. The response body goes to completionCallback with true whatever the HTTP
        /// status, since PostAsync returns error statuses instead of throwing.
        /// </summary>
        public static async Task UploadMultipleFilesAsync(string url, Dictionary<string, byte[]> files, Dictionary<string, string> userFormData = null, Action<bool, string> completionCallback = null)
        {
            if (!CheckScHeaderKey())
            {
                if (completionCallback != null)
                {
                    completionCallback(false, "Request Headers 정보가 없습니다.");
                }
                else
                {
                    SCUtil.ShowMsg("오류", "Request Headers 정보가 없습니다.");
                }

                return;
            }

            try
            {
                using (HttpClient client = new HttpClient())
                {
                    client.DefaultRequestHeaders.Add("SC-Userid", SCGlbl.GetSCUserId());
                    client.DefaultRequestHeaders.Add("SC-Pgmid", SCGlbl.GetSCPgmId());
                    client.DefaultRequestHeaders.Add("SC-Token", SCGlbl.GetSCToken());

                    //MultipartFormDataContent 생성
                    MultipartFormDataContent formData = new MultipartFormDataContent();

                    // 사용자 정의 폼 데이터 추가
                    if (userFormData != null)
                    {
                        // Form fields are added before the files, so they come first in the
                        // multipart body.
                        foreach (var data in userFormData)
                        {
                            formData.Add(new StringContent(data.Value), data.Key);
                        }
                    }

                    // 파일 추가 (files에 정의된 파일들)
                    foreach (var file in files)
                    {
                        // Every file shares the part name "files", so the server receives them as
                        // one multi-valued field; a null files dictionary throws here and is
                        // reported through the catches below.
                        formData.Add(new ByteArrayContent(file.Value), "files", file.Key);
                    }

                    //URL로 POST 요청
                    HttpResponseMessage response = await client.PostAsync(url, formData);
                    string responseBody = await response.Content.ReadAsStringAsync();

                    if (completionCallback != null)
                    {
                        // With a null callback a successful upload's response text is discarded.
                        completionCallback(true, responseBody);
                    }
                }
            }
            catch (ArgumentNullException ex)
            {
                // With no callback the error appears as a dialog; otherwise its message goes to
                // the callback with false.
                if (completionCallback == null)
                {
                    SCUtil.ShowMsg("오류", ex.Message);
                }
                else
                {
                    completionCallback(false, ex.Message);
                }
            }
            catch (ArgumentException ex)
            {
                if (completionCallback == null)
                {
                    SCUtil.ShowMsg("오류", ex.Message);
                }
                else
                {
                    completionCallback(false, ex.Message);
                }
            }
            catch (Exception ex)
            {
                if (completionCallback == null)
                {
                    SCUtil.ShowMsg("오류", ex.Message);
                }
                else
                {
                    completionCallback(false, ex.Message);
                }
            }
        }

        /// <summary>
        /// Public POST shortcut to the private overload; returns the response text, or "" when an
        /// error is shown instead of thrown.
        /// </summary>
        public static string HttpWebRequest(string url, string body = "", bool isThrowException = false)
        {
            try
            {
                // The private overload catches only WebException, so anything else it raises,
                // including its own missing-header exception when isThrowException is set, arrives
                // in these catches and is rethrown or shown.
                return HttpWebRequest(HttpMethod.Post, url, body, isThrowException);
            }
            catch (ArgumentNullException ex)
            {
                if (isThrowException)
                {
                    throw ex;
                }
                else
                {
                    SCUtil.ShowMsg("오류", ex.Message);
                }
            }
            catch (ArgumentException ex)
            {
                if (isThrowException)
                {
                    throw ex;
                }
                else
                {
                    SCUtil.ShowMsg("오류", ex.Message);
                }
            }
            catch (Exception ex)
            {
                if (isThrowException)
                {
                    throw ex;
                }
                else
                {
                    SCUtil.ShowMsg("오류", ex.Message);
                }
            }
            // Reached only after an error was shown in a dialog.
            return "";
        }

        /// <summary>
        /// Asynchronous POST that passes the response text to completionCallback with true. Only
        /// WebException is caught; GetWebException turns it into text with throwing and dialogs
        /// both off, and that text goes to the callback with false. Other exceptions, such as
        /// UriFormatException from a malformed url, fault the returned task.
        /// </summary>
        public static async Task HttpWebRequestAsync(string url, string body = "", Action<bool, string> completionCallback = null)
        {
            if (!CheckScHeaderKey())
            {
                if (completionCallback != null)
                {
                    completionCallback(false, "Request Headers 정보가 없습니다.");
                }
                else
                {
                    SCUtil.ShowMsg("오류", "Request Headers 정보가 없습니다.");
                }

                return;
            }

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = HttpMethod.Post.ToString();
                request.Headers.Add("SC-Userid", SCGlbl.GetSCUserId());
                request.Headers.Add("SC-Pgmid", SCGlbl.GetSCPgmId());
                request.Headers.Add("SC-Token", SCGlbl.GetSCToken());

                // With an empty body no request stream is opened and ContentLength is 0, so the
                // POST goes out without content.
                if (!String.IsNullOrEmpty(body))
                {
                    byte[] bytes = System.Text.Encoding.UTF8.GetBytes(body);
                    request.ContentLength = bytes.Length;
                    request.ContentType = "application/json";

                    using (Stream requestStream = await request.GetRequestStreamAsync())
                    {
                        await requestStream.WriteAsync(bytes, 0, bytes.Length);
                        await requestStream.FlushAsync();
                    }
                }
                else request.ContentLength = 0; // Mono sends no length otherwise, and servers may refuse with 411.

                using (WebResponse response = await request.GetResponseAsync())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            string responseFromServer = await reader.ReadToEndAsync();

                            // A successful call with a null callback discards the response text.
                            if (completionCallback != null)
                            {
                                completionCallback(true, responseFromServer);
                            }
                        }
                    }
                }
            }
            catch (WebException ex)
            {
                if (completionCallback == null)
                {
                    SCUtil.ShowMsg("오류", ex.Message);
                }
                else
                {
                    // Passing false for both flags makes GetWebException only build and return the
                    // message, so the callback alone decides how to report it.
                    completionCallback(false, GetWebException(ex, false, false));
                }
            }
        }

        /// <summary>
        /// Makes no network call: deserializes the JSON string request into T with Json.NET, using
        /// MaxDepth 128 when no settings are given; supplied settings are used unchanged.
        /// </summary>
        public static T CallServiceGet<T>(string request, JsonSerializerSettings userSettings = null)
        {
            if (userSettings == null)
            {
                userSettings = new JsonSerializerSettings
                {
                    MaxDepth = 128
                };
            }

            return JsonConvert.DeserializeObject<T>(request, userSettings);
        }

        /// <summary>
        /// Serializes obj to JSON with the same default settings as CallServiceGet when
        /// userSettings is null.
        /// </summary>
        public static string CallServiceSet<T>(T obj, JsonSerializerSettings userSettings = null)
        {
            if (userSettings == null)
            {
                userSettings = new JsonSerializerSettings
                {
                    MaxDepth = 128
                };
            }

            return JsonConvert.SerializeObject(obj, userSettings);
        }

        /// <summary>
        /// Picks the local file name for a download from the Content-Disposition header, reduced to
        /// a bare name, and falls back to a new GUID when no usable name remains, so each such
        /// download gets a distinct file.
        /// </summary>
        private static string GetFileNameFromResponse(HttpWebResponse response)
        {
            // Content-Disposition 헤더에서 파일명을 추출
            string contentDisposition = response.Headers["Content-Disposition"];

            string fileName = string.Empty;

            if (!string.IsNullOrEmpty(contentDisposition))
            {
                // Adds 9, the length of "filename=", so startIndex points just past the '='; it is
                // 8 when the header has no filename.
                int startIndex = contentDisposition.IndexOf("filename=") + 9;
                int lastIndex = contentDisposition.Length - 1;

                // startIndex > 8 means the header contains filename=, and lastIndex > startIndex
                // needs at least two characters after the '='. For attachment; filename="a.txt",
                // filename= starts at 12, so startIndex is 21, lastIndex is 27, and the quoted
                // text trims to a.txt. For filename=x the two indexes are equal, so the GUID
                // fallback is used.
                if (startIndex > 8 && lastIndex > startIndex)
                {
                    // The name runs to the end of the header; quotes around it are dropped.
                    fileName = contentDisposition.Substring(startIndex).Trim('"');

                    // Percent-escapes are decoded before the path is stripped, so an encoded
                    // separator such as %2F is also removed by GetFileName.
                    fileName = Uri.UnescapeDataString(fileName);

                    // 디렉터리 경로는 제외하고 파일명만 사용
                    fileName = Path.GetFileName(fileName);

                    // Path.GetFileName returns "." and ".." unchanged; clearing them sends these
                    // names to the GUID fallback instead of a directory reference.
                    if (fileName == "." || fileName == "..")
                    {
                        fileName = string.Empty;
                    }
                }
            }

            if (string.IsNullOrEmpty(fileName))
            {
                fileName = Guid.NewGuid().ToString();
            }

            return fileName;
        }

        /// <summary>
        /// Reads all three SCGlbl values again on each call, so a change there takes effect on the
        /// next request.
        /// </summary>
        private static bool CheckScHeaderKey()
        {
            if (SCUtil.IsNotEmpty(SCGlbl.GetSCUserId()) &&
                SCUtil.IsNotEmpty(SCGlbl.GetSCPgmId()) &&
                SCUtil.IsNotEmpty(SCGlbl.GetSCToken())
                )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sends one request with the given method and returns the reply read as UTF-8, or "" when
        /// headers are missing and no exception is wanted. A WebException goes to GetWebException,
        /// which throws or shows a dialog; its returned text is not used, so the method then
        /// returns "".
        /// </summary>
        private static string HttpWebRequest(HttpMethod method, string url, string body = "", bool isThrowException = false)
        {
            string responseData = "";

            if (!CheckScHeaderKey())
            {
                if (isThrowException)
                {
                    throw new Exception("Request Headers 정보가 없습니다.");
                }
                else
                {
                    SCUtil.ShowMsg("오류", "Request Headers 정보가 없습니다.");
                    return responseData;
                }
            }

            try
            {
                WebRequest request = WebRequest.Create(url);
                request.Method = method.ToString();

                request.Headers.Add("SC-Userid", SCGlbl.GetSCUserId());
                request.Headers.Add("SC-Pgmid", SCGlbl.GetSCPgmId());
                request.Headers.Add("SC-Token", SCGlbl.GetSCToken());

                if (!SCUtil.IsEmpty(body))
                {
                    // charset=UTF-8 matches the encoding of the bytes written below and of the
                    // reader used for the reply.
                    request.ContentType = "application/json;charset=UTF-8";
                    request.ContentLength = System.Text.Encoding.UTF8.GetBytes(body).Length;

                    using (Stream webStream = request.GetRequestStream())
                    {
                        webStream.Write(System.Text.Encoding.UTF8.GetBytes(body), 0, System.Text.Encoding.UTF8.GetBytes(body).Length);
                    }
                }
                else request.ContentLength = 0; // Mono sends no length otherwise, and servers may refuse with 411.

                using (WebResponse response = request.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("UTF-8")))
                    {
                        responseData = reader.ReadToEnd();
                    }
                }
            }
            catch (WebException webEx)
            {
                GetWebException(webEx, isThrowException);
            }

            return responseData;
        }

        /// <summary>
        /// Turns a WebException into a message: the exception's own message when there is no
        /// response, a fixed text when the response body is empty, or a summary built from the body
        /// parsed as TransferData. Each result is thrown when isThrowException is set, otherwise
        /// shown when isShowMsg is set, and then returned.
        /// </summary>
        private static string GetWebException(WebException webEx, bool isThrowException = false, bool isShowMsg = true)
        {
            try
            {
                string responseData = "";

                WebResponse webResp = webEx.Response;

                // A null Response means no reply arrived, as when the host cannot be reached, so
                // only the exception message is available.
                if (webResp == null)
                {
                    responseData = webEx.Message;

                    if (isThrowException)
                    {
                        // This throw, like those below, lands in the method's own catch
                        // (Exception) and is thrown again there, since isThrowException is still
                        // set.
                        throw new Exception(responseData);
                    }
                    else if (isShowMsg)
                    {
                        SCUtil.ShowMsg("오류", responseData);
                    }

                    return responseData;
                }

                using (Stream stream = webResp.GetResponseStream())
                {
                    using (StreamReader streadReader = new StreamReader(stream))
                    {
                        responseData = streadReader.ReadToEnd();
                    }
                }

                if (SCUtil.IsEmpty(responseData))
                {
                    if (isThrowException)
                    {
                        throw new Exception("호출 오류가 발생했습니다.");
                    }
                    else if (isShowMsg)
                    {
                        SCUtil.ShowMsg("오류", "서버 호출 오류가 발생했습니다.");
                    }

                    return responseData;
                }

                // A body that is not valid JSON makes DeserializeObject throw; the catches below
                // then throw or show the parser's message, and the method returns "".
                TransferData objRslt = JsonConvert.DeserializeObject<TransferData>(responseData);

                string errMsg = "";
                // When the server sent an Errors object the summary lists its code, message, URL
                // and host; otherwise it uses the top-level status, flag, message and timestamp.
                if (objRslt.Errors != null)
                {
                    errMsg = SCUtil.GetNewLineStr(new string[] { ""
                                    , ("Status : " + objRslt.Status.ToString())
                                    , ("ErrorCode : " + objRslt.Errors.ErrorCode)
                                    , ("ErrorMessage : " + objRslt.Errors.ErrorMessage)
                                    , ("ReferedUrl : " + objRslt.Errors.ReferedUrl)
                                    , ("hostNm : " + objRslt.Errors.hostNm)
                    });
                }
                else
                {
                    errMsg = SCUtil.GetNewLineStr(new string[] { ""
                                    , ("Status : " + objRslt.Status.ToString())
                                    , ("StatusFlag : " + objRslt.StatusFlag)
                                    , ("ErrorMessage : " + objRslt.Message)
                                    , ("Timestamp : " + objRslt.Timestamp.ToString())
                    });
                }

                if (isThrowException)
                {
                    throw new Exception(errMsg);
                }
                else if (isShowMsg)
                {
                    SCUtil.ShowMsg("오류", errMsg);
                }

                return errMsg;
            }
            catch (ArgumentNullException ex)
            {
                if (isThrowException)
                {
                    throw ex;
                }
                else if (isShowMsg)
                {
                    SCUtil.ShowMsg("오류", ex.Message);
                }
            }
            catch (ArgumentException ex)
            {
                if (isThrowException)
                {
                    throw ex;
                }
                else if (isShowMsg)
                {
                    SCUtil.ShowMsg("오류", ex.Message);
                }
            }
            catch (Exception ex)
            {
                if (isThrowException)
                {
                    throw ex;
                }
                else if (isShowMsg)
                {
                    SCUtil.ShowMsg("오류", ex.Message);
                }
            }

            // Reached only after a caught exception was shown or suppressed, so the caller
            // receives "" rather than a message.
            return "";
        }
    }
}
