/*
 * Holds thirteen settable strings with no logic. pageNo, dcmevdSeq and the other numbering fields
 * are kept as text, and sjThumbImg and sjThumbTxt carry whatever content the caller puts in them.
 */
namespace Solnoren.Framework.Model.VO
{
    public class SjThumbImgVO
    {
        public string cortCd { get; set; }
        public string csNo { get; set; }
        public string ecdocId { get; set; }
        public string pageNo { get; set; }
        public string dcmevdSeq { get; set; }
        public string dcmevdNm { get; set; }
        public string ecdocFileSeq { get; set; }
        public string dcmevdBrncNo { get; set; }
        public string dcmevdNo { get; set; }
        public string ecdocDtlSeq { get; set; }
        public string dwldImpsRsn { get; set; }
        public string sjThumbImg { get; set; }
        public string sjThumbTxt { get; set; }
    }
}
