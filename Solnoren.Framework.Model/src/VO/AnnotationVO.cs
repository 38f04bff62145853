/*
 * Holds one annotation or bookmark entry as plain string properties with no logic, so any property
 * never set stays null.
 */
namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// 주석정보: one annotation or bookmark line of a document.
    /// </summary>
    public class AnnotationVO
    {
        public string ecdocId { get; set; }
        public string ecdocDtlSeq { get; set; }
        public string kofileCrtrYmd { get; set; }
        /// <summary>
        /// Separate from kofileCrtrYmd; nothing here links or copies the two values.
        /// </summary>
        public string kofileCrtrYmd2 { get; set; }
        public string memoClNm { get; set; }
        public string memoClNm1 { get; set; }
        public string memoClNm2 { get; set; }
        public string charLastChgDt { get; set; }
        public string bookmarkContent { get; set; }
    }
}
