/*
 * Stores PDF bookmarks as server memos. AddBookmark and ModifyBookmark both build the same request
 * object with CreateBookmark from a bookmark XML node, then pass it to the inherited memo add or
 * update call. RemoveBookmark deletes by memo ID through the inherited remove call.
 */
using System.Drawing;
using System.Threading.Tasks;
using System.Xml;
using Solnoren.Framework.Common.Util;
using Solnoren.Framework.Model.DocRcrd.DTO;

namespace Solnoren.Biz
{
public class SolnorenPdfBookmarkBiz : SolnorenPdfMemoBiz
{
    public SolnorenPdfBookmarkBiz(IDocUserId docUserId, string purposeCd = "1") : base(docUserId, purposeCd)
    {
    }

    public async Task<bool> AddBookmark(XmlNode xeTitle, string ecdocId, string ecdocDtlSeq)
    {
        var memo = CreateBookmark(xeTitle, ecdocId, ecdocDtlSeq);

        return await base.AddMemoAsync(memo);
    }

    public async Task<bool> ModifyBookmark(XmlNode xeTitle, string ecdocId, string ecdocDtlSeq)
    {
        var memo = CreateBookmark(xeTitle, ecdocId, ecdocDtlSeq);

        return await base.ModifyMemoAsync(memo);
    }

    /// <summary>
    /// Name is upper-cased with dashes removed, and Color is an HTML color such as "#FF0000", which
    /// becomes "255,0,0". Page must contain " Fit": the text before it is the page index, so "3
    /// Fit" gives "3".
    /// </summary>
    private object CreateBookmark(XmlNode xeTitle, string ecdocId, string ecdocDtlSeq)
    {
        // Title은 XML에 "-"제외해서 저장된다.
        string name = xeTitle.Attributes["Name"].Value.Replace("-", "").ToUpper();
        string pg = xeTitle.Attributes["Page"].Value;

        string pgIdx = pg.Substring(0, pg.IndexOf(" Fit")); // memo는 index로 위치 관리

        Color color = ColorTranslator.FromHtml(xeTitle.Attributes["Color"].Value);

        string text = xeTitle.InnerText;
        // content is a chain of brace-wrapped fields in the order given by the comments. It is
        // sent Base64-encoded from EUC-KR bytes.
        string content = "{" + text + "}";
        content = content + // KICS_13_15 {글상자,Left Offset,Top Offset,RightOffset,BottomOffset,Rotate,FontSize,FontColor,Style}{Text}{Datails}{Kind}{Hash}
                  "{0,0}{0,0}{0,0}" + // Left Offset,Top Offset,RightOffset,BottomOffset
                  "{100,0}" + // fontZoom,FontColorOpacity
                  "{0}{" + pgIdx + "}{0}"; // Rotate + FontSize + Style

        content = content +
                  "{" + string.Format("{0},{1},{2}", color.R, color.G, color.B) + "}"; // FontColor

        content = content +
                  "{" + name + "}"; // Text

        // purposeCd is fixed at "11" here, whatever value the constructor received.
        return new
        {
            memoContent = name, // 텍스트
            ticket = DocUserId.Ticket,
            ecdocId,
            ecdocDtlSeq,
            page = pgIdx,
            svgContent = StringUtils.ToBase64StringEUCKR(content),
            purposeCd = "11",
            secretYn = "N"
        };
    }

    public async Task<bool> RemoveBookmark(string ecdocMemoId)
    {
        return await base.RemoveMemoAsync(ecdocMemoId);
    }
}
}
