using Solnoren.Framework.Model.Enum;

namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// One stored memo of a PDF document: its type code and its content.
    /// </summary>
    public class PdfDocMemo
    {
        public EcdocMemoType EcdocIndctTypCd { get; set; }
        public string MemoContent { get; set; }
    }
}
