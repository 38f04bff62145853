/*
 * Holds four string values for one list entry, including check, which is kept as text rather than
 * a bool.
 */
using Solnoren.Framework.Model.Repository;

namespace Solnoren.Framework.Model.VO
{
    public class GbnListVO
    {
        public string gubunCd { get; set; }
        public string gubunNm { get; set; }
        public string codeId { get; set; }
        public string check { get; set; }
    }
}
