using System;
using System.Collections.Generic;

namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// Full case detail, including parties, hearing lists and paging counts. Most codes are
    /// strings; only the counts and agrmtCsYn are typed.
    /// </summary>
    public class SagunInfoVO
    {
        public string reltCsNm { get; set; }

        public string jdbnCd { get; set; }

        public string bonjoSaNm { get; set; }

        public string csMrgTypCd { get; set; }

        public string relcsByungCd { get; set; }

        public string bonjoCsNo { get; set; }

        public string csPrsrvYn { get; set; }

        public string lastAdjdocRchYmd { get; set; }

        public string reltCsNo { get; set; }

        public string jdbnNm { get; set; }

        public string rcrdPrsrvTkovYmd { get; set; }

        public string cortNm { get; set; }

        public string clmntCnt { get; set; }

        public string prtcprDvsCd { get; set; }

        public string relcsCnt { get; set; }

        public string prncstCsNo { get; set; }

        public string prncstCortCd { get; set; }

        public string prncstCsNm { get; set; }

        public string cpctYn { get; set; }

        public string csNo { get; set; }

        public string acsdCnt { get; set; }

        public string csNm { get; set; }

        public string userCsNo { get; set; }

        public string intgCsProgStepCd { get; set; }

        public string csUltmtDvsCd { get; set; }

        public string aplYmd { get; set; }

        public string csGr { get; set; }

        public string rprsClmntDvsNm { get; set; }

        public string rprsClmntNm { get; set; }

        public string rprsAcsdDvsNm { get; set; }

        public string rprsAcsdNm { get; set; }

        public string cfupMarkNm { get; set; }

        public string cfupJdcyId { get; set; }

        /// <summary>
        /// 사건분류코드	APPT030	SA_SYSTM_CD
        /// </summary>
        public string saSystmCd { get; set; }

        /// <summary>
        /// 업무구분코드	COMN013
        /// </summary>
        public string comTaskTypCd { get; set; }

        /// <summary>
        /// 사건접수일자
        /// </summary>
        public string csRcptYmd { get; set; }

        /// <summary>
        /// 사건종결일자
        /// </summary>
        public string csUltmtYmd { get; set; }

        /// <summary>
        /// 당사자일반구분코드	JRPT006	CRMCS_LWST_DVS_CD
        /// </summary>
        public string lwstDvsCd { get; set; }

        /// <summary>
        /// 사건구분코드1
        /// </summary>
        public string csCd { get; set; }

        public string aplyCsNmCd { get; set; }

        public string cortCd { get; set; }

        /// <summary>
        /// 쟁송구분코드
        /// </summary>
        public string dstrtJdbnYn { get; set; }

        /// <summary>
        /// Lists stay null until they are assigned, so check them before iterating.
        /// </summary>
        public IList<ConcernListVO> concernList { get; set; }

        /// <summary>
        /// 당사자 목록
        /// </summary>
        public IList<DsDrListVO> dsDrList { get; set; }

        /// <summary>
        /// 기일 목록
        /// </summary>
        public IList<GiilVO> dxdyLst { get; set; }

        /// <summary>
        /// 기일 메모 존재 목록
        /// </summary>
        public IList<GiilVO> memoList { get; set; }

        /// <summary>
        /// 대표원고 목록
        /// </summary>
        public IList<WPTConcernListVO> clmntLst { get; set; }

        /// <summary>
        /// 대표피고 목록
        /// </summary>
        public IList<WPTConcernListVO> acsdLst { get; set; }

        /// <summary>
        /// 사건구분	APPT038	SA_DVS_CD	사건의 기본구분을 파악하는 코드로서 접수인 경옥 일건, 절차분리된 사건의 경우 다건이 분리될 수 있습니다. 일건으로서 어느 한 사건이 계속되어 절차변경이 되는 경우에 이미 존재하는 사건에 합리되는 경우에는 사건구분코드는 바뀌지 않습니다.
        /// "본안, 민사99,020000,000054,002,본안
        ///본안반소,민사99,020000,000053,003,반소
        ///본안소송참가,민사99,020000,000048,004,소송참가
        ///독립당사자소송참가,민사99,020000,000059,005,독립당사자소송참가
        ///보조참가,민사99,020000,000049,006,보조참가
        ///본안신청참가,민사99,020000,000056,007,신청참가
        ///보조신청참가,민사99,020000,000057,008,신청참가
        ///필수적공동소송,민사99,020000,000050,017,필수적공동소송
        ///당사자선정(괄호없는경우),민사99,020000,000051,018,당사자선정
        ///선정당사자,민사99,020000,000055,019,선정당사자
        ///-,민사99,020000,000060,020,독립당사자소송참가(채권자대위소송해지자동기입)
        ///-,민사99,020000,000061,021,독립당사자소송참가(채무인수해지자동기입)
        ///상법147조(당사자선정괄호하주표시),민사99,020000,000052,031,당사자선정
        ///본안(청산),민사99,020000,000062,032,본안(청산)
        ///본안반소(청산),민사99,020000,000063,033,반소(청산)
        ///본안소송참가(청산),민사99,020000,000064,034,소송참가(청산)
        ///독립당사자소송참가(청산),민사99,020000,000065,035,독립당사자소송참가(청산)
        ///보조참가(청산),민사99,020000,000066,036,보조참가(청산)
        ///본안신청참가(청산),민사99,020000,000067,037,신청참가(청산)
        ///보조신청참가(청산),민사99,020000,000068,038,신청참가(청산)
        ///필수적공동소송(청산),민사99,020000,000069,049,필수적공동소송(청산)
        ///본안중재,민사99,020000,000070,050,본안중재
        ///본안,신청,020000,000071,111,본안/신청
        ///본안,가압류,020000,000072,112,본안/가압류
        ///본안,가처분,020000,000073,113,본안/가처분
        ///본안,소명,020000,000074,114,본안/소명
        ///본안,담보취소,020000,000075,115,본안/담보취소
        ///본안,가처분이의,020000,000076,116,본안/가처분이의
        ///본안,가압류이의,020000,000077,117,본안/가압류이의
        ///본안,집행문부여,020000,000078,118,본안/집행문부여
        ///본안,제3자이의,020000,000079,119,본안/제3자이의
        ///본안,항고,020000,000080,120,본안/항고
        ///본안,재항고,020000,000081,130,본안/재항고
        ///본안,재심,020000,000103,140,본안/재심
        ///본안반소,신청,020000,000082,150,본안반소/신청
        ///본안반소,가압류,020000,000083,151,본안반소/가압류
        ///본안반소,가처분,020000,000084,152,본안반소/가처분
        ///본안반소,소명,020000,000085,153,본안반소/소명
        ///본안반소,담보취소,020000,000086,154,본안반소/담보취소
        ///본안반소,가처분이의,020000,000087,155,본안반소/가처분이의
        ///본안반소,가압류이의,020000,000088,156,본안반소/가압류이의
        ///본안반소,집행문부여,020000,000089,157,본안반소/집행문부여
        ///본안반소,제3자이의,020000,000090,158,본안반소/제3자이의
        ///본안반소,항고,020000,000091,159,본안반소/항고
        ///본안반소,재항고,020000,000092,160,본안반소/재항고
        ///본안반소,재심,020000,000104,170,본안반소/재심
        ///본안참가,신청,020000,000093,180,본안참가/신청
        ///본안참가,가압류,020000,000094,181,본안참가/가압류
        ///본안참가,가처분,020000,000095,182,본안참가/가처분
        ///본안참가,소명,020000,000096,183,본안참가/소명
        ///본안참가,담보취소,020000,000097,184,본안참가/담보취소
        ///본안참가,가처분이의,020000,000098,185,본안참가/가처분이의
        ///본안참가,가압류이의,020000,000099,186,본안참가/가압류이의
        ///본안참가,집행문부여,020000,000100,187,본안참가/집행문부여
        ///본안참가,제3자이의,020000,000101,188,본안참가/제3자이의
        ///본안참가,항고,020000,000102,189,본안참가/항고
        ///본안참가,재항고,020000,000103,190,본안참가/재항고
        ///본안반소,재심,020000,000103,200,본안참가/재심
        ///"민사(법조,비법조포함)
        ///행정
        ///형사(법조,비법조포함)"
        /// </summary>
        public string csDvsCd { get; set; }

        /// <summary>
        /// 경과단계종류코드	APPT009	PROG_STEP_KND_CD	민사119, 형사117
        /// </summary>
        public string progStepKndCd { get; set; }

        /// <summary>
        /// 법원문서매핑완료여부
        /// </summary>
        public string MappCmptnYn { get; set; }

        /// <summary>
        /// 관할법원민사본안_지정기간_마지막일
        /// </summary>
        public string dstrtDemnLstprdYmd { get; set; }

        /// <summary>
        /// 접수법원 사건명
        /// </summary>
        public string csNmSbjnd { get; set; }

        /// <summary>
        /// 항고법원 송치 가능 여부 
        /// No : 송치불가
        /// Yes : 보관 총객수 0 이상이고 본안종결 및 3회차이상 송부 안하고 미내역서 생성 되지 않고 기록물이관된경우 송치가능
        /// </summary>
        public string hgcrtSndTrgtYn { get; set; }

        /// <summary>
        /// 사건명코드	APPT048
        /// </summary>
        public string csNmCd { get; set; }

        /// <summary>
        /// 인지보정보정관리여부
        /// </summary>
        public string athrtyBnkpYn { get; set; }

        /// <summary>
        /// 원고측일부종국여부
        /// </summary>
        public string prncstUltmtCd { get; set; }

        /// <summary>
        /// 원고측병합여부
        /// </summary>
        public string prncstMrgCd { get; set; }

        /// <summary>
        /// 선거관련여부
        /// </summary>
        public string elctnDplCsYn { get; set; }

        /// <summary>
        /// OCR 전환 가능 여부
        /// </summary>
        public string ocrConvPsblYn { get; set; }

        /// <summary>
        /// 친인척여부
        /// </summary>
        public string relHcnt { get; set; }

        /// <summary>
        /// 문서건수
        /// </summary>
        public int docCnt { get; set; }


        /// <summary>
        /// 사건총개수
        /// </summary>
        public int sjTotalCnt { get; set; }

        /// <summary>
        /// 사건페이지화수
        /// </summary>
        public int sjPagingSize { get; set; }

        /// <summary>
        /// 문서총페이지개수
        /// </summary>
        public int docPageCnt { get; set; }

        /// <summary>
        /// 문서현재페이지
        /// </summary>
        public int docCurPage { get; set; }

        /// <summary>
        /// 문서페이징여부
        /// </summary>
        public string pagingYn { get; set; }

        /// <summary>
        /// 합의사건여부 : Y/N 합의사건인 경우 true 사건세부창에서 재판관계및 차수 생성/변경/삭제 불가능 / pansaVo vo에 있으면 좋겠지만 사건정보 vo에 선언
        /// </summary>
        public bool agrmtCsYn { get; set; }

        /// <summary>
        /// 열람제한여부(전자기록물) : 전체(&#12323;)
        /// </summary>
        public string lmtSdCsNoYn { get; set; }

        /// <summary>
        /// 병합관계 종류코드1 공통코드 :COMN005
        /// 10 : 병합
        /// 20 : 이송
        /// 30 : 이심
        /// 40 : 이심환송
        /// 50 : 이송회부
        /// 60 : 이송환송
        /// 70 : 이송전부
        /// </summary>
        public string gyulCd { get; set; }

        /// <summary>
        /// 에러메시지
        /// </summary>
        public string errorMsg { get; set; }
        /// <summary>
        /// 조외업무 업무유형코드
        /// </summary>
        public string jdcpcOfcwkTaskTypCd { get; set; }
        /// <summary>
        /// 사건당사자구분
        /// </summary>
        public string inscrtDvs { get; set; }
        /// <summary>
        /// 사건당사자구분
        /// </summary>
        public IList<InscrtDvsInfVO> inscrtDvsInfLst { get; set; }



        /*2017.04.10 추가*/
        /// <summary>
        /// 전체 문서 건수
        /// </summary>
        public long allDocCnt { get; set; }

        /// <summary>
        /// 처분여부
        /// </summary>
        public string dtntnYn { get; set; }

        // 필드 정의

        // 중재결정지방법원코드
        public String arbtrDcsnJdbnCd { get; set; }

        // 중재결정진행구분코드
        public String arbtrDcsnProgDvsCd { get; set; }

        //본안 분리선고
        public string bswYn { get; set; }

    }
}
