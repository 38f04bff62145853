/*
 * Holds five string settings for one merge entry. Only SavePath has a default (empty), so the
 * other four stay null until they are assigned.
 */
namespace EltaVia.Quaneto.Rdr.Data
{
    public class MergeData //병합대상 파일 정보(FILE 리스트 참조).
    {
        private string _MergeFileID;
        private string _StartPage;
        private string _EndPage;
        private string _OutLineName;
        /// <summary>
        /// This is the only field with an initializer, so SavePath reads as empty rather than null
        /// on a new object.
        /// </summary>
        private string _SavePath = string.Empty;

        public string MergeFileID
        {
            get
            {
                return _MergeFileID;
            }
            set
            {
                _MergeFileID = value;
            }
        }
        /// <summary>
        /// StartPage and EndPage are kept as text; nothing here parses them or checks that the
        /// start comes before the end.
        /// </summary>
        public string StartPage
        {
            get
            {
                return _StartPage;
            }
            set
            {
                _StartPage = value;
            }
        }
        public string EndPage
        {
            get
            {
                return _EndPage;
            }
            set
            {
                _EndPage = value;
            }
        }
        public string OutLineName
        {
            get
            {
                return _OutLineName;
            }
            set
            {
                _OutLineName = value;
            }
        }
        
        public string SavePath
        {
            get
            {
                return _SavePath;
            }
            set
            {
                _SavePath = value;
            }
        }
    }
}
