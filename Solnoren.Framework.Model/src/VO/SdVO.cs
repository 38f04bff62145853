/*
 * Holds eighteen settable strings with no logic. Fields such as dlvrCrtYmd, lastDlvrblRchYmd and
 * dlvrblRchHm stay plain text, so their format is set by whoever fills them and nothing here
 * checks it.
 */
namespace Solnoren.Framework.Model.VO
{
    public class SdVO
    {
        public string dlvrMthdNm { get; set; }
        public string sdCdnmYn { get; set; }
        public string dlvrrNm { get; set; }
        public string dlvrCrtYmd { get; set; }
        public string perdPsprdDlvrYn { get; set; }
        public string dlvrRgstNo { get; set; }
        public string csNo { get; set; }
        public string lastDlvrUavlRsnCd { get; set; }
        public string lastDlvrUavlRsnNm { get; set; }
        public string systmCd { get; set; }
        public string taskTypCd { get; set; }
        public string lastDlvrblRchYmd { get; set; }
        public string cortCd { get; set; }
        public string dlvrMthdCd { get; set; }
        public string sdDaySdgNm { get; set; }
        public string dlvrblRchHm { get; set; }
        public string dlvrplDvsCd { get; set; }
        public string dlvrplRltnrSeq { get; set; }
    }
}
