using AxnppapyrusLib;
using Newtonsoft.Json;
using Solnoren.Framework.Common.Util;
using Solnoren.Framework.Model.VO;
using EltaVia.Quaneto.Rdr.Data;
using EltaVia.Quaneto.Rdr.Log;
using EltaVia.Quaneto.Rdr.Module;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using static EltaVia.Quaneto.Rdr.Data.FileListData;

namespace EltaVia
{
    public delegate void EventUpdateProgressbarPercent(int percent, int currentCnt);
    #region 클래스 SolnorenDownloadManager
    public class SolnorenDownloadManager
    {
        #region 멤버변수
        // 파일 목록 정보
        private FileListData _FileListData;
        // 파일 목록 정보(다중)
        private List<FileListData> _fldList;
        private AxPapyrusPlugIn _AxPapyrusPlugIn;
        public RECORDDOWNLOADSTATUS RecordDownloadStatus;
        public enum RECORDDOWNLOADSTATUS
        {
            Record_Ready,
            Record_FileListDownloaded,
            Record_PDFFileDownloadReady,
            Record_PDFFileDownloading,
            Record_PDFMerge,
            Record_PDFWatermark,
            Record_PDFEncryption,
            BeforeDownload
        }
        // 파일 목록 다운로드 매니저
        private FileListManager m_FileListManager;
        // 문서 다운로드 매니저
        private FilePDFManager m_PDFDownloadManager;
        // 기록 병합 매니저
        private PDFMergeManager m_PDFMergeManager;
        // 워터마크 매니저
        private PDFWatermarkManager m_PDFWatermarkManager;
        // PDF 암호화 매니저
        private PDFEncryptManager m_PDFEncryptManager;
        // SDV 매니저
        private SDVCompressManager m_SDVManager;

        private CommonFileManager m_CommonFileManager;

        private List<SelectedDocInfo> SelectedDataList;
        private List<SelectedDocInfo> CompletedDataList;
        private bool IsCommonFileCompress;

        #endregion

        #region 프로퍼티
        public FileListData m_FileListData
        {
            get { return _FileListData; }
            set { _FileListData = value; }
        }
        public List<FileListData> FldList
        {
            get { return _fldList; }
            set { _fldList = value; }
        }
        public AxPapyrusPlugIn m_AxPapyrusPlugIn
        {
            get { return _AxPapyrusPlugIn; }
            set { _AxPapyrusPlugIn = value; }
        }

        public List<SelectedDocInfo> m_SelectedDataList { get { return SelectedDataList; } set { SelectedDataList = value; } }
        public List<SelectedDocInfo> m_CompletedDataList { get { return CompletedDataList; } set { CompletedDataList = value; } }

        public bool m_IsCommonFileCompress { get { return IsCommonFileCompress; } set { IsCommonFileCompress = value; } }
        #endregion

        private int RecordCnt = 0;
        public int m_RecordCnt { get { return RecordCnt; } set { RecordCnt = value; } }

        private int FailedCompressState = 0;

        private bool IsDownloadCompleted = false;
        public bool m_IsDownloadCompleted { get { return IsDownloadCompleted; } set { IsDownloadCompleted = value; } }

        // SDV 압축 이벤트
        public event EventSDVCompressPercent SDVCompressPercentEvent;
        // 공통파일 다운로드 이벤트
        public event EventCommonFileDownloadPercent CommonFileDownloadPercentEvent;
        // 파일 목록 다운로드 이벤트
        public event EventFileListDownloaded FileListDownloadedEvent;

        public event EventProgressbarPercentage ProgressbarPercentageEvent;
        public event EventSetPDFDownloadStatus SetPDFDownloadStatusEvent;
        public event EventRecordDownloadFinished RecordDownloadedFinishedEvent;
        public event EventUpdateProgressbarView UpdateProgressbarView;
        public event EventPDFDownloadFinished PDFDownlaodFinishedEvent;
        public event EventStartSDVCompression StartSDVCompressionEvent;
        public event EventCancelRecordDownload CancelRecordDownloadEvent;
        public event EventStartCommonFilesDownload StartCommonFilesDownloadEvent;
        public event EventCommonFileZeroByte CommonFileZeroByteEvent;
        public event EventFailedDownloadPDF FailedDownloadPDFEvent;

        #region 생성자
        /// <summary>
        /// 생성자, 파일 목록 정보를 초기화하고, 각 관리 모듈을 초기화한다.
        /// </summary>
        public SolnorenDownloadManager(AxPapyrusPlugIn papyrus, string dType)
        {
            //파일목록 정보
            this._FileListData = new FileListData();
            this._fldList = new List<FileListData>();
            this.m_AxPapyrusPlugIn = papyrus;
            RecordDownloadStatus = RECORDDOWNLOADSTATUS.Record_Ready;

            downloaderType = dType;

            //목록 다운로드 매니져
            this.m_FileListManager = new FileListManager(this._fldList);
            //문서 다운로드 매니져
            this.m_PDFDownloadManager = new FilePDFManager(this._FileListData, downloaderType);
            //기록 병합 매니져
            this.m_PDFMergeManager = new PDFMergeManager(this._FileListData, this.m_AxPapyrusPlugIn);
            //워터마크 매니져
            this.m_PDFWatermarkManager = new PDFWatermarkManager(this._FileListData, this.m_AxPapyrusPlugIn);
            //PDF 암호화 매니져
            this.m_PDFEncryptManager = new PDFEncryptManager(this._FileListData, this.m_AxPapyrusPlugIn);
            // SDV 매니저
            this.m_SDVManager = new SDVCompressManager(this._FileListData);
            // CommonFile 매니저
            this.m_CommonFileManager = new CommonFileManager(this._FileListData);

            SelectedDataList = new List<SelectedDocInfo>();
            CompletedDataList = new List<SelectedDocInfo>();
            m_IsCommonFileCompress = false;

            m_IsDownloadCompleted = false;

            this.m_FileListManager.FileListDownloadedEvent += m_FileListManager_FileListDownloadedEvent;
            this.m_PDFDownloadManager.FilePDFDownloadedEvent += m_PDFDownloadManager_FilePDFDownloadedEvent;
            this.m_CommonFileManager.CommonFileDownloadedEvent += m_CommonFileManager_CommonFileDownloadedEvent;
            this.m_CommonFileManager.CommonFileDownloadPercentEvent += m_CommonFileManager_CommonFileDownloadPercentEvent;
            this.m_SDVManager.CompressPercentEvent += m_SDVManager_CompressPercentEvent;
        }

        #endregion

        #region 다운로드 프로세스

        /// <summary>
        /// 파일 목록을 다운로드하는 부분
        /// </summary>
        /// <param name="url"></param>
        public void DownloadFilelist(string url)
        {
            _FileListData.InitFileListData();            
            // Temp files from an earlier case are deleted before a new list is loaded. Delete
            // errors are only logged, and the download still starts.
            if (Directory.Exists(_FileListData.GetTempPath()))
            {
                try
                {
                    Directory.Delete(_FileListData.GetTempPath(), true);
                }
                catch (FileNotFoundException e)
                {
                    SCLog.Error(e.Message);
                }
                catch (IOException e2)
                {
                    SCLog.Error(e2.Message);
                }
            }

            SCLog.Info("파일 목록 xml 다운로드 시작 ({0})", url);
            this.m_FileListManager.DownLoadFileList(url);

        }

        public bool ParsingFileListXML(string xml)
        {
            return this.m_FileListManager.ParsingFileListXML(xml);
        }
        public void InitFileList()
        {
            _FileListData.IsCommonFileCompleted = PROCESSSTATE.NONE;
            if (SelectedDataList.Count > 0) { SelectedDataList.Clear(); }
            if (CompletedDataList.Count > 0) { CompletedDataList.Clear(); }
        }

        //SDV 압축 퍼센트가 이벤트 요청시, 실제 파일명과 퍼센트 수치를 전달함
        private void m_SDVManager_CompressPercentEvent(int percent, string filename = null)
        {
            if (SDVCompressPercentEvent != null)
            {
                if (filename == null)
                {
                    SDVCompressPercentEvent("", percent);
                }
                else
                {
                    SDVCompressPercentEvent(filename, percent);
                }
            }
        }

        private void m_CommonFileManager_CommonFileDownloadedEvent(bool result)
        {
            IsCommonFileCompress = result;
            // A failed common-file download reports failure code 2 and also ends the record
            // download through the finished event.
            if (result == false)
            {
                SCLog.Info("CommonFiles 다운로드 실패");
                FailedCompressState = 2;
                _FileListData.IsCommonFileCompleted = PROCESSSTATE.NONE;
                if (FailedDownloadPDFEvent != null) { FailedDownloadPDFEvent(FailedCompressState); }
                if (RecordDownloadedFinishedEvent != null) { RecordDownloadedFinishedEvent(); }
            }
            else
            {
                System.Threading.Thread.Sleep(1000);
            }
        }
        private void m_CommonFileManager_CommonFileDownloadPercentEvent(int percent, int currentCnt)
        {
            if (CommonFileDownloadPercentEvent != null)
            {
                CommonFileDownloadPercentEvent(percent, currentCnt); 
            }
        }

        /// <summary>
        /// 문서 다운로드 완료 이벤트
        /// 문서 다운로드가 실패한 경우 다운로드 대기 상태로 되돌림
        /// </summary>
        /// <param name="recordID"></param>
        /// <param name="fileName"></param>
        /// <param name="result"></param>
        private void m_PDFDownloadManager_FilePDFDownloadedEvent(string recordID, string fileName, bool result)
        {
            if (!result)
            {
                // A failure event only matters while a download is in progress. It resets to
                // Ready, and since the process state is then non-zero, the next UpdateProcess call
                // moves to the next document.
                if (RecordDownloadStatus == RECORDDOWNLOADSTATUS.Record_PDFFileDownloading)    // 다운로드 중(FilePDFManager에서 진행중인데, 그 다음으로)
                {
                    if (PDFDownlaodFinishedEvent != null)

                    {
                        PDFDownlaodFinishedEvent(SelectedDataList[m_RecordCnt].index, SelectedDataList[m_RecordCnt].docName, false);
                    }

                    RecordDownloadStatus = RECORDDOWNLOADSTATUS.Record_PDFFileDownloadReady;
                    SCLog.Info("1> PDF 문서 다운로드 실패");
                }
            }
        }

        /// <summary>
        /// FileList 다운로드 완료 이벤트
        /// 결과 -100  : 다운로드 실패
        /// 결과 -200  : FileList 경로 복사 실패
        /// 결과 0  : FileList.xml 파일이 PathTemp에 저장
        /// </summary>
        /// <param name="ret"></param>
        private void m_FileListManager_FileListDownloadedEvent(int ret)
        {
            
            if (ret == 0)
            {
                RecordDownloadStatus = RECORDDOWNLOADSTATUS.Record_FileListDownloaded;

                SCLog.Info("FileList.xml 다운로드 완료");
            }
            else if (ret == -100)
            {
                SCLog.Error("FileList.xml 다운로드 실패");
            }
            else if (ret == -200)
            {
                SCLog.Error("FileList.xml 로딩 실패");
            }
            
            if (FileListDownloadedEvent != null)
            {
                FileListDownloadedEvent(ret);
            }
        }

        /// <summary>
        /// 분리된 문서 다운로드 시작하기 전,
        /// 1. checkItems로 SelectedDataList List 만들기
        /// 2. 다운로드 상태 초기화
        /// 3. 임시 및 최종 저장 경로 생성
        /// </summary>
        /// <param name="checkItems"></param>
        public void StartDownloadProcess(List<string> mergedNames, List<string> checkItems)
        {
            // Preparation happens only right after a file list has finished downloading, after a
            // run has been completed or cancelled, or when the caller has set BeforeDownload. In
            // any other state the call does nothing.
            if (RecordDownloadStatus == RECORDDOWNLOADSTATUS.Record_FileListDownloaded || RecordDownloadStatus == RECORDDOWNLOADSTATUS.BeforeDownload)
            {
                SCLog.Info("문서 다운로드 준비중");
                if (SelectedDataList.Count > 0) { SelectedDataList.Clear(); }

                foreach (string checkitem in checkItems)
                {
                    // Each check item is a '^'-separated record: 0 recordID, 1 docName, 2 list
                    // index, 3 merged name, 4 court code, 5 case number, 6 task type code, 7 doc
                    // serial, 8 page range, 9 isAdded. At least 10 fields are required.
                    string[] checkDocs = checkitem.Split('^');

                    FileListData fld = _fldList.Where(x => x.CaseInfo.cortCd.Equals(checkDocs[4]) && x.CaseInfo.csNo.Equals(checkDocs[5]) && x.CaseInfo.comTaskTypCd.Equals(checkDocs[6])).Select(x => x).FirstOrDefault();

                    // Documents whose process state is 1 are left out of the selection and are not
                    // downloaded again.
                    if (fld.GetDownloadPrcoessState(checkDocs[0], checkDocs[1]) == 1)    //checkDocs[0] = recordID,  checkDocs[1] = docName
                    {
                        continue;
                    }
                    SelectedDocInfo docinfo = new SelectedDocInfo();
                    docinfo.docName = checkDocs[1];
                    docinfo.DocsData = fld.GetSelectedDataList(checkDocs[0]);
                    docinfo.mergedName = checkDocs[3];
                    docinfo.courtCode = checkDocs[4];
                    docinfo.caseNum = checkDocs[5];
                    docinfo.taskTypeCode = checkDocs[6];
                    docinfo.docSerial = checkDocs[7];
                    docinfo.index = Convert.ToInt32(checkDocs[2]);
                    docinfo.pageRange = checkDocs[8];
                    docinfo.isAdded = Convert.ToBoolean(checkDocs[9]);
                    SelectedDataList.Add(docinfo);
                }

                // When nothing is selected the status stays at FileListDownloaded and the counters
                // are not reset.
                if(SelectedDataList.Count() > 0)
                {
                    RecordDownloadStatus = RECORDDOWNLOADSTATUS.Record_PDFFileDownloadReady; //문서 분리 및 합치기
                    MergedNames = mergedNames;
                    foreach (SelectedDocInfo docinfo in SelectedDataList)
                    {
                        bool isFound = false;

                        foreach (DocData ddttemp in docinfo.DocsData.DocList)
                        {
                            if (ddttemp.DocName.Equals(docinfo.docName))
                            {
                                FileListData fld = _fldList.Where(x => x.CaseInfo.cortCd.Equals(docinfo.courtCode) && x.CaseInfo.csNo.Equals(docinfo.caseNum) && x.CaseInfo.comTaskTypCd.Equals(docinfo.taskTypeCode)).Select(x => x).FirstOrDefault();
                                // All four stage states are reset to NONE. UpdateProcess only
                                // starts a stage while its state is NONE, so without this reset a
                                // document selected again would skip its stages.
                                fld.SetDownloadState(docinfo.DocsData.RecordID, ddttemp.DocName, PROCESSSTATE.NONE);
                                fld.SetMergeState(docinfo.DocsData.RecordID, ddttemp.DocName, PROCESSSTATE.NONE);
                                fld.SetWaterMarkState(docinfo.DocsData.RecordID, ddttemp.DocName, PROCESSSTATE.NONE);
                                fld.SetPDFEncryptState(docinfo.DocsData.RecordID, ddttemp.DocName, PROCESSSTATE.NONE);
                                ddttemp.DownloadPercent = 0;

                                 if (ProgressbarPercentageEvent != null)
                                     ProgressbarPercentageEvent(docinfo.index, ddttemp.DownloadPercent);

                                if (SetPDFDownloadStatusEvent != null)
                                    SetPDFDownloadStatusEvent(docinfo.index, "대기중", null);
                                isFound = true;
                                break;
                            }
                        }

                        if (!isFound)
                        {
                            SCLog.Error("[{0}] 문서 초기화 실패", docinfo.docName);
                        }
                    }
                    //결과 디렉토리가 없다면 생성함
                    if (!Directory.Exists(m_FileListData.OutputResultPath))
                    {
                        Directory.CreateDirectory(m_FileListData.OutputResultPath);
                    }
                    // These resets start the UpdateProcess loop at the first selected document.
                    FailedCompressState = 0;
                    m_RecordCnt = 0;
                    m_IsDownloadCompleted = false;
                    IsCommonFileCompress = false;
                }
            }
        }

        /// <summary>
        /// 문서 다운로드 상태 변환 부분
        /// </summary>
        public void UpdateProcess()
        {

            if (!m_IsDownloadCompleted)
            {
                // When m_IsDownloadCompleted is false this indexes SelectedDataList at
                // m_RecordCnt, so StartDownloadProcess must have produced at least one entry
                // before the first call; an empty selection leaves the list empty and this throws.
                string recordID = SelectedDataList[m_RecordCnt].DocsData.RecordID;
                string docName = SelectedDataList[m_RecordCnt].docName;
                int index = SelectedDataList[m_RecordCnt].index;
                RecordData curdoc = SelectedDataList[m_RecordCnt].DocsData;

                // Each call advances at most one step of the pipeline. Moving between stages
                // happens in UpdateProgressBarValue from the document's DownloadPercent, so this
                // method is meant to be called repeatedly, for example from a timer.
                switch (RecordDownloadStatus)
                {
                    case RECORDDOWNLOADSTATUS.Record_PDFFileDownloadReady:
                        SetFileListData();

                        // A non-zero process state means the current document has already
                        // finished, successfully or not, so the cursor moves to the next document
                        // instead of downloading again.
                        if (_FileListData.GetDownloadPrcoessState(recordID, docName) != 0)
                        {
                            UpdateCnt();
                        }
                        else
                        {
                            // 리스트뷰 상태 강제 변환
                            if (ProgressbarPercentageEvent != null)
                                ProgressbarPercentageEvent(index, 1);

                            if (SetPDFDownloadStatusEvent != null)
                                SetPDFDownloadStatusEvent(index, "다운로드", "대기중");

                            RecordDownloadStatus = RECORDDOWNLOADSTATUS.Record_PDFFileDownloading;
                            SCLog.Info("<<< 문 서 >>> : {0}", SelectedDataList[m_RecordCnt].docName);
                            SCLog.Info("1> PDF 문서 다운로드 시작");
                            m_PDFDownloadManager.m_FileListData = _FileListData;
                            m_PDFDownloadManager.DownloadFile(recordID, docName);
                        }

                        UpdateProgressInList(index, curdoc, docName);

                        break;
                    // Nothing is done while downloading. The move to Record_PDFMerge happens in
                    // UpdateProgressBarValue, and a failed download is returned to
                    // Record_PDFFileDownloadReady by m_PDFDownloadManager_FilePDFDownloadedEvent.
                    case RECORDDOWNLOADSTATUS.Record_PDFFileDownloading:
                        break;
                    case RECORDDOWNLOADSTATUS.Record_PDFMerge:
                        // The stage only starts while the merge state is NONE. Because a failure
                        // sets it to FAIL and a success sets it to SUCCESS, each document is
                        // merged at most once per run.
                        if (_FileListData.GetMergeState(recordID, docName) == 0)
                        {
                            SCLog.Info("2> PDF 문서 분리 및 병합 시작");
                            if (SetPDFDownloadStatusEvent != null)
                                SetPDFDownloadStatusEvent(index, "PDF 병합", "다운로드");

                            bool result = m_PDFMergeManager.MergePDFFile(recordID, docName);

                            UpdateProgressInList(index, curdoc, docName);

                            if (!result)
                            {
                                // The status is checked again because the merge call can raise
                                // events that change RecordDownloadStatus. The reset to Ready only
                                // happens if the stage is still current, so a later stage that has
                                // already been reached is not overwritten.
                                if (RecordDownloadStatus == RECORDDOWNLOADSTATUS.Record_PDFMerge)
                                {
                                    _FileListData.SetMergeState(recordID, docName, PROCESSSTATE.FAIL);
                                    // Returning to Ready makes the next call find a non-zero
                                    // process state and move on to the next document, so one
                                    // failing document does not stop the batch.
                                    RecordDownloadStatus = RECORDDOWNLOADSTATUS.Record_PDFFileDownloadReady;
                                    SCLog.Info("2> PDF 문서 분리 및 병합 실패");
                                }
                            }
                        }
                        break;
                    case RECORDDOWNLOADSTATUS.Record_PDFWatermark:
                        if (_FileListData.GetWatermarkState(recordID, docName) == 0)
                        {
                            SCLog.Info("3> PDF 문서 워터마크 삽입 시작");
                            if (SetPDFDownloadStatusEvent != null)
                                SetPDFDownloadStatusEvent(index, "워터마킹", "PDF 병합");

                            bool result = m_PDFWatermarkManager.WatermarkingFilePDF(recordID, docName);

                            UpdateProgressInList(index, curdoc, docName);

                            if (!result)
                            {
                                if (RecordDownloadStatus == RECORDDOWNLOADSTATUS.Record_PDFWatermark)
                                {
                                    _FileListData.SetWaterMarkState(recordID, docName, PROCESSSTATE.FAIL);
                                    RecordDownloadStatus = RECORDDOWNLOADSTATUS.Record_PDFFileDownloadReady;
                                    SCLog.Info("2> PDF 문서 워터마크 삽입 실패");
                                }
                            }
                        }

                        break;
                    case RECORDDOWNLOADSTATUS.Record_PDFEncryption:
                        if (_FileListData.GetPDFEncryptState(recordID, docName) == 0)
                        {
                            SCLog.Info("4> PDF 문서 암호화 시작");
                            if (SetPDFDownloadStatusEvent != null)
                                SetPDFDownloadStatusEvent(index, "PDF암호화", "워터마킹");

                            // "dividemerge" is passed to the encrypt manager as the mode name;
                            // what it selects is decided inside PDFEncryptManager.
                            bool result = m_PDFEncryptManager.SetPDFEncryption(recordID, docName, "dividemerge");

                            UpdateProgressInList(index, curdoc, docName);

                            if (!result)
                            {
                                if (RecordDownloadStatus == RECORDDOWNLOADSTATUS.Record_PDFEncryption)
                                {
                                    _FileListData.SetPDFEncryptState(recordID, docName, PROCESSSTATE.FAIL);
                                    RecordDownloadStatus = RECORDDOWNLOADSTATUS.Record_PDFFileDownloadReady;
                                    SCLog.Info("4> PDF 문서 암호화 실패");
                                }
                            }
                        }

                        break;
                    default:
                        break;
                }

                UpdateProgressBarValue();
                SetPDFDownloadStatusText();
            }
            else //mergedoc으로 분리한 문서 다시 통합
            {
                PdfMerge2();
                if (RecordDownloadedFinishedEvent != null)
                {
                    RecordDownloadedFinishedEvent();
                }
            }
        }

        /// <summary>
        /// 현재 문서의 사건에 맞는 파일 목록 정보로 전환
        /// </summary>
        private void SetFileListData()
        {
            // This reads _FileListData.CaseInfo before the null test in the condition below, so
            // that test cannot protect these reads.
            SelectedDocInfo docInfo = SelectedDataList[m_RecordCnt];
            string courtCode = docInfo.courtCode;
            string caseNum = docInfo.caseNum;
            string taskTypeCode = docInfo.taskTypeCode;
            string filelist_courtCode = _FileListData.CaseInfo.cortCd;
            string filelist_caseNum = _FileListData.CaseInfo.csNo;
            string filelist_taskTypeCode = _FileListData.CaseInfo.comTaskTypCd;

            //다른 파일 리스트를 사용해야 함.
            if (_FileListData == null || (courtCode != null &&
                !(courtCode.Equals(filelist_courtCode) && caseNum != null && caseNum.Equals(filelist_caseNum) &&
                  taskTypeCode != null && taskTypeCode.Equals(filelist_taskTypeCode))))
            {
                // FirstOrDefault returns null when no case in _fldList matches, and that null is
                // passed to every manager.
                _FileListData = _fldList.Where(x => x.CaseInfo.cortCd.Equals(courtCode) && x.CaseInfo.csNo.Equals(caseNum) && x.CaseInfo.comTaskTypCd.Equals(taskTypeCode)).Select(x => x).FirstOrDefault();
                this.m_PDFDownloadManager.m_FileListData = _FileListData;
                this.m_PDFMergeManager.m_FileListData = _FileListData;
                this.m_PDFWatermarkManager.m_FileListData = _FileListData;
                this.m_PDFEncryptManager.m_FileListData = _FileListData;
                this.m_SDVManager.m_FileListData = _FileListData;
                this.m_CommonFileManager.m_FileListData = _FileListData;
            }
        }

        /// <summary>
        /// 분리된 문서 병합
        /// </summary>
        /// <returns></returns>
        public bool PdfMerge()
        {
            bool result = false;
            // Every filename is appended with a trailing ';' after a leading ';'. The Substring
            // below removes the first and last character, for example ";a.pdf;b.pdf;" becomes
            // "a.pdf;b.pdf".
            string files = ";";
            int divcnt = 0;
            int startpoint = 1;

            Dictionary<int, string> pageInfo = new Dictionary<int, string>();
            List<Hashtable> hashList = new List<Hashtable>();

            foreach (string merge in MergedNames)
            {
                string mergedName = merge;

                {
                    string path = m_FileListData.GetTempPath();   // 합치기 파일 저장 경로
                    List<SelectedDocInfo> docs = SelectedDataList.Where(x => x.mergedName.Equals(mergedName)).Select(x => x).ToList();

                    if (docs != null)
                    {
                        for (int i = 0; i < docs.Count; i++)
                        {
                            divcnt++;

                            int currentpage = startpoint;
                            int endpage = 0;
                            // A document's start page is only known after the previous file has
                            // been loaded, so the page count of document i-1 moves startpoint
                            // forward, and the PageRange of i-1 is filled in afterwards. For
                            // example, if the first file has 4 pages, the second starts at page 5
                            // and the first gets "1-4".
                            if (divcnt > 1)
                            {
                                if (m_AxPapyrusPlugIn.loadPdfFile(_FileListData.GetTempPath() + "\\" + docs[i - 1].DocsData.RecordID + "_" + docs[i - 1].docSerial + ".pdf"))
                                {
                                    startpoint += m_AxPapyrusPlugIn.pageCount();
                                    m_AxPapyrusPlugIn.closeDoc();
                                    endpage = startpoint - 1;
                                }
                            }

                            pageInfo.Add(startpoint, docs[i].docName);
                            DocData dd = docs[i].DocsData.DocList.Where(x => x.DocName.Equals(docs[i].docName)).Select(x => x).FirstOrDefault();

                            Hashtable hash = new Hashtable();
                            hash["RecordID"] = docs[i].DocsData.RecordID;
                            hash["DocName"] = docs[i].docName;
                            hash["CreateDate"] = dd.CreateDate;
                            hash["ModifyDate"] = dd.ModifyDate;
                            hash["PageRange"] = "";
                            hashList.Add(hash);

                            // A document's PageRange is set once the next one has been loaded; the
                            // last document of a group gets its range after the loop.
                            if (divcnt > 1 && endpage > 0)
                            {
                                hashList[i - 1]["PageRange"] = currentpage + "-" + endpage;
                            }

                            files += docs[i].DocsData.RecordID + "_" + docs[i].docSerial + ".pdf;";
                        }
                        if (m_AxPapyrusPlugIn.loadPdfFile(path + "\\" + docs[docs.Count - 1].DocsData.RecordID + "_" + docs[docs.Count - 1].docSerial + ".pdf"))
                        {
                            hashList[docs.Count - 1]["PageRange"] = startpoint + "-" + (startpoint + m_AxPapyrusPlugIn.pageCount() - 1);
                            m_AxPapyrusPlugIn.closeDoc();
                        }
                        files = files.Substring(1, files.Length - 2);

                        string outName = mergedName;

                        //병합
                        if (PdfMerge(files, ref outName, path))
                        {
                            //md파일 명을 로컬에 저장할 파일명으로 변경.
                            string outPath = path + "\\" + outName;
                            string downPath = _FileListData.OutputResultPath + "\\" + outName;

                            //북마크
                            if (PdfBookmark(pageInfo, outPath))
                            {
                                //merge 정보 insert
                                if (PdfSaveMergeInfo(outPath, hashList))
                                {
                                    //암호화 처리
                                    if (PdfEncrypt(outPath, downPath))
                                    {
                                        result = true;
                                    }
                                }
                            }
                        }
                    }
                }

                // Page numbering, bookmarks and merge info restart for each merged output file.
                startpoint = 1;
                divcnt = 0;
                pageInfo.Clear();
                hashList.Clear();
                files = ";";
            }
            // The result reflects only the last merged name processed, so an earlier group that
            // failed can still end in true.
            return result;
        }

        /// <summary>
        /// 기록에서 삭제된 문서 처리하여 분리된 문서 병합
        /// </summary>
        /// <returns></returns>
        private bool PdfMerge2()
        {
            bool result = false;
            string files = ";";

            Dictionary<int, string> pageInfo = new Dictionary<int, string>();

            string path = _FileListData.GetTempPath();  // 분리 된 파일 경로
            string mergepath = m_FileListData.GetTempPath_MergeAgain(); // 재병합 파일 저장 경로
            string infoPath = m_FileListData.GetTempPath_MergeInfo();
            // The re-merge directory is emptied first so that files left from a previous run do
            // not end up in the new combined file.
            if (Directory.Exists(mergepath))
                Directory.Delete(mergepath, true);
            Directory.CreateDirectory(mergepath);
            foreach (string merge in MergedNames)
            {
                string mergedName = merge;
                if (PdfExtract(mergedName, mergepath, infoPath))
                {
                    List<SelectedDocInfo> docs = SelectedDataList.Where(x => x.mergedName.Equals(mergedName)).Select(x => x).ToList();
                    MergeInfoVO oldInfo = MergeInfoList.Where(x => Path.GetFileNameWithoutExtension(x.MergedFileName) == mergedName).Select(x => x).SingleOrDefault();
                    string mergePath = mergepath + "\\" + mergedName;

                    int currentpage = 1;
                    int endpage = 1;
                    //1. 분리된 문서 가져오기
                    //  1) 분리된 문서 있으면 가져오기(신규로 다운로드 받은 문서)
                    //  2) 분리된 문서 x, 만들어진 문서에서 가져오기
                    if (docs.Count > 0 && oldInfo != null)
                    {
                        foreach (CaseDocVO update in oldInfo.DocList)
                        {
                            pageInfo.Add(currentpage, update.DocName);
                            string docName = update.RecordID + "_" + update.DocSerial + ".pdf";

                            string docPath2 = mergePath + "\\" + docName;   //합쳐진 문서

                            List<SelectedDocInfo> selDoc = docs.Where(x => x.DocsData.RecordID == update.RecordID && x.docName == update.DocName && x.docSerial == update.DocSerial).Select(x => x).ToList();
                            if (update.IsUpdateRequired && selDoc.Count > 0)
                            {
                                string createpath = path + "\\" + docName;          // 문서가 저장된 경로
                                string savepath = mergePath + "\\" + docName;       // 합쳐진 문서의 저장경로
                                update.CreateDate = selDoc[0].DocsData.DocList.Where(x => x.DocName.Equals(selDoc[0].docName)).Select(x => x).FirstOrDefault().CreateDate;
                                update.ModifyDate = selDoc[0].DocsData.DocList.Where(x => x.DocName.Equals(selDoc[0].docName)).Select(x => x).FirstOrDefault().ModifyDate;
                                if (File.Exists(savepath)) File.Delete(savepath);
                                File.Move(createpath, savepath); // 기존 파일 덮어쓰기
                            }

                            if (m_AxPapyrusPlugIn.loadPdfFile(docPath2))
                            {
                                // Page ranges are running totals. For example, entries of 3 and 2
                                // pages give "1-3" and "4-5". If loading fails, endpage keeps its
                                // earlier value.
                                endpage = currentpage + m_AxPapyrusPlugIn.pageCount() - 1;
                                m_AxPapyrusPlugIn.closeDoc();
                            }
                            update.PageRange = currentpage.ToString() + "-" + endpage.ToString();
                            currentpage = endpage + 1;
                            files += docName + ";";
                        }
                    }

                    //신규 파일 추가 -> append 형태
                    List<SelectedDocInfo> addedDoc = docs.Where(x => x.isAdded).Select(x => x).ToList();
                    if (addedDoc.Count > 0)
                    {
                        foreach (SelectedDocInfo added in addedDoc)
                        {
                            pageInfo.Add(currentpage, added.docName);
                            string docName = added.DocsData.RecordID + "_" + added.docSerial + ".pdf";
                            string createpath = path + "\\" + docName;
                            string savepath = mergePath + "\\" + docName;
                            // md 신규 추가
                            if (File.Exists(savepath)) File.Delete(savepath);
                            File.Move(createpath, savepath); // 기존 파일 덮어쓰기

                            if (m_AxPapyrusPlugIn.loadPdfFile(savepath))
                            {
                                endpage = currentpage + m_AxPapyrusPlugIn.pageCount() - 1;
                                m_AxPapyrusPlugIn.closeDoc();
                            }

                            DocData dd = added.DocsData.DocList.Where(x => x.DocName.Equals(added.docName)).Select(x => x).FirstOrDefault();
                            CaseDocVO info = new CaseDocVO();
                            info.RecordID = added.DocsData.RecordID;
                            info.DocName = added.docName;
                            info.DocSerial = added.docSerial;
                            info.PageRange = currentpage.ToString() + "-" + endpage.ToString();
                            info.CreateDate = dd.CreateDate;
                            info.ModifyDate = dd.ModifyDate;
                            info.IsAdded = added.isAdded;

                            // oldInfo is only non-null when the block above ran; if docs hold
                            // added items but no stored merge info exists, this dereferences null.
                            oldInfo.DocList.Add(info);

                            currentpage = endpage + 1;
                            files += docName + ";";
                        }
                    }
                    if (string.IsNullOrWhiteSpace(files))
                    {
                        SCLog.Error("병합할 문서 없음");
                        result = false;
                        break;
                    }
                    else if (files == ";")
                    {
                        result = true;
                        continue;
                    }

                    files = files.Substring(1, files.Length - 2);

                    //병합
                    string outName = mergedName;
                    if (PdfMerge(files, ref outName, mergePath))
                    {
                        //md파일 명을 로컬에 저장할 파일명으로 변경.
                        string outPath = mergePath + "\\" + outName;
                        string downPath = _FileListData.OutputResultPath + "\\" + mergedName + ".pdf";

                        //북마크
                        if (PdfBookmark(pageInfo, outPath))
                        {
                            //merge 정보 insert
                            if (PdfSaveMergeInfo2(outPath, oldInfo))
                            {   //암호화 처리
                                if (PdfEncrypt(outPath, downPath))
                                {
                                    result = true;
                                }
                            }
                        }
                    }
                }

                pageInfo.Clear();
                files = ";";
            }

            return result;
        }

        /// <summary>
        /// merge info 정보 기준으로 divide
        /// </summary>
        /// <param name="mergedName"></param>
        /// <param name="mergePath"></param>
        /// <param name="infoPath"></param>
        /// <returns></returns>
        public bool PdfExtract(string mergedName, string mergePath, string infoPath)
        {
            bool result = false;
            string path = m_FileListData.OutputResultPath;                  // 문서 저장 경로
            string dPath = m_FileListData.GetTempPath_Decrypted();     // md.pdf 저장 경로

            MergeInfoVO oldInfo = MergeInfoList.Where(x => Path.GetFileNameWithoutExtension(x.MergedFileName) == mergedName).Select(x => x).FirstOrDefault();

            // Extraction requires stored merge info for this merged name in MergeInfoList. Without
            // it the method returns false.
            if (oldInfo == null) return false;

            string srcPath = path + "\\" + mergedName + ".pdf";
            string filePath = dPath + "\\" + mergedName + ".pdf";
            string savePath = mergePath + "\\" + mergedName;

            //기록에서 삭제되었거나 새로운 문서에 의해 합쳐지지 않은 파일이 있으면 md.pdf으로 분리
            if (File.Exists(filePath)) srcPath = filePath;

            //파일이 있으면 먼저 지움.
            if (Directory.Exists(savePath)) Directory.Delete(savePath, true);
            Directory.CreateDirectory(savePath);

            if (oldInfo.DocList.Count == 0) { result = true; }
            else
            {
                foreach (CaseDocVO update in oldInfo.DocList)
                {
                    // Every entry needs a page range. A blank range stops extraction and returns
                    // false.
                    if (string.IsNullOrWhiteSpace(update.PageRange))
                    {
                        result = false;
                        break;
                    }

                    string fileName = savePath + "\\" + update.RecordID + "_" + update.DocSerial + ".pdf";
                    // pdfPageExtraction returns 0 on success and -1 on failure. The result is only
                    // true if every entry succeeds.
                    if (_AxPapyrusPlugIn.pdfPageExtraction(srcPath, update.PageRange, fileName, false) == 0) { result = true; } //int 리턴값  0이면 성공, -1 실패
                    else { SCLog.Error("PDF 문서 업데이트 - 추출 오류"); result = false; break; }
                }
            }

            return result;
        }

        /// <summary>
        /// PDF 병합하기
        /// </summary>
        private bool PdfMerge(string list, ref string destName, string path)
        {
            bool ret = false;

            try
            {
                string pdfcmd = "";
                Solnoren.Framework.Common.Util.SolnorenUtil.PdfcmdCheck(ref pdfcmd);

                // Characters Windows does not allow in file names become '-', and spaces and tabs
                // are removed. destName comes back as the file written, so the caller's later
                // steps find it.
                destName = destName.Replace(@"\", "-");
                destName = destName.Replace("/", "-");
                destName = destName.Replace(":", "-");
                destName = destName.Replace("*", "-");
                destName = destName.Replace("?", "-");
                destName = destName.Replace("\"", "-");
                destName = destName.Replace("<", "-");
                destName = destName.Replace(">", "-");
                destName = destName.Replace("|", "-");
                destName = destName.Replace(" ", "");
                destName = destName.Replace("\t", "");

                destName += ".pdf";

                Process process = new Process();
                process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                process.StartInfo.Arguments = "--merge" + " --srcfiles=" + "\"" + list + "\"" + " " + "\"" + destName + "\"";
                process.StartInfo.FileName = pdfcmd;
                process.StartInfo.WorkingDirectory = path;
                process.StartInfo.CreateNoWindow = true;
                process.Start();

                // The method waits for pdfcmd to exit, but its exit code is not checked. ret is
                // true whenever the process started.
                process.WaitForExit();

                ret = true;
            }
            catch (FileNotFoundException e)
            {
                SCLog.Error("PDF 문서 병합 오류 : {0}", e.Message);
                ret = false;
            }
            catch (IOException e)
            {
                SCLog.Error("PDF 문서 병합 오류 : {0}", e.Message);
                ret = false;
            }
            catch (Exception e)
            {
                SCLog.Error("PDF 문서 병합 오류 : {0}", e.Message);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// PDF 북마크 삽입
        /// </summary>
        private bool PdfBookmark(Dictionary<int, string> pageInfo, string outPath)
        {
            string infoFileName = @"bookmark.xml";
            string infoPath = Path.GetDirectoryName(outPath) + @"\" + infoFileName;

            // The bookmark XML is rebuilt from scratch in the output directory. pdfcmd reads it by
            // relative name, so the working directory below has to be that same directory.
            if (File.Exists(infoPath)) File.Delete(infoPath);

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", "yes"));
            XmlNode node = xmlDoc.CreateElement("", "Bookmark", "");
            xmlDoc.AppendChild(node);
            xmlDoc.Save(infoPath);

            XmlDocument doc = new XmlDocument();
            XmlNode root = null;
            // Setting XmlResolver to null stops the loader from resolving external resources while
            // reading the file back.
            doc.XmlResolver = null;
            doc.Load(infoPath);
            root = doc.DocumentElement;

            // Each page → title pair becomes one Title element with a Page attribute. Because keys
            // are start pages, two documents with the same start page would make Dictionary.Add
            // throw earlier.
            foreach(KeyValuePair<int,string> pair in pageInfo)
            {
                XmlElement newelement = doc.CreateElement("Title");
                newelement.SetAttribute("Page", pair.Key.ToString());
                newelement.InnerText = pair.Value;
                root.AppendChild(newelement);
            }
            doc.Save(infoPath);

            string pdfCmdPath = "";
            if (!Solnoren.Framework.Common.Util.SolnorenUtil.PdfcmdCheck(ref pdfCmdPath))
            {
                MessageBox.Show("북마크 처리를 위한 프로그램(PDFCMD.EXE)이 설치되어 있지 않습니다.\n\n관리자에게 문의 바랍니다.", "PDFCMD 오류");
                return false;
            }

            using (Process process = new Process())
            {
                try
                {
                    string arg = "--import-bookmark " + "\"" + Path.GetFileName(outPath) + "\"" + " " + "\"" + infoFileName + "\"";

                    process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    process.StartInfo.Arguments = arg;
                    process.StartInfo.FileName = pdfCmdPath;
                    process.StartInfo.WorkingDirectory = Path.GetDirectoryName(outPath);
                    process.StartInfo.CreateNoWindow = true;
                    process.Start();

                    process.WaitForExit();
                }
                catch (FileNotFoundException e)
                {
                    SCLog.Error("PDF 문서 병합 오류 : {0}", e.Message);
                    return false;
                }
                catch (IOException e)
                {
                    SCLog.Error("PDF 문서 병합 오류 : {0}", e.Message);
                    return false;
                }
                catch (Exception e)
                {
                    SCLog.Error("PDF 문서 병합 오류 : {0}", e.Message);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 암호 처리
        /// </summary>
        /// <param name="outPath"></param>
        /// <param name="downPath"></param>
        /// <returns></returns>
        private bool PdfEncrypt(string outPath, string downPath)
        {
            if (File.Exists(downPath)) File.Delete(downPath);

            // With no PDF password set, the file is only moved to the result path without
            // encryption. Otherwise EncryptionPDF writes downPath.
            if (_FileListData.PDFPassword == string.Empty)
            {
                File.Copy(outPath, downPath, true);
                File.Delete(outPath);
            }
            else
            {
                bool result = m_PDFEncryptManager.EncryptionPDF(outPath, downPath);
                if (!result)
                {
                    SCLog.Error("PDF 문서 암호화 오류");
                    return false;
                }

            }

            return true;
        }

        /// <summary>
        /// 병합한 데이터를 정보에 삽입
        /// </summary>
        /// <param name="outPath"></param>
        /// <param name="docList"></param>
        /// <returns></returns>
        private bool PdfSaveMergeInfo(string outPath, List<Hashtable> docList)
        {
            bool result = false;

            string fileName = Path.GetFileName(outPath);
            string path = Path.GetDirectoryName(outPath);
            string pdfcmd = "";
            Solnoren.Framework.Common.Util.SolnorenUtil.PdfcmdCheck(ref pdfcmd);

            Hashtable info = new Hashtable();
            info["MergedFileName"] = fileName;
            info["CourtCode"] = _FileListData.CaseInfo.cortCd;
            info["CaseNumber"] = _FileListData.CaseInfo.csNo;
            info["CaseName"] = _FileListData.CaseInfo.csNm;
            info["TaskTypeCd"] = _FileListData.CaseInfo.comTaskTypCd;
            // CreateDate is stamped with the local time of this merge. ModifyDate is stored as
            // null.
            info["CreateDate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            info["ModifyDate"] = null;
            info["DocList"] = docList;

            try
            {
                string json = JsonConvert.SerializeObject(info);

                string outdir = m_FileListData.GetTempPath_MergeInfo();
                string fname = Path.GetFileNameWithoutExtension(fileName);

                // The JSON is written as <merged name>.json in the merge-info temp directory.
                // pdfcmd embeds it into the merged PDF under the key "docInfo", writing the output
                // over the input.
                string infoPath = outdir + @"\" + fname + @".json";
                string mdPath = path + @"\" + fileName;
                Directory.CreateDirectory(outdir);

                //info 파일 저장
                StreamWriter writer = File.CreateText(infoPath);
                writer.Write(json);
                writer.Close();

                //info insert
                string arg = "--insert-object-data=docInfo:" + "\"" + infoPath + "\"" + " " + "\"" + mdPath + "\"" + " " + "\"" + mdPath + "\"";

                Process process = new Process();
                process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                process.StartInfo.Arguments = arg;
                process.StartInfo.FileName = pdfcmd;
                process.StartInfo.WorkingDirectory = path;
                process.StartInfo.CreateNoWindow = true;
                process.Start();

                process.WaitForExit();
                SCLog.Info("Merge 정보 저장");
                result = true;
            }
            catch (IOException e)
            {
                SCLog.Error("Merge 정보 저장 오류\n\n" + e.Message);
            }
            catch (Exception e)
            {
                SCLog.Error("Merge 정보 저장 오류\n\n" + e.Message);
            }

            return result;
        }

        /// <summary>
        /// 병합한 데이터를 정보에 삽입 (메소드 오버로딩)
        /// PdfMerge2 부분 임시 파일로 조정
        /// </summary>
        /// <param name="outPath"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        private bool PdfSaveMergeInfo2(string outPath, MergeInfoVO info)
        {
            bool result = false;

            string fileName = Path.GetFileName(outPath);
            string path = Path.GetDirectoryName(outPath);
            string pdfCmdPath = "";

            if (!Solnoren.Framework.Common.Util.SolnorenUtil.PdfcmdCheck(ref pdfCmdPath))
            {
                MessageBox.Show("파일 처리를 위한 프로그램(PDFCMD.EXE)이 설치되어 있지 않습니다.\n\n관리자에게 문의 바랍니다.", "PDFCMD 오류");
                return false;
            }

            info.CreateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            info.ModifyDate = null;

            try
            {
                string json = JsonConvert.SerializeObject(info);

                string outdir = m_FileListData.GetTempPath_MergeInfo();
                string fname = Path.GetFileNameWithoutExtension(fileName);

                string infoPath = outdir + @"\" + fname + @".json";

                //info 파일 저장
                StreamWriter writer = File.CreateText(infoPath);
                writer.Write(json);
                writer.Close();

                //info insert
                string arg = "--insert-object-data=docInfo:" + "\"" + infoPath + "\"" + " " + fileName + " " + fileName;

                Process process = new Process();
                process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                process.StartInfo.Arguments = arg;
                process.StartInfo.FileName = pdfCmdPath;
                process.StartInfo.WorkingDirectory = path;
                process.StartInfo.CreateNoWindow = true;
                process.Start();

                process.WaitForExit();
                SCLog.Info("Merge 정보 저장");
                result = true;
            }
            catch (IOException e)
            {
                SCLog.Error("Merge 정보 저장 오류\n\n" + e.Message);
            }
            catch (Exception e)
            {
                SCLog.Error("Merge 정보 저장 오류\n\n" + e.Message);
            }

            return result;
        }
        #endregion


        public List<string> MergedNames { get; set; }

        public int SimpleDivideCount { get { return _SimpleDivideCount; } set { _SimpleDivideCount = value; } }

        private int _SimpleDivideCount = 0;

        #region ProgressbarPercentageEvent 이벤트 발생 함수
        /// <summary>
        /// 이벤트 발생시키는 함수.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="docData"></param>
        /// <param name="docName"></param>
        private void UpdateProgressInList(int index, RecordData docData, string docName)
        {
            if (ProgressbarPercentageEvent != null)
            {
                foreach (DocData dd in docData.DocList)
                {
                    if (docName.Equals(dd.DocName))
                    {
                        ProgressbarPercentageEvent(index, dd.DownloadPercent);


                        break;
                    }
                }
            }
        }



        /// <summary>
        /// PDF 문서 다운로드 후 파일 리스트 내에 다운로드 여부 갱신하고, 
        /// 모든 문서 다운로드 완료이면 다운로드 및 병합 완료 설정함.
        /// </summary>
        private void UpdateCnt()
        {
            // The cursor only moves forward while a next element exists. With 3 selected
            // documents, m_RecordCnt goes 0→1→2, and when it reaches 2 the else branch marks the
            // whole download complete.
            if (SelectedDataList.Count - 1 > m_RecordCnt)
            {
                m_RecordCnt++;
                RecordDownloadStatus = RECORDDOWNLOADSTATUS.Record_PDFFileDownloadReady;
                if (UpdateProgressbarView != null)
                {
                    UpdateProgressbarView(m_RecordCnt);
                }
            }
            else
            {
                // The status goes back to Record_FileListDownloaded so that StartDownloadProcess
                // will accept a new selection.
                RecordDownloadStatus = RECORDDOWNLOADSTATUS.Record_FileListDownloaded;
                m_IsDownloadCompleted = true;
            }
        }

        /// <summary>
        /// PDF 문서 다운로드 시 PDF Download 과정에서 Progressbar 퍼센트가 상태에 맞게 출력되도록 작성을 추가
        /// </summary>
        private void UpdateProgressBarValue()
        {
            // Once the process state is SUCCESS or FAIL, no further stage changes are made for
            // this document.
            if (_FileListData.GetDownloadPrcoessState(SelectedDataList[RecordCnt].DocsData.RecordID, SelectedDataList[RecordCnt].docName) == 1
                || _FileListData.GetDownloadPrcoessState(SelectedDataList[RecordCnt].DocsData.RecordID, SelectedDataList[RecordCnt].docName) == -1)
            {
                return;
            }
            int percent = _FileListData.GetDownloadPercent(SelectedDataList[RecordCnt].DocsData.RecordID, SelectedDataList[RecordCnt].docName);

            // The stage thresholds follow the percent reported for the document: 25 or more with a
            // successful download leads to merge, 55 to watermark, 85 to encryption, and 100
            // returns the status to Ready for the next document.
            if (percent > 0)
            {
                
                    if (RecordDownloadStatus == RECORDDOWNLOADSTATUS.Record_PDFFileDownloading)
                    {
                        if (percent >= 25)
                        {
                            // A percent of 25 alone is not enough. The download state must also be
                            // SUCCESS, so a partly reported download does not start the merge.
                            if (_FileListData.GetDownloadState(SelectedDataList[RecordCnt].DocsData.RecordID, SelectedDataList[RecordCnt].docName) == 1)
                            {
                                RecordDownloadStatus = RECORDDOWNLOADSTATUS.Record_PDFMerge;
                                SCLog.Info("1> PDF 문서 다운로드 완료");
                            }
                             
                        }
                    }
                    else
                    {
                        if (RecordDownloadStatus == RECORDDOWNLOADSTATUS.Record_PDFMerge)
                        {
                            if (percent >= 55)
                            {
                                RecordDownloadStatus = RECORDDOWNLOADSTATUS.Record_PDFWatermark;
                                _FileListData.SetMergeState(SelectedDataList[RecordCnt].DocsData.RecordID, SelectedDataList[RecordCnt].docName, PROCESSSTATE.SUCCESS);
                                SCLog.Info("2> PDF 문서 분리 및 병합 완료");
                            }
                                

                        }
                        else if (RecordDownloadStatus == RECORDDOWNLOADSTATUS.Record_PDFWatermark)
                        {
                            if (percent >= 85)
                            {
                                RecordDownloadStatus = RECORDDOWNLOADSTATUS.Record_PDFEncryption;
                                _FileListData.SetWaterMarkState(SelectedDataList[m_RecordCnt].DocsData.RecordID, SelectedDataList[m_RecordCnt].docName, PROCESSSTATE.SUCCESS);
                                SCLog.Info("3> PDF 문서 워터마크 삽입 완료");
                            }

                        }
                        else if (RecordDownloadStatus == RECORDDOWNLOADSTATUS.Record_PDFEncryption)
                        {
                            if (percent >= 100)
                            {
                                // After encryption the status returns to Ready, and the next
                                // UpdateProcess call finds the process state non-zero and advances
                                // the cursor.
                                RecordDownloadStatus = RECORDDOWNLOADSTATUS.Record_PDFFileDownloadReady;
                                _FileListData.SetPDFEncryptState(SelectedDataList[m_RecordCnt].DocsData.RecordID, SelectedDataList[m_RecordCnt].docName, PROCESSSTATE.SUCCESS);
                                SCLog.Info("4> PDF 문서 암호화 완료");
                            }

                        }
                    }
            }
        }

        /// <summary>
        /// 다운로드 상태 텍스트 부분 수정
        /// </summary>
        private void SetPDFDownloadStatusText()
        {
            int curIndex = SelectedDataList[m_RecordCnt].index;

            string recordID = SelectedDataList[m_RecordCnt].DocsData.RecordID;
            string docName = SelectedDataList[m_RecordCnt].docName;
            int processState = _FileListData.GetDownloadPrcoessState(recordID, docName);

            if (processState == 1)
            {
                // The SUCCESS state persists over many calls, so the Contains check makes the
                // finished event and the CompletedDataList entry happen only once per document.
                // SelectedDocInfo is a struct, so Contains compares by field values.
                if (!CompletedDataList.Contains(SelectedDataList[m_RecordCnt]))
                {
                    if (PDFDownlaodFinishedEvent != null) { PDFDownlaodFinishedEvent(curIndex, docName, true); }
                    DocData dT = _FileListData.GetDocData(recordID, docName);
                    if (dT != null) { dT.DownloadPercent = 100; }
                    CompletedDataList.Add(SelectedDataList[m_RecordCnt]);
                }
            }
            else if (processState == -1)
            {
                // Unlike success, the failure event is not deduplicated and fires on every call
                // that sees FAIL for the current document.
                if (PDFDownlaodFinishedEvent != null) { PDFDownlaodFinishedEvent(curIndex, docName, false); }
                DocData dT = _FileListData.GetDocData(recordID, docName);
                if (dT != null) { dT.DownloadPercent = 0; }
            }

        }
        #endregion

        /// <summary>
        /// SDV 압축 부분
        /// </summary>
        private bool CompressSDV()
        {
            bool result = true;

            #region 항목 0바이트 파일
            // 0 Byte 파일 검증(기록-목록 파일, 문서 변환 문서, 메타 정보)
            foreach (string commonfile in m_CommonFileManager.GetCommonFileList())
            {
                FileInfo fi = new FileInfo(commonfile);
                // Any zero-byte common file cancels the whole download before the archive is
                // created.
                if (fi.Length <= 0)
                {
                    SCLog.Error("Commonfile 중 0바이트 파일이 존재하여 SDV 압축 실패 : {0}", commonfile);

                    // 0바이트 파일이 있으면 실행을 중단함
                    if (CommonFileZeroByteEvent != null)
                    {
                        CommonFileZeroByteEvent();
                    }

                    if (CancelRecordDownloadEvent != null)
                    {
                        CancelRecordDownloadEvent();
                    }

                    return false;
                }
            }

            #endregion
            #region 항목 SDV 압축 부분

            if (StartSDVCompressionEvent != null)
            {
                // The total count announced is the completed documents plus the common files,
                // which is the number of items compressed below.
                StartSDVCompressionEvent(CompletedDataList.Count + m_CommonFileManager.GetCommonFilesCount());
            }

            // The zip stream is opened before the entries are added and closed afterwards even if
            // one of them fails.
            m_SDVManager.SetZipOutputStream(true);
            foreach (SelectedDocInfo docinfo in CompletedDataList)
            {
                if (!m_SDVManager.SetCompressSDV(docinfo.DocsData.RecordID, docinfo.docName))
                {
                    SCLog.Error("SDV 파일 압축 실패 : {0}", docinfo.docName);
                    result = false;
                    break;
                }
            }

            if (result)
            {
                foreach (string commonfile in m_CommonFileManager.GetCommonFileList())
                {
                    if (!m_SDVManager.CompressSDV(commonfile, null))
                    {
                        SCLog.Error("SDV 파일 압축 실패 : CommonFiles");
                        result = false;
                        break;
                    }
                }
            }

            m_SDVManager.SetZipOutputStream(false);

            if (result)
            {
                if (SDVCompressPercentEvent != null)
                {
                    // -1 tells listeners that compression succeeded and -2 that it failed. These
                    // values are never real percentages.
                    SDVCompressPercentEvent("", -1);
                }
            }
            else
            {
                if (SDVCompressPercentEvent != null)
                {
                    SDVCompressPercentEvent("", -2);
                }
            }
            #endregion

            return result;
        }

        public void SetCompressionOutStream(bool init)
        {
            m_SDVManager.SetZipOutputStream(init);
        }
        #region 중지 하기
        /// <summary>
        /// 다운로드 중지하기 버튼 누르기
        /// </summary>
        public void CancelRecordDownload()
        {
            _FileListData.IsCommonFileCompleted = FileListData.PROCESSSTATE.NONE;
            // Returning to FileListDownloaded lets StartDownloadProcess accept a new selection
            // without downloading the file list again.
            RecordDownloadStatus = RECORDDOWNLOADSTATUS.Record_FileListDownloaded;
            foreach (RecordData recordData in _FileListData.RecordDataList)
            {
                foreach (DocData docData in recordData.DocList)
                {
                    docData.DownloadState = FileListData.PROCESSSTATE.NONE;
                    docData.IsMergeState = FileListData.PROCESSSTATE.NONE;
                    docData.IsPDFEncryptState = FileListData.PROCESSSTATE.NONE;
                    docData.IsWatermarkState = FileListData.PROCESSSTATE.NONE;
                    docData.DownloadPercent = 0;
                }
            }

            try
            {
                DirectoryInfo dir = new DirectoryInfo(_FileListData.GetTempPath());

                if (dir.Exists)
                {
                    foreach (DirectoryInfo subDir in dir.GetDirectories())
                    {
                        foreach (FileInfo file in subDir.GetFiles())
                        {
                            // Read-only attributes are cleared one level deep, because
                            // Directory.Delete fails on read-only files. Files directly in the
                            // temp root or nested deeper are not cleared.
                            if ((file.Attributes & FileAttributes.ReadOnly) > 0)
                            {
                                file.Attributes = FileAttributes.Normal;
                            }
                        }
                    }

                    dir.Delete(true);
                }
            }
            catch (FileLoadException e)
            {
                SCLog.Error(e.Message);
            }
            catch (NullReferenceException e)
            {
                SCLog.Error(e.Message);
            }
            catch (IOException e)
            {
                SCLog.Error(e.Message);
            }
        }
        #endregion


        #region SolnorenRdr 부분 추가

        public bool isMergeIntoOne = false;
        public string downloaderType = "i";
        public struct SelectedDocInfo
        {
            public RecordData DocsData;
            public string docName;
            public string docSerial;
            public string mergedName;
            public int index;
            public string courtCode;
            public string caseNum;
            public string taskTypeCode;
            public string pageRange;
            public bool isAdded;
        }

        #endregion
        public List<MergeInfoVO> MergeInfoList = new List<MergeInfoVO>();
    }
    #endregion
}
