/*
 * Holds one case's download job: records, each with its files and documents, and each document
 * with the merge sources it is built from. Callers track each document through four stages
 * (download, merge, watermark, PDF encryption) by record ID and document name, and read each stage
 * back as an integer code. Every lookup scans RecordDataList in order. Temp folders are built as
 * strings under the drive root of OutputResultPath, and setting that property rewrites every merge
 * SavePath from the current lists. Fill the lists before setting OutputResultPath, or call
 * SetSaveTempPath again after filling them.
 */
using EltaVia.Quaneto.Rdr.Log;
using System;
using System.IO;
using System.Collections.Generic;

namespace EltaVia.Quaneto.Rdr.Data
{
    /// <summary>
    /// Holds the document list of one case download plus the options that steer temp paths and
    /// compression; documents are looked up by RecordID and then DocName.
    /// </summary>
    public class FileListData
    {
        /// <summary>
        /// Each DocData carries one of these values per stage, and IsCommonFileCompleted uses it
        /// too. The Get*State methods turn it into 0 for NONE, 1 for SUCCESS, -1 for FAIL and 2 for
        /// RUNNING.
        /// </summary>
        public enum PROCESSSTATE //개별 Doc PROCESSING 상태 코드
        {
            NONE,
            RUNNING,
            SUCCESS,
            FAIL
        }

        /// <summary>
        /// The methods of this class only store this value and reset it to NONE; none of them
        /// branch on it.
        /// </summary>
        public enum DOWNLOADTYPE //자료표 다운로드 유형 구분 코드
        {
            NONE,
            PDF,
            SDV,
            COMPRESS,
        }
        private DOWNLOADTYPE _DownloadType;
        private string _DefaultName;
        private string _Show;
        private string _Local;
        /// <summary>
        /// The compress manager treats only the exact string "Y" as turned on. It then looks for
        /// each document's PDF in a RecordID\DocSerial subfolder of ScUpdate instead of directly in
        /// ScUpdate.
        /// </summary>
        private string _Compress;
        private string _AutoStart;
        /// <summary>
        /// The compress manager joins this name to OutputResultPath with a backslash to get the
        /// archive path.
        /// </summary>
        private string _SDVFileName;
        /// <summary>
        /// Every lookup walks this list in order, so for duplicate RecordIDs most methods only see
        /// the first record with that ID.
        /// </summary>
        private List<RecordData> _RecordDataList;
        private List<CommonFileData> _CommonFileList;
        private CaseInfo _CaseInfo;
        /// <summary>
        /// Only the drive root of this path is used for temp folders. The compress manager also
        /// writes the archive directly into this folder.
        /// </summary>
        private string _OutputResultPath;
        private string _PDFPassword;
        private PROCESSSTATE _IsCommonFileCompleted; //전자표지, 부속문서 다운로드 상태

        public DOWNLOADTYPE DownloadType
        {
            get
            {
                return _DownloadType;
            }
            set
            {
                _DownloadType = value;
            }
        }

        public string DefaultName
        {
            get
            {
                return _DefaultName;
            }
            set
            {
                _DefaultName = value;
            }
        }

        public string Show
        {
            get
            {
                return _Show;
            }
            set
            {
                _Show = value;
            }
        }

        public string Local
        {
            get
            {
                return _Local;
            }
            set
            {
                _Local = value;
            }
        }

        public string Compress
        {
            get
            {
                return _Compress;
            }
            set
            {
                _Compress = value;
            }
        }

        public string AutoStart
        {
            get
            {
                return _AutoStart;
            }
            set
            {
                _AutoStart = value;
            }
        }

        public string SDVFileName
        {
            get
            {
                return _SDVFileName;
            }
            set
            {
                _SDVFileName = value;
            }
        }

        /// <summary>
        /// Replacing the list here does not recompute merge SavePaths; only the OutputResultPath
        /// setter or a direct SetSaveTempPath call does that.
        /// </summary>
        public List<RecordData> RecordDataList
        {
            get
            {
                return _RecordDataList;
            }
            set
            {
                _RecordDataList = value;
            }
        }

        public List<CommonFileData> CommonFileList
        {
            get
            {
                return _CommonFileList;
            }
            set
            {
                _CommonFileList = value;
            }
        }

        public CaseInfo CaseInfo
        {
            get
            {
                return _CaseInfo;
            }
            set
            {
                _CaseInfo = value;
            }
        }

        public string OutputResultPath
        {
            get
            {
                return _OutputResultPath;
            }
            set
            {
                _OutputResultPath = value;
                // Setting the output path also recomputes every merge SavePath, because temp
                // folders derive from its drive; the constructor's empty value therefore runs this
                // over an empty list.
                SetSaveTempPath();
            }
        }

        public string PDFPassword
        {
            get
            {
                return _PDFPassword;
            }
            set
            {
                _PDFPassword = value;
            }
        }
        public PROCESSSTATE IsCommonFileCompleted
        {
            get
            {
                return _IsCommonFileCompleted;
            }
            set
            {
                _IsCommonFileCompleted = value;
            }
        }

        /// <summary>
        /// Values are assigned through the properties, so the OutputResultPath setter runs here and
        /// calls SetSaveTempPath.
        /// </summary>
        public FileListData()
        {
            Show = string.Empty;
            Local = string.Empty;
            DownloadType = DOWNLOADTYPE.NONE;
            DefaultName = string.Empty;
            Compress = string.Empty;
            AutoStart = string.Empty;
            SDVFileName = string.Empty;
            // RecordDataList has to exist before OutputResultPath is assigned, because the setter
            // iterates it; assigning the path first would iterate a null list.
            RecordDataList = new List<RecordData>();
            CommonFileList = new List<CommonFileData>();
            CaseInfo = new CaseInfo();
            PDFPassword = string.Empty;
            // The empty path does no harm at this point: SetSaveTempPath reaches GetTempPath only
            // inside its document loop, and the new list has no documents.
            OutputResultPath = string.Empty;
            IsCommonFileCompleted = PROCESSSTATE.NONE;
        }

        /// <summary>
        /// SDVFileName, PDFPassword, OutputResultPath and comTaskTypCd are not reset here.
        /// </summary>
        public void InitFileListData()
        {
            // The lists and the CaseInfo object are emptied in place rather than replaced, so code
            // holding references to them sees the cleared contents. IsCommonFileCompleted also
            // keeps its value, and because OutputResultPath is not assigned, SetSaveTempPath does
            // not run.
            Show = string.Empty;
            Local = string.Empty;
            DownloadType = DOWNLOADTYPE.NONE;
            DefaultName = string.Empty;
            Compress = string.Empty;
            AutoStart = string.Empty;
            RecordDataList.Clear();
            CommonFileList.Clear();
            CaseInfo.cortCd = string.Empty;
            CaseInfo.cortNm = string.Empty;
            CaseInfo.csNo = string.Empty;
            CaseInfo.csNm = string.Empty;
        }

        /// <summary>
        /// Returns the first record whose RecordID matches, or null. A null recordid throws, since
        /// Equals is called on it.
        /// </summary>
        public RecordData GetSelectedDataList(string recordid)
        {
            foreach (RecordData data in RecordDataList)
            {
                if (recordid.Equals(data.RecordID))
                {
                    return data;
                }
            }
            return null;
        }

        /// <summary>
        /// RUNNING yields an empty string, the same as NONE.
        /// </summary>
        public string GetDownloadStateView(PROCESSSTATE state)
        {
            // Any state not tested below, RUNNING included, leaves this empty default.
            string ret = string.Empty;

            if (state == PROCESSSTATE.NONE)
            {
                ret = "";
            }
            else if (state == PROCESSSTATE.SUCCESS)
            {
                ret = "완료";
            }
            else if (state == PROCESSSTATE.FAIL)
            {
                ret = "실패";
            }

            return ret;
        }

        /// <summary>
        /// Returns 1 when all four stages succeeded, 0 when none started, -1 when any failed and 2
        /// when mixed or running. A missing document gives -1 from every getter.
        /// </summary>
        public int GetDownloadPrcoessState(string recordID, string name)
        {
            // Each getter rescans the records on its own, so one call walks RecordDataList four
            // times.
            int result = 0;
            int iDownloadState = GetDownloadState(recordID, name);
            int iMergeState = GetMergeState(recordID, name);
            int iWatermarkState = GetWatermarkState(recordID, name);
            int iPDFEncryptState = GetPDFEncryptState(recordID, name);

            // The all-success test runs before the failure test, so one state can only yield 1
            // when no stage failed.
            if (iDownloadState == 1 && iMergeState == 1 && iWatermarkState == 1 && iPDFEncryptState == 1)
            {
                result = 1;
            }
            else if (iDownloadState == 0 && iMergeState == 0 && iWatermarkState == 0 && iPDFEncryptState == 0)
            {
                result = 0;
            }
            else if ((iDownloadState == -1 || iMergeState == -1 || iWatermarkState == -1) || iPDFEncryptState == -1)
            {
                result = -1;
            }
            else
            {
                result = 2;
            }
            return result;
        }

        /*
         * DownloadState - 다운로드
         */
        public void SetDownloadState(string recordID, string name, PROCESSSTATE state)
        {
            // Only the first record with the ID is searched, because of the break below. An
            // unknown record or document changes nothing and reports nothing.
            foreach (RecordData record in RecordDataList)
            {
                if (recordID.Equals(record.RecordID))
                {
                    foreach (DocData docData in record.DocList)
                    {
                        // Unlike the getters this does not stop at the first match, so duplicate
                        // DocNames all receive the state.
                        if (name.Equals(docData.DocName))
                        {
                            docData.DownloadState = state;
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Returns 0 for NONE, 1 for SUCCESS, 2 for RUNNING and -1 for FAIL or an unknown document.
        /// </summary>
        public int GetDownloadState(string recordID, string name)
        {
            int result = -1;

            foreach (RecordData record in RecordDataList)
            {
                if (recordID.Equals(record.RecordID))
                {
                    foreach (DocData docData in record.DocList)
                    {
                        if (name.Equals(docData.DocName))
                        {
                            if (docData.DownloadState == PROCESSSTATE.NONE)
                                result = 0;
                            else if (docData.DownloadState == PROCESSSTATE.SUCCESS)
                                result = 1;
                            else if (docData.DownloadState == PROCESSSTATE.FAIL)
                                result = -1;
                            else if (docData.DownloadState == PROCESSSTATE.RUNNING)
                                result = 2;
                            // Stops at the first document with this name, so with duplicate names
                            // the first one's state is reported, although the setter wrote all of
                            // them.
                            break;
                        }
                    }
                    // A document that only exists under a later record with the same ID reads as
                    // -1 here, while GetDocData would still find it.
                    break;
                }
            }
            return result;
        }

        /*
         *  Merge
         */
        public void SetMergeState(string recordID, string name, PROCESSSTATE state)
        {
            // Same search as SetDownloadState, but it writes IsMergeState.
            foreach (RecordData record in RecordDataList)
            {
                if (recordID.Equals(record.RecordID))
                {
                    foreach (DocData docData in record.DocList)
                    {
                        if (name.Equals(docData.DocName))
                        {
                            docData.IsMergeState = state;
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Same search and code mapping as GetDownloadState, read from IsMergeState.
        /// </summary>
        public int GetMergeState(string recordID, string name)
        {
            int result = -1;
            foreach (RecordData record in RecordDataList)
            {
                if (recordID.Equals(record.RecordID))
                {
                    foreach (DocData docData in record.DocList)
                    {
                        if (name.Equals(docData.DocName))
                        {
                            if (docData.IsMergeState == PROCESSSTATE.NONE)
                                result = 0;
                            else if (docData.IsMergeState == PROCESSSTATE.SUCCESS)
                                result = 1;
                            else if (docData.IsMergeState == PROCESSSTATE.FAIL)
                                result = -1;
                            else if (docData.IsMergeState == PROCESSSTATE.RUNNING)
                                result = 2;
                            break;
                        }
                    }
                    break;
                }
            }
            return result;
        }

        /*
         *  Watermark
         */
        public void SetWaterMarkState(string recordID, string name, PROCESSSTATE state)
        {
            // Same search as SetDownloadState, but it writes IsWatermarkState.
            foreach (RecordData record in RecordDataList)
            {
                if (recordID.Equals(record.RecordID))
                {
                    foreach (DocData docData in record.DocList)
                    {
                        if (name.Equals(docData.DocName))
                        {
                            docData.IsWatermarkState = state;
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Same search and code mapping as GetDownloadState, read from IsWatermarkState.
        /// </summary>
        public int GetWatermarkState(string recordID, string name)
        {
            int result = -1;
            foreach (RecordData record in RecordDataList)
            {
                if (recordID.Equals(record.RecordID))
                {
                    foreach (DocData docData in record.DocList)
                    {
                        if (name.Equals(docData.DocName))
                        {
                            if (docData.IsWatermarkState == PROCESSSTATE.NONE)
                                result = 0;
                            else if (docData.IsWatermarkState == PROCESSSTATE.SUCCESS)
                                result = 1;
                            else if (docData.IsWatermarkState == PROCESSSTATE.FAIL)
                                result = -1;
                            else if (docData.IsWatermarkState == PROCESSSTATE.RUNNING)
                                result = 2;
                            break;
                        }
                    }
                    break;
                }
            }
            return result;
        }

        /*
         *  PDF Encryption
         */
        public void SetPDFEncryptState(string recordID, string name, PROCESSSTATE state)
        {
            // Same search as SetDownloadState, but it writes IsPDFEncryptState.
            foreach (RecordData record in RecordDataList)
            {
                if (recordID.Equals(record.RecordID))
                {
                    foreach (DocData docData in record.DocList)
                    {
                        if (name.Equals(docData.DocName))
                        {
                            docData.IsPDFEncryptState = state;
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Same search and code mapping as GetDownloadState, read from IsPDFEncryptState.
        /// </summary>
        public int GetPDFEncryptState(string recordID, string name)
        {
            int result = -1;
            foreach (RecordData record in RecordDataList)
            {
                if (recordID.Equals(record.RecordID))
                {
                    foreach (DocData docData in record.DocList)
                    {
                        if (name.Equals(docData.DocName))
                        {
                            if (docData.IsPDFEncryptState == PROCESSSTATE.NONE)
                                result = 0;
                            else if (docData.IsPDFEncryptState == PROCESSSTATE.SUCCESS)
                                result = 1;
                            else if (docData.IsPDFEncryptState == PROCESSSTATE.FAIL)
                                result = -1;
                            else if (docData.IsPDFEncryptState == PROCESSSTATE.RUNNING)
                                result = 2;
                            break;
                        }
                    }
                    break;
                }
            }
            return result;
        }

        /*
         * Getter
         */

        public Dictionary<string, string> GetRecordURL(string recordID, string name)
        {
            // Maps each source FileID to its SavePath for the document's merge list. Keys are
            // added in the order the merge list gives them, and a repeated ID keeps its first
            // path.
            Dictionary<string, string> mergeIDPath = new Dictionary<string, string>();
            // The result maps a file's FileAddress to the SavePath of the merge entry that names
            // it. An unknown record or document leaves it empty.
            Dictionary<string, string> addrPath = new Dictionary<string, string>();

            try
            {
                //현재 파일의 Merge 리스트내 MergeFileID만큼 merge file에 있는 FileAddress에 대한 경로 파악
                foreach (RecordData record in RecordDataList)
                {
                    if (recordID.Equals(record.RecordID))
                    {
                        foreach (DocData docData in record.DocList)
                        {
                            if (name.Equals(docData.DocName))
                            {
                                foreach (MergeData mdata in docData.MergeList)
                                {
                                    if (!mergeIDPath.ContainsKey(mdata.MergeFileID))
                                    {
                                        mergeIDPath.Add(mdata.MergeFileID, mdata.SavePath);
                                    }
                                    else
                                    {
                                        //Log
                                        SCLog.Error("Merge File ID 중복 오류 - mergeFileID : {0}", mdata.MergeFileID);
                                    }
                                }
                                break;
                            }
                        }
                        break;
                    }
                }

                //현재 Record의 파일 리스트에 파일 아이디별 매칭(ID->ADDRESS)
                foreach (RecordData record in RecordDataList)
                {
                    if (recordID.Equals(record.RecordID))
                    {
                        foreach (KeyValuePair<string, string> item in mergeIDPath)
                        {
                            foreach (FileData fData in record.FileList)
                            {
                                if (item.Key.Equals(fData.FileID))
                                {
                                    if (!addrPath.ContainsKey(fData.FileAddress))
                                    {
                                        addrPath.Add(fData.FileAddress, item.Value);
                                    }
                                    else
                                    {
                                        //Log
                                        SCLog.Error("File Address 중복 오류 - File Addr : {0}", fData.FileAddress);
                                    }
                                    // Only the first file with a matching FileID is used for each
                                    // merge ID.
                                    break;
                                }
                            }
                        }
                        break;
                    }
                }
            }
            catch (IOException ee)
            {
                SCLog.Error(ee.Message);
            }

            return addrPath;
        }

        /// <summary>
        /// Returns 0 both for an unknown record or document and for a document with an empty merge
        /// list, so callers cannot tell these cases apart.
        /// </summary>
        public int GetMergeCount(string recordID, string name)
        {
            int result = 0;

            foreach (RecordData record in RecordDataList)
            {
                if (recordID.Equals(record.RecordID))
                {
                    foreach (DocData docData in record.DocList)
                    {
                        if (name.Equals(docData.DocName))
                        {
                            result = docData.MergeList.Count;
                            break;
                        }
                    }
                    break;
                }
            }
            return result;
        }

        public string GetBaseTempPath()
        {
            // Temp folders sit at the drive root of OutputResultPath, e.g. "D:\out" gives
            // "D:\ScTempCrm\"; an empty path throws.
            string drive = Directory.GetDirectoryRoot(OutputResultPath);
            // GetDirectoryRoot already ends with a separator, so the folder name is appended
            // directly.
            string path = drive + "ScTempCrm\\";
            return path;
        }

        /// <summary>
        /// Example: with OutputResultPath "D:\out", "R1\3" gives "D:\ScTempCrm\ScUpdate\R1\3", and
        /// null or blank gives "D:\ScTempCrm\ScUpdate". Neither form has a trailing backslash, so
        /// callers add one before a file name. The method only builds the string; it does not
        /// create any folder.
        /// </summary>
        public string GetTempPath(string subPath = null)
        {
            string basePath = GetBaseTempPath();
            string addPath = "ScUpdate";
            string path = null;
            if (!string.IsNullOrWhiteSpace(subPath))
            {
                path = basePath + addPath + "\\" + subPath;
            }
            else
            {
                path = basePath + addPath;
            }
            return path;
        }

        /// <summary>
        /// Builds a path the same way as GetTempPath, but under ScMergeInfo. The string is built
        /// only; no folder is created.
        /// </summary>
        public string GetTempPath_MergeInfo(string subPath = null)
        {
            string basePath = GetBaseTempPath();
            string addPath = "ScMergeInfo";
            string path = null;
            if (!string.IsNullOrWhiteSpace(subPath))
            {
                path = basePath + addPath + "\\" + subPath;
            }
            else
            {
                path = basePath + addPath;
            }
            return path;
        }

        /// <summary>
        /// Builds a path the same way as GetTempPath, but under ScMergeAgain.
        /// </summary>
        public string GetTempPath_MergeAgain(string subPath = null)
        {
            string basePath = GetBaseTempPath();
            string addPath = "ScMergeAgain";
            string path = null;
            if (!string.IsNullOrWhiteSpace(subPath))
            {
                path = basePath + addPath + "\\" + subPath;
            }
            else
            {
                path = basePath + addPath;
            }
            return path;
        }

        /// <summary>
        /// Builds a path the same way as GetTempPath, but under ScDf.
        /// </summary>
        public string GetTempPath_Decrypted(string subPath = null)
        {
            string basePath = GetBaseTempPath();
            string addPath = "ScDf";
            string path = null;
            if (!string.IsNullOrWhiteSpace(subPath))
            {
                path = basePath + addPath + "\\" + subPath;
            }
            else
            {
                path = basePath + addPath;
            }

            return path;
        }

        public int GetDownloadPercent(string recordID, string name)
        {
            foreach (RecordData record in RecordDataList)
            {
                if (recordID.Equals(record.RecordID))
                {
                    foreach (DocData docData in record.DocList)
                    {
                        if (name.Equals(docData.DocName))
                        {
                            // The compress manager adds to this value while writing and tops it up
                            // to 100 once a document's compression succeeds.
                            return docData.DownloadPercent;
                        }
                    }
                    break;
                }
            }
            // -1 means the record or the document was not found.
            return -1;
        }

        /// <summary>
        /// Returns the first common file whose Commonfile_ID matches, or null. A null ID argument
        /// throws, since Equals is called on it.
        /// </summary>
        public CommonFileData GetCommonFile(string commonfileID)
        {
            foreach (CommonFileData commondata in CommonFileList)
            {
                if (commonfileID.Equals(commondata.Commonfile_ID))
                {
                    return commondata;
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike the other lookups this keeps scanning later records with the same ID.
        /// </summary>
        public DocData GetDocData(string recordID, string fileName)
        {
            foreach (RecordData recordData in RecordDataList)
            {
                if (recordID.Equals(recordData.RecordID))
                {
                    foreach (DocData docData in recordData.DocList)
                    {
                        if (fileName.Equals(docData.DocName))
                        {
                            return docData;
                        }
                    }
                }
            }
            // Null is returned only after every record has been checked.
            return null;
        }
        /*
         * 임시경로 정보를 Merge리스트 내 경로정보에 설정
         */
        public void SetSaveTempPath()
        {
            // Sets SavePath on each merge entry whose MergeFileID matches a FileID in the same
            // record. An entry with no match keeps the SavePath it already had.
            string basePath = string.Empty;

            foreach (RecordData recordData in RecordDataList)
            {
                foreach (DocData docData in recordData.DocList)
                {
                    // This runs once per document, so a list with no documents never reaches
                    // GetBaseTempPath. With documents present and an empty OutputResultPath, the
                    // call throws. Example: "D:\out" with FileID "F7" gives
                    // "D:\ScTempCrm\ScUpdate\F7.pdf".
                    basePath = GetTempPath(null);

                    foreach (MergeData mergeData in docData.MergeList)
                    {
                        // Every file in the record is compared; if two files share the ID, the
                        // last one assigned wins, and both produce the same path.
                        foreach (FileData fileData in recordData.FileList)
                        {
                            /* MergeFileID(File의 ID) 추출에 대한 Path를 결합하여 파일명까지 획득한다. */
                            if (mergeData.MergeFileID.Equals(fileData.FileID))
                            {
                                // Every merge source lands flat in ScUpdate as FileID.pdf, so
                                // equal FileIDs in different records share one file.
                                mergeData.SavePath = basePath + "\\" + fileData.FileID + ".pdf";
                            }
                        }
                    }
                }
            }
        }
    }
}
