/*
 * Pairs linkCorpRgstMngNo and rgstDvs strings with a PinnoVO list that starts null.
 */
using System.Collections.Generic;
namespace Solnoren.Framework.Model.VO
{
    public class PinListInfoVO
    {
        public string linkCorpRgstMngNo { get; set; }

        public string rgstDvs { get; set; }

        public IList<PinnoVO> pinnoVec { get; set; }

    }
}
