/*
 * Holds one document row as a large flat set of mostly string properties, grouped under summary
 * labels that name the record layouts they also serve. A few values have other types: girokMemo
 * and check are bools; dwldCurst, page, seqNo and reserve3 are ints; listDaejoVO and
 * lstEcdocIndctTypCd are lists. Only accessibleName has an initializer, so every other member
 * stays at its type's default until set. repositoryGirokMokProgress is a public field rather than
 * a property. No method runs here, so every rule about these values lives in the code that fills
 * and reads them.
 */
using System.Collections.Generic;

using Solnoren.Framework.Model.Repository;

namespace Solnoren.Framework.Model.VO
{
    public class EDocVO
    {
        public string stmtCtt { get; set; }

        /// <summary>
        /// A public field, so reflection over properties skips it; it is null until assigned.
        /// EDocPlusFileVO has a field with the same name and type.
        /// </summary>
        public RepositoryProgress repositoryGirokMokProgress;             //registryGirokMok 소송기록목록 진행률

        public string jdbnCd { get; set; }

        public string dlvrSndngNm { get; set; }

        public string dgtzYn { get; set; }

        public string ecdocStmtStatCd { get; set; }

        public string rotYn { get; set; }

        public string docEcypnYn { get; set; }

        public string mngrRegYn { get; set; }


        public string ecdocRlsMemoNm { get; set; }

        /// <summary>
        /// In EDocPlusFileVO this property sits further down, but it has the same name and type, so
        /// by-name mapping still pairs them.
        /// </summary>
        public string ecdocRlsMemoYn { get; set; }

        public string orglFileEdmsDocId { get; set; }

        public string rcrdngFileExstcNm { get; set; }

        public string jdbnNm { get; set; }

        public string docRdngLimtScopCd { get; set; }

        public string invrcdCrrctExstcYn { get; set; }

        public string ecdocRcptNo { get; set; }

        public string frstInptUserId { get; set; }

        public string dgtzNm { get; set; }

        public string inscrtDvs { get; set; }

        public string systmNm { get; set; }

        public string kofileCrtrHm { get; set; }

        public string rcrdngFileExstcYn { get; set; }

        public string frstInptDt { get; set; }

        public string ecdocRegMthdCd { get; set; }

        public string dgtzRegNo { get; set; }

        public string dlvrCsNo { get; set; }

        public string kofileSortSeq { get; set; }

        public string ecdocRlsNm { get; set; }

        public string fileEdmsDocId { get; set; }

        public string ecypnNm { get; set; }

        public string kofileTurn { get; set; }

        public string ecdocRlsYn { get; set; }

        public string dlvrStatNm { get; set; }

        public string ecdocId { get; set; }

        public string memoYn { get; set; }

        public string stmtDxdyDgr { get; set; }

        public string systmCd { get; set; }

        public string comTaskTypCd { get; set; }

        public string ecdocPrcsStatNm { get; set; }

        public string intgDocCd { get; set; }

        public string dlvrTrgtYn { get; set; }

        public string docClCd { get; set; }

        /// <summary>
        /// A string that defaults to null, while girokMemo below is a bool that defaults to false,
        /// so values cannot move between them without conversion.
        /// </summary>
        public string userMemoYn { get; set; }

        /// <summary>
        /// The only bool among the memo-related members; it is false until set.
        /// </summary>
        public bool girokMemo { get; set; }

        public string josCorHistSelYn { get; set; }

        public string docClNm { get; set; }

        public string lastChgUserId { get; set; }

        public string dlvrTrgtNm { get; set; }

        public string fileTypCd { get; set; }

        public string stmtYmd { get; set; }

        public string orglEcdocId { get; set; }

        public string ecdocPrcsStatCd { get; set; }

        public string cnstrNm { get; set; }

        public string ecdocDlvrStatCd { get; set; }

        public string edmsUsePurpDvsCd { get; set; }

        public string readYn { get; set; }

        /// <summary>
        /// Starts as "", so reads return an empty string rather than null unless something assigns
        /// null explicitly.
        /// </summary>
        public string accessibleName { get; set; } = "";

        public string ecdocFileSeq { get; set; }

        public string stmtHm { get; set; }

        public string memoTypCd { get; set; }

        public string docCnstrDvsNm { get; set; }

        public string kofileCrtrYmd { get; set; }

        public string cortNm { get; set; }

        public string ecazRsltCd { get; set; }

        public string lwstRcrdNm { get; set; }

        public string memoFrstInptDt { get; set; }

        public string docCnstrDvsCd { get; set; }

        public string docPndgRsn { get; set; }

        /// <summary>
        /// Stands apart from docPndgRsn; nothing here keeps the two in step.
        /// </summary>
        public string docPndgRsnViwr { get; set; }

        public string ecdocDtlSeq { get; set; }

        public string pveKofileTurn { get; set; }

        public string lastChgDt { get; set; }

        public string memoWrtUserId { get; set; }

        public string csNo { get; set; }

        public string csNm { get; set; }

        public string dgtzDocDmndNo { get; set; }

        public string dlvrCortCd { get; set; }

        public string cjsNm { get; set; }

        public string cjsSbmsnYn { get; set; }

        public string docDvsNm { get; set; }

        public string mngrCrtNm { get; set; }

        public string ofdocNm { get; set; }

        public string stmtStatNm { get; set; }

        public string dlvrSndngYn { get; set; }

        public string cortCd { get; set; }

        public string stmtDxdyKndCd { get; set; }

        /// <summary>
        /// [ET_EDOC_STORE_10021_VO] 소송기록확인(리스트항목) 프롤
        /// </summary>
        public int dwldCurst { get; set; }

        public string dwldImpsRsn { get; set; }

        public string saCqYn { get; set; }

        public string rdngLimtRsn { get; set; }

        public string dscdRsn { get; set; }

        public string dscdDocYn { get; set; }

        public string entrsCortNm { get; set; }

        public string entrsCsNo { get; set; }

        public string entrsDay { get; set; }

        /// <summary>
        /// [ET_EDOC_FRMWK_00022_VO] EDOC 상세검색 리스트2
        /// </summary>
        public string tabDvs { get; set; }

        /// <summary>
        /// EDocPlusFileVO names the property next to the same label reltDocId, so by-name mapping
        /// does not link the two.
        /// </summary>
        public string reltEcdocId { get; set; }

        public string apprStr { get; set; }

        public string apprTypcd { get; set; }

        public string crtrcEcdocId { get; set; }


        /// <summary>
        /// [ET_EDOC_FRMWK_00021_VO] EDOC 리스트조회
        /// </summary>
        public string rcptSrngCmptnYn { get; set; }

        public string jdbnSrngCmptnYn { get; set; }

        public string apltSrngCmptnYn { get; set; }

        public string apalSrngStepCd { get; set; }

        public string apalSrngPopupYn { get; set; }

        public string stmpStep { get; set; }

        public string vsmlClcltYn { get; set; }

        public string relsaDocYn { get; set; }

        /// <summary>
        /// [ET_EDOC_STORE_10501_VO] 결정문서 리스트2 (소+개소+접수번호+도달정보)
        /// </summary>

        public string dstrtChcDvs { get; set; }

        public string dstrtTabChcYn { get; set; }

        public string lpsYn { get; set; }

        public string dstrtDxdyYmd { get; set; }

        public string dstrtTbltCfmtnYn { get; set; }

        public string dstrtMemoRlsYn { get; set; }



        /// <summary>
        /// [ET_EDOC_STORE_10501_VO] 자동배포문서관리 목록
        /// </summary>

        public string rgstryInfYn { get; set; }

        public string bltndcYn { get; set; }

        public string bltndcFileYn { get; set; }

        public string bltndcDataYn { get; set; }

        public string bltndcData { get; set; }

        public string btprtSeq { get; set; }

        public string btprtDvsCd { get; set; }

        public string orddcsSeq { get; set; }

        public string aplyInqBltndcSeq { get; set; }

        public string prpinqInstnCd { get; set; }

        public string atrzDocSrno { get; set; }

        public string jumunDesc { get; set; }

        public string curDocStatcd { get; set; }

        public string apprRjctDesc { get; set; }

        public string apprReqjId { get; set; }

        public string apprReqjNm { get; set; }

        public string apprReqDay { get; set; }

        public string lastApprjId { get; set; }

        public string lastApprjNm { get; set; }

        public string lastApprDay { get; set; }

        public string apprGyulDesc { get; set; }

        public string docNm { get; set; }

        public string dataApprGbn { get; set; }

        public string dlgtSbmsnYn { get; set; }

        public string pageCnt { get; set; }

        /// <summary>
        /// A separate property from kofileCrtrYmd; nothing copies one into the other.
        /// </summary>
        public string kofileCrtrYmd2 { get; set; }

        public string moreSbGbnCd { get; set; }

        public string atrzBndlNo { get; set; }

        /// <summary>
        /// [ET_DPMIC_FRMWK_10021_VO] 서비스 배포사건 리스트 조회(팝업) VO
        /// </summary>

        public string groupGbnYn { get; set; }

        public string colorCd { get; set; }

        public string pstnGbnnm { get; set; }

        public string invrcdObjcExstcYn { get; set; }

        public string orddcsYmd { get; set; }


        /// <summary>
        /// [ET_EDOC_STORE_00013_VO] 통합신청서 다운로드 목록 VO
        /// </summary>
        public string dbSelectDate { get; set; }

        /// <summary>
        /// [ET_EDOC_FRMWK_00012_VO] 자동배포 이력 VO
        /// </summary>

        public string atrzTypCd { get; set; }

        /// <summary>
        /// [ET_EDOC_BASE_10301_VO] 보완문서목록(리스트항목)
        /// </summary>

        public string ocrConvYn { get; set; }

        public string didntYn { get; set; }

        /// <summary>
        /// [ET_EDOC_BASE_10001_VO] 기초자료처리입력
        /// </summary>
        public string LINK_MEMO_YN { get; set; }

        /// <summary>
        /// [ET_UDOC_FRMWK_05001_VO] UDOC 서류열람이력정보  
        /// </summary>

        public string strtPageNo { get; set; }

        public string mdaId { get; set; }

        public string dgtzProcDvsCd { get; set; }

        public string trnscrObjcExstcYn { get; set; }

        public string trnscrCrrctExstcYn { get; set; }

        /// <summary>
        /// Null until assigned, so check it before enumerating. Any IList&lt;DaejoVO&gt; fits here.
        /// If an array is assigned, Add and Remove throw NotSupportedException because arrays have
        /// a fixed size.
        /// </summary>
        public IList<DaejoVO> listDaejoVO { get; set; }

        public string csPrsrvYn { get; set; }

        public string btprtCrno { get; set; }

        public string btprtEnrrno { get; set; }

        public string bltndcEnctt { get; set; }

        public string bltndcDectt { get; set; }

        public string btprtNm { get; set; }

        public string btprtAddr { get; set; }

        public string inqInstnDlvrblRchYmd { get; set; }

        public string prpinqInstnNm { get; set; }

        public string txtjdgCtt { get; set; }

        public string ocrYn { get; set; }

        /// <summary>
        /// The same rules as listDaejoVO apply: null until assigned, and fixed-size if an array is
        /// supplied.
        /// </summary>
        public IList<string> lstEcdocIndctTypCd { get; set; }

        public string smnRslt { get; set; }

        public string bfHstCsYn { get; set; }

        public string aplfrmDvsCd { get; set; }

        public string strtPageNoGusock { get; set; }

        public string didntFileStatCdOrg { get; set; }

        public string didntFileStatCdCur { get; set; }

        /// <summary>
        /// An int defaulting to 0; strtPageNo and strtPageNoGusock above are strings and are not
        /// derived from it.
        /// </summary>
        public int page { get; set; }

        public string streamDocID { get; set; }
        /// <summary>
        /// [ET_EDOC_STORE_00015_VO] 메모관리 목록 VO
        /// </summary>
        public string memoTypNm { get; set; }

        public string mgId { get; set; }

        /// <summary>
        /// A plain string, unrelated to the RepositoryProgress field at the top of the class.
        /// </summary>
        public string progress { get; set; }

        public string seojBryuSayuView { get; set; }

        public string sjSort { get; set; }

        public string seojNm { get; set; }

        public string dcmevdNo { get; set; }

        public string memoPageNo { get; set; }

        public string jgSeqno { get; set; }

        public string jgNm { get; set; }

        public string jsdSort { get; set; }

        public string jgMethodViewer { get; set; }

        public string jgBryuSayuView { get; set; }

        public string mgType { get; set; }

        public string wordCnt { get; set; }

        /// <summary>
        /// A bool defaulting to false, unlike the string check in GbnListVO.
        /// </summary>
        public bool check { get; set; }

        public string mgGrp { get; set; }

        /// <summary>
        /// An int defaulting to 0; nothing here assigns sequence values.
        /// </summary>
        public int seqNo { get; set; }

        public string regDay2 { get; set; }

        public string sdStat { get; set; }

        public string memoDesc { get; set; }

        public string GiilDay2 { get; set; }

        public string jidSinGiil2 { get; set; }

        public string giilNm { get; set; }

        public string bigo { get; set; }

        public string reserve1 { get; set; }

        public string reserve2 { get; set; }

        /// <summary>
        /// An int, while reserve1 and reserve2 are strings; all three are left unset by the class.
        /// </summary>
        public int reserve3 { get; set; }
    }
}
