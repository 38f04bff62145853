/*
 * Holds seven settable strings with no logic; pageCnt is text, so its users must parse it as a
 * count.
 */
namespace Solnoren.Framework.Model.VO
{
    public class VndcDataParamVO
    {
        public string ecdocId { get; set; }
        public string ecdocDtlSeq { get; set; }
        public string docNm { get; set; }
        public string ofdocNm { get; set; }
        public string cortCd { get; set; }
        public string csNo { get; set; }
        public string pageCnt { get; set; }
    }
}
