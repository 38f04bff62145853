/*
 * Groups key strings, EDocVO and GirokOrderVO references, lists of EDocFileVO, SjVO and
 * SjThumbImgVO, and several strings under one object with no logic.
 */
using System.Collections.Generic;

namespace Solnoren.Framework.Model.VO
{
    public class SjThumbVO
    {
        public string ecdocId { get; set; }
        public string ecdocDtlSeq { get; set; }
        public string ecdocFileSeq { get; set; }
        public EDocVO edoc { get; set; }
        public string thumbGenMode { get; set; }
        public GirokOrderVO girOrder { get; set; }
        public EDocVO edocSj { get; set; }
        public IList<EDocFileVO> eDocFileList { get; set; }
        public IList<SjVO> sjList { get; set; }
        public SjVO sjVo { get; set; }
        public IList<SjThumbImgVO> sjThumbList { get; set; }
        public string htmlSjThumb { get; set; }
        public string htmlFile { get; set; }
        public string dataPath { get; set; }
        /// <summary>
        /// Defaults to false; every other member is a reference and starts null.
        /// </summary>
        public bool bCanShow { get; set; }
    }
}
