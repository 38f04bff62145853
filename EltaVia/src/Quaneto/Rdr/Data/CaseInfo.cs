/*
 * Holds five string properties that each start as an empty string, so a new instance never yields
 * null until a caller assigns one.
 */
namespace EltaVia.Quaneto.Rdr.Data
{
    public class CaseInfo
    {
        public string cortCd
        {
            get;set;
        } = "";

        public string cortNm
        {
            get; set;
        } = "";

        public string csNo
        {
            get; set;
        } = "";

        public string csNm
        {
            get; set;
        } = "";

        public string comTaskTypCd
        {
            get; set;
        } = "";

        public CaseInfo() { }
    }
}
