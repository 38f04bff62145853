namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// Local download state of one file. download_yn is compared as the text "Y" or "N", and any
    /// other value is neither.
    /// </summary>
    public class DownloadFileVO
    {
        /// <summary>
        /// 문서ID
        /// </summary>
        public string docId { get; set; }

        /// <summary>
        /// 문서순번
        /// </summary>
        public string docSrno { get; set; }

        /// <summary>
        /// 등록일련번호
        /// </summary>
        public string file_ser { get; set; }

        /// <summary>
        /// 파일사이즈
        /// </summary>
        public string file_size { get; set; }

        /// <summary>
        /// 다운로드여부, N:다운로드안됨,Y:다운됨
        /// </summary>
        public string download_yn { get; set; }
    }
}
