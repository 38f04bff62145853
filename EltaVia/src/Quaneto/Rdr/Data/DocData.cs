/*
 * Tracks one document's progress through the download, merge, watermark and PDF-encryption steps,
 * along with its serial, name, dates, size and the watermark and merge entries that apply to it.
 * Each step has its own FileListData.PROCESSSTATE, and all four start at NONE. SDVCompressManager
 * reads IsPDFEncryptState to decide whether the document is ready to compress, and it pushes
 * DownloadPercent up to 100 once compression ends. DownloadPercent is the only property with
 * logic: its setter clamps to 0–100, which lets callers add increments without range checks.
 */
using System.Collections.Generic;

namespace EltaVia.Quaneto.Rdr.Data
{
    public class DocData
    {
        public bool isUpdateRequired = false; // merge update기능 사용시 
        private FileListData.PROCESSSTATE _DownloadState;
        private FileListData.PROCESSSTATE _IsMergeState;
        private FileListData.PROCESSSTATE _IsWatermarkState;
        private FileListData.PROCESSSTATE _IsPDFEncryptState;
        private int _DownloadPercent;
        /// <summary>
        /// FileSize, PageRange and isAdded are public fields, not properties, so no setter logic
        /// runs on them. The constructor does not set FileSize, so it starts at 0.
        /// </summary>
        public long FileSize;
        private string _DocSerial;                  //문서 순번 OKI_서류-순번 
        private string _DocName;                    //문서 명 OKI_서류-명 
        private string _CreateDate;                 //문서 생성 일자
        private string _ModifyDate;                 //문서 수정 일자
        //워터 마크 데이타
        private List<WaterMarkData> _WaterMarkList;
        //병합 문서 리스트
        private List<MergeData> _MergeList;
        /// <summary>
        /// PageRange starts empty rather than null and is kept as a raw string; nothing here parses
        /// it.
        /// </summary>
        public string PageRange = "";
        public bool isAdded = false;

        public FileListData.PROCESSSTATE DownloadState
        {
            get
            {
                return _DownloadState;
            }
            set
            {
                _DownloadState = value;
            }
        }

        public FileListData.PROCESSSTATE IsMergeState
        {
            get
            {
                return _IsMergeState;
            }
            set
            {
                _IsMergeState = value;
            }
        }

        public FileListData.PROCESSSTATE IsWatermarkState
        {
            get
            {
                return _IsWatermarkState;
            }
            set
            {
                _IsWatermarkState = value;
            }
        }

        public FileListData.PROCESSSTATE IsPDFEncryptState
        {
            get
            {
                return _IsPDFEncryptState;
            }
            set
            {
                _IsPDFEncryptState = value;
            }
        }

        public int DownloadPercent
        {
            get
            {
                return _DownloadPercent;
            }
            // Clamps rather than throws: for example, 120 is stored as 100 and -5 as 0. This way,
            // adding to this property with += can never leave the 0–100 range.
            set
            {
                if (value > 100)
                {
                    _DownloadPercent = 100;
                }
                else if (value < 0)
                {
                    _DownloadPercent = 0;
                }
                else
                {
                    _DownloadPercent = value;
                }
            }
        }


        public string DocSerial
        {
            get
            {
                return _DocSerial;
            }
            set
            {
                _DocSerial = value;
            }
        }
        public string DocName
        {
            get
            {
                return _DocName;
            }
            set
            {
                _DocName = value;
            }
        }
        public string CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                _CreateDate = value;
            }
        }
        public string ModifyDate
        {
            get
            {
                return _ModifyDate;
            }
            set
            {
                _ModifyDate = value;
            }
        }
        public List<WaterMarkData> WaterMarkList
        {
            get
            {
                return _WaterMarkList;
            }
            set
            {
                _WaterMarkList = value;
            }
        }
        public List<MergeData> MergeList
        {
            get
            {
                return _MergeList;
            }
            set
            {
                _MergeList = value;
            }
        }

        /// <summary>
        /// Every state starts at NONE and both lists start empty, so callers can add to
        /// WaterMarkList and MergeList without null checks. That holds unless someone later assigns
        /// null through the setters.
        /// </summary>
        public DocData()
        {
            DownloadState = FileListData.PROCESSSTATE.NONE;
            IsMergeState = FileListData.PROCESSSTATE.NONE;
            IsWatermarkState = FileListData.PROCESSSTATE.NONE;
            IsPDFEncryptState = FileListData.PROCESSSTATE.NONE;

            DownloadPercent = 0;
            DocSerial = string.Empty;
            DocName = string.Empty;
            CreateDate = string.Empty;
            ModifyDate = string.Empty;
            WaterMarkList = new List<WaterMarkData>();
            MergeList = new List<MergeData>();
        }
    }
}
