using System;

namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// Correction-notice row. Every member, including the sequence and date fields, is a string, so
    /// comparisons and sorting on them are textual.
    /// </summary>
    public class HbsInfoVO 
    {

        /// <summary>
        /// 바신분순번
        /// </summary>
        public String btprtSeq {get; set;}

        /// <summary>
        /// 법원기판작성일자
        /// </summary>
        public String kofileCrtrYmd {get; set;}

        /// <summary>
        /// 최초입력일시
        /// </summary>
        public String frstInptDt {get; set;}

        /// <summary>
        /// 법원코드
        /// </summary>
        public String cortCd {get; set;}

        /// <summary>
        /// 바신분구분코드
        /// </summary>
        public String btprtDvsCd {get; set;}

        /// <summary>
        /// 기록문서순번
        /// </summary>
        public String orddcsSeq {get; set;}

        /// <summary>
        /// 사건번호
        /// </summary>
        public String csNo {get; set;}

        /// <summary>
        /// 건설명칭
        /// </summary>
        public String cnstrNm {get; set;}

        /// <summary>
        /// 조회대상기관명
        /// </summary>
        public String prpinqTrgtInstnNm {get; set;}

        /// <summary>
        /// 공문명
        /// </summary>
        public String ofdocNm {get; set;}

        /// <summary>
        /// 신청조회공보순번
        /// </summary>
        public String aplyInqBltndcSeq { get; set; }

        /// <summary>
        /// 조회기관코드
        /// </summary>
        public String prpinqInstnCd { get; set; }

        /// <summary>
        /// 공보전자문서첨부구분코드
        /// </summary>
        public String bltndcEcypnFileYn { get; set; }

        /// <summary>
        /// 공보계약번호
        /// </summary>
        public String bltndcEncttYn { get; set; }

        /// <summary>
        /// 공보데이터
        /// </summary>
        public String bltndcData { get; set; }
        
        /// <summary>
        /// 최종변경사용자ID
        /// </summary>
        public String lastChgUserId { get; set; }
    }
}
