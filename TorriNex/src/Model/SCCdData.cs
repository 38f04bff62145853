using System.Collections.Generic;

namespace TorriNex.Model
{
    /// <summary>
    /// 통합코드 목록 조회 결과
    /// </summary>
    public class SCCdData
    {
        public List<SCCdGrpKeyData> SCCdLst { get; set; }
    }

    /// <summary>
    /// 통합코드 한 건 (시스템, 주체 식별ID, 그룹코드, 코드로 구분)
    /// </summary>
    public class SCCdGrpKeyData
    {
        public string SystmCd { get; set; }
        public string IntgCdOnrIdntId { get; set; }
        public string IntgGrpCd { get; set; }
        public string IntgCd { get; set; }
        public string IntgCdNm { get; set; }
        public string FstmIntgCdAddCtt { get; set; }
        public string ScntmIntgCdAddCtt { get; set; }
        public string IntgInscrtMtjrCdLstCtt { get; set; }
    }
}
