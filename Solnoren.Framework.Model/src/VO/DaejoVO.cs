/*
 * Holds one entry of the regList that DaejoListVO carries, repeating cortCd and csNo from that
 * parent.
 */
namespace Solnoren.Framework.Model.VO
{
    public class DaejoVO
    {
        public string cortCd { get; set; }
        public string csNo { get; set; }
        /// <summary>
        /// issueSeq is an int defaulting to 0 here but a string in DaejoListVO, so moving it
        /// between them needs a conversion.
        /// </summary>
        public int issueSeq { get; set; }
        public string issueDtlSeq { get; set; }
        public string rltnrSeq { get; set; }
        public string issueObjrDvsCd { get; set; }
        public string issuePstgDtlCtt { get; set; }
        public string ntatcSbmsnOponCtt { get; set; }
        public string rltnrNm { get; set; }
        public string btprtDvsCd { get; set; }
        public string lastChgDt { get; set; }
    }
}
