using System;

namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// Link from a case (cortCd, csNo) to an inserted related case; the inscrt* members describe
    /// the other case, not this one.
    /// </summary>
    public class InscrtCsInfoVO
    {
        /// <summary>
        /// 법원코드
        /// </summary>
        public String cortCd { get; set; }

        /// <summary>
        /// 사건번호
        /// </summary>
        public String csNo { get; set; }

        /// <summary>
        /// 삽입관계법원코드
        /// </summary>
        public String inscrtReltCortCd { get; set; }

        /// <summary>
        /// 삽입관계사건번호
        /// </summary>
        public String inscrtReltCsNo { get; set; }

        /// <summary>
        /// 삽입사건종국구분코드
        /// </summary>
        public String inscrtCsUltmtDvsCd { get; set; }

        /// <summary>
        /// 삽입관계사건접수일자
        /// </summary>
        public String inscrtReltCsRcptYmd { get; set; }

        /// <summary>
        /// 삽입관계사건종국일자
        /// </summary>
        public String inscrtReltCsUltmtYmd { get; set; }
    }
}
