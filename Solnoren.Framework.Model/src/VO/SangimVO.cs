namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// One sangim record; sjoId is compared with the login id in PansaInfo.
    /// </summary>
    public class SangimVO
    {
        /// <summary>
        /// CORT_CD VARCHAR2(10) N   
        /// </summary>
        public string cortCd { get; set; }
        /// <summary>
        /// 업무구분코드
        /// </summary>
        public string comTaskTypCd { get; set; }
        /// <summary>
        /// 지방법원코드
        /// </summary>
        public string jdbnCd { get; set; }
        /// <summary>
        /// sjo_mg_no
        /// </summary>
        public string sjo_mg_no { get; set; }
        /// <summary>
        /// sjoNm
        /// </summary>
        public string sjoNm { get; set; }
        /// <summary>
        /// sjoId
        /// </summary>
        public string sjoId { get; set; }
    }
}
