/*
 * Flat data holder of 66 string auto-properties with no logic; every value, including counts,
 * dates and flags by their names, stays text until callers parse it, and each starts null.
 */
namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// Several values come as a code or Yn flag beside a matching Nm property (fileTypCd/fileTypNm,
    /// docClCd/docClNm, ecdocRlsYn/ecdocRlsNm, dplExstcYn/dplExstcNm,
    /// rdngLimtScopDvsCd/rdngLimtScopDvsNm); nothing keeps a pair in step, so setting one leaves
    /// the other as it was.
    /// </summary>
    public class OrigEDocVO
    {
        public string dlvrSndngNm { get; set; }

        public string jdbnCd { get; set; }

        public string fileTypNm { get; set; }

        public string elcJgNm { get; set; }

        public string ssgYn { get; set; }

        public string docEcypnYn { get; set; }

        public string mngrRegYn { get; set; }

        public string readLmtFileNm { get; set; }

        public string eprImpossEcptSayu { get; set; }

        /// <summary>
        /// docPageCnt is text, so arithmetic or comparison on it needs parsing first, and an unset
        /// value is null, not zero.
        /// </summary>
        public string docPageCnt { get; set; }

        public string atchDocPndgYn { get; set; }

        public string jdbnNm { get; set; }

        public string chkId { get; set; }

        public string fileNm { get; set; }

        public string crrctCttExstcYn { get; set; }

        public string ecdocRcptNo { get; set; }

        public string frstInptUserId { get; set; }

        public string systmNm { get; set; }

        public string comTaskTypCd { get; set; }

        public string kofileSeqCrtrHm { get; set; }

        /// <summary>
        /// frstInptDt, lastChgDt, kofileCrtrYmd and kofileSeqCrtrHm are plain strings; no format is
        /// fixed or checked here.
        /// </summary>
        public string frstInptDt { get; set; }

        public string filePath { get; set; }

        public string dgtzRegNo { get; set; }

        public string docNm { get; set; }

        public string rdngLimtScopDvsCd { get; set; }

        public string fileEdmsDocId { get; set; }

        public string ecdocRlsNm { get; set; }

        public string ecypnNm { get; set; }

        public string kofileTurn { get; set; }

        public string ecdocRlsYn { get; set; }

        public string ecdocId { get; set; }

        public string systmCd { get; set; }

        public string ecdocStatNm { get; set; }

        public string dplExstcYn { get; set; }

        public string intgDocCd { get; set; }

        public string dlvrTrgtYn { get; set; }

        public string docClCd { get; set; }

        public string lastChgUserId { get; set; }

        public string docClNm { get; set; }

        public string dlvrTrgtNm { get; set; }

        public string fileTypCd { get; set; }

        public string ecdocPrcsStatCd { get; set; }

        public string orglEcdocId { get; set; }

        public string cnstrNm { get; set; }

        public string ecdocFileSeq { get; set; }

        public string atchDocPndgRsn { get; set; }

        public string edmsUsePurpDvsCd { get; set; }

        public string kofileCrtrYmd { get; set; }

        public string cnstrDvsNm { get; set; }

        public string rdngLimtFileYn { get; set; }

        public string rdngLimtScopDvsNm { get; set; }

        public string dplExstcNm { get; set; }

        public string lwstRcrdNm { get; set; }

        public string docCnstrDvsCd { get; set; }

        public string docPndgRsn { get; set; }

        public string ecdocDtlSeq { get; set; }

        public string lastChgDt { get; set; }

        public string csNo { get; set; }

        public string csNm { get; set; }

        public string docDvsNm { get; set; }

        public string mngrCrtNm { get; set; }

        public string ofdocNm { get; set; }

        public string elcJgYn { get; set; }

        public string dlvrSndngYn { get; set; }

        public string cortCd { get; set; }

        public string invrcdObjcExstcYn { get; set; }
    }
}
