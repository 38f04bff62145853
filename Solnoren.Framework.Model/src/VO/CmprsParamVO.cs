/*
 * Carries two bool switches, a left and a right document given each as an ecdocId/ecdocDtlSeq
 * string pair, and docCmprRate held as text rather than a number.
 */
namespace Solnoren.Framework.Model.VO
{
    public class CmprsParamVO
    {
        /// <summary>
        /// 판독문 유무
        /// </summary>
        public bool bReadAnno { get; set; }
        /// <summary>
        /// 문서비교
        /// </summary>
        public bool bDocCmpr { get; set; }
        //왼쪽
        public string ecdocIdLeft { get; set; }
        public string ecdocDtlSeqLeft { get; set; }
        //오른쪽
        public string ecdocIdRight { get; set; }
        public string ecdocDtlSeqRight { get; set; }

        public string docCmprRate { get; set; }
    }
}
