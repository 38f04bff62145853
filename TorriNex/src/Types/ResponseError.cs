namespace TorriNex.Types
{
    /// <summary>
    /// 호출 시 발생한 오류에 대한 처리
    /// </summary>
    public class ResponseError
    {
        /// <summary>
        /// 오류 코드
        /// </summary>
        public string ErrorCode { get; set; }
        /// <summary>
        /// 오류 메시지
        /// </summary>
        public string ErrorMessage { get; set; }
        /// <summary>
        /// 오류 발생 URL
        /// </summary>
        public string ReferedUrl { get; set; }
        /// <summary>
        /// 오류 후 전송한 FQDN 호스트 명
        /// </summary>
        public string hostNm { get;set; }
    }
}
