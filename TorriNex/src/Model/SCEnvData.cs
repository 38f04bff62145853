using System.Collections.Generic;
using TorriNex.Component;

namespace TorriNex.Model
{
    /// <summary>
    /// 환경변수 조회 결과 (조회 단위별 목록)
    /// </summary>
    public class SCEnvData
    {
        public List<SCEnvGrpKeyData> SCEnvList { get; set; }
        public List<SCEnvGrpKeyData> SCEnvListBySystm { get; set; }
        public List<SCEnvGrpKeyData> SCEnvListByPgm { get; set; }
        public List<SCEnvGrpKeyData> SCEnvListByCort { get; set; }
        public List<SCEnvGrpKeyData> SCEnvListByUser { get; set; }
    }

    /// <summary>
    /// 환경변수 한 건 (시스템, 소유자 식별ID, 그룹코드, 설정코드, 소유자 구분으로 구분)
    /// </summary>
    public class SCEnvGrpKeyData
    {
        public string SystmCd { get; set; }
        public string EnvStngOnrIdntId { get; set; }
        public SCGlbl.EnvStngOnrDvsCd EnvStngOnrDvsCd { get; set; }
        public string EnvStngGrpCd { get; set; }
        public string EnvStngGrpNm { get; set; }
        public string EnvStngCd { get; set; }
        public string EnvStngVal { get; set; }
        public int? EnvStngIndctTurn { get; set; }
        public SCGlbl.EnvStat RowState { get; set; }
    }
}
