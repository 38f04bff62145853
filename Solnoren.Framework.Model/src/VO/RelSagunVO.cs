/*
 * Flat holder of fifteen string auto-properties with no logic, each null until set. Values whose
 * names suggest dates or flags, such as fiDate and ecdocExistYn, stay text, so callers parse or
 * compare them themselves.
 */
namespace Solnoren.Framework.Model.VO
{
    public class RelSagunVO
    {
        public string cortCd { get; set; }

        public string csNo { get; set; }

        public string reltCsCortCd { get; set; }

        public string reltCsNo { get; set; }

        public string reltCsNm { get; set; }

        public string rcrdKofileDvsCd { get; set; }

        public string kofileRsn { get; set; }

        public string firstInsid { get; set; }

        public string fiDate { get; set; }

        public string lastUpdjId { get; set; }

        public string lupdDate { get; set; }

        public string ecdocExistYn { get; set; }

        public string anthRcrdYn { get; set; }

        public string csUltmtDvsCd { get; set; }

        public string reltUserCsNo { get; set; }
    }
}
