/*
 * Groups CmprsTextVO entries under one int pageIdx; texts starts null.
 */
using System.Collections.Generic;

namespace Solnoren.Framework.Model.VO
{
    public class DocCmprsVO
    {
        public int pageIdx { get; set; }
        public List<CmprsTextVO> texts { get; set; }
    }
}
