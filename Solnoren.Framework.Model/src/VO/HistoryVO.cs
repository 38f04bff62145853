namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// 배당이의신청서 주서이력 조회 data 
    /// </summary>
    public class HistoryVO
    {
        /// <summary>
        /// 이전문서내용
        /// </summary>
        public string bchgEcdocCtt { get; set; }
        /// <summary>
        /// 변경문서내용
        /// </summary>
        public string achgEcdocCtt { get; set; }
        /// <summary>
        /// 최초입력일시
        /// </summary>
        public string frstInptDt { set; get; }
        /// <summary>
        /// 사용자 ID
        /// </summary>
        public string userId { get; set; }
    }
}
