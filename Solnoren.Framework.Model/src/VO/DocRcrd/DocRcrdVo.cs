/*
 * Extends PdfDocVo with the string fields of one record entry, so each entry also gets the base
 * class's derived ids, extension, download path and PDF check from ecdocId, ecdocDtlSeq,
 * ecdocFileSeq, fileNm and docType. Apart from docNm, which prefers dcmevdNm, every member here is
 * a plain settable string or a sequence reference. Counts such as docPageCnt or bgngPageNo and
 * times such as frstInptDt therefore stay text and are neither parsed nor checked.
 */
using System.Collections.Generic;

namespace Solnoren.Framework.Model.VO.DocRcrd
{
    public class DocRcrdVo : PdfDocVo
    {
        public string chkId { get; set; }
        public string orglEcdocId { get; set; }
        public string ecdocRcptNo { get; set; }
        public string comTaskTypCd { get; set; }
        public string docClCd { get; set; }
        public string intgDocCd { get; set; }
        public string rotYn { get; set; }
        public string ssgNm { get; set; }
        public string mngrCrtYn { get; set; }
        public string admCrNm { get; set; }
        public string ofdocNm { get; set; }
        public string docCnstrDvsCd { get; set; }
        public string cnstrNm { get; set; }
        public string docEcypnYn { get; set; }
        public string docEncNm { get; set; }
        public string jdbnCd { get; set; }
        public string kofileTurn { get; set; }
        public string kofileCrtrYmd { get; set; }
        public string kofileCrtrHm { get; set; }
        public string ecdocPrcsStatCd { get; set; }
        public string dlvrTrgtYn { get; set; }
        public string sddsangNm { get; set; }
        public string dlvrSndngYn { get; set; }
        public string sdSendNm { get; set; }
        public string ecdocRlsYn { get; set; }
        public string gngNm { get; set; }
        public string frstInptUserId { get; set; }
        public string frstInptDt { get; set; }
        public string lastChgUserId { get; set; }
        public string lastChgDt { get; set; }
        private string _docNm;
        /// <summary>
        /// Reading returns dcmevdNm whenever it holds non-whitespace text and falls back to the
        /// value last assigned here otherwise; setting writes only the backing field. So after
        /// docNm = "A" with dcmevdNm = "B", docNm reads "B"; with dcmevdNm null or "  ", it reads
        /// "A".
        /// </summary>
        public string docNm { get { return (string.IsNullOrWhiteSpace(dcmevdNm)) ? _docNm : dcmevdNm; } set { _docNm = value; } }
        public string rdngLimtScopDvsCd { get; set; }
        public string elcJgYn { get; set; }
        public string elcJgNm { get; set; }
        public string dplExstcYn { get; set; }
        public string sabnExistNm { get; set; }
        public string docPageCnt { get; set; }
        public string fileEdmsDocId { get; set; }
        public string edmsUsePurpDvsCd { get; set; }
        public string eprImpossEcptSayu { get; set; }
        public string atchDocPndgYn { get; set; }
        public string invrcdCrrctExstcYn { get; set; }
        public string invrcdObjcExstcYn { get; set; }
        public string csNm { get; set; }
        public string comTaskTypNm { get; set; }
        public string docClNm { get; set; }
        public string intgDocNm { get; set; }
        public string docCnstrDvsNm { get; set; }
        public string jdbnNm { get; set; }
        public string ecdocPrcsStatNm { get; set; }
        public string dcmevdRdngLimtScopDvsNm { get; set; }
        public string userCsNo { get; set; }
        public string flg { get; set; }
        public string atchDocPndgRsn { get; set; }
        public string dcmevdNo { get; set; }
        public string dcmevdNm { get; set; }
        public string dcmevdSort { get; set; }
        public string bgngPageNo { get; set; }        
        public string tlstPageNo { get; set; }
        public string dlgtSbmsnYn { get; set; }
        public string lpsYn { get; set; }
        public string dstrtBgngYn { get; set; }
        public string dstrtDxdyYmd { get; set; }
        public string trnscrObjcExstcYn { get; set; }
        public string trnscrCrrctExstcYn { get; set; }
        public string docNmCaption { get; set; }
        /// <summary>
        /// Starts null. Each item is itself a DocRcrdVo, so it carries its own ids and download
        /// path from the base class.
        /// </summary>
        public IEnumerable<DocRcrdVo> PdfFileListToBeMerged;    // PDF 파일 통합 시 사용하는 Wrapper 변수
    }
}
