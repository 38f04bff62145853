namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// One hearing row for today's schedule, with party names resolved for display.
    /// </summary>
    public class TodayCsVO
    {
        /// <summary>
        /// 사건번호
        /// </summary>
        public string csNo { get; set; }

        /// <summary>
        /// 사건명
        /// </summary>
        public string csNm { get; set; }

        /// <summary>
        /// 보조참가참가인일 경우 사건명에 원고/피고가 아닌 참가인명 표시
        /// </summary>
        public string rprsAcsdNm { get; set; }

        /// <summary>
        /// 원고,채권자등 접수일자 가장 빠른 자
        /// </summary>
        public string ptnrCnt { get; set; }

        /// <summary>
        /// 주발기신청인명
        /// </summary>
        public string rprsClmntNm { get; set; }

        /// <summary>
        /// 기능진행중지처분관리
        /// </summary>
        public string rqstrCnt { get; set; }

        /// <summary>
        /// 신청인명
        /// </summary>
        public string rprsRqstrNm { get; set; }

        /// <summary>
        /// 대표파트너
        /// </summary>
        public string rprsPtnrNm { get; set; }

        //원고/피고
        public string rprsNm
        {
            get
            {
                return Plaintiff + "/" + Defendant;
            }
        }

        //원고/채권자/신청인
        public string Plaintiff
        {
            get
            {
                string strTemp;
                if (!string.IsNullOrEmpty(rprsClmntNm))
                    strTemp = rprsClmntNm;
                else
                    strTemp = rprsRqstrNm;

                return strTemp;
            }
        }

        //피고/채무자/피신청인
        public string Defendant
        {
            get
            {
                string strTemp;
                if (!string.IsNullOrEmpty(rprsAcsdNm))
                    strTemp = rprsAcsdNm;
                else
                    strTemp = rprsPtnrNm;

                return strTemp;
            }
        }

        /// <summary>
        /// 지방법원코드
        /// </summary>
        public string jdbnCd { get; set; }

        /// <summary>
        /// 일반구분
        /// </summary>
        public string lwstDvsCd { get; set; }

        /// <summary>
        /// 기일시간
        /// </summary>
        public string dxdyHm { get; set; }

        public string dxdyHm2 { get; set; }

        /// <summary>
        /// 기일종류
        /// </summary>
        public string dxdyKndCd { get; set; }

        /// <summary>
        /// 기일
        /// </summary>
        public string dxdyYmd { get; set; }

        /// <summary>
        /// 사용자사건번호
        /// </summary>
        public string userSaNo { get; set; }

        /// <summary>
        /// 사건구분문자열
        /// </summary>
        public string saGubunStr { get; set; }

        /// <summary>
        /// 사건연도문자열
        /// </summary>
        public string saYunStr { get; set; }

        /// <summary>
        /// 사건번호문자열
        /// </summary>
        public string saNoStr { get; set; }

        /// <summary>
        /// 일건일련번호
        /// </summary>
        public string flngSort { get; set; }

        /// <summary>
        /// strCortName
        /// </summary>
        public string CortNm { get; set; }

        /// <summary>
        /// PdfFilePath
        /// </summary>
        public string PdfFilePath { get; set; }

        /// <summary>
        /// comTaskTypCd
        /// </summary>
        public string comTaskTypCd { get; set; }

        public string jpCdNm { get; set; }

        public string prvcPrtctActnCsYn { get; set; }
    }
}
