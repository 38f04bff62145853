/*
 * Wraps the server's PDF viewer memo endpoints. Each call posts an anonymous object through
 * SolnorenHttp.PostAsync, and it adds the user's ticket where the call builds its own request.
 * Add, modify and remove return true only when the returned code is "S". A static helper also
 * builds the empty dap/assembly XML skeleton that SolnorenPdfWatermarkBiz later appends watermark
 * elements to.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml;
using Solnoren.Framework.Common.Util;
using Solnoren.Framework.Model.DocRcrd.DTO;
using Solnoren.Framework.Model.VO;

namespace Solnoren.Biz
{
/// <summary>
/// 향후 공유 또는 통합 할 가능성이 있으므로 별도의 namespaces로 분리하여 개발
/// 공유 또는 통합 가능성이 없다고 판단될 시에는 SolnorenPdfViewer 프로젝트 내부로 이동
/// </summary>
public class SolnorenPdfMemoBiz
{
    public string purposeCd;
    public IDocUserId DocUserId;

    public SolnorenPdfMemoBiz(IDocUserId docUserId, string purposeCd = "1")
    {
        DocUserId = docUserId;
        this.purposeCd = purposeCd;
    }

    public virtual async Task<List<PdfDocMemo>> GetMemoListAsync(string ecdocId, string ecdocDtlSeq)
    {
        var reqParam = new
        {
            ecdocId,
            ecdocDtlSeq,
            DocUserId.Ticket
        };

        return await SolnorenHttp.PostAsync<List<PdfDocMemo>>("/solnorenPdfViewerMemo/selectMemoList.on", reqParam,
            "data/memocontent");
    }

    /// <summary>
    /// memo is posted as given, so it must already contain the ticket and the fields the endpoint
    /// expects, as CreateBookmark's object does.
    /// </summary>
    public virtual async Task<bool> AddMemoAsync(object memo)
    {
        var result = await SolnorenHttp.PostAsync<string>("/solnorenPdfViewerMemo/insertMemo.on", memo, "data/memoresult/gyulCd");
        // Any other code, including null, counts as failure.
        return result == "S";
    }

    public virtual async Task<bool> ModifyMemoAsync(object memo)
    {
        var result = await SolnorenHttp.PostAsync<string>("/solnorenPdfViewerMemo/updateMemo.on", memo, "data/memoresult/gyulCd");
        return result == "S";
    }

    public virtual async Task<bool> RemoveMemoAsync(string ecdocMemoId)
    {
        var reqParam = new
        {
            ecdocMemoId,
            DocUserId.Ticket
        };

        var result =
            await SolnorenHttp.PostAsync<string>("/solnorenPdfViewerMemo/deleteMemo.on", reqParam, "data/memoresult/gyulCd");
        return result == "S";
    }

    /// <summary>
    /// Builds the structure dap, then assembly, then a document element and an xfdf element. The
    /// document element gets a path attribute only when clpId is null or empty; otherwise it has no
    /// path.
    /// </summary>
    public static XmlDocument CreateDapXmlDocument(string pdfPath, string clpId = null)
    {
       var xDoc = new XmlDocument();

       var xRoot = xDoc.CreateElement("dap");

       xDoc.AppendChild(xRoot);

       var xAssembly = xDoc.CreateElement("assembly");

       xRoot.AppendChild(xAssembly);

       var xDoc1 = xDoc.CreateElement("document");

       if (string.IsNullOrEmpty(clpId))
       {
          xDoc1.SetAttribute("path", pdfPath);
       }

       xAssembly.AppendChild(xDoc1);

       var xXfdf = xDoc.CreateElement("xfdf");

       xAssembly.AppendChild(xXfdf);

       // xmlns is set as an ordinary attribute and does not change the element's namespace. Only
       // the serialized output shows it.
       xXfdf.SetAttribute("xmlns", "http://ns.adobe.com/xfdf/");
       xXfdf.SetAttribute("xml:space", "preserve");

       return xDoc;
    }
}
}
