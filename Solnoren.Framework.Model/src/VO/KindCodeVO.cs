/*
 * Pairs kindCd and kindNm strings with a GbnListVO list that starts null.
 */
using System.Collections.Generic;

namespace Solnoren.Framework.Model.VO
{
    public class KindCodeVO
    {
        public string kindCd { get; set; }

        public string kindNm { get; set; }

        public IList<GbnListVO> gbnList { get; set; }

    }
}
