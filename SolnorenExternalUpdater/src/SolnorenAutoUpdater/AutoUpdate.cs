/*
 * Keeps a locally installed application's files in step with an update server by comparing two INI
 * version lists, one local and one freshly downloaded. The application type given to the
 * constructor picks which list names are used, and command-line arguments pick which config file
 * supplies the server URL. GetRemoteVersionFile downloads the server's list into a "_remote" file,
 * and CompareVersionFile diffs that list entry by entry against the local list to build download
 * descriptors. StoreLocalUpdateFailedEntry records the old values of entries that could not be
 * applied, and ReplaceVersionFile makes the remote list the new local list. GetReleaseNote
 * separately fetches a release note and accumulates it in Dat\release.log.
 */
using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Net;
using Quaneto.Cm.Log;
using Quaneto.Cm.Util;

namespace SolnorenAutoUpdater
{
    internal class AutoUpdate
    {
        /// <summary>
        /// Selects the file names in every switch below. Unknown values, and "DOKLIB" and "NEBU",
        /// get the SOLNOREN names.
        /// </summary>
        private string _applicationType;
        private string _updateServerUrl;
        private string _remoteVersionFilePath;
        /// <summary>
        /// Absolute path under the startup directory; ReplaceVersionFile overwrites this file with
        /// the downloaded list.
        /// </summary>
        public string _localVersionFilePath;
        /// <summary>
        /// Raw command-line arguments. GetConfigValue reads index 1 for the two External types and
        /// index 2 for all others, so the array must be long enough for the type in use.
        /// </summary>
        private string[] _arg;

        /// <summary>
        /// Both fields must be assigned before GetConfigValue runs, because it reads
        /// _applicationType and _arg. Otherwise it would throw on null during construction.
        /// </summary>
        public AutoUpdate(string applicationType, string[] args)
        {
            _applicationType = applicationType;
            _arg = args;
            var updateServerUrl = GetConfigValue("UpdateServerUrl");

            switch (applicationType)
            {
                case "DOKLIB":
                    _updateServerUrl = updateServerUrl + "/SOLNOREN_files.ini";
                    _remoteVersionFilePath = Path.Combine(System.Windows.Forms.Application.StartupPath, @"Dat\SOLNOREN_files_remote.ini");
                    _localVersionFilePath = Path.Combine(System.Windows.Forms.Application.StartupPath, @"Dat\SOLNOREN_files.ini");
                    break;
                case "ODOKLIB":
                    _updateServerUrl = updateServerUrl + "/odecv_files.ini";
                    _remoteVersionFilePath = Path.Combine(System.Windows.Forms.Application.StartupPath, @"Dat\odecv_files_remote.ini");
                    _localVersionFilePath = Path.Combine(System.Windows.Forms.Application.StartupPath, @"Dat\odecv_files.ini");
                    break;
                case "NEBU":
                    _updateServerUrl = updateServerUrl + "/SOLNOREN_files.ini";
                    _remoteVersionFilePath = Path.Combine(System.Windows.Forms.Application.StartupPath, @"Dat\SOLNOREN_files_remote.ini");
                    _localVersionFilePath = Path.Combine(System.Windows.Forms.Application.StartupPath, @"Dat\SOLNOREN_files.ini");
                    break;
                case "SolnorenCourtDownloader":
                    _updateServerUrl = updateServerUrl + "/SolnorenCourtDownloader_files.ini";
                    _remoteVersionFilePath = Path.Combine(System.Windows.Forms.Application.StartupPath, @"Dat\SolnorenCourtDownloader_files_remote.ini");
                    _localVersionFilePath = Path.Combine(System.Windows.Forms.Application.StartupPath, @"Dat\SolnorenCourtDownloader_files.ini");
                    break;
                case "SolnorenDownloader":
                    _updateServerUrl = updateServerUrl + "/SolnorenDownloader_files.ini";
                    _remoteVersionFilePath = Path.Combine(System.Windows.Forms.Application.StartupPath, @"Dat\SolnorenDownloader_files_remote.ini");
                    _localVersionFilePath = Path.Combine(System.Windows.Forms.Application.StartupPath, @"Dat\SolnorenDownloader_files.ini");
                    break;
                case "SolnorenCaseRecord":
                    _updateServerUrl = updateServerUrl + "/SolnorenCaseRecord_files.ini";
                    _remoteVersionFilePath = Path.Combine(System.Windows.Forms.Application.StartupPath, @"Dat\SolnorenCaseRecord_files_remote.ini");
                    _localVersionFilePath = Path.Combine(System.Windows.Forms.Application.StartupPath, @"Dat\SolnorenCaseRecord_files.ini");
                    break;
                case "SolnorenExternalDownloader":
                    _updateServerUrl = updateServerUrl + "/SolnorenExternalDownloader_files.ini";
                    _remoteVersionFilePath = Path.Combine(System.Windows.Forms.Application.StartupPath, @"Dat\SolnorenExternalDownloader_files_remote.ini");
                    _localVersionFilePath = Path.Combine(System.Windows.Forms.Application.StartupPath, @"Dat\SolnorenExternalDownloader_files.ini");
                    break;
                case "SolnorenExternalCaseRecord":
                    _updateServerUrl = updateServerUrl + "/SolnorenExternalCaseRecord_files.ini";
                    _remoteVersionFilePath = Path.Combine(System.Windows.Forms.Application.StartupPath, @"Dat\SolnorenExternalCaseRecord_files_remote.ini");
                    _localVersionFilePath = Path.Combine(System.Windows.Forms.Application.StartupPath, @"Dat\SolnorenExternalCaseRecord_files.ini");
                    break;
                default:
                    _updateServerUrl = updateServerUrl + "/SOLNOREN_files.ini";
                    _remoteVersionFilePath = Path.Combine(System.Windows.Forms.Application.StartupPath, @"Dat\SOLNOREN_files_remote.ini");
                    _localVersionFilePath = Path.Combine(System.Windows.Forms.Application.StartupPath, @"Dat\SOLNOREN_files.ini");
                    break;
            }
        }

        public void Update()
        {
        }

        public void ReplaceVersionFile()
        {
            try
            {
                // The copy overwrites the local list, and the remote file is deleted only after
                // the copy succeeds. If the copy throws, the downloaded list stays in place and
                // nothing is deleted.
                File.Copy(_remoteVersionFilePath, _localVersionFilePath, true);
                File.Delete(_remoteVersionFilePath);
                SCLog.Info("{0} delete", _remoteVersionFilePath);
            }
            catch (IOException iox)
            {
                // Failures are logged and swallowed, so callers get no signal that the local list
                // was not replaced.
                SCLog.Error("버전 파일 교체 실패 : {0}", iox.Message);
            }
            catch (Exception ex)
            {
                SCLog.Error("버전 파일 교체 실패 : {0}", ex.Message);
            }
        }

        /// <summary>
        /// Expects the ArrayList built by CompareVersionFile. Each element must be a Hashtable with
        /// string values under "SECTION", "ENTRY" and "OLDVALUE", or the cast in the loop throws.
        /// </summary>
        public void StoreLocalUpdateFailedEntry(ArrayList modFiles)
        {
            string localFileName = string.Empty;

            switch (_applicationType)
            {
                case "ODOKLIB":
                    localFileName = @"Dat\odecv_files.ini";
                    break;
                case "SolnorenCourtDownloader":
                    localFileName = @"Dat\SolnorenCourtDownloader_files.ini";
                    break;
                case "SolnorenDownloader":
                    localFileName = @"Dat\SolnorenDownloader_files.ini";
                    break;
                case "SolnorenCaseRecord":
                    localFileName = @"Dat\SolnorenCaseRecord_files.ini";
                    break;
                case "SolnorenExternalDownloader":
                    localFileName = @"Dat\SolnorenExternalDownloader_files.ini";
                    break;
                case "SolnorenExternalCaseRecord":
                    localFileName = @"Dat\SolnorenExternalCaseRecord_files.ini";
                    break;
                default:
                    localFileName = @"Dat\SOLNOREN_files.ini";
                    break;
            }

            // The name does not depend on the application type: for "Dat\odecv_files.ini" it is
            // "Dat" + "\External_files_failed" + ".ini", giving "Dat\External_files_failed.ini".
            // Every type therefore shares one failed-entry file.
            string failedFilePath = Path.GetDirectoryName(localFileName) + "\\External_files_failed" + Path.GetExtension(localFileName);

            // 실패한 버전파일이 있다면 지워준다.
            if (FileUtils.IsExistFile(failedFilePath))
            {
                // Clearing the file first makes it reflect only this call's modFiles, not failures
                // left over from earlier runs.
                FileUtils.RemoveFile(failedFilePath);
            }

            // 버전파일 정보 업데이트
            foreach (Hashtable fileEntry in modFiles)
            {
                // Writes the pre-update value of each entry, so the failed file holds the version
                // numbers that are still installed for those files.
                SCIni.SetEntryValue((string)(fileEntry["SECTION"]), (string)(fileEntry["ENTRY"]), (string)(fileEntry["OLDVALUE"]), failedFilePath);
            }
        }

        /// <summary>
        /// Returns one Hashtable per remote entry whose value differs from the local value. Each
        /// holds "URL", "SECTION", "ENTRY", "OLDVALUE" and "NEWVALUE". The result is empty when the
        /// remote list has no sections or nothing differs.
        /// </summary>
        public ArrayList CompareVersionFile()
        {
            ArrayList updatefileInfo = new ArrayList();

            string remoteFileName = string.Empty;
            string localFileName = string.Empty;

            switch (_applicationType)
            {
                // These names are relative to the current working directory, unlike the
                // startup-path-based fields that the constructor sets.
                case "ODOKLIB":
                    remoteFileName = @"Dat\odecv_files_remote.ini";
                    localFileName = @"Dat\odecv_files.ini";
                    break;
                case "SolnorenCourtDownloader":
                    remoteFileName = @"Dat\SolnorenCourtDownloader_files_remote.ini";
                    localFileName = @"Dat\SolnorenCourtDownloader_files.ini";
                    break;
                case "SolnorenDownloader":
                    remoteFileName = @"Dat\SolnorenDownloader_files_remote.ini";
                    localFileName = @"Dat\SolnorenDownloader_files.ini";
                    break;
                case "SolnorenCaseRecord":
                    remoteFileName = @"Dat\SolnorenCaseRecord_files_remote.ini";
                    localFileName = @"Dat\SolnorenCaseRecord_files.ini";
                    break;
                case "SolnorenExternalDownloader":
                    remoteFileName = @"Dat\SolnorenExternalDownloader_files_remote.ini";
                    localFileName = @"Dat\SolnorenExternalDownloader_files.ini";
                    break;
                case "SolnorenExternalCaseRecord":
                    remoteFileName = @"Dat\SolnorenExternalCaseRecord_files_remote.ini";
                    localFileName = @"Dat\SolnorenExternalCaseRecord_files.ini";
                    break;
                default:
                    remoteFileName = @"Dat\SOLNOREN_files_remote.ini";
                    localFileName = @"Dat\SOLNOREN_files.ini";
                    break;
            }

            // A null section array skips the whole comparison and yields an empty list. Only
            // sections in the remote list are walked, so entries that exist only locally are never
            // reported.
            string[] remoteSectionNames = SCIni.GetSectionNames(remoteFileName);
            string[] localSectionNames = SCIni.GetSectionNames(localFileName);

            string updateServerUrl = GetConfigValue("UpdateServerUrl");

            if (remoteSectionNames != null)
            {
                foreach (string remoteSectionHeader in remoteSectionNames)
                {
                    // The "Install" section is never diffed, so changes inside it produce no
                    // download entries.
                    if (remoteSectionHeader == "Install")
                    {
                        continue;
                    }

                    SCLog.Debug("=======================================================================");
                    SCLog.Debug("remoteSectionHeader : {0}", remoteSectionHeader);
                    SCLog.Debug("-----------------------------------------------------------------------");

                    string[] remoteEntryNames = SCIni.GetEntryNames(remoteSectionHeader, remoteFileName);

                    if (remoteEntryNames != null)
                    {
                        foreach (string remoteEntry in remoteEntryNames)
                        {
                            // String inequality compares by value. For example, remote "1.0.3"
                            // against local "1.0.2" for entry "X.dll" in section "Bin" adds an
                            // entry, while equal values add nothing.
                            if (SCIni.GetEntryValue(remoteSectionHeader, remoteEntry, remoteFileName) !=
                                SCIni.GetEntryValue(remoteSectionHeader, remoteEntry, localFileName)
                            )
                            {
                                // Agent는 실행중이라 버전이 다른경우 Replace를 하지 못하기 때문에 exe파일은 일단 제외시킨다.
                                if (remoteEntry.IndexOf("SCrecAgentNxgn.exe") > -1)
                                {
                                    // The agent entry is added only for type "BUBJ" with the agent
                                    // executable present beside the updater. In every other case
                                    // the entry is dropped by the continue below.
                                    if (_applicationType == "BUBJ")
                                    {
                                        if (FileUtils.IsExistFile(Path.Combine(System.Windows.Forms.Application.StartupPath, @"SCrecAgentNxgn.exe")))
                                        {
                                            Hashtable storeAgent = new Hashtable();

                                            storeAgent.Add("URL", updateServerUrl + "/ecvdocs/update/files/" + remoteSectionHeader + "/" + remoteEntry);
                                            storeAgent.Add("SECTION", remoteSectionHeader);
                                            storeAgent.Add("ENTRY", remoteEntry);
                                            storeAgent.Add("OLDVALUE", SCIni.GetEntryValue(remoteSectionHeader, remoteEntry, localFileName));
                                            storeAgent.Add("NEWVALUE", SCIni.GetEntryValue(remoteSectionHeader, remoteEntry, remoteFileName));

                                            updatefileInfo.Add(storeAgent);
                                        }
                                    }
                                    continue;
                                }
                                // Any entry whose name contains either of these two names is
                                // consumed here. It is added with an "/orvdocs/update/files/" URL
                                // only if one of the two files exists in the startup directory,
                                // and otherwise it is skipped rather than falling through to the
                                // generic case.
                                if (remoteEntry.IndexOf("ODECVApplication.exe") > -1 || remoteEntry.IndexOf("ODECVIKVM.dll") > -1)
                                {
                                    if (FileUtils.IsExistFile(Path.Combine(System.Windows.Forms.Application.StartupPath, @"ODECVApplication.exe"))
                                        || FileUtils.IsExistFile(Path.Combine(System.Windows.Forms.Application.StartupPath, @"ODECVIKVM.dll")))
                                    {
                                        Hashtable last = new Hashtable();

                                        last.Add("URL", updateServerUrl + "/orvdocs/update/files/" + remoteSectionHeader + "/" + remoteEntry);
                                        last.Add("SECTION", remoteSectionHeader);
                                        last.Add("ENTRY", remoteEntry);
                                        last.Add("OLDVALUE", SCIni.GetEntryValue(remoteSectionHeader, remoteEntry, localFileName));
                                        last.Add("NEWVALUE", SCIni.GetEntryValue(remoteSectionHeader, remoteEntry, remoteFileName));

                                        updatefileInfo.Add(last);
                                    }

                                    continue;
                                }

                                // This works like the branch above for the IDECV pair, except that
                                // the URL path depends on the type: "ODOKLIB" uses
                                // "/orvdocs/update/files/" and all other types use
                                // "/ecvdocs/update/files/".
                                if (remoteEntry.IndexOf("IDECVApplication.exe") > -1 || remoteEntry.IndexOf("IDECVIKVM.dll") > -1)
                                {
                                    if (FileUtils.IsExistFile(Path.Combine(System.Windows.Forms.Application.StartupPath, @"IDECVApplication.exe"))
                                        || FileUtils.IsExistFile(Path.Combine(System.Windows.Forms.Application.StartupPath, @"IDECVIKVM.dll")))
                                    {
                                        string docPath = string.Empty;

                                        if (_applicationType == "ODOKLIB")
                                        {
                                            docPath = "/orvdocs/update/files/";
                                        }
                                        else
                                        {
                                            docPath = "/ecvdocs/update/files/";
                                        }

                                        Hashtable last = new Hashtable();

                                        last.Add("URL", updateServerUrl + docPath + remoteSectionHeader + "/" + remoteEntry);
                                        last.Add("SECTION", remoteSectionHeader);
                                        last.Add("ENTRY", remoteEntry);
                                        last.Add("OLDVALUE", SCIni.GetEntryValue(remoteSectionHeader, remoteEntry, localFileName));
                                        last.Add("NEWVALUE", SCIni.GetEntryValue(remoteSectionHeader, remoteEntry, remoteFileName));

                                        updatefileInfo.Add(last);
                                    }

                                    continue;
                                }

                                // The generic case is reached only by entries matching none of the
                                // special names above. For section "Bin" and entry "X.dll" the URL
                                // is the base URL + "/SgvoMain/Bin/X.dll".
                                Hashtable all = new Hashtable();

                                all.Add("URL", updateServerUrl + "/SgvoMain/" + remoteSectionHeader + "/" + remoteEntry);
                                all.Add("SECTION", remoteSectionHeader);
                                all.Add("ENTRY", remoteEntry);
                                all.Add("OLDVALUE", SCIni.GetEntryValue(remoteSectionHeader, remoteEntry, localFileName));
                                all.Add("NEWVALUE", SCIni.GetEntryValue(remoteSectionHeader, remoteEntry, remoteFileName));

                                updatefileInfo.Add(all);
                            }
                        }
                    }

                }
            }

            return updatefileInfo;
        }

        /// <summary>
        /// Returns true only when DownloadFile completes. A WebException is logged and yields
        /// false, but other exceptions, such as an IO error while removing the old file, propagate
        /// to the caller.
        /// </summary>
        public bool GetRemoteVersionFile()
        {
            bool bRet = false;
            SCLog.Debug("버전 파일 다운로드 시작");
            try
            {
                // Removing the previous download first means a failed download cannot leave a
                // stale remote list that later steps would mistake for a fresh one.
                if (FileUtils.IsExistFile(_remoteVersionFilePath))
                {
                    FileUtils.RemoveFile(_remoteVersionFilePath);
                }

                using (WebClient client = new WebClient())
                {
                    client.Proxy = null; // Proxy 검출하지 않도록 한다.
                    client.DownloadFile(_updateServerUrl, _remoteVersionFilePath);
                    bRet = true;
                }
            }
            catch (WebException wx)
            {
                SCLog.Error("remote version 파일을 가져오는데 실패했습니다.");
                SCLog.Error("WebException : {0}", wx.Message);
                return bRet;
            }
            SCLog.Debug("버전 파일 다운로드 종료");

            return bRet;
        }

        // 보여지는 릴리즈 노트를 미리 다운받는 기능
        public string GetReleaseNote()
        {
            // The local log path is the same for every type; only the server-side file name
            // varies.
            string releaseFilePath = System.Windows.Forms.Application.StartupPath + @"\Dat" + @"\release.log";
            string releaseNote = string.Empty;
            string fileName = "";

            switch (_applicationType)
            {
                case "ODOKLIB":
                    fileName = @"/release.log";
                    break;
                case "SolnorenCourtDownloader":
                    fileName = @"/SolnorenCourtDownloader_release.log";
                    break;
                case "SolnorenDownloader":
                    fileName = @"/SolnorenDownloader_release.log";
                    break;
                case "SolnorenCaseRecord":
                    fileName = @"/SolnorenCaseRecord_release.log";
                    break;
                case "SolnorenExternalDownloader":
                    fileName = @"/SolnorenExternalDownloader_release.log";
                    break;
                case "SolnorenExternalCaseRecord":
                    fileName = @"/SolnorenExternalCaseRecord_release.log";
                    break;
                default:
                    fileName = @"/release.log";
                    break;
            }

            try
            {
                // Reading the config inside the try does not protect against config errors,
                // because only WebException is caught below.
                var updateServerUrl = GetConfigValue("UpdateServerUrl");
                // 서버에서 releaseFile을 가져올 url 생성
                using (WebClient client = new WebClient())
                {
                    client.Proxy = null; // Proxy 검출하지 않도록 한다.
                    // The download happens before any file access, so a network failure leaves
                    // release.log untouched.
                    releaseNote = client.DownloadString(updateServerUrl + fileName);
                }

                // 디렉토리에 log파일을 생성
                if (FileUtils.IsExistFile(releaseFilePath))
                {
                    // An existing log is appended to, not replaced, so notes accumulate across
                    // runs. WriteLine("\r\n") emits the CRLF plus a line terminator, which
                    // separates the new note from the old text.
                    using (FileStream fs = new FileStream(releaseFilePath, FileMode.Append))
                    {
                        using (StreamWriter streamWriter = new StreamWriter(fs))
                        {
                            streamWriter.WriteLine("\r\n");
                            streamWriter.Write(releaseNote);
                        }
                    }
                }
                else
                {
                    // The first run creates the file with just the note text.
                    File.WriteAllText(releaseFilePath, releaseNote);
                }
            }
            catch (WebException wx)
            {
                SCLog.Error("릴리즈 파일 생성 실패했습니다.");
                SCLog.Error("WebException : {0}", wx.Message);
                // On a network failure the caller receives this fixed message instead of note
                // text, so the return value cannot distinguish a real note from the failure
                // message by type.
                fileName = "릴리즈 파일이 생성되지 않았습니다.";
                return fileName;
            }
            return releaseNote;
        }

        /// <summary>
        /// Resolves a config file from the application type and arguments, then returns the named
        /// appSettings value. The key must exist in that file, because a missing key makes
        /// Settings[configStr] null and the .Value access throws.
        /// </summary>
        public string GetConfigValue(string configStr)
        {
            var fileMap = new ExeConfigurationFileMap();
            string exeFileName = "SolnorenApplication";
            if( _applicationType.Equals("SolnorenExternalDownloader") || _applicationType.Equals("SolnorenExternalCaseRecord"))
            {
                // For the two External types, the config base name comes from the second argument.
                // For example, "C:\x\SolnorenExternalDownloader.exe" becomes
                // "SolnorenExternalDownloader".
                exeFileName = Path.GetFileNameWithoutExtension(_arg[1]);
            }
            if (_applicationType.Equals("SolnorenExternalDownloader")||_applicationType.Equals("SolnorenExternalCaseRecord"))
            {
                // External types read "<name>.exe.config" from the startup directory itself, not
                // from Dat, and never look at _arg[2].
                fileMap.ExeConfigFilename  = System.Windows.Forms.Application.StartupPath + @"\" + exeFileName + @".exe.config";
            }
            else if (_arg[2].Contains("ntnjaepan") || _arg[2].Contains("nvnjaepan"))
            {
                fileMap.ExeConfigFilename = System.Windows.Forms.Application.StartupPath + @"\Dat\" + exeFileName + ".dev.config";
            }
            else if (_arg[2].Contains("njaepan"))
            {
                fileMap.ExeConfigFilename = System.Windows.Forms.Application.StartupPath + @"\Dat\" + exeFileName + ".prod.config";
            }
            else
            {
                // Any third argument matching none of the markers falls back to the dev config.
                fileMap.ExeConfigFilename = System.Windows.Forms.Application.StartupPath + @"\Dat\" + exeFileName + ".dev.config";
            }


            // ConfigurationUserLevel.None opens only the mapped file, with no per-user overrides.
            var configuration = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
            var value = configuration.AppSettings.Settings[configStr].Value;
            return value.ToString();
        }
    }
}
