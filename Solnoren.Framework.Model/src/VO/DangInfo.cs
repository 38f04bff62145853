/*
 * Carries ten string fields as a plain settable record with no logic. Every field starts null
 * until assigned, and nothing here validates or links them.
 */
namespace Solnoren.Framework.Model.VO
{
    public class DangInfo
    {
        public string csNo { get; set; }
        public string userSaNo { get; set; }
        public string jdbnNm { get; set; }
        public string jdbnCd { get; set; }
        public string rprsPtnrNm { get; set; }
        public string rprsAcsdTitl { get; set; }
        public string csNm { get; set; }
        public string csNoNm { get; set; }
        public string lwstDvsCd { get; set; }
        public string jdcpcOfcwkTaskTypCd { get; set; }
    }
}
