namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// One approval history row of a record document. Dates and codes are strings, so sorting them
    /// as text is correct only when every value has the same fixed width.
    /// </summary>
    public class DataApprDocListInfoVO
    {
        /// <summary>
        /// 전자기록일련번호
        /// </summary>
        public string ecazDocSrno { get; set; }
        /// <summary>
        /// 법원코드
        /// </summary>
        public string cortCd { get; set; }
        /// <summary>
        /// 사건번호
        /// </summary>
        public string csNo { get; set; }
        /// <summary>
        /// 전재전사업무과제유형코드
        /// </summary>
        public string jdcpcOfcwkTaskTypCd { get; set; }
        /// <summary>
        /// 문서분류코드
        /// </summary>
        public string docClCd { get; set; }
        /// <summary>
        /// 통합문서코드
        /// </summary>
        public string intgDocCd { get; set; }
        /// <summary>
        /// 최종결재상태코드
        /// </summary>
        public string lastAtrzStatCd { get; set; }
        /// <summary>
        /// 결제반려내용
        /// </summary>
        public string atrzRjctCtt { get; set; }
        /// <summary>
        /// 결재요청자사용자ID
        /// </summary>
        public string atrzDmndUserId { get; set; }
        /// <summary>
        /// 결재요청자명
        /// </summary>
        public string atrzReqpNm { get; set; }
        /// <summary>
        /// 결재요청일자
        /// </summary>
        public string atrzDmndYmd { get; set; }
        /// <summary>
        /// 최종결재자사용자ID
        /// </summary>
        public string lastAtrzUserId { get; set; }
        /// <summary>
        /// 최종결재자명
        /// </summary>
        public string lastAtrzrNm { get; set; }
        /// <summary>
        /// 최종결재일자
        /// </summary>
        public string lastAtrzYmd { get; set; }
        /// <summary>
        /// 결재유형코드
        /// </summary>
        public string atrzTypCd { get; set; }
        /// <summary>
        /// 전자기록결과코드
        /// </summary>
        public string ecazRsltCd { get; set; }
        /// <summary>
        /// 결재결과내용
        /// </summary>
        public string atrzRsltCtt { get; set; }
        /// <summary>
        /// 결재의견내용
        /// </summary>
        public string atrzStrCtt { get; set; }
        /// <summary>
        /// 전자문서명
        /// </summary>
        public string ecdocNm { get; set; }
        /// <summary>
        /// 최초입력일시
        /// </summary>
        public string frstInptDt { get; set; }
        /// <summary>
        /// 결재자직급명
        /// </summary>
        public string atrzrOdtyNm { get; set; }
        /// <summary>
        /// 처분등록일시
        /// </summary>
        public string orddcsYmd { get; set; }
        /// <summary>
        /// 등록구분
        /// </summary>
        public string inscrtDvs { get; set; }
        /// <summary>
        /// 판결내용
        /// </summary>
        public string txtjdgCtt { get; set; }
    }
}
