/*
 * Flat holder of ten string auto-properties with no logic; each starts null, and jdgeAojAsstnYn is
 * text, not a bool.
 */
namespace Solnoren.Framework.Model.VO
{
    public class PansaNelsVO
    {
        public string cortCd { get; set; }

        public string jdcpcOfcwkTaskTypCd { get; set; }

        public string jdbnCd { get; set; }

        public string jdbnMbrDvsCd { get; set; }

        public string jdbnCfgUserId { get; set; }

        public string jdbnMbrNm { get; set; }

        public string jdbnMbrMngNo { get; set; }

        public string jdbnMbrJbgrdNm { get; set; }

        public string jdbnMbrJdgeMarkNm { get; set; }

        public string jdgeAojAsstnYn { get; set; }
    }
}
