namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// Position of the last memo read in a document, identified by court, case, document, detail
    /// sequence and file sequence.
    /// </summary>
    public class LastReadBoxVO
    {
        public string cortCd { get; set; }

        public string csNo { get; set; }

        // 전자문서 ID
        public string ecdocId { get; set; }

        // 전자문서 상세 일련번호
        public string ecdocDtlSeq { get; set; }

        // 메모 ID
        public string memoId { get; set; }

        // 메모 종류 코드
        public string memoTypcd { get; set; }

        // 메모 설명
        public string memoDesc { get; set; }

        // 메모페이지번호
        public string memoPageNo { get; set; }

        // 공개여부
        public string rlsYn { get; set; }

        // 작성자ID
        public string wrtrId { get; set; }

        // 전자문서파일 일련번호
        public string ecdocFileSeq { get; set; }
        public string seojSer { get; set; }
        public string sjUpdYn { get; set; }
    }
}
