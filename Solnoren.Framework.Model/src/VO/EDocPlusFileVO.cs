/*
 * Carries one row of document and file data as a flat set of properties, plus two progress objects
 * held as public fields. Apart from dwldCurst, which is an int, every property is a string. Flags,
 * dates, counts and sizes therefore arrive unparsed, and the code that reads them does any
 * conversion. The summary comments name further record layouts beside the properties that follow
 * them. The class runs no logic or validation, so every rule about these values lives in the code
 * that fills and reads them.
 */
using Solnoren.Framework.Model.Repository;

namespace Solnoren.Framework.Model.VO
{
    public class EDocPlusFileVO
    {
        /// <summary>
        /// This is a public field rather than a property, so code that reflects over properties
        /// only, such as property-based binding, does not see it. The class never creates it, so it
        /// is null until assigned. EDocVO has a field with the same name and type.
        /// </summary>
        public RepositoryProgress repositoryGirokMokProgress;             //registryGirokMok 소송기록목록 진행률

        /// <summary>
        /// Assigned independently of repositoryGirokMokProgress and also null until set; EDocVO has
        /// no field of this name.
        /// </summary>
        public RepositoryProgress repositoryCbMokProgress;                //registryCb 소송기록목록 진행률

        /// <summary>
        /// Every property from here through dwldImpsRsn, except crrctInvrcdInqPsblYn, has a
        /// counterpart of the same name and type in EDocVO.
        /// </summary>
        public string stmtCtt { get; set; }

        public string jdbnCd { get; set; }

        public string dlvrSndngNm { get; set; }

        public string dgtzYn { get; set; }

        public string ecdocStmtStatCd { get; set; }

        public string rotYn { get; set; }

        public string docEcypnYn { get; set; }

        public string mngrRegYn { get; set; }

        public string ecdocRlsMemoNm { get; set; }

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

        public string ecdocRlsMemoYn { get; set; }

        /// <summary>
        /// Unlike its neighbors, this property has no same-named counterpart in EDocVO.
        /// </summary>
        public string crrctInvrcdInqPsblYn { get; set; }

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
        /// An int, so it reads 0 when the source supplies nothing, whereas the string properties
        /// read null.
        /// </summary>
        public int dwldCurst { get; set; }

        public string dwldImpsRsn { get; set; }

        /// <summary>
        /// [ET_EDOC_STORE_10021_VO] 소송기록확인(리스트항목)2
        /// </summary>

        public string rcptSrngCmptnYn { get; set; }

        public string jdbnSrngCmptnYn { get; set; }

        public string csClQstnrYn { get; set; }

        public string entrsCortNm { get; set; }

        public string entrsCsNo { get; set; }

        public string entrsDay { get; set; }


        /// <summary>
        /// [ET_EDOC_FRMWK_00022_VO] EDOC 상세검색 리스트2
        /// </summary>

        public string tabDvs { get; set; }

        /// <summary>
        /// EDocVO's property next to the same summary label is named reltEcdocId, so a by-name
        /// mapping does not carry a value between this property and that one.
        /// </summary>
        public string reltDocId { get; set; }

        public string elcJgYn { get; set; }

        public string elcJgNm { get; set; }

        /// <summary>
        /// [ET_EDOC_STORE_10501_VO] 결정문서 리스트2 (소+개소+접수번호+도달정보)
        /// </summary>

        public string dstrtChcDvs { get; set; }


        /// <summary>
        /// [ET_EDOC_STORE_10501_VO] 자동배포문서관리 목록
        /// </summary>

        public string moreSbGbnCd { get; set; }


        /// <summary>
        /// [ET_DPMIC_FRMWK_10021_VO] 서비스 배포사건 리스트 조회(팝업) VO
        /// </summary>

        public string apprPackNo { get; set; }


        /// <summary>
        /// [ET_EDOC_STORE_10020_VO] 신청서류열람(리스트항목) VO
        /// </summary>

        public string groupGbnYn { get; set; }


        /// <summary>
        /// [ET_EDOC_STORE_00013_VO] 통합신청서 다운로드 목록 VO
        /// </summary>

        public string josIuiExistYn { get; set; }


        /// <summary>
        /// [ET_EDOC_FRMWK_00012_VO] 자동배포 이력 VO
        /// </summary>

        public string mdaId { get; set; }

        public string dgtzProcDvsCd { get; set; }


        /// <summary>
        /// [ET_EDOC_BASE_10301_VO] 보완문서목록(리스트항목)
        /// </summary>

        public string fileTypNm { get; set; }

        /// <summary>
        /// From here to the end of the class, only docNm has a same-named property in EDocVO.
        /// </summary>
        public string eprImpossEcptSayu { get; set; }

        public string clpId { get; set; }

        public string docPageCnt { get; set; }

        public string atchDocPndgYn { get; set; }

        public string fileNm { get; set; }

        public string elctnSgntVal { get; set; }

        public string ecdocFileHshVal { get; set; }

        public string edmsFileNm { get; set; }

        public string edmsFilePath { get; set; }

        public string docNm { get; set; }

        public string rdngLimtScopDvsCd { get; set; }

        /// <summary>
        /// [ET_EDOC_STORE_00012_VO] 신청서류별 파일목록(리스트항목)
        /// </summary>

        public string ofdocWrtDay { get; set; }
        public string orglFileSz { get; set; }

        /// <summary>
        /// These properties, like the rest, start as null; nothing in the class fills them from
        /// other fields.
        /// </summary>
        public string nasIp { get; set; }
        public string dplExstcYn { get; set; }
        public string orglFileTypCd { get; set; }
        public string fileSprtYn { get; set; }
        public string atchDocPndgRsn { get; set; }

        public string orglFileNm { get; set; }
        public string dplExstcNm { get; set; }
        public string edmsFileExtsn { get; set; }
        public string dwldUrl { get; set; }
        public string orglEcdocDtlSeq { get; set; }
    }
}
