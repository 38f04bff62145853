/*
 * Compares a local version list with a copy downloaded from the server, then downloads the local
 * files that differ. GetChkUpdateLst saves the server list in the temp folder, parses both lists
 * and returns the server entries that are new or changed. FileUpdate downloads each of those
 * entries into the local folder. Only when every download succeeded does it copy the temp list
 * over the local one; it then deletes the temp copy. FileUpdate therefore needs GetChkUpdateLst to
 * run first, with a server file name equal to localIniFileName. Errors are shown through
 * SCUtil.ShowMsg and swallowed, so the methods return partial or empty lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.IO;
using TorriNex.Model;

namespace TorriNex.Component
{
    public class SCUpdate
    {
        /// <summary>
        /// Ini파일을 Read하여 최신 Version과 현재 Version에 따른
        /// Update를 할 List를 반환
        /// </summary>
        /// <param name="localIniFilePath">txt 파일 위치</param>
        /// <returns></returns>
        public static IReadOnlyList<SCUpdateKeyData> GetChkUpdateLst(string localIniFilePath, string serverIniFilePath)
        {
            // An empty list comes back both when nothing differs and after an error message has
            // been shown.
            List<SCUpdateKeyData> retVal = new List<SCUpdateKeyData>();

            try
            {
                string serverIniFileTempPath = Path.Combine(Path.GetTempPath(), Path.GetFileName(serverIniFilePath));
                string errorMsg = "";

                if (!FileDownload(serverIniFilePath, serverIniFileTempPath, out errorMsg))
                {
                    SCUtil.ShowMsg("오류", errorMsg);
                    return retVal;
                }
                
                List<SCUpdateKeyData> localUpdateLst = GetVersionData(localIniFilePath);
                List<SCUpdateKeyData> serverUpdateLst = GetVersionData(serverIniFileTempPath);

                retVal = GetUpdateLst(localUpdateLst, serverUpdateLst);
                //localLst이 없으면 모두 다 Return
                return retVal;
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }          
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);                
            }                        

            return retVal;
        }

        /// <summary>
        /// 업데이트 해야할 File을 List를 가지고 File을 다운로드 하여
        /// File을 최신화
        /// </summary>        
        /// <param name="localUpdatePath"></param>
        /// <param name="localIniFileName"></param>
        /// <param name="severUpdatePath"></param>
        /// <param name="updateLst"></param>
        /// <param name="fileUpdateProgress"></param>
        /// <returns></returns>
        public static IReadOnlyList<SCUpdateKeyData> FileUpdate(string localUpdatePath, string localIniFileName, string severUpdatePath, 
                                                                IReadOnlyList<SCUpdateKeyData> updateLst, Action<SCUpdateKeyData, int, int> fileUpdateProgress = null)
        {
            List<SCUpdateKeyData> retVal = new List<SCUpdateKeyData>();

            try
            {
                // Target folders are created before any download, because a download into a
                // missing folder fails.
                CreateForders(localUpdatePath, updateLst);
                // doneCnt starts at 1 and is post-incremented, so progress is 1-based: the third
                // of five files reports (item, 3, 5).
                int doneCnt = 1;
                int totalCnt = updateLst.Count;
                
                foreach (SCUpdateKeyData item in updateLst)
                {
                    // The category is upper-cased and ROOT is removed from it, so root entries
                    // land directly under localUpdatePath. Category Root, FilePath bin and
                    // FileName a.dll give bin\a.dll, while Category Plugins gives
                    // PLUGINS\bin\a.dll.
                    string localFilePath = Path.Combine(item.Category.ToUpper().Replace("ROOT", ""), item.FilePath, item.FileName);
                    // Only the file name is appended to the server folder, so every entry is
                    // fetched from that one folder whatever its category or subfolder.
                    string severFilePath = severUpdatePath + "/" + item.FileName;
                    string targetFilePath = Path.Combine(localUpdatePath, localFilePath);
                    string errorMsg;
                    // A target that resolves outside localUpdatePath, such as a name containing
                    // ..\, is not downloaded and is recorded as failed with an error message.
                    if (IsInsideFolder(localUpdatePath, targetFilePath))
                    {
                        item.IsVerChange = FileDownload(severFilePath, targetFilePath, out errorMsg);
                    }
                    else
                    {
                        item.IsVerChange = false;
                        errorMsg = "업데이트 경로가 올바르지 않습니다.";
                    }
                    item.ErrorMsg = errorMsg;

                    // IsVerChange and ErrorMsg are written onto the caller's own entries, so the
                    // returned list holds those same objects with their outcome filled in.
                    retVal.Add(item);

                    if (fileUpdateProgress != null)
                    {                        
                        fileUpdateProgress(item, doneCnt++, totalCnt);
                    }
                    // Each file adds a 250 ms pause, so twenty files add five seconds.
                    System.Threading.Thread.Sleep(250);
                }

                // The local list is replaced only when every file succeeded; otherwise it keeps
                // the old versions and the next check lists the same entries again. All is true
                // for an empty list, so an empty updateLst still copies the temp list.
                if (retVal.All(x => x.IsVerChange))
                {
                    FileCopy(Path.Combine(Path.GetTempPath(), localIniFileName), Path.Combine(localUpdatePath, localIniFileName), true);
                }
                // The temp copy is deleted whether or not it was copied; File.Delete does not
                // treat a missing file as an error.
                FileDelete(Path.Combine(Path.GetTempPath(), localIniFileName));

                return retVal;
            }
            catch (ArgumentNullException anEx)
            {
                SCUtil.ShowMsg("오류", anEx.Message);
            }
            catch(ArgumentException aEx)
            { 
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }          

            return retVal;
        }

        /// <summary>
        /// 로컬 파일 CoPY
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <param name="destFile"></param>
        /// <param name="overwrite"></param>
        private static bool FileCopy(string sourceFile, string destFile, bool overwrite = true)
        {
            // With overwrite true an existing destination is replaced; any failure is shown and
            // reported as false.
            try
            {
                File.Copy(sourceFile, destFile, overwrite);                                
                return true;
            }
            catch (UnauthorizedAccessException unEx)
            {
                SCUtil.ShowMsg("오류", unEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (PathTooLongException pathEx_)
            {
                SCUtil.ShowMsg("오류", pathEx_.Message);
            }
            catch (DirectoryNotFoundException dnfEx)
            {
                SCUtil.ShowMsg("오류", dnfEx.Message);
            }
            catch (NotSupportedException nuEx)
            {
                SCUtil.ShowMsg("오류", nuEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return false;
        }

        /// <summary>
        /// 로컬 파일 Delete
        /// </summary>
        /// <param name="fileNamePath"></param>
        private static bool FileDelete(string fileNamePath)
        {
            // Failures are shown and reported as false, and the caller does not check the result.
            try
            {
                File.Delete(fileNamePath);
                return true;
            }
            catch (UnauthorizedAccessException unEx)
            {
                SCUtil.ShowMsg("오류", unEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (PathTooLongException pathEx_)
            {
                SCUtil.ShowMsg("오류", pathEx_.Message);
            }
            catch (DirectoryNotFoundException dnfEx)
            {
                SCUtil.ShowMsg("오류", dnfEx.Message);
            }
            catch (NotSupportedException nuEx)
            {
                SCUtil.ShowMsg("오류", nuEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return false;
        }

        /// <summary>
        /// 로컬 PATH에 Update 폴더 생성
        /// </summary>        
        /// <param name="localUpdatePath"></param>
        /// <param name="updateLst"></param>
        private static bool CreateForders(string localUpdatePath, IReadOnlyList<SCUpdateKeyData> updateLst)
        {
            try
            {
                List<string> stringLst = updateLst.Select(x => x.Category).Distinct().ToList();
                //ROOT가 아닌 폴더를 먼저 생성
                foreach (string item in stringLst)
                {
                    if (!item.ToUpper().Equals("ROOT"))
                    {
                        // A category that resolves outside localUpdatePath is skipped without a
                        // message.
                        string categoryPath = Path.Combine(localUpdatePath, item);
                        if (IsInsideFolder(localUpdatePath, categoryPath))
                        {
                            CreateForder(categoryPath);
                        }
                    }
                }
                stringLst = updateLst.Select(x => x.Category + @"\" + x.FilePath).Distinct().ToList();
                //Category 폴더 안 폴더를 생성
                foreach (string item in stringLst)
                {
                    // Removing ROOT\ maps root entries onto localUpdatePath itself. Category ROOT
                    // with FilePath bin gives <base>\ROOT\bin, then <base>\bin. An entry with no
                    // folder gives <base>\ROOT\, then <base>\, which already exists, so nothing is
                    // created. The replacement is case-sensitive.
                    string subPath = Path.Combine(localUpdatePath, item).Replace(@"ROOT\", "");
                    if (IsInsideFolder(localUpdatePath, subPath))
                    {
                        CreateForder(subPath);
                    }
                }

                return true;
            }
            catch (ArgumentNullException anEx)
            {
                SCUtil.ShowMsg("오류", anEx.Message);
            }
            catch(ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }                                    

            return false;
        }        

        /// <summary>
        /// 대상 경로가 기준 폴더 안에 있는지 확인
        /// </summary>
        /// <param name="basePath"></param>
        /// <param name="targetPath"></param>
        private static bool IsInsideFolder(string basePath, string targetPath)
        {
            // Both paths are made absolute first, so .. segments are resolved before comparing; an
            // empty base means the current directory.
            string sep = Path.DirectorySeparatorChar.ToString();
            string baseFull = Path.GetFullPath(string.IsNullOrEmpty(basePath) ? "." : basePath);
            if (!baseFull.EndsWith(sep))
            {
                baseFull += sep;
            }
            string targetFull = Path.GetFullPath(targetPath);
            // A target equal to the base folder itself, written without a trailing separator,
            // counts as inside; all comparisons ignore case.
            if (!targetFull.EndsWith(sep) && string.Equals(targetFull + sep, baseFull, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            return targetFull.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 폴더 생성
        /// </summary>
        /// <param name="pathStr"></param>
        private static bool CreateForder(string pathStr)
        {
            try
            {
                // Returns true only when a folder was created. An existing folder gives false with
                // no message, and callers do not check the result.
                if (!Directory.Exists(pathStr))
                {
                    Directory.CreateDirectory(pathStr);
                    return true;
                }
            }
            catch (UnauthorizedAccessException unEx)
            {
                SCUtil.ShowMsg("오류", unEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (PathTooLongException pathEx_)
            {
                SCUtil.ShowMsg("오류", pathEx_.Message);
            }
            catch (DirectoryNotFoundException dnfEx)
            {
                SCUtil.ShowMsg("오류", dnfEx.Message);
            }
            catch (NotSupportedException nuEx)
            {
                SCUtil.ShowMsg("오류", nuEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return false;
        }

        /// <summary>
        /// 업데이트 할 버전 정보
        /// </summary>
        /// <param name="fileNamePath"></param>
        /// <returns></returns>
        private static List<SCUpdateKeyData> GetVersionData(string fileNamePath)
        {
            List<SCUpdateKeyData> fileData = new List<SCUpdateKeyData>();

            try
            {
                // When SCUtil.IsEmpty reports the path empty, an empty list is returned without
                // reading anything.
                if (SCUtil.IsEmpty(fileNamePath)) return fileData;
                string line = string.Empty;
                string category = string.Empty;
                //업데이트 버전 파일 읽기
                using (StreamReader sr = new StreamReader(fileNamePath))
                {
                    // Blank lines and lines starting with # are skipped. A [Name] line sets the
                    // category for the lines after it, and a path=version line adds one entry.
                    // Lines before the first header get an empty category.
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (string.IsNullOrWhiteSpace(line)) continue;

                        if (!line.Trim().StartsWith("#"))
                        {
                            if (line.Trim().StartsWith("["))
                            {
                                // Brackets are removed anywhere in the line, so [Root] becomes
                                // Root.
                                category = line.Replace("[", "").Replace("]", "").Trim();

                            }
                            else if (line.Trim().Length > 0)
                            {
                                // Only the first two parts are used and neither is trimmed.
                                // bin\a.dll=1.2 gives FilePath bin, FileName a.dll and Version
                                // 1.2, and a.dll=1 gives an empty FilePath. a=1=2 keeps Version 1,
                                // spaces around = stay in the name and version, and a line without
                                // = is ignored.
                                string[] lineArg = line.Trim().Split('=');

                                if (lineArg.Length >= 2)
                                {
                                    SCUpdateKeyData updateCodeData = new SCUpdateKeyData()
                                    {
                                        Category = category,
                                        FilePath = Path.GetDirectoryName(lineArg[0]),
                                        FileName = Path.GetFileName(lineArg[0]),
                                        Version = lineArg[1],
                                        IsVerChange = false
                                    };

                                    fileData.Add(updateCodeData);
                                }
                            }
                        }
                    }
                }

                return fileData;
            }
            catch (UnauthorizedAccessException unEx)
            {
                SCUtil.ShowMsg("오류", unEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (PathTooLongException pathEx_)
            {
                SCUtil.ShowMsg("오류", pathEx_.Message);
            }
            catch (DirectoryNotFoundException dnfEx)
            {
                SCUtil.ShowMsg("오류", dnfEx.Message);
            }
            catch (NotSupportedException nuEx)
            {
                SCUtil.ShowMsg("오류", nuEx.Message);
            }
            catch (Exception ex)
            {
                // A missing file ends here with an empty list, since FileNotFoundException matches
                // none of the more specific catches above.
                SCUtil.ShowMsg("오류", ex.Message);
            }           

            // A failure part way through reading returns the entries parsed before it.
            return fileData;
        }

        /// <summary>
        /// 업데이트가 필요한 정보만 찾기
        /// </summary>
        /// <param name="localLst"></param>
        /// <param name="serverLst"></param>        
        /// <returns></returns>
        private static List<SCUpdateKeyData> GetUpdateLst(List<SCUpdateKeyData> localLst, List<SCUpdateKeyData> serverLst)
        {
            List<SCUpdateKeyData> needUpdateLst = new List<SCUpdateKeyData>();

            try
            {
                // When both lists have a VERSION entry with the same version string, nothing is
                // returned and individual files are not compared. If either list lacks one, every
                // file is compared.
                SCUpdateKeyData localVersion = localLst.FirstOrDefault(x => x.Category.ToUpper().Equals("VERSION"));
                SCUpdateKeyData serverVersion = serverLst.FirstOrDefault(x => x.Category.ToUpper().Equals("VERSION"));

                if (localVersion != null && serverVersion != null)
                {
                    if (serverVersion.Version.Equals(localVersion.Version))
                    {
                        return needUpdateLst;
                    }
                }

                // The VERSION entries are removed from the caller's lists themselves, so they are
                // never treated as files to download.
                localLst.RemoveAll(x => x.Category.ToUpper().Equals("VERSION"));
                serverLst.RemoveAll(x => x.Category.ToUpper().Equals("VERSION"));

                //server의 Count만 체크
                foreach (SCUpdateKeyData serverData in serverLst)
                {
                    // A local entry matches only on exact, case-sensitive category, file name and
                    // folder; the first match is used.
                    SCUpdateKeyData localData = localLst.Where(x =>
                                                                x.Category.Equals(serverData.Category)
                                                                && x.FileName.Equals(serverData.FileName)
                                                                && x.FilePath.Equals(serverData.FilePath)
                                                              ).FirstOrDefault();
                    if (localData != null)
                    {
                        // Any difference in version text counts, so a lower server version, or
                        // 1.10 against 1.1, is also updated. Server entries with no local match
                        // are added, and entries found only locally are ignored.
                        if (serverData.Version != localData.Version)
                        {
                            needUpdateLst.Add(serverData);
                        }
                    }
                    else
                    {
                        needUpdateLst.Add(serverData);
                    }
                }

                return needUpdateLst;
            }
            catch (ArgumentNullException anEx)
            {
                SCUtil.ShowMsg("오류", anEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }

            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }           

            return needUpdateLst;
        }

        /// <summary>
        /// 파일 다운로드(Get 방식)
        /// </summary>
        /// <param name="serverFilePath"></param>
        /// <param name="localFilePath"></param>
        /// <returns></returns>
        private static bool FileDownload(string serverFilePath, string localFilePath, out string errorMsg)
        {
            // Returns true with an empty message on success and false with a message on any
            // failure; web errors take their message from the server response. An existing file at
            // localFilePath is overwritten.
            try
            {
                errorMsg = "";
                using (WebClient client = new WebClient())
                {
                    // A relative or malformed serverFilePath makes the Uri constructor throw,
                    // which ends in the general catch.
                    Uri uri = new Uri(serverFilePath);
                    client.DownloadFile(uri, localFilePath);
                    return true;
                }
            }
            catch (ArgumentNullException anEx)
            {
                errorMsg = anEx.Message;
            }
            catch (WebException webEx)
            {
                errorMsg = GetWebException(webEx);
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return false;
        }

        private static string GetWebException(WebException webEx)
        {
            string errorMsg = "";
            try
            {
                // With no response, as when the connection could not be made, the exception's own
                // message is used.
                var resp = webEx.Response;
                if (resp == null)
                {
                    return webEx.Message;
                }
                // With a response, its body text becomes the error message; an empty body falls
                // back to a fixed message, and any failure while reading returns that exception's
                // message.
                using (Stream data = resp.GetResponseStream())
                {
                    using (var reader = new StreamReader(data))
                    {
                        errorMsg = reader.ReadToEnd();
                    }
                }

                if (SCUtil.IsEmpty(errorMsg))
                {
                    errorMsg = "서버 호출 오류가 발생했습니다.";
                }

                return errorMsg;
            }
            catch (ArgumentNullException anEx)
            {
                return anEx.Message;
            }
            catch (WebException wEx)
            {
                return wEx.Message;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

    }

}
