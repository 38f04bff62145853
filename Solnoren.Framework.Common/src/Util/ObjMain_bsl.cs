namespace Solnoren.Framework.Common.Util
{
    /// <summary>
    /// Byte-sized stage values; None comes first so an unset value is 0.
    /// </summary>
    public enum DevOpsMode : byte
    {
        None,
        Localhost,
        Development,
        Staging,
        Product
    }

    /// <summary>
    /// Combinable flags with fixed numeric values; each name must keep its exact value.
    /// </summary>
    public enum LibFlags : uint
    {
        DONT_RESOLVE_DLL_REFERENCES = 1,
        LOAD_IGNORE_CODE_AUTHZ_LEVEL = 0x00000010,
        LOAD_LIBRARY_AS_DATAFILE = 0x00000002,
        LOAD_LIBRARY_AS_DATAFILE_EXCLUSIVE = 0x00000040,
        LOAD_LIBRARY_AS_IMAGE_RESOURCE = 0x00000020,
        LOAD_WITH_ALTERED_SEARCH_PATH = 0x00000008,
        LOAD_LIBRARY_SEARCH_DLL_LOAD_DIR = 0x00000100,
        LOAD_LIBRARY_SEARCH_SYSTEM32 = 0x00000800,
        LOAD_LIBRARY_SEARCH_DEFAULT_DIRS = 0x00001000,
    }


    /// <summary>
    /// Gives progress as bytes done so far against the total bytes.
    /// </summary>
    public delegate void ProgressEvent(long currentByte, long totalByte);

    /// <summary>
    /// 케이스 기본 업무코드
    /// </summary>
    public static class TaskTypeCd
    {
        /// <summary> 즉시항고 - CV </summary>
        public const string CV = "CV";

        /// <summary> 형사공판 - KS </summary>
        public const string KS = "KS";

        /// <summary> 형소상소 - HS </summary>
        public const string HS = "HS";

        /// <summary> 약식명령 - PT </summary>
        public const string PT = "PT";

        /// <summary> 가사조정 - KA </summary>
        public const string KA = "KA";

        /// <summary> 과태료 - GO </summary>
        public const string GO = "GO";

        /// <summary> 말소사항 - GW </summary>
        public const string GW = "GW";

        /// <summary> 도시형공판 - DJ </summary>
        public const string DJ = "DJ";

        /// <summary> 도시형즉항 - DC </summary>
        public const string DC = "DC";

        /// <summary> 형사항소심 </summary>
        public const string HP = "HP";

        /// <summary> 형사항소심 </summary>
        public const string JH = "JH";

        /// <summary> 집행관 - GJ </summary>
        public const string GJ = "";

        /// <summary> 영장관련 - ET </summary>
        public const string ET = "ET";

        /// <summary> 소년보호사건 - JJ </summary>
        public const string JJ = "JJ";

        /// <summary> 형사조정 - HJ </summary>
        public const string HJ = "HJ";

        /// <summary> 국제형사사법공조 - IB </summary>
        public const string IB = "IB";

        /// <summary> 일괄수리 - HG </summary>
        public const string HG = "HG";

        /// <summary> 행정심판 - HY </summary>
        public const string HY = "HY";

        /// <summary> 형사항소심 </summary>
        public const string EY = "EY";

        /// <summary> 소년보호항고 - SB </summary>
        public const string SB = "SB";

        /// <summary> 가사비송 - GB </summary>
        public const string GB = "GB";

        /// <summary> 소년보호사건 - KT </summary>
        public const string KT = "KT";

        /// <summary> 영장관련항고 - YJ </summary>
        public const string YJ = "YJ";

        /// <summary> 형사기록열람사건 - GG </summary>
        public const string GG = "GG";
    }
}
