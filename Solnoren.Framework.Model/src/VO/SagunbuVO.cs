namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// Case book entry; csNm and csNo hold the first case, and csNoNm the combined text.
    /// </summary>
    public class SagunbuVO
    {
        /// <summary>
        /// 법원코드
        /// </summary>
        public string cortCd { get; set; }

        /// <summary>
        /// 내용
        /// </summary>
        public string content { get; set; }

        /// <summary>
        /// dpp_nm
        /// </summary>
        public string dppNm { get; set; }

        /// <summary>
        /// dpw_nm
        /// </summary>
        public string dpwNm { get; set; }

        /// <summary>
        /// jp_nm
        /// </summary>
        public string jpNm { get; set; }

        /// <summary>
        /// 첫번째 사건명
        /// </summary>
        public string csNm { get; set; }
        /// <summary>
        /// 첫번째 사건번호
        /// </summary>
        public string csNo { get; set; }

        /// <summary>
        /// 사건명, 사건번호
        /// </summary>
        public string csNoNm { get; set; }
    }
}
