/*
 * Holds eleven settable strings with no logic. bgngPageNo and tlstPageNo stay text, so nothing
 * here checks that one is not greater than the other.
 */
namespace Solnoren.Framework.Model.VO
{
    public class VndcDataVO
    {
        public string intgCdH { get; set; }
        public string intgCdNm { get; set; }
        public string vndcDataClLvl { get; set; }
        public string vndcDataClCd { get; set; }
        public string vndcDataClCdNm { get; set; }
        public string ecdocId { get; set; }
        public string ecdocDtlSeq { get; set; }
        public string bgngPageNo { get; set; }
        public string tlstPageNo { get; set; }
        public string cortCd { get; set; }
        public string csNo { get; set; }
    }
}
