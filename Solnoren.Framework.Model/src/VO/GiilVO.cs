/*
 * Holds one row of string values plus a progress object kept in a public field. Only
 * accessibleName starts as an empty string; everything else stays null until set.
 */
using Solnoren.Framework.Model.Repository;

namespace Solnoren.Framework.Model.VO
{
    public class GiilVO
    {
        /// <summary>
        /// A public field rather than a property, so property-based reflection or binding does not
        /// see it; it is null until assigned.
        /// </summary>
        public RepositoryProgress repositoryGiilProgress;

        public string invrcdKndNm  { get; set; }
        public string ecazDocSrno  { get; set; }
        public string csNo         { get; set; }
        public string cjijFlg      { get; set; }
        public string dxdyYmd      { get; set; }
        public string dxdySeq      { get; set; }
        public string dxdyHm       { get; set; }
        public string dxdyKndCd    { get; set; }
        public string dxdyKndNm    { get; set; }
        public string dxdyRsltCd   { get; set; }
        public string dxdyRsltNm   { get; set; }
        public string dxdyBsdsDsgnYn { get; set; }
        public string dxdyLtrDsgnYn { get; set; }
        public string dxdyRmk      { get; set; }
        public string invrcdKndCd  { get; set; }
        public string cortCd       { get; set; }
        public string cnstrNm      { get; set; }
        public string ecazRegEcdocId { get; set; }
        public string dxdyYmd2     { get; set; }
        public string sdStat       { get; set; }
        public string sdStatcd     { get; set; }
        /// <summary>
        /// Kept as strings like every other value here, so numeric use needs a parse that handles
        /// null or non-digit text.
        /// </summary>
        public string totCnt       { get; set; }
        public string sdCnt        { get; set; }
        public string dxdyDgr      { get; set; }

        /// <summary>
        /// Starts as "", so reads return an empty string rather than null unless something assigns
        /// null.
        /// </summary>
        public string accessibleName { get; set; } = "";
    }
}
