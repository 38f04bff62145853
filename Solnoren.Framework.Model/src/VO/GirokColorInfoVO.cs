/*
 * Holds three string values for one row, none defaulted or checked.
 */
using Solnoren.Framework.Model.Repository;

namespace Solnoren.Framework.Model.VO
{
    public class GirokColorInfoVO
    {
        public string cnstrNm { get; set; }
        public string crtUserId { get; set; }
        public string txtColrDvsCd { get; set; }
    }
}
