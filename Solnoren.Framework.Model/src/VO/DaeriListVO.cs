namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// One agent row. Every field is a string, and dates and codes are kept exactly as the server
    /// sends them.
    /// </summary>
    public class DaeriListVO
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
        /// 일련번호
        /// </summary>
        public string drSer { get; set; }

        /// <summary>
        /// 송달코드
        /// </summary>
        public string dsCd { get; set; }

        /// <summary>
        /// 대리인코드
        /// </summary>
        public string drCd { get; set; }

        /// <summary>
        /// 대리인명
        /// </summary>
        public string drNm { get; set; }

        /// <summary>
        ///  우편번호
        /// </summary>
        public string post { get; set; }

        /// <summary>
        /// 주소
        /// </summary>
        public string addr1 { get; set; }

        /// <summary>
        /// 주소2
        /// </summary>
        public string addr2 { get; set; }

        /// <summary>
        /// 법인지점
        /// </summary>
        public string bubmu { get; set; }

        /// <summary>
        /// 주민번호
        /// </summary>
        public string jumin { get; set; }

        /// <summary>
        /// 전화
        /// </summary>
        public string tel { get; set; }

        /// <summary>
        /// 팩스
        /// </summary>
        public string fax { get; set; }

        /// <summary>
        /// 해임장
        /// </summary>
        public string haeimCd { get; set; }

        /// <summary>
        /// 송달구분
        /// </summary>
        public string sdCd { get; set; }

        /// <summary>
        /// 특기사항
        /// </summary>
        public string gtext { get; set; }

        /// <summary>
        /// EMAIL
        /// </summary>
        public string email { get; set; }

        /// <summary>
        /// 핸드폰
        /// </summary>
        public string mtel { get; set; }

        /// <summary>
        /// 역할
        /// </summary>
        public string sdhamSer { get; set; }

        /// <summary>
        /// 그룹명
        /// </summary>
        public string findNm { get; set; }

        /// <summary>
        /// 입력일자
        /// </summary>
        public string insDate { get; set; }

        /// <summary>
        /// 입력자
        /// </summary>
        public string insId { get; set; }

        /// <summary>
        /// 출력구분
        /// </summary>
        public string wkSdFlg { get; set; }

        /// <summary>
        /// SMS 전자문서 송달일자
        /// </summary>
        public string smsGbn { get; set; }

        /// <summary>
        /// 전자문서첨부여부체크시 문서송달일자
        /// </summary>
        public string fgssdCrday { get; set; }

        /// <summary>
        /// 전자문서첨부여부체크시 시간송달일자
        /// </summary>
        public string fgssd_hrDay { get; set; }

        /// <summary>
        /// 전자소송결과통지서 송달일자
        /// </summary>
        public string emsvcSinDay { get; set; }

        /// <summary>
        /// 열람인명
        /// </summary>
        public string youngsuNm { get; set; }

        /// <summary>
        /// 주소변경일경우 우편번호
        /// </summary>
        public string abjSpost { get; set; }

        /// <summary>
        /// 주소변경일경우 주소
        /// </summary>
        public string abjSaddr1 { get; set; }

        /// <summary>
        /// 주소변경일경우 주소2
        /// </summary>
        public string abjSaddr2 { get; set; }

        /// <summary>
        /// 주소변경여부
        /// </summary>
        public string abjSaddrYn { get; set; }

        /// <summary>
        /// 주소변경일경우 등록일자
        /// </summary>
        public string abjSaddrInsdate { get; set; }

        /// <summary>
        /// 프로그램ID
        /// </summary>
        public string ins_pgmId { get; set; }

        /// <summary>
        /// 전자문서송달일자
        /// </summary>
        public string esdSinDay { get; set; }

        /// <summary>
        /// ECF_ID
        /// </summary>
        public string ecfId { get; set; }

        /// <summary>
        /// ECF_NO
        /// </summary>
        public string ecfNo { get; set; }

        /// <summary>
        /// SMS알림유형코드목록
        /// </summary>
        public string smsAlarmGbnList { get; set; }

        /// <summary>
        /// EMAIL알림유형코드목록
        /// </summary>
        public string emailAlarmGbnList { get; set; }

        /// <summary>
        /// 보조 EMAIL
        /// </summary>
        public string bojoEmail { get; set; }

        /// <summary>
        /// 보조 EMAIL
        /// </summary>
        public string bojoEmail2 { get; set; }

        /// <summary>
        /// 출석담당변호사ID
        /// </summary>
        public string sdysiId { get; set; }

        /// <summary>
        /// 출석담당변호사CPNO
        /// </summary>
        public string sdysiCpno { get; set; }

        /// <summary>
        /// 출석담당변호사EMAIL
        /// </summary>
        public string sdysiEmail { get; set; }

        /// <summary>
        /// 출석담당변호사보조EMAIL
        /// </summary>
        public string sdysiBojoEmail1 { get; set; }

        /// <summary>
        /// 판매센터담당변호사ID
        /// </summary>
        public string panmEsdId { get; set; }

        /// <summary>
        /// 수정일자
        /// </summary>
        public string updDate { get; set; }

        /// <summary>
        /// 수정자
        /// </summary>
        public string updId { get; set; }

        /// <summary>
        /// 사건진행결과(송부문서목록통합)
        /// </summary>
        public string hyakJchulYn { get; set; }
    }
}
