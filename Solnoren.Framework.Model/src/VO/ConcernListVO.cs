/*
 * Holds one party row as string properties with no logic, so every unset value is null. Most names
 * also appear in DsDrListVO, but many here carry a btprt prefix that the other lacks, such as
 * btprtTelno against telno or btprtZpcd against zpcd, so an exact-name copy between the two fills
 * only the shared names.
 */
namespace Solnoren.Framework.Model.VO
{
    public class ConcernListVO
    {
        public string btprtRnkChg { get; set; }
        public string btprtNmChg { get; set; }
        public string elctnLwstYn { get; set; }
        public string elctnLwstCertNo { get; set; }
        /// <summary>
        /// DsDrListVO has no btprtDlvrZpcd; beside the same dlvrBasAddr and dlvrDtlAddr it holds
        /// dlvrZpcd instead.
        /// </summary>
        public string btprtDlvrZpcd { get; set; }
        public string btprtTelno { get; set; }
        public string cntrstBtprtDvsCd { get; set; }
        public string cfmtnYmd { get; set; }
        public string btprtDvsCd { get; set; }
        public string gropLwstStndng { get; set; }
        public string btprtStndngNm { get; set; }
        public string assiEmlAddr { get; set; }
        public string scntmAssiEmlAddr { get; set; }
        public string btprtPrsnlDvsCd { get; set; }
        public string emlAlrtDvsDts { get; set; }
        public string rcpsElpUserId { get; set; }
        public string smsAplyDvsCd { get; set; }
        public string btprtBasAddr { get; set; }
        public string btprtDtlAddr { get; set; }
        public string btprtEmlAddr { get; set; }
        public string dlvrBasAddr { get; set; }
        public string dlvrDtlAddr { get; set; }
        public string bankNo { get; set; }
        /// <summary>
        /// userId and dlvrMthdCd have no same-named member in DsDrListVO, which has userIdForTrace
        /// and dlvrDvsCd next to the shared sequenceForTrace and ipaddressForTrace.
        /// </summary>
        public string userId { get; set; }
        public string dlvrMthdCd { get; set; }
        public string rcpsEmlAddr { get; set; }
        public string orgnzRprsNm { get; set; }
        public string adjdocElctnDlvrUserId { get; set; }
        public string rtrlClmntAcsdDvsCd { get; set; }
        public string aplntStndngCd { get; set; }
        public string sequenceForTrace { get; set; }
        public string ipaddressForTrace { get; set; }
        public string btprtSeq { get; set; }
        public string btprtMblTelno { get; set; }
        public string prtcpnDvsCd { get; set; }
        public string btprtNtnltyCd { get; set; }
        public string rcpsAssiEmlAddr { get; set; }
        public string btprtRcpsNm { get; set; }
        public string btprtZpcd { get; set; }
        public string elctnLwstUserId { get; set; }
        public string btprtIncidAplntStndngCd { get; set; }
        public string btprtNm { get; set; }
        public string csNo { get; set; }
        public string slctnrGrpMarkNm { get; set; }
        public string dlvrbNo { get; set; }
        public string slctnrTypCd { get; set; }
        public string btprtUltmtDvsCd { get; set; }
        public string indvdTtrlDvsCd { get; set; }
        public string btprtEnrrno { get; set; }
        /// <summary>
        /// btprtRnk and btprtRnkChg are two independent strings; nothing here keeps them in step.
        /// </summary>
        public string btprtRnk { get; set; }
        public string rcpsMblTelno { get; set; }
        public string plcwDlvrYn { get; set; }
        public string cortCd { get; set; }
        public string sdcNm { get; set; }
        public string sdcSer { get; set; }
        public string bansGbncd { get; set; }
        public string btprtRtrlTypCd { get; set; }
    }
}
