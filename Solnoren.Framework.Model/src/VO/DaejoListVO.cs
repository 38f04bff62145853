using System.Collections.Generic;

namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// Header of one issue with its detail rows. regList stays null until it is set; it is never
    /// created empty here.
    /// </summary>
    public class DaejoListVO
    {
        /// <summary>
        /// 법원코드
        /// </summary>
        public string cortCd { get; set; }

        /// <summary>
        /// 사건번호
        /// </summary>
        public string csNo { get; set; }

        /// <summary>
        /// 사건구분
        /// </summary>
        public string comTaskTypCd { get; set; }

        /// <summary>
        /// 발행순번
        /// </summary>
        public string issueSeq { get; set; }

        /// <summary>
        /// 발행명
        /// </summary>
        public string issuePstgNm { get; set; }

        /// <summary>
        /// 발행처리상태코드
        /// </summary>
        public string issuePstgStatCd { get; set; }

        /// <summary>
        /// 발행시작일자
        /// </summary>
        public string issuePstgBgngYmd { get; set; }

        /// <summary>
        /// 발행마감일자
        /// </summary>
        public string issuePstgDdlnYmd { get; set; }

        /// <summary>
        /// Detail rows for this header; each DaejoVO repeats cortCd and csNo.
        /// </summary>
        public List<DaejoVO> regList { get; set; }
    }
}
