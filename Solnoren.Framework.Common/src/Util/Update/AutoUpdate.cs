/*
 * Checks a client's installed files against a version list kept on an update server, and fetches
 * the files that are newer. The constructor uses the application type to choose the list's server
 * URL and two local ini paths: one for the downloaded server copy and one for the installed
 * versions. A caller first downloads the server list with DownloadRemoteVersionFile,
 * GetRemoteVersionFile or DownloadUpdateIniFileAsync. It then asks CheckVersionFile, CheckReintall
 * or GetUpdateFileList what differs, and UpdateAsync or UpdateIndividuallyAsync copy single files
 * and record their new versions in the local ini. On its normal path, CheckVersionFile with
 * arguments may also replace the updater program and then deletes the downloaded list, so a fresh
 * download is needed before the list is read again.
 */
namespace Solnoren.Framework.Common.Util.Update
{
    using Solnoren.Framework.Common.Log;
    using Solnoren.Framework.Model.VO;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Threading.Tasks;
    using Application = System.Windows.Forms.Application;

    /// <summary>
    /// 소프트웨어 업데이트 관련 정의 클래스
    /// </summary>
    public class AutoUpdate
    {
        /// <summary>
        /// 서버 업데이트 버전관리 ini
        /// </summary>
        private string _updateIniFileUrl;

        /// <summary>
        /// 업데이트 버전파일 경로
        /// </summary>
        private string _remoteVersionFilePath;

        /// <summary>
        /// 로컬 버전파일 경로
        /// </summary>
        private string _localVersionFilePath;

        /// <summary>
        /// 업데이트 베이스 Url
        /// </summary>
        private string _updateBaseUrl;

        /// <summary>
        /// pappyrus 플러그인 업데이트 필요 여부
        /// </summary>
        private bool _pappyrusPluginUpdate;

        /// <summary>
        /// Set only by CheckVersionFile(ref, progId, LI), which clears it on each call that gets
        /// past the full-reinstall check. It stays false for any login that is not a web login
        /// whose user id contains SolnorenTodayCsInq.
        /// </summary>
        public bool PappyrusPluginUpdate { get => _pappyrusPluginUpdate; }

        /// <summary>
        /// 소프트웨어 명과 버전을 체크하여 정보를 갱신한다.
        /// </summary>
        /// <param name="applicationType">버전 파일명(업데이트)</param>
        public AutoUpdate(string applicationType, string serverUrl = null)
        {
            // A null serverUrl falls back to the UpdateServerUrl config entry. An empty string is
            // kept as given, since only null is tested.
            _updateBaseUrl = serverUrl;
            if(_updateBaseUrl == null)
            {
                _updateBaseUrl = SolnorenUtil.GetConfigValue("UpdateServerUrl", null);
            }

            // Each known type fixes three values: the URL of its version list under the base URL,
            // where the downloaded copy is saved, and the local ini of installed versions. DOKLIB,
            // SgvtApplication and SolnorenTodayCsInq share both the main local ini and its fixed
            // remote path, so instances of these types read and overwrite the same downloaded
            // file.
            switch(applicationType)
            {
                case "DOKLIB":
                    _updateIniFileUrl = _updateBaseUrl + "/SOLNOREN_files.ini";
                    _remoteVersionFilePath = System.IO.Path.Combine(Application.StartupPath, SCIni.REMOTE_SOLNOREN_MAIN_INI_PATH);
                    _localVersionFilePath = System.IO.Path.Combine(Application.StartupPath, SCIni.LOCAL_SOLNOREN_MAIN_INI_PATH);
                    break;
                case "ODOKLIB":
                    _updateIniFileUrl = _updateBaseUrl + "/odecv_files.ini";
                    _remoteVersionFilePath = System.IO.Path.Combine(Application.StartupPath, @"Dat\odecv_files_remote.ini");
                    _localVersionFilePath = System.IO.Path.Combine(Application.StartupPath, @"Dat\odrdr_files.ini");
                    break;
                case "SolnorenMain":
                    _updateIniFileUrl = _updateBaseUrl + "/SOLNOREN_files.ini";
                    // Unlike most cases, the main program gets a time-stamped remote path, so
                    // instances built at different moments do not delete or overwrite each other's
                    // downloaded list.
                    _remoteVersionFilePath = MakeRemoteFilePath();
                    _localVersionFilePath = System.IO.Path.Combine(Application.StartupPath, SCIni.LOCAL_SOLNOREN_MAIN_INI_PATH);
                    break;
                case "SgvtApplication":
                    _updateIniFileUrl = _updateBaseUrl + "/SgvtApplication_files.ini";
                    _remoteVersionFilePath = System.IO.Path.Combine(Application.StartupPath, SCIni.REMOTE_SOLNOREN_MAIN_INI_PATH);
                    _localVersionFilePath = System.IO.Path.Combine(Application.StartupPath, SCIni.LOCAL_SOLNOREN_MAIN_INI_PATH);
                    break;
                case "SolnorenCourtDownloader":
                    _updateIniFileUrl = _updateBaseUrl + "/SolnorenCourtDownloader_files.ini";
                    _remoteVersionFilePath = System.IO.Path.Combine(Application.StartupPath, @"Dat\SolnorenCourtDownloader_files_remote.ini");
                    _localVersionFilePath = System.IO.Path.Combine(Application.StartupPath, @"Dat\SolnorenCourtDownloader_files.ini");
                    break;
                case "SolnorenDownloader":
                    _updateIniFileUrl = _updateBaseUrl + "/SolnorenDownloader_files.ini";
                    _remoteVersionFilePath = System.IO.Path.Combine(Application.StartupPath, @"Dat\SolnorenDownloader_files_remote.ini");
                    _localVersionFilePath = System.IO.Path.Combine(Application.StartupPath, @"Dat\SolnorenDownloader_files.ini");
                    break;
                case "SolnorenCaseRecord":
                    _updateIniFileUrl = _updateBaseUrl + "/SolnorenCaseRecord_files.ini";
                    _remoteVersionFilePath = System.IO.Path.Combine(Application.StartupPath, @"Dat\SolnorenCaseRecord_files_remote.ini");
                    _localVersionFilePath = System.IO.Path.Combine(Application.StartupPath, @"Dat\SolnorenCaseRecord_files.ini");
                    break;
                case "SolnorenExternalDownloader":
                    _updateIniFileUrl = _updateBaseUrl + "/SolnorenExternalDownloader_files.ini";
                    _remoteVersionFilePath = System.IO.Path.Combine(Application.StartupPath, @"Dat\SolnorenExternalDownloader_files_remote.ini");
                    _localVersionFilePath = System.IO.Path.Combine(Application.StartupPath, @"Dat\SolnorenExternalDownloader_files.ini");
                    break;
                case "SolnorenExternalCaseRecord":
                    _updateIniFileUrl = _updateBaseUrl + "/SolnorenExternalCaseRecord_files.ini";
                    _remoteVersionFilePath = System.IO.Path.Combine(Application.StartupPath, @"Dat\SolnorenExternalCaseRecord_files_remote.ini");
                    _localVersionFilePath = System.IO.Path.Combine(Application.StartupPath, @"Dat\SolnorenExternalCaseRecord_files.ini");
                    break;
                case "DcEcvMain":
                    _updateIniFileUrl = _updateBaseUrl + "/dcecv_files.ini";
                    _remoteVersionFilePath = System.IO.Path.Combine(Application.StartupPath, @"UDat\dcecv_files_remote.ini");
                    _localVersionFilePath = System.IO.Path.Combine(Application.StartupPath, @"UDat\dcecv_files.ini");
                    break;
                case "SolnorenTodayCsInq":
                    _updateIniFileUrl = _updateBaseUrl + "/SolnorenTodayCsInq_files.ini";
                    _remoteVersionFilePath = System.IO.Path.Combine(Application.StartupPath, SCIni.REMOTE_SOLNOREN_MAIN_INI_PATH);
                    _localVersionFilePath = System.IO.Path.Combine(Application.StartupPath, SCIni.LOCAL_SOLNOREN_MAIN_INI_PATH);
                    break;
                default:
                    // An unrecognised type, including null, is treated like SolnorenMain, with a
                    // time-stamped remote path.
                    _updateIniFileUrl = _updateBaseUrl + "/SOLNOREN_files.ini";
                    _remoteVersionFilePath = MakeRemoteFilePath();
                    _localVersionFilePath = System.IO.Path.Combine(Application.StartupPath, SCIni.LOCAL_SOLNOREN_MAIN_INI_PATH);
                    break;
            }
        }

        /// <summary>
        /// 중복되지 않는 remote 파일 경로 생성
        /// </summary>
        /// <returns></returns>
        private string MakeRemoteFilePath()
        {
            // Splits the fixed remote path at its dots and rebuilds it from the first two pieces,
            // so the constant is expected to hold exactly one dot, before the extension.
            string[] iniPaths = SCIni.REMOTE_SOLNOREN_MAIN_INI_PATH.Split('.');
            // The format mmssFFF gives minutes, seconds and up to three fraction digits with
            // trailing zeros dropped. For a path name.ini at 12:34:56.780 the result is
            // name_345678.ini. The hour is not included, so the same name can recur an hour later.
            string transIniPath = iniPaths[0] + "_" + DateTime.Now.ToString("mmssFFF") + "." + iniPaths[1];
            return Path.Combine(Application.StartupPath, transIniPath);
        }

        /// <summary>
        /// Reports whether the server demands a full reinstall: the integer FullInstallVer in the
        /// Install section of the downloaded list must exceed the local one. It is false when
        /// either value is missing, empty or not an integer. For example, server 5 and client 4
        /// give true; server 5 and client 5 give false.
        /// </summary>
        public bool CheckReintall()
        {
            bool bReInstall = false;
            string fullInstallVerServer = SCIni.GetEntryValue("Install", "FullInstallVer", _remoteVersionFilePath, null);
            string fullInstallVerClient = SCIni.GetEntryValue("Install", "FullInstallVer", _localVersionFilePath, null);

            int iFullInstallVerServer = 0;
            int iFullInstallVerClient = 0;

            if (!string.IsNullOrEmpty(fullInstallVerServer) && !string.IsNullOrEmpty(fullInstallVerClient))
            {
                if (Int32.TryParse(fullInstallVerServer, out iFullInstallVerServer) && Int32.TryParse(fullInstallVerClient, out iFullInstallVerClient))
                {
                    if (iFullInstallVerServer > iFullInstallVerClient)
                    {
                        bReInstall = true;
                    }
                }
            }

            return bReInstall;

        }

        /// <summary>
        /// Removes the downloaded list without catching errors, unlike the guarded deletion at the
        /// end of CheckVersionFile.
        /// </summary>
        public void DeleteRemoteFile() 
        {
            if (File.Exists(_remoteVersionFilePath))
            {
                File.Delete(_remoteVersionFilePath);
            }
        }

        /// <summary>
        /// Runs the whole update check in a fixed order: full reinstall, updater replacement, file
        /// versions, the plugin check, and finally deletion of the downloaded list. The downloaded
        /// list must already be on disk, since every step reads it.
        /// </summary>
        public bool CheckVersionFile(ref bool bFullInstall, string progId, LoginInfo LI = null)
        {
            // When a full reinstall is needed, the method returns false at once with bFullInstall
            // true. This leaves the downloaded list in place and PappyrusPluginUpdate unchanged.
            bFullInstall = this.CheckReintall();

            if (bFullInstall)
            {
                return false;
            }
            else
            {
                bool bUpdateUpdater = false;
                string updaterVerServer = SCIni.GetEntryValue("Install", "UpdaterVer", _remoteVersionFilePath, null);
                string updaterVerClient = SCIni.GetEntryValue("Install", "UpdaterVer", _localVersionFilePath, null);

                // The updater is replaced when the server's UpdaterVer is a larger integer than
                // the local one, or when the server gives a value and the local ini has none. No
                // server value means no replacement.
                if (!string.IsNullOrEmpty(updaterVerServer) && !string.IsNullOrEmpty(updaterVerClient))
                {
                    int iUpdaterVerServer = 0;
                    int iUpdaterVerClient = 0;

                    if (Int32.TryParse(updaterVerServer, out iUpdaterVerServer) && Int32.TryParse(updaterVerClient, out iUpdaterVerClient))
                    {
                        if (iUpdaterVerServer > iUpdaterVerClient)
                        {
                            bUpdateUpdater = true;
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(updaterVerServer))
                {
                    bUpdateUpdater = true;
                }

                if (bUpdateUpdater)
                {
                    string url = _updateBaseUrl + "/SolnorenMain/Bin/SolnorenViewerUpdater.exe";
                    string SolnorenViewerUpdater = Application.StartupPath + @"\SolnorenViewerUpdater.exe";
                    string SolnorenViewerUpdaterTmp = Application.StartupPath + @"\SolnorenViewerUpdater.tmp";
                    // The program id SGVU swaps in a different updater executable and its temp
                    // name; every other id uses the viewer updater.
                    if (progId == "SGVU")
                    {
                        url = _updateBaseUrl + "/SolnorenMain/Bin/SolnorenUrgngDocRcrdUpdater.exe";
                        SolnorenViewerUpdater = Application.StartupPath + @"\SolnorenUrgngDocRcrdUpdater.exe";
                        SolnorenViewerUpdaterTmp = Application.StartupPath + @"\SolnorenUrgngDocRcrdUpdater.tmp";
                    }
                    // A leftover temp file from an earlier run is removed first. A failure here is
                    // only logged, and the download below then tries to write over that file.
                    if (File.Exists(SolnorenViewerUpdaterTmp))
                    {
                        try
                        {
                            File.Delete(SolnorenViewerUpdaterTmp);
                        }
                        catch (IOException e)
                        {
                            SCLog.Error("기존 파일을 삭제에 실패했습니다." + e.Message);
                        }
                        catch (NotSupportedException e)
                        {
                            SCLog.Error("기존 파일을 삭제에 실패했습니다." + e.Message);
                        }
                        catch (UnauthorizedAccessException e)
                        {
                            SCLog.Error("기존 파일을 삭제에 실패했습니다." + e.Message);
                        }
                        catch (Exception e)
                        {
                            SCLog.Error("기존 파일을 삭제에 실패했습니다." + e.Message);
                        }
                    }
                    // The download goes straight to the temp name, with no proxy. A failed
                    // download throws out of this method before the existing updater is touched
                    // and before the downloaded list is deleted.
                    using (WebClient client = new WebClient())
                    {
                        client.Proxy = null;
                        client.DownloadFile(url, SolnorenViewerUpdaterTmp);
                    }
                    // The old executable is replaced only after a complete download, by a delete
                    // and then a move. If either step fails, the error is logged and the temp file
                    // remains for the next run to clear.
                    try
                    {
                        if (File.Exists(SolnorenViewerUpdater))
                        {
                            File.Delete(SolnorenViewerUpdater);
                        }
                        File.Move(SolnorenViewerUpdaterTmp, SolnorenViewerUpdater);
                    }
                    catch (IOException e)
                    {
                        SCLog.Error("원격1 파일을 삭제에 실패했습니다." + e.Message);
                    }
                    catch (NotSupportedException e)
                    {
                        SCLog.Error("원격1 파일을 삭제에 실패했습니다." + e.Message);
                    }
                    catch (UnauthorizedAccessException e)
                    {
                        SCLog.Error("원격1 파일을 삭제에 실패했습니다." + e.Message);
                    }
                    catch (Exception e)
                    {
                        SCLog.Error("원격1 파일을 삭제에 실패했습니다." + e.Message);
                    }
                }
                bUpdateUpdater = false;

                // The updater result is discarded here. From this point the return value reports
                // whether CheckVersionFile() finds a newer file, and the plugin check below may
                // also set it.
                bUpdateUpdater = CheckVersionFile();

                _pappyrusPluginUpdate = false;

                // The plugin check runs only for web logins whose user id contains
                // SolnorenTodayCsInq. Other logins, and a null LI, leave the plugin flag false.
                if(LI != null && LI.loginType == LoginInfo.LoginType.WEB)
                {
                    if(LI.userId.IndexOf("SolnorenTodayCsInq") >= 0)
                    {
                        //버전 체크를 할때 pappyrus 플러그인이 설치가 안된 경우에는 에러가 발생할수 있으므로 체크를 한다.
                        string agentVerInfo = SolnorenHttp.Get(SolnorenUtil.GetConfigValue("PappyrusVersionServer_agent", null));
                        string scVerInfo = SolnorenHttp.Get(SolnorenUtil.GetConfigValue("PappyrusVersionServer_sc", null));

                        //sc 버전 정보가 version:0,0,0으로 나올수도 있어서 설치를 넣어줌
                        string remoteVersion = SCIni.GetEntryValue("Install", "PappyrusPluginVersion", _remoteVersionFilePath, null);
                        string localVersion = SCIni.GetEntryValue("Install", "PappyrusPluginVersion", _localVersionFilePath, null);
                        // An update is needed in three cases: the PappyrusPluginVersion entries of
                        // the two ini files differ (including one being missing), either HTTP
                        // response is empty, or the sc response reports the all-zero version. Both
                        // the plugin flag and the return value are then set.
                        if (remoteVersion != localVersion || agentVerInfo == "" || scVerInfo == "" || scVerInfo == "agentCallback('version:0,0,0')")
                        {
                            _pappyrusPluginUpdate = true;
                            bUpdateUpdater = true;
                        }
                    }
                }

                // The downloaded list is deleted once it has been read, so GetUpdateFileList and
                // UpdateIndividuallyAsync need a new download after this method. A failed delete
                // is only logged.
                if (File.Exists(_remoteVersionFilePath))
                {
                    try
                    {
                        File.Delete(_remoteVersionFilePath);
                    }
                    catch (IOException e)
                    {
                        SCLog.Error("원격2 파일을 삭제에 실패했습니다." + e.Message);
                    }
                    catch (NotSupportedException e)
                    {
                        SCLog.Error("원격2 파일을 삭제에 실패했습니다." + e.Message);
                    }
                    catch (UnauthorizedAccessException e)
                    {
                        SCLog.Error("원격2 파일을 삭제에 실패했습니다." + e.Message);
                    }
                    catch (Exception e)
                    {
                        SCLog.Error("원격2 파일을 삭제에 실패했습니다." + e.Message);
                    }

                }
                return bUpdateUpdater;
            }
        }

        /// <summary>
        /// Returns true at the first entry outside the Install section whose server version is
        /// newer than the local one, comparing them as System.Version values. Sections come from
        /// the downloaded list only, so files listed only in the local ini are ignored.
        /// </summary>
        public bool CheckVersionFile()
        {
            string[] remoteSectionNames = SCIni.GetSectionNames(_remoteVersionFilePath);
            if (remoteSectionNames != null)
            {
                foreach (string remoteSectionName in remoteSectionNames)
                {
                    if (remoteSectionName != "Install")
                    {
                        string[] remoteEntryNames = SCIni.GetEntryNames(remoteSectionName, _remoteVersionFilePath);
                        if (remoteEntryNames != null)
                        {
                            foreach (string remoteEntryName in remoteEntryNames)
                            {
                                string remoteEntryValue = SCIni.GetEntryValue(remoteSectionName, remoteEntryName, _remoteVersionFilePath, null).Replace("=", "");
                                string localEntryValue = SCIni.GetEntryValue(remoteSectionName, remoteEntryName, _localVersionFilePath, null).Replace("=", "");

                                if (string.IsNullOrEmpty(remoteEntryValue))
                                {
                                    remoteEntryValue = "0.0.0.0";
                                }
                                if (string.IsNullOrEmpty(localEntryValue))
                                {
                                    localEntryValue = "0.0.0.0";
                                }

                                Version rVer = new Version(remoteEntryValue);
                                Version lVer = new Version(localEntryValue);

                                if (lVer.CompareTo(rVer) < 0)
                                {
                                    // Newer ODECV and IDECV entries count only when one of that
                                    // pair's files already exists in the startup folder. Otherwise
                                    // the entry is skipped and the scan goes on.
                                    if (remoteEntryName.IndexOf("ODECVApplication.exe") > -1 || remoteEntryName.IndexOf("ODECVIKVM.dll") > -1)
                                    {
                                        if (File.Exists(Path.Combine(Application.StartupPath, "ODECVApplication.exe")) || File.Exists(Path.Combine(Application.StartupPath, "ODECVIKVM.dll")))
                                        {
                                            return true;
                                        }
                                    }
                                    else if (remoteEntryName.IndexOf("IDECVApplication.exe") > -1 || remoteEntryName.IndexOf("IDECVIKVM.dll") > -1)
                                    {
                                        if (File.Exists(Path.Combine(Application.StartupPath, "IDECVApplication.exe")) || File.Exists(Path.Combine(Application.StartupPath, "IDECVIKVM.dll")))
                                        {
                                            return true;
                                        }
                                    }
                                    else
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 소프트웨어 업데이트 정보 파일을 가져온다.
        /// </summary>
        /// <returns>업데이트 파일 획득 여부</returns>
        public bool GetRemoteVersionFile()
        {
            // Delegates to DownloadRemoteVersionFile with no change of behaviour.
            return DownloadRemoteVersionFile();
        }

        /// <summary>
        /// 서버정보화일을 가져온다.
        /// </summary>
        /// <returns>서버정보화일 다운로드 성공여부</returns>
        public bool DownloadRemoteVersionFile()
        {
            bool ret = false;
            SCLog.Debug("다운로드 시작");
            try
            {
                // The previous downloaded list is deleted before the request. Unlike
                // DownloadFileAsync, a failed download therefore leaves no downloaded list on
                // disk.
                FileInfo fi = new FileInfo(_remoteVersionFilePath);
                if (fi.Exists)
                {
                    fi.Delete();
                }
                using (WebClient client = new WebClient())
                {
                    client.Proxy = null;
                    client.DownloadFile(_updateIniFileUrl, _remoteVersionFilePath);
                    ret = true;
                }
            }
            catch (WebException e)
            {
                // Only a WebException is caught and turned into false; an error while deleting the
                // old file, or any other exception, propagates to the caller.
                SCLog.Error("remote version 파일을 가져오는데 실패했습니다.");
                SCLog.Error("WebException : {0}", e.Message);
                return ret;
            }
            SCLog.Debug("다운로드 종료");

            return ret;
        }
        /// <summary>
        /// 서버 버전파일을 다운로드한다.
        /// </summary>
        /// <returns></returns>
        public Task<bool> DownloadUpdateIniFileAsync()
        {
            // This asynchronous counterpart writes through DownloadFileAsync's temp file, so a
            // failed request keeps the previous downloaded list.
            return DownloadFileAsync(_updateIniFileUrl, _remoteVersionFilePath);
        }
        /// <summary>
        /// 파일을 다운로드한다.
        /// </summary>
        /// <param name="url">경로</param>
        /// <param name="filePath">파일명</param>
        /// <returns></returns>
        public async Task<bool> DownloadFileAsync(string url, string filePath)
        {
            // The download goes to a temp file beside the target, which it replaces only once
            // complete, so a failed request leaves the file in place.
            FileInfo fi = new FileInfo(filePath + ".tmp");
            if (fi.Exists)
            {
                fi.Delete();
            }
            try
            {
                using (WebClient client = new WebClient() { Proxy = null })
                {
                    // A WebException is logged and not rethrown; whether the download counts is
                    // decided only from the temp file that is left afterwards.
                    await client.DownloadFileTaskAsync(url, fi.FullName);
                }
            }
            catch (WebException e)
            {
                SCLog.Error("remote version 파일을 가져오는데 실패했습니다.");
                SCLog.Error("WebException : {0}", e.Message);
            }
            
            // Refresh is needed because FileInfo caches Exists and Length from before the
            // download.
            fi.Refresh();
            // Under Mono a failed download leaves an empty file: it counts as no download.
            if (fi.Exists && fi.Length == 0)
            {
                fi.Delete();
                return false;
            }
            if (fi.Exists)
            {
                // The copy overwrites the target, then the temp file is removed. A result of true
                // means a nonempty file reached the target path.
                File.Copy(fi.FullName, filePath, true);
                fi.Delete();
                return true;
            }
            return false;
        }

        /// <summary>
        /// 개별 업데이트한다.
        /// </summary>
        /// <param name="updaterFileName">업데이트 파일이름</param>
        /// <param name="processName">프로세스명</param>
        /// <param name="sectionName">섹션</param>
        /// <returns></returns>
        public async Task<bool> UpdateIndividuallyAsync(string updaterFileName, string processName = null, string sectionName = null)
        {
            if(sectionName == null)
            {
                sectionName = "Bin";
            }
            // Versions are compared as plain strings, so any difference, newer or older, triggers
            // a download. A file missing from both ini files counts as current.
            string remoteFileVersion = SCIni.GetEntryValue(sectionName, updaterFileName, _remoteVersionFilePath);
            bool ret;
            if (remoteFileVersion != SCIni.GetEntryValue(sectionName, updaterFileName, _localVersionFilePath))
            {
                if(processName == null)
                {
                    processName = Application.ProductName;
                }
                // The URL is base/process/section/file, with the process defaulting to
                // Application.ProductName. For file A.dll, no section and process SolnorenMain, it
                // is base + /SolnorenMain/Bin/A.dll, saved as A.dll in the startup folder.
                ret = await DownloadFileAsync(_updateBaseUrl + "/" + processName + "/" + sectionName + "/" + updaterFileName,
                                    Path.Combine(Application.StartupPath, updaterFileName));
                
                // The local ini is updated only after a successful download, so a file that failed
                // to download is retried on the next run.
                if (ret) SCIni.SetIniValue(sectionName, updaterFileName, remoteFileVersion, _localVersionFilePath);
            } else
            {
                ret = true;
            }
            return ret;
        }
        /// <summary>
        /// 지정된 파일업데이트한다.
        /// </summary>
        /// <param name="preUpdaterFileNameList">업데이트파일이름</param>
        /// <returns></returns>
        public async Task<bool> UpdateAsync(params string[] preUpdaterFileNameList)
        {
            // Files are updated one at a time in the given order, and the loop stops at the first
            // failure. Files updated before that failure stay updated and recorded. An empty list
            // returns true.
            bool ret = true;
            foreach (string updaterFileName in preUpdaterFileNameList)
            {
                ret = await UpdateIndividuallyAsync(updaterFileName);
                if (!ret)
                {
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// 업데이트파일을 가져온다.
        /// </summary>
        /// <returns></returns>
        public List<string> GetUpdateFileList()
        {
            // Lists entry names outside the Install section whose server and local values differ
            // as strings, in either direction. Unlike CheckVersionFile(), there is no ODECV and
            // IDECV filtering. Only names are returned, not sections, so a name changed in two
            // sections appears twice.
            List<string> retVal = new List<string>();

            string[] remoteSectionNames = SCIni.GetSectionNames(_remoteVersionFilePath);
            if (remoteSectionNames != null)
            {
                foreach (string remoteSectionName in remoteSectionNames)
                {
                    if (remoteSectionName != "Install")
                    {
                        string[] remoteEntryNames = SCIni.GetEntryNames(remoteSectionName, _remoteVersionFilePath);
                        if (remoteEntryNames != null)
                        {
                            foreach (string remoteEntryName in remoteEntryNames)
                            {
                                if (SCIni.GetEntryValue(remoteSectionName, remoteEntryName, _remoteVersionFilePath) != SCIni.GetEntryValue(remoteSectionName, remoteEntryName, _localVersionFilePath))
                                {
                                    retVal.Add(remoteEntryName);
                                }
                                
                            }
                        }
                    }
                }
            }
            return retVal;
        }
    }
}
