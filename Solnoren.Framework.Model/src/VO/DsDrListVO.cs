/*
 * Carries one party row as string properties with no logic, so every unset value is null. One
 * instance holds the party's own values and a second set prefixed agnt (agntNm, agntElpUserId,
 * agntElctnLwstCertNo, agntAgreYn, agntRcpsElpUserId) side by side; nothing here chooses between
 * the two sets.
 */
namespace Solnoren.Framework.Model.VO
{
    public class DsDrListVO
    { 
        public string cortCd { get; set; }
        public string csNo { get; set; }
        public string btprtDvsCd { get; set; }
        public string btprtSeq { get; set; }
        public string btprtRnk { get; set; }
        public string btprtNm { get; set; }
        public string prtcpnDvsCd { get; set; }
        public string cntrstBtprtDvsCd { get; set; }
        public string aplntStndngCd { get; set; }
        public string incidAplntStndngCd { get; set; }
        public string rtrlClmntAcsdDvsCd { get; set; }
        public string slctnrTypCd { get; set; }
        public string slctnrGrpMarkNm { get; set; }
        public string btprtStndngNm { get; set; }
        public string prsnlDvsCd { get; set; }
        public string rprsvNm { get; set; }
        public string adjdocSndngDay { get; set; }
        public string emlAddr { get; set; }
        public string mrgCsNo { get; set; }
        public string mrgCsBtprtYn { get; set; }
        public string elpUserId { get; set; }
        public string elctnLwstCertNo { get; set; }
        public string adjdocElctnDlvrUserId { get; set; }
        public string agntNm { get; set; }
        public string agntElpUserId { get; set; }
        public string agntElctnLwstCertNo { get; set; }
        public string btprtAgreYn { get; set; }
        public string agntAgreYn { get; set; }
        public string btprtRnkChg { get; set; }
        public string btprtNmChg { get; set; }
        public string aplyBtprtDvsCd { get; set; }
        public string agntRcpsElpUserId { get; set; }
        /// <summary>
        /// ds_sdysi_yn and dr_sdysi_yn are the only snake_case names in this class, so any mapping
        /// built on camelCase names has to spell them out.
        /// </summary>
        public string ds_sdysi_yn { get; set; }
        public string dr_sdysi_yn { get; set; }
        /// <summary>
        /// btprtRnkChgDs is separate from btprtRnkChg; ConcernListVO has only the latter, so this
        /// value has no same-named target there.
        /// </summary>
        public string btprtRnkChgDs { get; set; }
        public string elctnLwstYn { get; set; }
        public string cfmtnYmd { get; set; }
        /// <summary>
        /// gropLwstStndngNm has no counterpart in ConcernListVO, which holds only gropLwstStndng.
        /// </summary>
        public string gropLwstStndng { get; set; }
        public string gropLwstStndngNm { get; set; }
        public string assiEmlAddr { get; set; }
        public string scntmAssiEmlAddr { get; set; }
        public string emlAlrtDvsDts { get; set; }
        public string smsAlrtDvsDts { get; set; }
        /// <summary>
        /// telno, mblTelno, zpcd, basAddr, dtlAddr, ntnltyCd, ultmtCd and indvdTtrlCd have no
        /// same-named member in ConcernListVO, which uses btprt-prefixed or longer names such as
        /// btprtTelno and indvdTtrlDvsCd, so exact-name copies skip them.
        /// </summary>
        public string telno { get; set; }
        public string mblTelno { get; set; }
        public string zpcd { get; set; }
        public string basAddr { get; set; }
        public string dtlAddr { get; set; }
        public string rcpsNm { get; set; }
        public string dlvrZpcd { get; set; }
        public string dlvrBasAddr { get; set; }
        public string dlvrDtlAddr { get; set; }
        public string bankNo { get; set; }
        public string userIdForTrace { get; set; }
        public string dlvrDvsCd { get; set; }
        public string sequenceForTrace { get; set; }
        public string ipaddressForTrace { get; set; }
        public string ntnltyCd { get; set; }
        public string rcpsElpUserId { get; set; }
        public string rcpsMblTelno { get; set; }
        public string rcpsEmlAddr { get; set; }
        public string rcpsAssiEmlAddr { get; set; }
        public string dlvrbNo { get; set; }
        public string ultmtCd { get; set; }
        public string indvdTtrlCd { get; set; }
        public string btprtEnrrno { get; set; }
        public string plcwDlvrYn { get; set; }
        public string sdcNm { get; set; }
        public string sdcSer { get; set; }
        public string bansGbncd { get; set; }
        /// <summary>
        /// jwpGbncd and the rprs and otrl members below have no same-named member in ConcernListVO
        /// either.
        /// </summary>
        public string jwpGbncd { get; set; }
        public string rprsPtnrNm { get; set; }
        public string rprsDebtrNm { get; set; }
        public string rprsDebtrOwnrNm { get; set; }
        public string otrlBtprtDvsCd { get; set; }
        public string otrlBtprtDvsNm { get; set; }
    }
}
