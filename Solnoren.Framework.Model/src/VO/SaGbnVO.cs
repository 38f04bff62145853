/*
 * Three string properties, comTaskTypCd, jdbnCd and sim, null until set.
 */
namespace Solnoren.Framework.Model.VO
{
    public class SaGbnVO
    {
        public string comTaskTypCd { get; set; }

        public string jdbnCd { get; set; }

        public string sim { get; set; }
    }
}
