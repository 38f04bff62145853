using Newtonsoft.Json;
using Solnoren.Framework.Common.Configuration;
using Solnoren.Framework.Common.Log;
using Solnoren.Framework.Model.VO;
using TorriNex.Component;
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Solnoren.Framework.Common.Util
{
    public class WebFileDownloader : WebRequester
    {
        /// <summary>
        /// Upper bound for each Read in SaveAsFile; a read may return fewer bytes.
        /// </summary>
        const int READING_BUFFER_SIZE = 4096;

        /// <summary>
        /// new WebFileDownloader() binds to this overload rather than the all-optional one below,
        /// so it never takes that constructor's token fallback.
        /// </summary>
        public WebFileDownloader() : base(isOtpt: false, withSmkiToken: false) { }

        /// <summary>
        /// When the base left _scToken empty or whitespace, the configured server token is used
        /// instead. It is unescaped because it is stored URL-escaped. With no current server or a
        /// null token, _scToken stays as the base set it.
        /// </summary>
        public WebFileDownloader(bool isOtpt = false, bool withSmkiToken = true) : base(isOtpt, withSmkiToken)
        {
            if (String.IsNullOrWhiteSpace(_scToken))
            {
                String _token = null;
                if (ServerSettings.CurrentServer != null)
                {
                    _token = ServerSettings.CurrentServer.Restful.Token;
                    if (_token != null)
                    {
                        _scToken = Uri.UnescapeDataString(_token);
                    }
                }
            }
        }

        /// <summary>
        /// Returns Status OK once the body is saved to filePath. On a WebException it returns
        /// whatever ReadTextFromResponseAsync makes of the error body, and on any other request
        /// exception it returns null. Exceptions from SaveAsFile are not caught here and reach the
        /// caller.
        /// </summary>
        public async Task<RestfulResponseData> DownloadFileAsync(string requestUrl, Object requestParams, string filePath, ProgressEvent progressEvent = null)
        {
            RestfulResponseData responseData = null;
            HttpWebRequest httpWebRequest = GetRequest(requestUrl, requestParams, "POST", "application/json;charset=UTF-8");

            HttpWebResponse response = null;
            Stopwatch stopwatch = null;
            // Only the exact string "true" enables timing; any other value or a missing key leaves
            // stopwatch null and skips the log below.
            if (ConfigurationManager.AppSettings["server.request.laptime.logging"] == "true")
            {
                stopwatch = Stopwatch.StartNew();
            }
            try
            {
                WebResponse webResponse = await httpWebRequest.GetResponseAsync();
                response = (HttpWebResponse)webResponse;
            }
            catch (WebException webException)
            {
                responseData = await ReadTextFromResponseAsync<RestfulResponseData>(webException.Response);
                SCLog.Error(webException);
            }
            catch (Exception exception)
            {
                SCLog.Error(exception);
            }
            // This lap time covers only waiting for the response; SaveAsFile times the file write
            // separately.
            if (stopwatch != null)
            {
                SCLog.Debug(string.Format("httpWebRequest.GetResponseAsync(): RequestUrl = {0}, Laptime:{1} ms", requestUrl, stopwatch.ElapsedMilliseconds));
            }
            if (response != null)
            {
                // The body is read synchronously, so the returned task completes only after the
                // whole file is written.
                SaveAsFile(response, filePath, progressEvent);

                responseData = new RestfulResponseData()
                {
                    Status = HttpStatusCode.OK
                };
            }

            return responseData;
        }

        private void SaveAsFile(HttpWebResponse response, string filePath, ProgressEvent progressEvent = null)
        {
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
            Stopwatch bufferStopwatch = null;
            if (ConfigurationManager.AppSettings["server.request.laptime.logging"] == "true")
            {
                bufferStopwatch = Stopwatch.StartNew();
            }
            using (Stream responseStream = response.GetResponseStream())
            {
                using (Stream fileStream = File.Open(filePath, FileMode.Create, FileAccess.ReadWrite, FileShare.Read))
                {
                    byte[] buffer = new byte[READING_BUFFER_SIZE];
                    int bytesRead;
                    long totalBytesRead = 0;
                    // The loop also writes and reports the final zero-byte read, so the last
                    // progress call repeats the previous total. If every read filled the buffer, a
                    // 10000-byte body would report 4096, 8192, 10000 and 10000.
                    do
                    {
                        bytesRead = responseStream.Read(buffer, 0, buffer.Length);
                        fileStream.Write(buffer, 0, bytesRead);

                        if (progressEvent != null)
                        {
                            // The total is kept only when a listener exists. ContentLength is -1
                            // when the response carries no length, so listeners cannot rely on a
                            // positive total.
                            totalBytesRead += bytesRead;
                            progressEvent.Invoke(totalBytesRead, response.ContentLength);
                        }
                    }
                    while (bytesRead > 0);
                }
            }
            if (bufferStopwatch != null)
            {
                SCLog.Debug(string.Format("WebFileDownloader.SaveAsFile(), Laptime:{0} ms", bufferStopwatch.ElapsedMilliseconds));
            }
        }

        public static async Task<bool> DownloadFileAsync(string fileUrl, string filePath = null)
        {
            // With no path given, the file goes to the application's startup folder under the
            // URL's last segment.
            if (filePath == null)
            {
                filePath = Path.Combine(Application.StartupPath, Path.GetFileName(fileUrl));
            }
            FileInfo fiTarget = new FileInfo(filePath);
            FileInfo fiDownloaded = new FileInfo(Path.Combine(fiTarget.DirectoryName, "Temp", "update", fiTarget.Name));

            if (!fiDownloaded.Directory.Exists)
            {
                fiDownloaded.Directory.Create();
            }

            string baseUrl;
            // A relative URL is appended to the UpdateServerUrl setting, with a slash inserted
            // only when fileUrl lacks a leading one: "app/x.dll" and "/app/x.dll" both become base
            // + "/app/x.dll".
            if (!Uri.IsWellFormedUriString(fileUrl, UriKind.Absolute))
            {
                baseUrl = SolnorenUtil.GetConfigValue("UpdateServerUrl");
                if (!fileUrl.StartsWith("/"))
                {
                    baseUrl += "/";
                }
                baseUrl += fileUrl;
            }
            else
            {
                baseUrl = fileUrl;
            }

            try
            {
                // Proxy = null makes WebClient connect directly rather than through the system
                // proxy.
                using (WebClient webClient = new WebClient { Proxy = null })
                {
                    await webClient.DownloadFileTaskAsync(baseUrl, fiDownloaded.FullName);
                }
            }
            catch (ArgumentNullException exp)
            {
                SCLog.Error("\"" + fiDownloaded.Name + "\"파일을 다운로드하는 데에 실패하였습니다.");
                SCLog.Error("ArgumentNullException : {0}", exp.Message);
            }
            catch (WebException exp)
            {
                SCLog.Error("\"" + fiDownloaded.Name + "\"파일을 다운로드하는 데에 실패하였습니다.");
                SCLog.Error("WebException : {0}", exp.Message);
            }
            // The url as given is tried only when the first download brought nothing, so that a
            // failed retry cannot empty a file already downloaded.
            fiDownloaded.Refresh();
            // This unbraced if governs the whole try and its catches, so the retry and its logging
            // happen only after a missing or empty first result.
            if (!fiDownloaded.Exists || fiDownloaded.Length == 0)
            try
            {
                using (WebClient webClient = new WebClient { Proxy = null })
                {
                    await webClient.DownloadFileTaskAsync(fileUrl, fiDownloaded.FullName);
                }
            }
            catch (ArgumentNullException exp)
            {
                SCLog.Error("\"" + fiDownloaded.Name + "\"파일을 다운로드하는 데에 실패하였습니다.");
                SCLog.Error("ArgumentNullException : {0}", exp.Message);
            }
            catch (WebException exp)
            {
                SCLog.Error("\"" + fiDownloaded.Name + "\"파일을 다운로드하는 데에 실패하였습니다.");
                SCLog.Error("WebException : {0}", exp.Message);
            }

            // Under Mono a failed download leaves an empty file: it counts as no download, and the
            // target stays as it was.
            fiDownloaded.Refresh();
            if (!fiDownloaded.Exists || fiDownloaded.Length == 0)
            {
                return false;
            }

            FileInfo fiBackup = null;
            if (fiTarget.Exists)
            {
                fiBackup = new FileInfo(fiTarget.FullName + ".back");
                if (fiBackup.Exists)
                {
                    fiBackup.Delete();
                }
                try
                {
                    fiTarget.CopyTo(fiBackup.FullName);
                    fiTarget.Delete();
                }
                catch (System.Security.SecurityException exp)
                {
                    SCLog.Error("\"" + fiDownloaded.Name + "\"파일을 이동하는 데에 실패하였습니다.");
                    SCLog.Error("SecurityException : {0}", exp.Message);
                }
                catch (System.IO.IOException exp)
                {
                    SCLog.Error("\"" + fiDownloaded.Name + "\"파일을 이동하는 데에 실패하였습니다.");
                    SCLog.Error("IOException : {0}", exp.Message);
                }

                fiBackup.Refresh();
                if (!fiBackup.Exists)
                {
                    return false;
                }
            }

            try
            {
                // CopyTo without overwrite needs the target gone, which the backup step ensures
                // when it succeeds.
                fiDownloaded.CopyTo(fiTarget.FullName);
                fiDownloaded.Delete();
            }
            catch (System.Security.SecurityException exp)
            {
                SCLog.Error("\"" + fiDownloaded.Name + "\"파일을 이동하는 데에 실패하였습니다.");
                SCLog.Error("SecurityException : {0}", exp.Message);
            }
            catch (System.IO.IOException exp)
            {
                SCLog.Error("\"" + fiDownloaded.Name + "\"파일을 이동하는 데에 실패하였습니다.");
                SCLog.Error("IOException : {0}", exp.Message);
            }

            fiTarget.Refresh();
            // Success is judged before any restore, so a restore from .back still returns false.
            // After a successful swap, the .back file stays beside the target.
            bool hasNoError = fiTarget.Exists;

            if (!fiTarget.Exists && fiBackup != null && fiBackup.Exists)
            {
                fiBackup.CopyTo(fiTarget.FullName);
                fiBackup.Delete();
            }

            return hasNoError;
        }
    }
}
