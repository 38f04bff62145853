namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// Flat case header used when a related case is transferred in. Every date and flag is kept as
    /// a string, so empty and missing values are passed through unchanged.
    /// </summary>
    public class GotoSagunInfoVO
    {
        /// <summary>
        /// 사건이 완결되어 있어 이송받지 못했을 경우 사용      
        /// </summary>
        public string dtlUltmtNm { get; set; }

        /// <summary>
        /// 재판부구분코드 - 재판부나 법사랑의 재판부정보를 참조하지 마세요. 
        /// 	사건정보에 base64인코딩 데이터값이 제공됩니다.
        /// </summary>
        public string jdbnCd { get; set; }

        /// <summary>
        /// 기록재개일자
        /// </summary>
        public string csRcrdRstrtYmd { get; set; }

        /// <summary>
        /// 상세종국코드
        /// </summary>
        public string dtlUltmtCd { get; set; }

        /// <summary>
        /// 사건병합유형코드
        /// </summary>
        public string csMrgTypCd { get; set; }

        /// <summary>
        /// 심판관이름
        /// </summary>
        public string prsn3JdgeDsgnNm { get; set; }

        /// <summary>
        /// 사건구분코드
        /// </summary>
        public string csDvsCd { get; set; }

        /// <summary>
        /// 사건확정일자
        /// </summary>
        public string csCfmtnYmd { get; set; }

        /// <summary>
        /// 대표청구인이름
        /// </summary>
        public string rprsClmntTitle { get; set; }

        /// <summary>
        /// 사건보존여부
        /// </summary>
        public string csPrsrvYn { get; set; }

        /// <summary>
        /// 심문기일(통지자님)
        /// </summary>
        public string cfmtnYmdNtznPrtcpoNm { get; set; }

        /// <summary>
        /// 대법원최초배당방.결기록도착일자
        /// </summary>
        public string frstAdjdocRchYmd { get; set; }

        /// <summary>
        /// 재판부성부기록송부일자
        /// </summary>
        public string jdbnSbdvRcrdTkovYmd { get; set; }

        /// <summary>
        /// 최종재판부명
        /// </summary>
        public string ultmtJdbnNm { get; set; }

        /// <summary>
        /// 대표청구인명
        /// </summary>
        public string rprsClmntNm { get; set; }

        /// <summary>
        /// 법관알림등록여부
        /// </summary>
        public string jdgeAlrtRegYn { get; set; }

        /// <summary>
        /// 청구인잠정건수(잠정청구인자수(건문))
        /// </summary>
        public string clmntCnt { get; set; }

        /// <summary>
        /// 피청구인 병합 구분
        /// </summary>
        public string acsdPrncmtVsmlDvsCd { get; set; }

        /// <summary>
        /// 잠정처리사건 여부
        /// </summary>
        public string tmlyPrcsCsYn { get; set; }

        /// <summary>
        /// 청구인병합 구분
        /// </summary>
        public string clmntPrncmtVsmlDvsCd { get; set; }

        /// <summary>
        /// 일반심판사건여부
        /// </summary>
        public string untyCfmtnCsYn { get; set; }

        /// <summary>
        /// 사건번호
        /// </summary>
        public string csNo { get; set; }

        /// <summary>
        ///  통합기준원본사건번호
        /// </summary>
        public string prncstCsNo { get; set; }

        /// <summary>
        /// 피청구인수(잠정련피청구인수(건문))
        /// </summary>
        public string acsdCnt { get; set; }

        /// <summary>
        /// 사건명
        /// </summary>
        public string csNm { get; set; }

        /// <summary>
        /// 최종통합사건진행단계코드
        /// </summary>
        public string lastIntgCsProgStepCd { get; set; }

        /// <summary>
        /// 사건종국구분코드
        /// </summary>
        public string csUltmtDvsCd { get; set; }

        /// <summary>
        /// 사건유형구분코드
        /// </summary>
        public string csTkpDvsCd { get; set; }

        /// <summary>
        /// 대표피청구인명
        /// </summary>
        public string rprsAcsdTitle { get; set; }

        /// <summary>
        /// 심문기일(재판)
        /// </summary>
        public string cfmtnDayNtznDt { get; set; }

        /// <summary>
        /// 열람제한여부
        /// </summary>
        public string cfupMarkNm { get; set; }

        /// <summary>
        /// 대표피청구인명
        /// </summary>
        public string rprsAcsdNm { get; set; }

        /// <summary>
        /// 전자배당전문처리구분
        /// </summary>
        public string comTaskTypCd { get; set; }

        /// <summary>
        /// 재판부미지정구분
        /// </summary>
        public string saSystmCd { get; set; }

        /// <summary>
        /// 사건접수일자
        /// </summary>
        public string csRcptYmd { get; set; }

        /// <summary>
        /// 사건종국일자
        /// </summary>
        public string csUltmtYmd { get; set; }
        /// <summary>
        /// 사건심급구분코드
        /// </summary>
        public string lwstDvsCd { get; set; }

        /// <summary>
        /// 관계사건코드
        /// </summary>
        public string prncmtIntgCsNmCd { get; set; }

        /// <summary>
        /// 법원코드
        /// </summary>
        public string cortCd { get; set; }

        /// <summary>
        /// 해당소속있음원간
        /// </summary>
        public bool belongToJp { get; set; }

        /// <summary>
        /// 선거송소사건여부
        /// </summary>
        public string elctnDplCsYn { get; set; }

    }
}
