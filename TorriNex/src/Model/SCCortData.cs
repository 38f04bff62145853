using System.Collections.Generic;

namespace TorriNex.Model
{
    /// <summary>
    /// 법원코드 목록 조회 결과
    /// </summary>
    public class SCCortData
    {
        /// <summary>
        /// No initializer, so it stays null until assigned and readers must check it.
        /// </summary>
        public List<SCCortKeyData> SCortList { get; set; }
    }

    /// <summary>
    /// 법원 한 건
    /// </summary>
    public class SCCortKeyData
    {
        public string CortCd { get; set; }
        public string CortTypCd { get; set; }
        public string CortFullNm { get; set; }
        public string CortAbrvtdNm { get; set; }
        public string BdcrtNm { get; set; }
        public string MccrtNm { get; set; }
        public string DscrtNm { get; set; }
    }
}
