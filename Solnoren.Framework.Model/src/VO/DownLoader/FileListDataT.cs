/*
 * Holds one download job in memory and tracks its progress. Each record pairs a FileList, which
 * maps FileIDs to source addresses, with a DocList of documents; each document carries four stage
 * states, a progress percent, watermark settings and merge parts that point back to FileIDs. Every
 * per-document method first finds a record by RecordID and then a document by DocName. Assigning
 * OutputResultPath runs SetSaveTempPath, which writes each merge part's SavePath from Compress and
 * the records present at that moment. GetRecordURL then reads those paths back, keyed by source
 * address, and GetDownloadPrcoessState folds the four stage codes into one status.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;

namespace Solnoren.Framework.Model.VO.DownLoader
{
    /// <summary>
    /// Holds one download job: the case's records, each record's documents and source files, the
    /// common documents, and the output settings. Lookups match record IDs and document names with
    /// ordinal Equals, so a null argument throws.
    /// </summary>
    public class FileListDataT
    {
        public enum DOWNLOADTYPE
        {
            NONE = 0,
            PDF,
            SDV,
            COMPRESS,
            SOLNOREN,
        }

        /// <summary>
        /// Per-document stage state. The Get*State methods map it to ints: NONE 0, SUCCESS 1, FAIL
        /// -1 and RUNNING 2.
        /// </summary>
        public enum PROCESSSTATE
        {
            /// <summary>
            /// The enum's own numbers differ from the codes the Get*State methods return. Casting
            /// SUCCESS gives 2, not 1, and RUNNING gives 1, not 2, so compare states through those
            /// methods rather than by cast.
            /// </summary>
            NONE = 0,
            RUNNING,
            SUCCESS,
            FAIL,
        }

        #region 멤버 변수

        private DOWNLOADTYPE _DownloadType;
        private string _DefaultName;
        private string _Show;
        private string _Local;
        /// <summary>
        /// Read only by SetSaveTempPath, which treats exactly "Y" as on. The comparison is ordinal,
        /// so "y", "YES" or an empty string all select the shared-folder layout.
        /// </summary>
        private string _Compress;
        private string _AutoStart;
        private string _SDVFileName;

        /// <summary>
        /// Every lookup scans this list in order and stops at the first record whose RecordID
        /// matches. GetDocData is the one exception and keeps searching later records.
        /// </summary>
        private List<RecordData> _RecordDataList;
        private List<CommonFileData> _CommonFileList;
        private CaseInfo _CaseInfo;
        /// <summary>
        /// Base folder for every path that GetTempPath builds. An empty value yields paths that
        /// start at the root of the current drive.
        /// </summary>
        private string _OutputResultPath;
        private string _PDFPassword;


        #endregion 멤버 변수


        #region 멤버 변수 프로퍼티

        public DOWNLOADTYPE DownloadType
        {
            get { return _DownloadType; }
            set { _DownloadType = value; }
        }

        public string DefaultName
        {
            get { return _DefaultName; }
            set { _DefaultName = value; }
        }

        public string Show 
        {
            get { return _Show; }
            set { _Show = value; }
        }

        public string Local
        {
            get { return _Local; }
            set { _Local = value; }
        }

        /// <summary>
        /// Assigning this alone leaves existing SavePath values as they are. They change only when
        /// OutputResultPath is assigned or SetSaveTempPath is called.
        /// </summary>
        public string Compress
        {
            get { return _Compress; }
            set { _Compress = value; }
        }

        public string AutoStart
        {
            get { return _AutoStart; }
            set { _AutoStart = value; }
        }

        public string SDVFileName
        {
            get { return _SDVFileName; }
            set { _SDVFileName = value; }
        }

        /// <summary>
        /// The setter swaps in another list without recomputing any SavePath. Assigning null makes
        /// every lookup throw NullReferenceException as soon as its foreach starts.
        /// </summary>
        public List<RecordData> RecordDataList
        {
            get { return _RecordDataList; }
            set { _RecordDataList = value; }
        }

        public List<CommonFileData> CommonFileList
        {
            get { return _CommonFileList; }
            set { _CommonFileList = value; }
        }

        public CaseInfo CaseInfo
        {
            get { return _CaseInfo; }
            set { _CaseInfo = value; }
        }

        public string OutputResultPath
        {
            get { return _OutputResultPath; }
            // Changing the output folder recomputes every merge part's SavePath, so set Compress
            // and load RecordDataList before assigning this.
            set 
            { 
                _OutputResultPath = value;

                // Runs on every assignment, even when the value is unchanged. A merge part whose
                // MergeFileID matches no FileID in its record keeps whatever SavePath it already
                // had.
                SetSaveTempPath();
            }
        }

        public string PDFPassword
        {
            get { return _PDFPassword; }
            set { _PDFPassword = value; }
        }


        private PROCESSSTATE _IsCommonFileCompleted;

        public PROCESSSTATE IsCommonFileCompleted
        {
            get { return _IsCommonFileCompleted; }
            set { _IsCommonFileCompleted = value; }
        }

        public int PageTotal { get; set; }

        public double accMsec { get; set; }


        #endregion 멤버 변수 프로퍼티




        #region Ctor

        /// <summary>
        /// Strings start empty and lists start allocated, so callers can compare and iterate
        /// without null checks.
        /// </summary>
        public FileListDataT()
        {
            _Show = string.Empty;
            _Local = string.Empty;
            _DownloadType = DOWNLOADTYPE.NONE;
            _DefaultName = string.Empty;
            _Compress = string.Empty;
            _AutoStart = string.Empty;
            _SDVFileName = string.Empty;
            _RecordDataList = new List<RecordData>();
            _CommonFileList = new List<CommonFileData>();
            // CaseInfo's property initializers start all five of its strings as empty.
            _CaseInfo = new CaseInfo();
            _PDFPassword = string.Empty;
            _OutputResultPath = string.Empty;
            _IsCommonFileCompleted = PROCESSSTATE.NONE;
        }


        #endregion Ctor


        #region all Clear

        /// <summary>
        /// Clears the job for reuse. SDVFileName, PDFPassword, OutputResultPath,
        /// IsCommonFileCompleted and CaseInfo.comTaskTypCd keep their values.
        /// </summary>
        public void InitFileListData()
        {
            _Show = string.Empty;
            _Local = string.Empty;
            _DownloadType = DOWNLOADTYPE.NONE;
            _DefaultName = string.Empty;
            _Compress = string.Empty;
            _AutoStart = string.Empty;
            // Clear empties the existing list objects rather than replacing them, so any caller
            // still holding RecordDataList or CommonFileList sees them empty too.
            _RecordDataList.Clear();
            _CommonFileList.Clear();
            // Clearing field by field keeps the same CaseInfo instance, so references to it stay
            // valid after the reset.
            _CaseInfo.cortCd = string.Empty;
            _CaseInfo.cortNm = string.Empty;
            _CaseInfo.csNo = string.Empty;
            _CaseInfo.csNm = string.Empty;
        }



        #endregion all Clear


        #region RecordData 처리

        /// <summary>
        /// Returns the first record whose RecordID equals recordid, or null when there is none.
        /// </summary>
        public RecordData GetSelectedDataList(string recordid)
        {
            RecordData recordData = null;

            foreach (RecordData data in _RecordDataList)
            {
                // recordid is the receiver of Equals. A null recordid throws only when at least
                // one record exists; with an empty list the loop never runs and null is returned.
                if (recordid.Equals(data.RecordID))
                {
                    recordData = data;
                    return recordData;
                }
            }

            return recordData;
        }


        #endregion RecordData 처리



        #region DownLoad_list 다운로드 상태 문자열


        /// <summary>
        /// Only NONE, SUCCESS and FAIL have a label. RUNNING falls through and returns an empty
        /// string.
        /// </summary>
        public string GetDownloadStateView(PROCESSSTATE state)
        {
            string str = string.Empty;

            if (state == PROCESSSTATE.NONE)
            {
                str = "";
            }
            else if (state == PROCESSSTATE.SUCCESS)
            {
                str = "완료";
            }
            else if (state == PROCESSSTATE.FAIL)
            {
                str = "실패";
            }

            return str;
        }


        /// <summary>
        /// Folds the four stage states into one code: 1 when every stage succeeded, 0 when none has
        /// started, -1 when any stage failed or the document isn't found, and 2 otherwise.
        /// </summary>
        public int GetDownloadPrcoessState(string recordID, string name)
        {
            int result = 0;

            // Each call rescans the lists, so one status costs four lookups. A missing record or
            // document makes all four return -1, which ends in the failure branch.
            int nDownlState = GetDownloadState(recordID, name);
            int nMergeState = GetMergeState(recordID, name);
            int nWatermarkState = GetWatermarkState(recordID, name);
            int nPDFEncryptState = GetPDFEncryptState(recordID, name);

            if (nDownlState == 1 && nMergeState == 1 && nWatermarkState == 1 && nPDFEncryptState == 1)
            {
                result = 1;
            }
            else if (nDownlState == 0 && nMergeState == 0 && nWatermarkState == 0 && nPDFEncryptState == 0)
            {
                result = 0;
            }
            else if (nDownlState == -1 || nMergeState == -1 || nWatermarkState == -1 || nPDFEncryptState == -1)
            {
                result = -1;
            }
            else if (nDownlState == 1 && IsMediaFile(recordID, name))
            {
                result = 1;
            }
            else
            {
                // Examples: 2,0,0,0 gives 2 whatever MediaFile is, and 1,1,2,0 gives 2 for a
                // non-media document.
                result = 2;
            }

            return result;
        }

        #endregion  DownLoad_list 다운로드 상태 문자열

        #region DownloadState

        /// <summary>
        /// Sets the state on every document in the first matching record that has this name, then
        /// stops, so a later record with the same ID is never touched.
        /// </summary>
        public void SetDownloadState(string recordID, string name, PROCESSSTATE state)
        {
            foreach (RecordData data in _RecordDataList)
            {
                if (recordID.Equals(data.RecordID))
                {
                    foreach (DocData doc in data.DocList)
                    {
                        // Matching is ordinal and case-sensitive. When no document has the name,
                        // nothing changes and nothing signals it.
                        if (name.Equals(doc.DocName))
                        {
                            doc.DownloadState = state;
                        }
                    }

                    return;
                }
            }

        }

        /// <summary>
        /// Returns -1 when the record or document isn't found, which is the same value as FAIL.
        /// RUNNING gives 2.
        /// </summary>
        public int GetDownloadState(string recordID, string name)
        {
            int nState = -1;
            foreach (RecordData data in _RecordDataList)
            {
                if (recordID.Equals(data.RecordID))
                {
                    {
                        foreach (DocData doc in data.DocList)
                        {
                            if (name.Equals(doc.DocName))
                            {

                                if (doc.DownloadState == PROCESSSTATE.NONE)      //default
                                {
                                    nState = 0;
                                }
                                else if (doc.DownloadState == PROCESSSTATE.SUCCESS)
                                {
                                    nState = 1;
                                }
                                else if (doc.DownloadState == PROCESSSTATE.FAIL)
                                {
                                    nState = -1;
                                }
                                else if (doc.DownloadState == PROCESSSTATE.RUNNING)
                                {
                                    nState = 2;
                                }

                                // The getter stops at the first document with the name, while the
                                // setter updates every one of them. With duplicate names, only the
                                // first one's state is reported.
                                return nState;
                            }
                        }
                    }

                    // The record was found but none of its documents has the name, so the result
                    // is still -1.
                    return nState;
                }
            }

            return nState;
        }

        #endregion

        #region MergeState

        /// <summary>
        /// Same lookup and rules as SetDownloadState, but it writes IsMergeState.
        /// </summary>
        public void SetMergeState(string recordID, string name, PROCESSSTATE state)
        {
            foreach (RecordData data in _RecordDataList)
            {
                if (recordID.Equals(data.RecordID))
                {
                    foreach (DocData doc in data.DocList)
                    {
                        if (name.Equals(doc.DocName))
                        {
                            doc.IsMergeState = state;
                        }
                    }

                    return;
                }
            }

        }


        /// <summary>
        /// Same mapping as GetDownloadState, read from IsMergeState: 0 for NONE, 1 for SUCCESS, -1
        /// for FAIL or not found, and 2 for RUNNING.
        /// </summary>
        public int GetMergeState(string recordID, string name)
        {
            int nState = -1;
            foreach (RecordData data in _RecordDataList)
            {
                if (recordID.Equals(data.RecordID))
                {
                    {
                        foreach (DocData doc in data.DocList)
                        {
                            if (name.Equals(doc.DocName))
                            {

                                if (doc.IsMergeState == PROCESSSTATE.NONE)      //default
                                {
                                    nState = 0;
                                }
                                else if (doc.IsMergeState == PROCESSSTATE.SUCCESS)
                                {
                                    nState = 1;
                                }
                                else if (doc.IsMergeState == PROCESSSTATE.FAIL)
                                {
                                    nState = -1;
                                }
                                else if (doc.IsMergeState == PROCESSSTATE.RUNNING)
                                {
                                    nState = 2;
                                }

                                return nState;
                            }
                        }
                    }

                    return nState;
                }
            }

            return nState;
        }



        /// <summary>
        /// Side effect: when MergePass is true, the document's DownloadPercent is set to 55.
        /// </summary>
        public bool IsMergePass(string recordID, string name)
        {
            bool result = false;

            foreach (RecordData data in _RecordDataList)
            {
                if (recordID.Equals(data.RecordID))
                {
                    {
                        foreach (DocData doc in data.DocList)
                        {
                            if (name.Equals(doc.DocName))
                            {
                                // A missing record or document returns false, which looks the same
                                // as a document that hasn't passed.
                                result = doc.MergePass;

                                if (result)
                                {
                                    // The value is within the clamped range, so it is stored as
                                    // is. It also lowers any higher progress, so 80 drops to 55.
                                    doc.DownloadPercent = 55;
                                }

                                return result;
                            }
                        }
                    }

                    return result;
                }
            }

            return result;
        }


        #endregion


        #region WatermarkState

        /// <summary>
        /// Same lookup and rules as SetDownloadState, writing IsWatermarkState.
        /// </summary>
        public void SetWaterMarkState(string recordID, string name, PROCESSSTATE state)
        {
            foreach (RecordData data in _RecordDataList)
            {
                if (recordID.Equals(data.RecordID))
                {
                    foreach (DocData doc in data.DocList)
                    {
                        if (name.Equals(doc.DocName))
                        {
                            doc.IsWatermarkState = state;
                        }
                    }

                    return;
                }
            }

        }


        /// <summary>
        /// Same mapping as GetDownloadState, read from IsWatermarkState, with -1 shared by FAIL and
        /// not found.
        /// </summary>
        public int GetWatermarkState(string recordID, string name)
        {
            int nState = -1;
            foreach (RecordData data in _RecordDataList)
            {
                if (recordID.Equals(data.RecordID))
                {
                    {
                        foreach (DocData doc in data.DocList)
                        {
                            if (name.Equals(doc.DocName))
                            {

                                if (doc.IsWatermarkState == PROCESSSTATE.NONE )      //default
                                {
                                    nState = 0;
                                }
                                else if (doc.IsWatermarkState == PROCESSSTATE.SUCCESS)
                                {
                                    nState = 1;
                                }
                                else if (doc.IsWatermarkState == PROCESSSTATE.FAIL)
                                {
                                    nState = -1;
                                }
                                else if (doc.IsWatermarkState == PROCESSSTATE.RUNNING)
                                {
                                    nState = 2;
                                }

                                return nState;
                            }
                        }
                    }

                    return nState;
                }
            }

            return nState;
        }

        #endregion

        #region PDFEncrypteState

        /// <summary>
        /// Same lookup and rules as SetDownloadState, writing IsPDFEncryptState.
        /// </summary>
        public void SetPDFEncryptState(string recordID, string name, PROCESSSTATE state)
        {
            foreach (RecordData data in _RecordDataList)
            {
                if (recordID.Equals(data.RecordID))
                {
                    foreach (DocData doc in data.DocList)
                    {
                        if (name.Equals(doc.DocName))
                        {
                            doc.IsPDFEncryptState = state;
                        }
                    }

                    return;
                }
            }

        }


        /// <summary>
        /// Same mapping as GetDownloadState, read from IsPDFEncryptState, with -1 shared by FAIL
        /// and not found.
        /// </summary>
        public int GetPDFEncryptState(string recordID, string name)
        {
            int nState = -1;
            foreach (RecordData data in _RecordDataList)
            {
                if (recordID.Equals(data.RecordID))
                {
                    {
                        foreach (DocData doc in data.DocList)
                        {
                            if (name.Equals(doc.DocName))
                            {

                                if (doc.IsPDFEncryptState == PROCESSSTATE.NONE)      //default
                                {
                                    nState = 0;
                                }
                                else if (doc.IsPDFEncryptState == PROCESSSTATE.SUCCESS)
                                {
                                    nState = 1;
                                }
                                else if (doc.IsPDFEncryptState == PROCESSSTATE.FAIL)
                                {
                                    nState = -1;
                                }
                                else if (doc.IsPDFEncryptState == PROCESSSTATE.RUNNING)
                                {
                                    nState = 2;
                                }

                                return nState;
                            }
                        }
                    }

                    return nState;
                }
            }

            return nState;
        }
        #endregion


        #region RecordURL   

        /// <summary>
        /// Maps each source file address to the temp path its merge part is saved under. Duplicate
        /// merge IDs keep their first SavePath, and an address already in the map keeps its first
        /// path.
        /// </summary>
        public Dictionary<string, string> GetRecordURL(string recordID, string name)
        {
            // Temporary map from MergeFileID to SavePath, gathered from one document before the
            // addresses are resolved.
            Dictionary<string, string> mergeIdList = new Dictionary<string, string>();
            Dictionary<string, string> addrSaveDic = new Dictionary<string, string>();

            try
            {
                foreach (RecordData data in _RecordDataList)
                {
                    if (recordID.Equals(data.RecordID))
                    {
                        foreach (DocData doc in data.DocList)
                        {
                            if (name.Equals(doc.DocName))
                            {

                                foreach (MergeData mergeData in doc.MergeList)
                                {
                                    // ContainsKey and Add throw ArgumentNullException for a null
                                    // MergeFileID. That exception is not an IOException, so it
                                    // leaves this method.
                                    if (mergeIdList.ContainsKey(mergeData.MergeFileID) == false)
                                    {
                                        mergeIdList.Add(mergeData.MergeFileID, mergeData.SavePath);
                                    }
                                }

                                // Only the first document with the name contributes its merge
                                // parts.
                                break;
                            }
                        }

                        // Stops at the first record with the ID whether or not a document matched.
                        // With no match the map stays empty and an empty dictionary is returned.
                        break;
                    }
                }

                // Second pass goes from the merge IDs back to the record's FileList, because only
                // FileData holds the address.
                foreach (RecordData data in _RecordDataList)
                {
                    if (recordID.Equals(data.RecordID))
                    {
                        foreach (KeyValuePair<string, string> entry in mergeIdList)
                        {
                            foreach (FileData fileData in data.FileList)
                            {
                                // Each merge ID takes the first FileData with that FileID; later
                                // files that share the ID are skipped by the break.
                                if (entry.Key.Equals(fileData.FileID))
                                {
                                    if (addrSaveDic.ContainsKey(fileData.FileAddress))
                                    {
                                        break;
                                    }

                                    // Merge IDs with no FileData in the record get no entry, so
                                    // this map can hold fewer entries than GetMergeCount reports.
                                    addrSaveDic.Add(fileData.FileAddress, entry.Value);
                                    break;
                                }
                            }
                        }

                        break;
                    }
                }
            }
            catch (IOException e)
            {
                // Only IOException is caught and written to the debug output, and whatever the map
                // held at that point is still returned.
                Debug.WriteLine(e.ToString());
            }

            return addrSaveDic;
        }

        /// <summary>
        /// Counts every merge part, duplicate IDs included. It returns 0 both when the record or
        /// document is missing and when the document has no parts.
        /// </summary>
        public int GetMergeCount(string recordID, string name)
        {
            int nCnt = 0;

            foreach (RecordData data in this.RecordDataList)
            {
                if (recordID.Equals(data.RecordID))
                {
                    foreach (DocData doc in data.DocList)
                    {
                        if (name.Equals(doc.DocName))
                        {
                            nCnt = doc.MergeList.Count;
                            break;
                        }
                    }

                    break;
                }
            }

            return nCnt;
        }


        #endregion



        #region 임시 저장 경로(Save)

        /// <summary>
        /// Example: with OutputResultPath "D:\\out" and sub path "R1\\3", this gives
        /// "D:\\out\\SCPdfTransfer\\R1\\3". When OutputResultPath is empty, the result starts with
        /// a backslash.
        /// </summary>
        public string GetTempPath(string strSubPath = null)
        {
            string result_path = null;

            // No check is made for a trailing separator, so "D:\\out\\" produces a doubled
            // backslash before SCPdfTransfer.
            string temp = _OutputResultPath + "\\";

            // An empty string is not null, so GetTempPath("") gives a path that ends in a
            // backslash, such as "D:\\out\\SCPdfTransfer\\".
            if (strSubPath != null)
            {
                result_path = temp + "SCPdfTransfer" + "\\" + strSubPath;
            }
            else
            {
                result_path = temp + "SCPdfTransfer";
            }

            return result_path;
        }


        /// <summary>
        /// Returns -1 when the record or the document is missing.
        /// </summary>
        public int GetDownloadPercent(string recordID, string name)
        {
            foreach (RecordData data in _RecordDataList)
            {
                if (recordID.Equals(data.RecordID))
                {
                    foreach (DocData doc in data.DocList)
                    {
                        if (name.Equals(doc.DocName))
                        {
                            // The setter clamps stored values to 0 through 100, so a found
                            // document never returns -1, and -1 can only mean not found.
                            return doc.DownloadPercent;
                        }
                    }

                    break;
                }
            }

            return -1;
        }

        #endregion 임시 저장 경로(Save)



        #region 공통문서 처리

        /// <summary>
        /// Returns the first common file whose Commonfile_ID equals the argument, or null. A null
        /// argument throws only when the list isn't empty.
        /// </summary>
        public CommonFileData GetCommonFile(string commonfileID)
        {
            CommonFileData file = null;

            foreach (CommonFileData data in _CommonFileList)
            {
                if (commonfileID.Equals(data.Commonfile_ID))
                {
                    file = data;
                    return file;
                }
            }

            return file;
        }

        #endregion


        #region 원본문서 처리

        /// <summary>
        /// Unlike the other lookups, it doesn't stop at the first record with the ID. If that
        /// record lacks the name, later records with the same ID are searched as well.
        /// </summary>
        public DocData GetDocData(string recordID, string fileName)
        {
            DocData docFile = null;

            foreach (RecordData data in _RecordDataList)
            {
                if (recordID.Equals(data.RecordID))
                {
                    foreach (DocData doc in data.DocList)
                    {
                        if (fileName.Equals(doc.DocName))
                        {
                            docFile = doc;
                            return docFile;
                        }
                    }
                }
            }

            return docFile;
        }

        #endregion 


        #region 압축/자동실행 옵션에 따른 저장 경로 설정


        /// <summary>
        /// With Compress "Y", each document's parts go under SCPdfTransfer\\RecordID\\DocSerial.
        /// Otherwise every part shares the SCPdfTransfer folder, so equal FileIDs in different
        /// records resolve to the same file name.
        /// </summary>
        public void SetSaveTempPath()
        {
            string tempPath = string.Empty;

            foreach (RecordData record in _RecordDataList)
            {
                foreach (DocData doc in record.DocList)
                {
                    if ("Y".Equals(_Compress))
                    {
                        tempPath = GetTempPath(record.RecordID + "\\" + doc.DocSerial);
                    }
                    else
                    {
                        tempPath = GetTempPath();
                    }

                    // Nested scan of the record's FileList for each merge part. If several
                    // FileData share the FileID, each match writes the same string, so the result
                    // doesn't depend on which one comes last.
                    foreach (MergeData mergeFile in doc.MergeList)
                    {
                        foreach (FileData fileData in record.FileList)
                        {
                            // The part's MergeFileID is the receiver of Equals, so a null
                            // MergeFileID throws NullReferenceException once the record has any
                            // file.
                            if (mergeFile.MergeFileID.Equals(fileData.FileID))
                            {
                                // Example: FileID "F7" gives the path tempPath + "\\F7.pdf".
                                mergeFile.SavePath = (tempPath + "\\" + fileData.FileID + ".pdf");
                            }
                        }
                    }
                }
            }
        }

        #endregion 압축/자동실행 옵션에 따른 저장 경로 설정

        #region EDMS

        /// <summary>
        /// Returns false when the record or document is missing, which looks the same as a
        /// non-media document. GetDownloadPrcoessState uses it to count a successful download as
        /// complete.
        /// </summary>
        public bool IsMediaFile(string recordID, string name)
        {
            bool result = false;

            foreach (RecordData data in _RecordDataList)
            {
                if (recordID.Equals(data.RecordID))
                {
                    foreach (DocData doc in data.DocList)
                    {
                        if (name.Equals(doc.DocName))
                        {
                            result = doc.MediaFile;

                            return result;
                        }
                    }

                    return result;
                }
            }

            return result;
        }
        #endregion
    }

    #region 공통문서

    /// <summary>
    /// One common document, found by Commonfile_ID through GetCommonFile. Color, Fontname and
    /// Fontsize are held as strings, and no code in this document parses them.
    /// </summary>
    public class CommonFileData
    {
        private string _Commonfile_ID;
        private string _Addr;
        private string _Name;
        private string _Color;
        private string _Fontname;
        private string _Fontsize;
        private string _Text;
        private string _Type;

        public string Commonfile_ID
        {
            get { return _Commonfile_ID; }
            set { _Commonfile_ID = value; }
        }

        public string Addr
        {
            get { return _Addr; }
            set { _Addr = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public string Color
        {
            get { return _Color; }
            set { _Color = value; }
        }

        public string Fontname
        {
            get { return _Fontname; }
            set { _Fontname = value; }
        }

        public string Fontsize
        {
            get { return _Fontsize; }
            set { _Fontsize = value; }
        }

        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }

        public string Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        public string DcmevdSeq { get; set; }

        /// <summary>
        /// Every string except DcmevdSeq starts empty. DcmevdSeq has no initializer and stays null
        /// until it is set.
        /// </summary>
        public CommonFileData()
        {
            _Commonfile_ID = string.Empty;
            _Addr = string.Empty;
            _Name = string.Empty;
            _Color = string.Empty;
            _Fontname = string.Empty;
            _Fontsize = string.Empty;
            _Text = string.Empty;
            _Type = string.Empty;
        }
    }
    #endregion


    /// <summary>
    /// Links two lists by ID. FileList gives each FileID a source address, and each DocData's merge
    /// parts refer to those IDs through MergeFileID.
    /// </summary>
    public class RecordData
    {
        private List<FileData> _FileList;
        private List<DocData> _DocList;
        private string _RecordID;


        public List<FileData> FileList
        {
            get { return _FileList; }
            set { _FileList = value; }
        }

        public List<DocData> DocList
        {
            get { return _DocList; }
            set { _DocList = value; }
        }

        public string RecordID
        {
            get { return _RecordID; }
            set { _RecordID = value; }
        }


        /// <summary>
        /// The lists start allocated, so lookups can iterate a new record without null checks. A
        /// null RecordID assigned later makes the lookups' Equals return false rather than throw,
        /// because it is passed as the argument.
        /// </summary>
        public RecordData()
        {
            _FileList = new List<FileData>();
            _DocList = new List<DocData>();
            _RecordID = string.Empty;
        }

    }


    /// <summary>
    /// FileID is matched against MergeData.MergeFileID, and FileAddress becomes a key in the map
    /// that GetRecordURL returns.
    /// </summary>
    public class FileData
    {
        private string _FileID;
        private string _FileAddress;

        public string FileID
        {
            get { return _FileID; }
            set { _FileID = value; }
        }

        public string FileAddress
        {
            get { return _FileAddress; }
            set { _FileAddress = value; }
        }

        public string DcmevdSeq { get; set; }

        public FileData()
        {
            _FileID = string.Empty;
            _FileAddress = string.Empty;
        }

    }

    /// <summary>
    /// Per-document progress and work: the four stage states, the clamped download percent, the
    /// merge parts to join and the watermarks to apply.
    /// </summary>
    public class DocData
    {
        private FileListDataT.PROCESSSTATE _DownloadState;
        private FileListDataT.PROCESSSTATE _IsMergeState;
        private FileListDataT.PROCESSSTATE _IsWatermarkState;
        private FileListDataT.PROCESSSTATE _IsPDFEncryptState;

        private int _DownloadPercent;
        public long FileSize = 0;
        private string _DocSerial;
        private string _DocName;
        private string _CreateDate;
        private string _ModifyDate;

        private List<WaterMarkData> _WaterMarkList;
        private List<MergeData> _MergeList;

        public FileListDataT.PROCESSSTATE DownloadState
        {
            get { return _DownloadState; }
            set { _DownloadState = value; }
        }

        public FileListDataT.PROCESSSTATE IsMergeState
        {
            get { return _IsMergeState; }
            set { _IsMergeState = value; }
        }

        public FileListDataT.PROCESSSTATE IsWatermarkState
        {
            get { return _IsWatermarkState; }
            set { _IsWatermarkState = value; }
        }

        public FileListDataT.PROCESSSTATE IsPDFEncryptState
        {
            get { return _IsPDFEncryptState; }
            set { _IsPDFEncryptState = value; }
        }

        public int DownloadPercent
        {
            get { return _DownloadPercent; }
            // Values are clamped to 0 through 100. For example, 130 is stored as 100 and -5 is
            // stored as 0.
            set
            {
                if (value > 100)
                {
                    _DownloadPercent = 100;
                }
                else if(value < 0)
                {
                    _DownloadPercent = 0;
                }
                else
                {
                    _DownloadPercent = value;
                }
            }
        }
        
        /// <summary>
        /// Becomes a folder level under the record's folder when Compress is "Y".
        /// </summary>
        public string DocSerial
        {
            get { return _DocSerial; }
            set { _DocSerial = value; }
        }

        /// <summary>
        /// The key for every name lookup in FileListDataT. Matching is ordinal and case-sensitive.
        /// </summary>
        public string DocName
        {
            get { return _DocName; }
            set { _DocName = value; }
        }

        public string CreateDate
        {
            get { return _CreateDate; }
            set { _CreateDate = value; }
        }

        public string ModifyDate
        {
            get { return _ModifyDate; }
            set { _ModifyDate = value; }
        }

        public List<WaterMarkData> WaterMarkList
        {
            get { return _WaterMarkList; }
            set { _WaterMarkList = value; }
        }

        public List<MergeData> MergeList
        {
            get { return _MergeList; }
            set { _MergeList = value; }
        }

        /// <summary>
        /// Read by IsMediaFile. When true, a successful download alone makes
        /// GetDownloadPrcoessState return 1, as long as no stage failed.
        /// </summary>
        public bool MediaFile { get; set; }
        public int PageCount { get; set; }

        #region 문서별 문서병합 성공여부 판별 / 의사형 W, C, Z 변활요소 계산용

        /// <summary>
        /// Read by IsMergePass, which sets progress to 55 when this is true.
        /// </summary>
        public bool MergePass { get; set; }
        #endregion

        #region Ecdoc 연계
        public string DcmevdSeq { get; set; }
        #endregion

        /// <summary>
        /// All four stages start at NONE, so a new document reports 0 from every Get*State and 0
        /// from GetDownloadPrcoessState.
        /// </summary>
        public DocData()
        {
            _DownloadState = FileListDataT.PROCESSSTATE.NONE;
            _IsMergeState = FileListDataT.PROCESSSTATE.NONE;
            _IsWatermarkState = FileListDataT.PROCESSSTATE.NONE;
            _IsPDFEncryptState = FileListDataT.PROCESSSTATE.NONE;

            _DownloadPercent = 0;

            _DocSerial = string.Empty;
            _DocName = string.Empty;
            _CreateDate = string.Empty;
            _ModifyDate = string.Empty;
            _WaterMarkList = new List<WaterMarkData>();
            _MergeList = new List<MergeData>();

            MediaFile = false;
            MergePass = false;
        }

    }


    /// <summary>
    /// Has no constructor, so every field, WaterMarkType included, starts null, unlike the other
    /// classes here that initialize their strings to empty.
    /// </summary>
    public class WaterMarkData
    {
        private string _CommonFileID;
        private string _Pos;
        private string _Alpha;
        private string _StartPage;
        private string _EndPage;
        private string _Rotate;
        private string _X;
        private string _Y;
        private string _Zoom;
        /// <summary>
        /// Values are f (file), d (doc) and r (record).
        /// </summary>
        private string _WaterMarkType;       //f : File, d : Doc, r : Rec


        public string CommonFileID
        {
            get { return _CommonFileID; }
            set { _CommonFileID = value; }
        }

        public string Pos
        {
            get { return _Pos; }
            set { _Pos = value; }
        }

        public string Alpha
        {
            get { return _Alpha; }
            set { _Alpha = value; }
        }

        public string StartPage
        {
            get { return _StartPage; }
            set { _StartPage = value; }
        }

        public string EndPage
        {
            get { return _EndPage; }
            set { _EndPage = value; }
        }

        public string Rotate
        {
            get { return _Rotate; }
            set { _Rotate = value; }
        }

        public string X
        {
            get { return _X; }
            set { _X = value; }
        }

        public string Y
        {
            get { return _Y; }
            set { _Y = value; }
        }

        public string Zoom
        {
            get { return _Zoom; }
            set { _Zoom = value; }
        }

        public string WaterMarkType
        {
            get { return _WaterMarkType; }
            set { _WaterMarkType = value; }
        }
    }


    /// <summary>
    /// One piece of a document's merge. MergeFileID names a FileData in the same record, and the
    /// page range and outline name are held as strings without being parsed here.
    /// </summary>
    public class MergeData
    {
        private string _MergeFileID;
        private string _StartPage;
        private string _EndPage;
        private string _OutLineName;
        /// <summary>
        /// Starts empty and is filled in only by SetSaveTempPath.
        /// </summary>
        private string _SavePath = string.Empty;


        public string MergeFileID
        {
            get { return _MergeFileID; }
            set { _MergeFileID = value; }
        }

        public string StartPage
        {
            get { return _StartPage; }
            set { _StartPage = value; }
        }

        public string EndPage
        {
            get { return _EndPage; }
            set { _EndPage = value; }
        }

        public string OutLineName
        {
            get { return _OutLineName; }
            set { _OutLineName = value; }
        }

        /// <summary>
        /// The setter is public, but any value assigned here is overwritten the next time
        /// SetSaveTempPath runs for a part that matches a FileID.
        /// </summary>
        public string SavePath
        {
            get { return _SavePath; }
            set { _SavePath = value; }
        }

        public string DcmevdSeq { get; set; }
    }


    /// <summary>
    /// Property initializers make every field an empty string, so a fresh instance returns no nulls
    /// until a caller assigns one.
    /// </summary>
    public class CaseInfo
    {
        public string cortCd { get; set; } = "";
        public string cortNm { get; set; } = "";
        public string csNo { get; set; } = "";
        public string csNm { get; set; } = "";
        public string comTaskTypCd { get; set; } = "";
    }
}
