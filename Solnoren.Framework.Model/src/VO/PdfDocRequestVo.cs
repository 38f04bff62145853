namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// Request parameters for fetching one document file as a PDF.
    /// </summary>
    public class PdfDocRequestVo
    {
        /// <summary>
        /// 사용자id
        /// </summary>
        public string userId { get; set; }

        /// <summary>
        /// 전자문서id
        /// </summary>
        public string ecdocId { get; set; }

        /// <summary>
        /// 전자문서상세일련번호
        /// </summary>
        public string ecdocDtlSeq { get; set; }

        /// <summary>
        /// 전자문서파일일련번호
        /// </summary>
        public string ecdocFileSeq { get; set; }

        /// <summary>
        /// edmsId
        /// </summary>
        public string edmsId { get; set; }

        /// <summary>
        /// edms구분코드
        /// </summary>
        public string edmsGbnCd { get; set; }

        /// <summary>
        /// 열람제한여부
        /// </summary>
        public string readLmtYn { get; set; }

        /// <summary>
        /// 파일 고유키
        /// </summary>
        public string fileGuid { get; set; }
    }
}
