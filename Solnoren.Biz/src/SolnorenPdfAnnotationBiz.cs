/*
 * Converts between stored document memos and the XFDF-style annotation XML used by the PDF viewer,
 * in both directions. On the read path GetAnnotationDapAsync fetches the memo list through the
 * base class, builds a dap skeleton, and passes each memo to RenderMemo. RenderMemo decodes the
 * memo's Base64 appearance XML and appends a highlight, text, line, ink, underline, square,
 * circle, linkIcon or bookmark element under /dap/assembly/xfdf. On the write path
 * AddAnnotationAsync and ModifyAnnotationAsync call CreateAnnotation, which picks one
 * Create*Annotation builder per memo type, wraps its output in a Talk envelope, Base64-encodes it
 * and rejects anything over 12000 characters. Pages are zero-based in XFDF and one-based in stored
 * appearances, and colours are "R,G,B" when stored and "#RRGGBB" in XFDF, so most conversions here
 * shift a page by one or translate a colour.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using Newtonsoft.Json;
using Solnoren.Framework.Model.DocRcrd.DTO;
using Solnoren.Framework.Model.Enum;
using Solnoren.Framework.Model.VO;
using Solnoren.Framework.Model.VO.DocRcrd;
using Solnoren.Framework.Common.Extensions;
using Solnoren.Framework.Common.Log;
using Solnoren.Framework.Common.Util;

namespace Solnoren.Biz
{
    /// <summary>
    /// Builds on SolnorenPdfMemoBiz, using its DocUserId, purposeCd and memo calls
    /// (GetMemoListAsync, AddMemoAsync, ModifyMemoAsync, RemoveMemoAsync). The methods here only
    /// translate between viewer annotation XML and stored memo XML around those calls.
    /// </summary>
    public class SolnorenPdfAnnotationBiz : SolnorenPdfMemoBiz
    {
        /// <summary>
        /// Yields null whenever DocUserId is not a LoginInfo, so the "2" check in
        /// AddAnnotationAsync only blocks LoginInfo users whose dangGbn is exactly "2".
        /// </summary>
        string dangGbn => (DocUserId as LoginInfo)?.dangGbn;
        /// <summary>
        /// Public field that the constructor does not set, so it keeps the enum default until a
        /// caller assigns it. Add, modify and remove read it for the TELVOZA read-only rule, and
        /// AddAnnotationAsync also reads it to pick a default pgmId.
        /// </summary>
        public LoginInfo.LoginType loginType;
        /// <summary>
        /// Viewer control used only by CreateAnnotation to delete an oversized non-note annotation.
        /// That call has no null check, so it must be set before that path can run.
        /// </summary>
        public AxnppapyrusLib.AxPapyrusPlugIn pdfViewer;

        #region --생성자

        /// <summary>
        /// docUserId and purposeCd go straight to the base class. The default purposeCd "1" is not
        /// one of the "2"/"3" values that make TELVOZA logins read-only.
        /// </summary>
        public SolnorenPdfAnnotationBiz(IDocUserId docUserId, AxnppapyrusLib.AxPapyrusPlugIn pdfViewer = null, string purposeCd = "1") : base(docUserId, purposeCd)
        {
            // A null argument leaves the field as it is, so a viewer assigned earlier through the
            // public field is not cleared.
            if (pdfViewer != null)
                this.pdfViewer = pdfViewer;
        }

        #endregion


        #region --공개 메서드

        /// <summary>
        /// Memos are fetched first, then the dap skeleton is built for the PDF path and clpId, then
        /// each memo is rendered into that one document in list order. A memo that throws is logged
        /// and skipped, so one bad memo never stops the rest. The returned document holds whatever
        /// rendered successfully.
        /// </summary>
        public async Task<XmlDocument> GetAnnotationDapAsync(string ecdocId, string ecdocDtlSeq, string pdfFilePath, string clpId = null, IList<EcdocMemoType> readableEcdocMemoTypes = null)
        {
            // With ConfigureAwait(false), the rendering below may continue on a thread-pool thread
            // rather than on the caller's context.
            var memoList = await this.GetMemoListAsync(ecdocId, ecdocDtlSeq).ConfigureAwait(false);
            var xdPdfDap = CreateDapXmlDocument(pdfFilePath, clpId);

            // With a null filter the default list applies. It names all eleven types RenderMemo
            // handles, so by default no memo is filtered out.
            if (readableEcdocMemoTypes == null)
                readableEcdocMemoTypes = _DEFAULT_READABLE_EcdocMemoTypes;

            foreach (var memo in memoList)
            {
                try
                {
                    // Each call adds to the same xdPdfDap in place, so memos appear in the output
                    // in the order GetMemoListAsync returned them.
                    RenderMemo(memo.EcdocIndctTypCd, memo.MemoContent, xdPdfDap, readableEcdocMemoTypes);
                }
                catch (ArgumentException ae)
                {
                    // An ArgumentException can come from Color.FromArgb when a colour part is
                    // outside 0 to 255. It and every other exception are logged the same way, and
                    // the loop moves on to the next memo.
                    SCLog.Error(ae);
                }
                catch (Exception ex)
                {
                    // The general catch also covers XmlException, FormatException,
                    // IndexOutOfRangeException and NullReferenceException from missing nodes or
                    // malformed numbers in a memo.
                    SCLog.Error(ex);
                }
            }

            // If every memo failed, this still holds the skeleton from CreateDapXmlDocument, plus
            // any xfdf, annots or bookmarks containers that rendering created before it threw.
            return xdPdfDap;
        }

        /// <summary>
        /// Returns the single annots container under /dap/assembly/xfdf, creating it on first use.
        /// Repeated calls for one document therefore reuse one element instead of adding
        /// duplicates. /dap/assembly must already exist, because GetXfdfElementFromDap appends to
        /// it.
        /// </summary>
        public static XmlElement GetAnnotsElementFromDap(XmlDocument xdPdfDap)
        {
            // The XPath has no namespace prefix. It matches elements created in no namespace, such
            // as those made by CreateElement in this class.
            var xeAnnots = (xdPdfDap.SelectSingleNode("/dap/assembly/xfdf/annots") as XmlElement);
            if (xeAnnots == null)
            {
                // Reached only when annots is missing. This call may itself create the xfdf
                // element.
                var xeXfdf = GetXfdfElementFromDap(xdPdfDap);

                // Appended after any existing xfdf children, so a bookmarks element added earlier
                // by RenderMemo stays ahead of annots.
                xeAnnots = xdPdfDap.CreateElement("annots");
                xeXfdf.AppendChild(xeAnnots);
            }

            return xeAnnots;
        }

        /// <summary>
        /// Returns the one xfdf element under /dap/assembly, creating it on first call. RenderMemo
        /// and GetAnnotsElementFromDap both go through here, so annots and bookmarks share a single
        /// parent.
        /// </summary>
        public static XmlElement GetXfdfElementFromDap(XmlDocument xdPdfDap)
        {
            // A node loaded from text that declared the XFDF namespace would be namespaced and
            // would not match this unprefixed path. Elements made below through
            // SetAttribute("xmlns") stay in no namespace inside this document object and do match.
            var xeXfdf = (xdPdfDap.SelectSingleNode("/dap/assembly/xfdf") as XmlElement);
            if (xeXfdf == null)
            {
                xeXfdf = xdPdfDap.CreateElement("xfdf");
                // Written as a plain attribute. It appears in the serialized XML, but the
                // element's NamespaceURI in the DOM stays empty.
                xeXfdf.SetAttribute("xmlns", "http://ns.adobe.com/xfdf/");
                // Follows the XML xml:space convention, which marks whitespace inside the element,
                // such as note text, as significant.
                xeXfdf.SetAttribute("xml:space", "preserve");

                // If the skeleton has no /dap/assembly, the cast gives null and the append throws
                // NullReferenceException. The dap from CreateDapXmlDocument must already contain
                // that path.
                var xeAssembly = (xdPdfDap.SelectSingleNode("/dap/assembly") as XmlElement);
                xeAssembly.AppendChild(xeXfdf);
            }

            return xeXfdf;
        }

        /// <summary>
        /// Appends one XFDF element to xdPdfDap for one stored memo. Bookmark memos are parsed from
        /// brace-delimited groups and go under xfdf/bookmarks. Every other type is parsed as Talk
        /// XML whose appearance child holds Base64 appearance XML, and the result goes under
        /// xfdf/annots. A missing node or malformed number throws out of this method. Anything
        /// appended before the throw stays in the document.
        /// </summary>
        public void RenderMemo(EcdocMemoType dcdocIndctTypCd, string memoContent, XmlDocument xdPdfDap, IList<EcdocMemoType> readableEcdocMemoTypes = null)
        {
            // Filtering happens before any parsing, so an excluded memo costs nothing and can
            // never throw. A null filter accepts every type.
            if (readableEcdocMemoTypes != null && !readableEcdocMemoTypes.Contains(dcdocIndctTypCd))
                return;

            // Fetched before branching, so the xfdf element exists even for a memo that ends up
            // adding nothing.
            var xeXfdf = GetXfdfElementFromDap(xdPdfDap);

            if (dcdocIndctTypCd == EcdocMemoType.Bookmark)//개체 링크 작업일 경우
            {
                // Each brace group's inner text becomes one item, in order of appearance. Groups
                // cannot nest, and spaces inside a group stay in the value. Content with fewer
                // than ten groups makes the indexing below throw IndexOutOfRangeException.
                var colimn = Regex.Matches(memoContent, @"\{(?<item>\s*[^\{\}]+\s*)\}").Cast<Match>().Select(x => x.Groups["item"].Value).ToArray();

                // Group 8 must hold at least three comma-separated integers, read as red, green
                // and blue in that order. Any further parts are ignored.
                var color = colimn[8].Split(','); //{1363,6,1,0,0,844,3,570,255,70,130,뉴스}

                var xeTitleElement = xdPdfDap.CreateElement("title");
                xeTitleElement.SetAttribute("Action", "Goto");
                // Group 9 becomes the bookmark's destination name.
                xeTitleElement.SetAttribute("Name", colimn[9]);
                // The page comes from group 6 with " Fit" appended, so a group of "3" gives
                // Page="3 Fit". Unlike the annotation branches, no one is subtracted here.
                xeTitleElement.SetAttribute("Page", colimn[6] + " Fit");
                // Alpha is 0, but ColorTranslator.ToHtml writes only red, green and blue, so
                // 255,70,130 gives "#FF4682". A part outside 0 to 255 makes FromArgb throw
                // ArgumentException.
                xeTitleElement.SetAttribute("Color", ColorTranslator.ToHtml(Color.FromArgb(0, Convert.ToInt16(color[0]), Convert.ToInt16(color[1]), Convert.ToInt16(color[2]))));
                // Group 0 is the bookmark's visible text.
                xeTitleElement.InnerText = colimn[0];

                // bookmarks is looked up directly under xfdf and created only once. All bookmark
                // memos in one dap share that container, in arrival order.
                var xeBookmarks = xeXfdf.SelectSingleNode("bookmarks") as XmlElement;
                if (xeBookmarks == null)
                {
                    xeBookmarks = xdPdfDap.CreateElement("bookmarks");
                    xeXfdf.AppendChild(xeBookmarks);
                }

                xeBookmarks.AppendChild(xeTitleElement);
            }
            else
            {
                // With XmlResolver null, no external DTD or entity is fetched while parsing.
                // Malformed content still throws XmlException to GetAnnotationDapAsync.
                var xdEcdocMemo = new XmlDocument { XmlResolver = null };
                xdEcdocMemo.LoadXml(memoContent);

                if (xdEcdocMemo == null)
                    return;

                var xdXfdfMemo = new XmlDocument { XmlResolver = null };
                // The appearance child's text is decoded by StringUtils and then parsed as the
                // appearance XML. A Talk without an appearance child throws NullReferenceException
                // here.
                var xfdfMemo = StringUtils.toDecodeBase64StringUTF8(xdEcdocMemo.DocumentElement["appearance"].InnerText);
                xdXfdfMemo.LoadXml(xfdfMemo);

                // Fetched before the type branches, so every annotation type shares one annots
                // element. A type that matches none of the branches below appends nothing, though
                // annots then exists.
                var xeAnnots = GetAnnotsElementFromDap(xdPdfDap);

                if (dcdocIndctTypCd == EcdocMemoType.Highlight)//일반주석
                {
                    var xeHighlight = xdPdfDap.CreateElement("highlight");
                    // Stored pages are one-based and XFDF pages zero-based, so an appearance page
                    // of 3 becomes page="2". Convert.ToInt16 limits the stored page to 32767 and
                    // throws OverflowException beyond that.
                    xeHighlight.SetAttribute("page", (Convert.ToInt16(xdXfdfMemo.DocumentElement.Attributes["page"].InnerText) - 1).ToString());
                    // The two names cross over: the appearance Subject element feeds title, and
                    // Author feeds subject. This matches the builders below, which store the XFDF
                    // title as Subject and subject as Author, so a round trip returns the same
                    // values.
                    xeHighlight.SetAttribute("title", xdXfdfMemo.DocumentElement["Subject"].InnerText);
                    xeHighlight.SetAttribute("subject", xdXfdfMemo.DocumentElement["Author"].InnerText);
                    // bbox passes through unchanged as the XFDF rect.
                    xeHighlight.SetAttribute("rect", xdXfdfMemo.DocumentElement.Attributes["bbox"].InnerText);
                    // tstamp comes from the Talk envelope, not from the appearance. It regains the
                    // "D:" prefix that CreateAnnotation strips when saving.
                    xeHighlight.SetAttribute("creationdate", "D:" + xdEcdocMemo.DocumentElement.Attributes["tstamp"].InnerText);
                    // talkId becomes the annotation name. CreateAnnotation writes talkId from
                    // ecdocMemoId, so the viewer's name matches the memo id.
                    xeHighlight.SetAttribute("name", xdEcdocMemo.DocumentElement.Attributes["talkId"].InnerText);

                    int numQuad;
                    //NullReferenceException
                    //Xml이 없는 데이터일 경우 Catch후 무시하게 되있는데...Catch 하면 이 아랫부분 동작을 안하는 버그발견
                    //어차피 여기에 코드가 계속 남는건 Catch후 무시하고 넘어가야 하므로... 그냥 Catch전 처리해서 이 부분 무시하도록 수정함
                    if (xdXfdfMemo.LastChild.ChildNodes[3].LastChild == null)
                        numQuad = 0; //Quad 개수	;
                    else
                        numQuad = xdXfdfMemo.LastChild.ChildNodes[3].LastChild.ChildNodes.Count; //Quad 개수

                    string strCoords = string.Empty;
                    for (int i = 0; i < numQuad; i++)
                    {
                        // Each Rect2 gives an origin in x1,y1 and a width and height in hx,vy. For
                        // x1=10, y1=700, hx=50, vy=12 the rectangle has Left 10, Right 60, Top 700
                        // and Bottom 712.
                        var rect1x = Convert.ToDouble(xdXfdfMemo.LastChild.ChildNodes[3].FirstChild.ChildNodes[i].Attributes["x1"].Value);
                        var rect1y = Convert.ToDouble(xdXfdfMemo.LastChild.ChildNodes[3].FirstChild.ChildNodes[i].Attributes["y1"].Value);
                        var rect1hx = Convert.ToDouble(xdXfdfMemo.LastChild.ChildNodes[3].FirstChild.ChildNodes[i].Attributes["hx"].Value);
                        var rect1vy = Convert.ToDouble(xdXfdfMemo.LastChild.ChildNodes[3].FirstChild.ChildNodes[i].Attributes["vy"].Value);
                        var rect1 = new RectangleF((float)rect1x, (float)rect1y, (float)rect1hx, (float)rect1vy);

                        // Each quad becomes eight numbers: left-bottom, right-bottom, left-top,
                        // right-top. The example above gives "10,712,60,712,10,700,60,700,", with
                        // a trailing comma. CreateTextHighlightAnnotation reads positions 0, 1, 2
                        // and 5 back out of this order.
                        strCoords = strCoords
                            + (rect1.Left).ToString() + "," + (rect1.Bottom).ToString() + ","
                            + (rect1.Right).ToString() + "," + (rect1.Bottom).ToString() + ","
                            + (rect1.Left).ToString() + "," + (rect1.Top).ToString() + ","
                            + (rect1.Right).ToString() + "," + (rect1.Top).ToString() + ",";
                    }
                    // Removes the trailing commas. With zero quads the result is empty, so coords
                    // is written as an empty attribute rather than left out.
                    strCoords = strCoords.TrimEnd(',');

                    xeHighlight.SetAttribute("coords", strCoords);

                    // The stored colour is "R,G,B". Each part goes through Convert.ToInt16, and a
                    // missing color attribute or fewer than three parts throws.
                    var colorrgb = xdXfdfMemo.DocumentElement.Attributes["color"].InnerText;                    
                    xeHighlight.SetAttribute("color", ColorTranslator.ToHtml(Color.FromArgb(0, Convert.ToInt16(colorrgb.Split(',')[0]), Convert.ToInt16(colorrgb.Split(',')[1]), Convert.ToInt16(colorrgb.Split(',')[2]))));
                    // date repeats creationdate, because both come from the same tstamp.
                    xeHighlight.SetAttribute("date", "D:" + xdEcdocMemo.DocumentElement.Attributes["tstamp"].InnerText);

                    xeAnnots.AppendChild(xeHighlight);
                }
                else if (dcdocIndctTypCd == EcdocMemoType.Text)//부전지
                {
                    // The private note becomes an XFDF text element with a contents child and a
                    // popup child. Both children are added after the element is already in annots.
                    var xeText = xdPdfDap.CreateElement("text");
                    xeText.SetAttribute("page", (Convert.ToInt16(xdXfdfMemo.DocumentElement.Attributes["page"].InnerText) - 1).ToString());
                    xeText.SetAttribute("title", xdXfdfMemo.DocumentElement["Subject"].InnerText);
                    xeText.SetAttribute("subject", xdXfdfMemo.DocumentElement["Author"].InnerText);

                    // bbox must have at least four comma-separated parts. The first and third are
                    // copied as text, and the second and fourth are reparsed and rewritten.
                    var bboxstr = xdXfdfMemo.DocumentElement.Attributes["bbox"].InnerText;
                    var bboxArray = bboxstr.Split(',');
                    double a = Convert.ToDouble(bboxArray[1]);
                    double b = Convert.ToDouble(bboxArray[3]);
                    // Reparsing normalizes only the second and fourth values. Under a culture with
                    // "." as the decimal mark, "10,20.50,30,40.0" becomes "10,20.5,30,40".
                    bboxstr = bboxArray[0] + ',' + a.ToString() + ',' + bboxArray[2] + ',' + b.ToString();
                    xeText.SetAttribute("rect", bboxstr);

                    // icon is fixed to "Comment" for every private note.
                    xeText.SetAttribute("icon", "Comment");
                    xeText.SetAttribute("creationdate", "D:" + xdEcdocMemo.DocumentElement.Attributes["tstamp"].InnerText);
                    xeText.SetAttribute("name", xdEcdocMemo.DocumentElement.Attributes["talkId"].InnerText);

                    var colorrgb = xdXfdfMemo.DocumentElement.Attributes["color"].InnerText;
                    var color = ColorTranslator.ToHtml(Color.FromArgb(0, Convert.ToInt16(colorrgb.Split(',')[0]), Convert.ToInt16(colorrgb.Split(',')[1]), Convert.ToInt16(colorrgb.Split(',')[2])));
                    xeText.SetAttribute("color", color);
                    xeText.SetAttribute("date", "D:" + xdEcdocMemo.DocumentElement.Attributes["tstamp"].InnerText);

                    // Appended before contents and popup are built. If a popup lookup below
                    // throws, a text element without a popup stays in the dap.
                    xeAnnots.AppendChild(xeText);

                    var xeXfdfMemoText = xdPdfDap.CreateElement("contents");
                    // CreateAnnotation saves the XFDF contents' inner XML as CDATA in
                    // Talk/contents/note. Reading InnerText here and assigning InnerXml therefore
                    // restores the original markup. Text that is not a well-formed fragment throws
                    // XmlException, which GetAnnotationDapAsync logs.
                    if (xdEcdocMemo.DocumentElement["contents"] != null)
                    {
                        xeXfdfMemoText.InnerXml = xdEcdocMemo.DocumentElement["contents"].InnerText;
                    }
                    else
                    {
                        // A Talk without contents still gets an empty contents element, so the
                        // text element always has one.
                        xeXfdfMemoText.InnerText = string.Empty;
                    }

                    xeText.AppendChild(xeXfdfMemoText);

                    var xePopup = xdPdfDap.CreateElement("popup");
                    xePopup.SetAttribute("page", (Convert.ToInt16(xdXfdfMemo.DocumentElement.Attributes["page"].InnerText) - 1).ToString());
                    // The Popup element and each of its x, y, w and h attributes must exist. A
                    // missing one throws NullReferenceException.
                    double popx = Convert.ToDouble(xdXfdfMemo.DocumentElement["Popup"].Attributes["x"].Value);//pop up 좌표
                    double popy = Convert.ToDouble(xdXfdfMemo.DocumentElement["Popup"].Attributes["y"].Value);
                    double popw = Convert.ToDouble(xdXfdfMemo.DocumentElement["Popup"].Attributes["w"].Value);
                    double poph = Convert.ToDouble(xdXfdfMemo.DocumentElement["Popup"].Attributes["h"].Value);

                    // The stored popup gives x, a top y, a width and a height. The XFDF rect is
                    // left,bottom,right,top, so x=100, y=500, w=200, h=150 gives
                    // "100,350,300,500". This undoes the popup math in the sticky-note builders.
                    var popStr = popx.ToString() + ',' + (popy - poph).ToString() + ',' + (popx + popw).ToString() + ',' + popy.ToString();

                    xePopup.SetAttribute("rect", popStr);

                    if (xdXfdfMemo.DocumentElement["Popup"].Attributes["show"].Value == "Y")
                    {
                        xePopup.SetAttribute("open", "yes");
                    }
                    else
                    {
                        xePopup.SetAttribute("open", "no");
                    }

                    xePopup.SetAttribute("open", "yes");
                    xeText.AppendChild(xePopup);
                }
                else if (dcdocIndctTypCd == EcdocMemoType.Line)//직선주석
                {
                    // Line memos become an XFDF line with start, end and width, read from the Line
                    // element that CreateLineAnnotation writes.
                    var xeLine = xdPdfDap.CreateElement("line");
                    xeLine.SetAttribute("page", (Convert.ToInt16(xdXfdfMemo.DocumentElement.Attributes["page"].InnerText) - 1).ToString());
                    xeLine.SetAttribute("title", xdXfdfMemo.DocumentElement["Subject"].InnerText);
                    xeLine.SetAttribute("subject", xdXfdfMemo.DocumentElement["Author"].InnerText);

                    xeLine.SetAttribute("rect", xdXfdfMemo.DocumentElement.Attributes["bbox"].InnerText);
                    xeLine.SetAttribute("creationdate", "D:" + xdEcdocMemo.DocumentElement.Attributes["tstamp"].InnerText);
                    xeLine.SetAttribute("name", xdEcdocMemo.DocumentElement.Attributes["talkId"].InnerText);

                    var colorrgb = xdXfdfMemo.DocumentElement.Attributes["color"].InnerText;

                    var color = ColorTranslator.ToHtml(Color.FromArgb(0, Convert.ToInt16(colorrgb.Split(',')[0]), Convert.ToInt16(colorrgb.Split(',')[1]), Convert.ToInt16(colorrgb.Split(',')[2])));

                    xeLine.SetAttribute("color", color);
                    xeLine.SetAttribute("date", "D:" + xdEcdocMemo.DocumentElement.Attributes["tstamp"].InnerText);

                    var numPoints = xdXfdfMemo.LastChild.ChildNodes[3].ChildNodes.Count;

                    // ChildNodes[3] is the Line element, after Author, Subject and Popup. Its
                    // first two Point children give start and end as "x,y". Reparsing through
                    // double normalizes the text, so "12.50" becomes "12.5".
                    var start = Convert.ToDouble(xdXfdfMemo.LastChild.ChildNodes[3].ChildNodes[0].Attributes["x"].Value).ToString() + "," + Convert.ToDouble(xdXfdfMemo.LastChild.ChildNodes[3].ChildNodes[0].Attributes["y"].Value).ToString();
                    var end = Convert.ToDouble(xdXfdfMemo.LastChild.ChildNodes[3].ChildNodes[1].Attributes["x"].Value).ToString() + "," + Convert.ToDouble(xdXfdfMemo.LastChild.ChildNodes[3].ChildNodes[1].Attributes["y"].Value).ToString();
                    xeLine.SetAttribute("start", start);
                    xeLine.SetAttribute("end", end);

                    // The stored linewidth is used when present, and the width defaults to "2"
                    // otherwise. The Line element itself must exist, or indexing into it throws
                    // NullReferenceException.
                    if (xdXfdfMemo.DocumentElement["Line"].HasAttribute("linewidth"))
                    {
                        xeLine.SetAttribute("width", xdXfdfMemo.DocumentElement["Line"].GetAttribute("linewidth"));
                    }
                    else
                    {
                        xeLine.SetAttribute("width", "2");
                    }

                    xeAnnots.AppendChild(xeLine);

                }
                else if (dcdocIndctTypCd == EcdocMemoType.Ink)//펜
                {
                    // Ink memos become an XFDF ink element with an inklist holding one gesture.
                    // The points come from the Polyline that CreatePolylineAnnotation writes.
                    var xeInk = xdPdfDap.CreateElement("ink");
                    xeInk.SetAttribute("page", (Convert.ToInt16(xdXfdfMemo.DocumentElement.Attributes["page"].InnerText) - 1).ToString());
                    xeInk.SetAttribute("title", xdXfdfMemo.DocumentElement["Subject"].InnerText);
                    xeInk.SetAttribute("subject", xdXfdfMemo.DocumentElement["Author"].InnerText);
                    xeInk.SetAttribute("rect", xdXfdfMemo.DocumentElement.Attributes["bbox"].InnerText);
                    xeInk.SetAttribute("creationdate", "D:" + xdEcdocMemo.DocumentElement.Attributes["tstamp"].InnerText);
                    xeInk.SetAttribute("name", xdEcdocMemo.DocumentElement.Attributes["talkId"].InnerText);

                    var colorrgb = xdXfdfMemo.DocumentElement.Attributes["color"].InnerText;

                    var color = ColorTranslator.ToHtml(Color.FromArgb(0, Convert.ToInt16(colorrgb.Split(',')[0]), Convert.ToInt16(colorrgb.Split(',')[1]), Convert.ToInt16(colorrgb.Split(',')[2])));
                    xeInk.SetAttribute("color", color);

                    // Same width rule as the line branch, read from the Polyline element, which
                    // must exist.
                    if (xdXfdfMemo.DocumentElement["Polyline"].HasAttribute("linewidth"))
                    {
                        xeInk.SetAttribute("width", xdXfdfMemo.DocumentElement["Polyline"].GetAttribute("linewidth"));
                    }
                    else
                    {
                        xeInk.SetAttribute("width", "2");
                    }

                    xeInk.SetAttribute("date", "D:" + xdEcdocMemo.DocumentElement.Attributes["tstamp"].InnerText);

                    // Appended before the inklist is filled. The gesture is added to the element
                    // that is already attached.
                    xeAnnots.AppendChild(xeInk);

                    var xeInkList = xdPdfDap.CreateElement("inklist");
                    xeInk.AppendChild(xeInkList);

                    var xeGesture = xdPdfDap.CreateElement("gesture");
                    // ChildNodes[3] is the Polyline element, and each of its children is a Point
                    // with x and y.
                    var numPoints = xdXfdfMemo.LastChild.ChildNodes[3].ChildNodes.Count;

                    string strGesture = string.Empty;
                    // Points are joined as "x,y" pairs separated by semicolons, so (1,2),(3,4)
                    // gives "1,2;3,4". CreatePolylineAnnotation splits exactly this format. With
                    // zero points the gesture is empty.
                    for (int i = 0; i < numPoints; i++)
                    {
                        var sx = Convert.ToDouble(xdXfdfMemo.LastChild.ChildNodes[3].ChildNodes[i].Attributes["x"].Value);
                        var sy = Convert.ToDouble(xdXfdfMemo.LastChild.ChildNodes[3].ChildNodes[i].Attributes["y"].Value);

                        if (i == 0)
                        {

                            strGesture = sx.ToString() + "," + sy.ToString();
                        }
                        else
                        {
                            strGesture = strGesture + ";" + sx.ToString() + "," + sy.ToString();
                        }
                    }

                    xeGesture.InnerText = strGesture;
                    xeInkList.AppendChild(xeGesture);

                }
                else if (dcdocIndctTypCd == EcdocMemoType.Underline)//밑줄
                {
                    // Builds the same attributes as the highlight branch, under the underline
                    // element name.
                    var xeUnderline = xdPdfDap.CreateElement("underline");
                    xeUnderline.SetAttribute("page", (Convert.ToInt16(xdXfdfMemo.DocumentElement.Attributes["page"].InnerText) - 1).ToString());
                    xeUnderline.SetAttribute("title", xdXfdfMemo.DocumentElement["Subject"].InnerText);
                    xeUnderline.SetAttribute("subject", xdXfdfMemo.DocumentElement["Author"].InnerText);

                    xeUnderline.SetAttribute("rect", xdXfdfMemo.DocumentElement.Attributes["bbox"].InnerText);
                    xeUnderline.SetAttribute("creationdate", "D:" + xdEcdocMemo.DocumentElement.Attributes["tstamp"].InnerText);
                    xeUnderline.SetAttribute("name", xdEcdocMemo.DocumentElement.Attributes["talkId"].InnerText);

                    var numQuad = 0;
                    // The count is read inside its own try. If the fourth child is missing,
                    // XmlNodeList yields null and the NullReferenceException is logged. numQuad
                    // then stays 0, so the underline is still written, with empty coords, instead
                    // of the memo being dropped.
                    try
                    {
                        if (xdXfdfMemo.LastChild.ChildNodes[3].LastChild == null)
                        {
                            numQuad = 0; //Quad 개수	;
                        }
                        else
                        {
                            // For underlines, LastChild of TextUnderline is Lines and FirstChild
                            // is Rects2. CreateUnderlineAnnotation writes one Line per Rect2, so
                            // the count taken from Lines matches the Rect2 elements read in the
                            // loop.
                            numQuad = xdXfdfMemo.LastChild.ChildNodes[3].LastChild.ChildNodes.Count; //Quad 개수

                        }
                    }
                    catch (NullReferenceException e)
                    {
                        SCLog.Error("readAnnotation5 NullReferenceException error {0}", e.Message);
                    }

                    catch (Exception e)
                    {
                        SCLog.Error("readAnnotation5 Exception error {0}", e.Message);
                    }

                    string strCoords = string.Empty;
                    for (int i = 0; i < numQuad; i++)
                    {
                        // Same origin-plus-size reading as the highlight branch, with the same
                        // order of eight numbers per quad.
                        var rect1x = Convert.ToDouble(xdXfdfMemo.LastChild.ChildNodes[3].FirstChild.ChildNodes[i].Attributes["x1"].Value);
                        var rect1y = Convert.ToDouble(xdXfdfMemo.LastChild.ChildNodes[3].FirstChild.ChildNodes[i].Attributes["y1"].Value);
                        var rect1hx = Convert.ToDouble(xdXfdfMemo.LastChild.ChildNodes[3].FirstChild.ChildNodes[i].Attributes["hx"].Value);
                        var rect1vy = Convert.ToDouble(xdXfdfMemo.LastChild.ChildNodes[3].FirstChild.ChildNodes[i].Attributes["vy"].Value);
                        var rect1 = new RectangleF((float)rect1x, (float)rect1y, (float)rect1hx, (float)rect1vy);

                        strCoords = strCoords
                            + (rect1.Left).ToString() + "," + (rect1.Bottom).ToString() + ","
                            + (rect1.Right).ToString() + "," + (rect1.Bottom).ToString() + ","
                            + (rect1.Left).ToString() + "," + (rect1.Top).ToString() + ","
                            + (rect1.Right).ToString() + "," + (rect1.Top).ToString() + ",";
                    }
                    // Removes exactly one trailing comma, and only when at least one quad was
                    // written. Zero quads leave coords empty.
                    if (strCoords.Length != 0)
                    {
                        strCoords = strCoords.Remove(strCoords.Length - 1);
                    }
                    xeUnderline.SetAttribute("coords", strCoords);

                    var colorrgb = xdXfdfMemo.DocumentElement.Attributes["color"].InnerText;

                    xeUnderline.SetAttribute("color", ColorTranslator.ToHtml(Color.FromArgb(0, Convert.ToInt16(colorrgb.Split(',')[0]), Convert.ToInt16(colorrgb.Split(',')[1]), Convert.ToInt16(colorrgb.Split(',')[2]))));

                    xeUnderline.SetAttribute("date", "D:" + xdEcdocMemo.DocumentElement.Attributes["tstamp"].InnerText);

                    xeAnnots.AppendChild(xeUnderline);
                }
                else if (dcdocIndctTypCd == EcdocMemoType.Square)//사각형
                {
                    // Square memos carry an outline colour, interior colour, opacity and width.
                    var xeSquare = xdPdfDap.CreateElement("square");
                    xeSquare.SetAttribute("page", (Convert.ToInt16(xdXfdfMemo.DocumentElement.Attributes["page"].InnerText) - 1).ToString());
                    xeSquare.SetAttribute("title", xdXfdfMemo.DocumentElement["Subject"].InnerText);
                    xeSquare.SetAttribute("subject", xdXfdfMemo.DocumentElement["Author"].InnerText);

                    xeSquare.SetAttribute("rect", xdXfdfMemo.DocumentElement.Attributes["bbox"].InnerText);
                    xeSquare.SetAttribute("creationdate", "D:" + xdEcdocMemo.DocumentElement.Attributes["tstamp"].InnerText);
                    xeSquare.SetAttribute("name", xdEcdocMemo.DocumentElement.Attributes["talkId"].InnerText);

                    var colorrgb = xdXfdfMemo.DocumentElement.Attributes["color"].InnerText;

                    xeSquare.SetAttribute("color", ColorTranslator.ToHtml(Color.FromArgb(0, Convert.ToInt16(colorrgb.Split(',')[0]), Convert.ToInt16(colorrgb.Split(',')[1]), Convert.ToInt16(colorrgb.Split(',')[2]))));

                    // When interior-color is missing, the fallback "0,0,0" renders as "#000000",
                    // so a square always gets an interior-color attribute.
                    string colorrgbinterior = "";
                    if (xdXfdfMemo.DocumentElement.HasAttribute("interior-color"))
                    {
                        colorrgbinterior = xdXfdfMemo.DocumentElement.Attributes["interior-color"].InnerText;
                    }
                    else
                    {
                        colorrgbinterior = "0,0,0";
                    }

                    string colorinterior = ColorTranslator.ToHtml(Color.FromArgb(0, Convert.ToInt16(colorrgbinterior.Split(',')[0]), Convert.ToInt16(colorrgbinterior.Split(',')[1]), Convert.ToInt16(colorrgbinterior.Split(',')[2])));

                    xeSquare.SetAttribute("interior-color", colorinterior);

                    // The builders store opacity as "100", and that text passes through unchanged.
                    // Only a memo without opacity gets "1".
                    if (xdXfdfMemo.DocumentElement.HasAttribute("opacity"))
                    {
                        xeSquare.SetAttribute("opacity", xdXfdfMemo.DocumentElement.Attributes["opacity"].InnerText);
                    }
                    else
                    {
                        xeSquare.SetAttribute("opacity", "1");
                    }

                    // The Rectangle element must exist. Its linewidth is used when present, and
                    // "2" otherwise.
                    if (xdXfdfMemo.DocumentElement["Rectangle"].HasAttribute("linewidth"))
                    {
                        xeSquare.SetAttribute("width", xdXfdfMemo.DocumentElement["Rectangle"].GetAttribute("linewidth"));
                    }
                    else
                    {
                        xeSquare.SetAttribute("width", "2");
                    }

                    xeSquare.SetAttribute("date", "D:" + xdEcdocMemo.DocumentElement.Attributes["tstamp"].InnerText);

                    xeAnnots.AppendChild(xeSquare);
                }
                else if (dcdocIndctTypCd == EcdocMemoType.Circle)//원
                {
                    // Circle memos mirror the square branch but route their colours through
                    // ConvertToHtmlColor.
                    var xeCircle = xdPdfDap.CreateElement("circle");
                    xeCircle.SetAttribute("page", (Convert.ToInt16(xdXfdfMemo.DocumentElement.Attributes["page"].InnerText) - 1).ToString());
                    xeCircle.SetAttribute("title", xdXfdfMemo.DocumentElement["Subject"].InnerText);
                    xeCircle.SetAttribute("subject", xdXfdfMemo.DocumentElement["Author"].InnerText);

                    xeCircle.SetAttribute("rect", xdXfdfMemo.DocumentElement.Attributes["bbox"].InnerText);
                    xeCircle.SetAttribute("creationdate", "D:" + xdEcdocMemo.DocumentElement.Attributes["tstamp"].InnerText);
                    xeCircle.SetAttribute("name", xdEcdocMemo.DocumentElement.Attributes["talkId"].InnerText);

                    // ConvertToHtmlColor returns lowercase hex and maps a blank value to
                    // "#000000". The branches that call ColorTranslator directly keep uppercase
                    // hex.
                    xeCircle.SetAttribute("color", ConvertToHtmlColor(xdXfdfMemo.DocumentElement.Attributes["color"].InnerText));

                    // A missing interior-color leaves the attribute off entirely, rather than
                    // defaulting to black as the square branch does.
                    XmlAttribute attrInteriorColor = xdXfdfMemo.DocumentElement.Attributes["interior-color"];
                    if (attrInteriorColor != null)
                        xeCircle.SetAttribute("interior-color", ConvertToHtmlColor(attrInteriorColor.InnerText));

                    if (xdXfdfMemo.DocumentElement.HasAttribute("opacity"))
                    {
                        xeCircle.SetAttribute("opacity", xdXfdfMemo.DocumentElement.Attributes["opacity"].InnerText);
                    }
                    else
                    {
                        xeCircle.SetAttribute("opacity", "1");
                    }

                    // The Ellipse element must exist, and the width defaults to "2" without a
                    // linewidth attribute.
                    if (xdXfdfMemo.DocumentElement["Ellipse"].HasAttribute("linewidth"))
                    {
                        xeCircle.SetAttribute("width", xdXfdfMemo.DocumentElement["Ellipse"].GetAttribute("linewidth"));
                    }
                    else
                    {
                        xeCircle.SetAttribute("width", "2");
                    }

                    xeCircle.SetAttribute("date", "D:" + xdEcdocMemo.DocumentElement.Attributes["tstamp"].InnerText);

                    xeAnnots.AppendChild(xeCircle);
                }
                else if (dcdocIndctTypCd == EcdocMemoType.GlobalText) //스티키 노트
                {
                    // Global notes render the same text, contents and popup structure as private
                    // notes, with the bbox normalized the same way.
                    var xeElement = xdPdfDap.CreateElement("text");
                    xeElement.SetAttribute("page", (Convert.ToInt16(xdXfdfMemo.DocumentElement.Attributes["page"].InnerText) - 1).ToString());
                    xeElement.SetAttribute("title", xdXfdfMemo.DocumentElement["Subject"].InnerText);
                    xeElement.SetAttribute("subject", xdXfdfMemo.DocumentElement["Author"].InnerText);

                    var arrBbox = xdXfdfMemo.DocumentElement.Attributes["bbox"].InnerText.Split(',');
                    // As in the private branch, only the second and fourth bbox values are
                    // reparsed, and at least four parts are required.
                    var modBbox = arrBbox[0] + "," + Convert.ToDouble(arrBbox[1]).ToString() + "," + arrBbox[2] + "," + Convert.ToDouble(arrBbox[3]).ToString();
                    xeElement.SetAttribute("rect", modBbox);

                    xeElement.SetAttribute("icon", "Comment");
                    xeElement.SetAttribute("creationdate", "D:" + xdEcdocMemo.DocumentElement.Attributes["tstamp"].InnerText);
                    xeElement.SetAttribute("name", xdEcdocMemo.DocumentElement.Attributes["talkId"].InnerText);

                    // The colour goes through ConvertToHtmlColor, so it comes out lowercase and
                    // blank becomes black.
                    xeElement.SetAttribute("color", ConvertToHtmlColor(xdXfdfMemo.DocumentElement.Attributes["color"].InnerText));

                    xeElement.SetAttribute("date", "D:" + xdEcdocMemo.DocumentElement.Attributes["tstamp"].InnerText);

                    xeAnnots.AppendChild(xeElement);

                    //72. contents 자식요소로 추가함. 부모 xfdfAnnotData label에 저장하는 방식에서 변경됨.
                    var xeElDesc = xdPdfDap.CreateElement("contents");
                    // A Talk without contents still gets an empty contents element, so the text
                    // element always has one.
                    if (xdEcdocMemo.DocumentElement["contents"] != null)
                    {
                        try
                        {
                            // Tries to restore the note text as markup from the CDATA that
                            // CreateAnnotation saved.
                            xeElDesc.InnerXml = xdEcdocMemo.DocumentElement["contents"].InnerText;
                        }
                        catch (XmlException e)
                        {
                            // Content that is not well-formed markup is logged in full and then
                            // kept as plain text, so the note survives with its raw text instead
                            // of losing the whole memo.
                            SCLog.Error("이파피루스에서 전달된 부전지 내용을 InnerXml 입력 시 오류 : " + xdEcdocMemo.DocumentElement["contents"].InnerText);
                            SCLog.Error("XmlException e : " + e.Message);
                            xeElDesc.InnerText = xdEcdocMemo.DocumentElement["contents"].InnerText;
                        }

                    }
                    else
                    {
                        xeElDesc.InnerText = "";
                    }

                    xeElement.AppendChild(xeElDesc);

                    var xePopup = xdPdfDap.CreateElement("popup");
                    xePopup.SetAttribute("page", (Convert.ToInt16(xdXfdfMemo.DocumentElement.Attributes["page"].InnerText) - 1).ToString());
                    var xePopupElement = (xdXfdfMemo.DocumentElement["Popup"]);
                    double popx = Convert.ToDouble(xePopupElement.GetAttribute("x"));
                    double popy = Convert.ToDouble(xePopupElement.GetAttribute("y"));
                    double popw = Convert.ToDouble(xePopupElement.GetAttribute("w"));
                    double poph = Convert.ToDouble(xePopupElement.GetAttribute("h"));

                    // Same conversion as the private note: x=100, y=500, w=200, h=150 gives
                    // "100,350,300,500".
                    xePopup.SetAttribute("rect", popx.ToString() + ',' + (popy - poph).ToString() + ',' + (popx + popw).ToString() + ',' + popy.ToString());

                    // show="Y" opens the popup. Any other value, including lowercase "y", closes
                    // it.
                    if (xdXfdfMemo.DocumentElement["Popup"].Attributes["show"].Value == "Y")
                    {
                        xePopup.SetAttribute("open", "yes");
                    }
                    else
                    {
                        xePopup.SetAttribute("open", "no");
                    }

                    xeElement.AppendChild(xePopup);
                }
                else if (dcdocIndctTypCd == EcdocMemoType.BText) //스티키 노트
                {
                    // Produces the same output shape as the global note branch. It differs in
                    // reading the colour with uppercase ColorTranslator output and the popup
                    // through Attributes, where a missing attribute throws NullReferenceException.
                    var xeElement = xdPdfDap.CreateElement("text");
                    xeElement.SetAttribute("page", (Convert.ToInt16(xdXfdfMemo.DocumentElement.Attributes["page"].InnerText) - 1).ToString());
                    xeElement.SetAttribute("title", xdXfdfMemo.DocumentElement["Subject"].InnerText);
                    xeElement.SetAttribute("subject", xdXfdfMemo.DocumentElement["Author"].InnerText);

                    // Same bbox normalization as the two other note branches.
                    var arrBbox = xdXfdfMemo.DocumentElement.Attributes["bbox"].InnerText.Split(',');
                    var modBbox = arrBbox[0] + "," + Convert.ToDouble(arrBbox[1]).ToString() + "," + arrBbox[2] + "," + Convert.ToDouble(arrBbox[3]).ToString();
                    xeElement.SetAttribute("rect", modBbox);

                    xeElement.SetAttribute("icon", "Comment");
                    xeElement.SetAttribute("creationdate", "D:" + xdEcdocMemo.DocumentElement.Attributes["tstamp"].InnerText);
                    xeElement.SetAttribute("name", xdEcdocMemo.DocumentElement.Attributes["talkId"].InnerText);

                    var colorrgb = xdXfdfMemo.DocumentElement.Attributes["color"].InnerText;
                    var color = ColorTranslator.ToHtml(Color.FromArgb(0, Convert.ToInt16(colorrgb.Split(',')[0]), Convert.ToInt16(colorrgb.Split(',')[1]), Convert.ToInt16(colorrgb.Split(',')[2])));
                    xeElement.SetAttribute("color", color);

                    xeElement.SetAttribute("date", "D:" + xdEcdocMemo.DocumentElement.Attributes["tstamp"].InnerText);

                    xeAnnots.AppendChild(xeElement);

                    //72. contents 자식요소로 추가함. 부모 xfdfAnnotData label에 저장하는 방식에서 변경됨.
                    var xeElDesc = xdPdfDap.CreateElement("contents");
                    if (xdEcdocMemo.DocumentElement["contents"] != null)
                    {
                        try
                        {
                            // Same markup restore as the global note branch, with the plain-text
                            // fallback below for content that is not well-formed.
                            xeElDesc.InnerXml = xdEcdocMemo.DocumentElement["contents"].InnerText;
                        }
                        catch (XmlException e)
                        {
                            SCLog.Error("이파피루스에서 전달된 부전지 내용을 InnerXml 입력 시 오류 : " + xdEcdocMemo.DocumentElement["contents"].InnerText);
                            SCLog.Error("XmlException e : " + e.Message);
                            xeElDesc.InnerText = xdEcdocMemo.DocumentElement["contents"].InnerText;
                        }
                    }
                    else
                    {
                        xeElDesc.InnerText = "";
                    }

                    xeElement.AppendChild(xeElDesc);

                    var xePopup = xdPdfDap.CreateElement("popup");
                    xePopup.SetAttribute("page", (Convert.ToInt16(xdXfdfMemo.DocumentElement.Attributes["page"].InnerText) - 1).ToString());
                    // Each popup attribute is read through Attributes[...].Value, so every one of
                    // x, y, w and h must be present.
                    double popx = Convert.ToDouble(xdXfdfMemo.DocumentElement["Popup"].Attributes["x"].Value);
                    double popy = Convert.ToDouble(xdXfdfMemo.DocumentElement["Popup"].Attributes["y"].Value);
                    double popw = Convert.ToDouble(xdXfdfMemo.DocumentElement["Popup"].Attributes["w"].Value);
                    double poph = Convert.ToDouble(xdXfdfMemo.DocumentElement["Popup"].Attributes["h"].Value);

                    xePopup.SetAttribute("rect", popx.ToString() + ',' + (popy - poph).ToString() + ',' + (popx + popw).ToString() + ',' + popy.ToString());

                    // Same open rule as the global note branch: only "Y" opens.
                    if (xdXfdfMemo.DocumentElement["Popup"].Attributes["show"].Value == "Y")
                    {
                        xePopup.SetAttribute("open", "yes");
                    }
                    else
                    {
                        xePopup.SetAttribute("open", "no");
                    }

                    xeElement.AppendChild(xePopup);
                }
                else if (dcdocIndctTypCd == EcdocMemoType.LinkIcon) //개체 링크 작업일 경우
                {
                    // Link icons carry their target in the linkName, linkPage and linkUrl child
                    // elements written by CreateLinkIconAnnotation. All five child elements,
                    // including title and subject, must exist.
                    var xeLinkIcon = xdPdfDap.CreateElement("linkIcon");
                    xeLinkIcon.SetAttribute("page", (Convert.ToInt16(xdXfdfMemo.DocumentElement.Attributes["page"].InnerText) - 1).ToString());
                    // Unlike the other branches, title and subject come from same-named lowercase
                    // elements, so they are not swapped.
                    xeLinkIcon.SetAttribute("title", xdXfdfMemo.DocumentElement["title"].InnerText);
                    xeLinkIcon.SetAttribute("subject", xdXfdfMemo.DocumentElement["subject"].InnerText);

                    xeLinkIcon.SetAttribute("linkName", xdXfdfMemo.DocumentElement["linkName"].InnerText);
                    xeLinkIcon.SetAttribute("linkPage", xdXfdfMemo.DocumentElement["linkPage"].InnerText);
                    xeLinkIcon.SetAttribute("linkUrl", xdXfdfMemo.DocumentElement["linkUrl"].InnerText);
                    // bbox is copied unchanged as rect, as for most other types.
                    xeLinkIcon.SetAttribute("rect", xdXfdfMemo.DocumentElement.Attributes["bbox"].InnerText);
                    xeLinkIcon.SetAttribute("creationdate", "D:" + xdEcdocMemo.DocumentElement.Attributes["tstamp"].InnerText);
                    xeLinkIcon.SetAttribute("name", xdEcdocMemo.DocumentElement.Attributes["talkId"].InnerText);

                    xeAnnots.AppendChild(xeLinkIcon);

                }
            }
        }

        /// <summary>
        /// Takes the ids and paths from the record, using RealEcdocDtlSeq as the detail sequence
        /// and DownloadedFilePath as the PDF path. No type filter is passed, so the default list
        /// applies.
        /// </summary>
        public async Task<XmlDocument> GetAnnotationDapAsync(PdfDocVo docRecord)
        {
            return await this.GetAnnotationDapAsync(docRecord.ecdocId, docRecord.RealEcdocDtlSeq, docRecord.DownloadedFilePath, docRecord.clpId).ConfigureAwait(false);
        }

        /// <summary>
        /// 새로운 주석을 생성합니다.
        /// </summary>
        /// <param name="annoType">주석의 종류</param>
        /// <param name="xdSubjectAnnotation">주석의 작업 결과로 추가정보와 XFDF영역을 포함한 Annotation 데이터</param>
        /// <returns>저장 성공 여부</returns>
        public async Task<bool> AddAnnotationAsync(PapyrusMemoType annoType, string ecdocMemoId, XmlDocument xdSubjectAnnotation, string ecdocId, string ecdocDtlSeq, string pgmId = null)
        {
            // A LoginInfo user whose dangGbn is "2" cannot add annotations. False is returned
            // without any message, unlike the read-only case below.
            if (this.dangGbn == "2")
            {
                return false;
            }

            // TELVOZA logins opened for purpose 2 or 3 are read-only. The user is told, and nothing
            // is sent.
            if (this.loginType == LoginInfo.LoginType.TELVOZA)
            {
                if (this.purposeCd == "2" || this.purposeCd == "3")//v2.0.6.3 추가 외부시스템 연계로 열람하고 있을 경우 
                {
                    MessageBox.Show("열람용에서는 주석 작업을 허용하지 않습니다.");
                    return false;
                }
            }

            // CreateAnnotation also returns the one-based page as memoPageNo, which is sent as
            // eExtrlSttsInfoNo. It returns null only when the encoded memo is over the size limit,
            // after it has already shown a message.
            var annoContent = this.CreateAnnotation(annoType, ecdocMemoId, xdSubjectAnnotation, out string memoPageNo);
            if (annoContent == null)
            {
                return false;
            }

            // Without a program id, bubj logins use SOLNOREN601 and every other login type uses
            // SOLNOREN401.
            if (pgmId == null)
            {
                pgmId = (loginType == LoginInfo.LoginType.bubj ? "SOLNOREN601" : "SOLNOREN401");
            }

            // add.
            var _params = new
            {
                eExtrlSttsInfoNo = memoPageNo
                ,
                ecdocMemoId = ecdocMemoId
                ,
                ecdocIndctTypCd = annoType.ToEcdocIndctTypCd()
                ,
                memoContent = annoContent
                ,
                stdBlngTrtYn = string.Empty
                ,
                prvsnYn = (annoType == PapyrusMemoType.GlobalText ? "Y" : "N")

                ,
                ecdocId = ecdocId
                ,
                ecdocDtlSeq = ecdocDtlSeq
                ,
                pgmId = pgmId
                ,
                ticket = this.DocUserId.Ticket
            };

            // The anonymous object's property names are the request fields passed to AddMemoAsync.
            // prvsnYn is "Y" only for GlobalText, stdBlngTrtYn is always empty, and the same
            // ticket that CreateAnnotation wrote as the memo's user name goes along.
            return await AddMemoAsync(_params).ConfigureAwait(false);
        }

        /// <summary>
        /// Decides whether an edited annotation differs from its original. For Text and GlobalText
        /// only page, rect and color count, then the contents text, then the popup's attributes,
        /// stopping at the first difference. BText and every other type compare all attributes
        /// through IsAttributesChanged.
        /// </summary>
        public bool IsAnnotationChanged(XmlElement xeSourceAnnotation, XmlElement xeSubjectAnnotation, PapyrusMemoType ppMemoType)
        {
            bool isChanged;

            if (ppMemoType == PapyrusMemoType.Text || ppMemoType == PapyrusMemoType.GlobalText)
            {
                // 부전지의 경우 특별한 처리가 필요.
                // Attribute : 1. page, 2. rect, 3. *color
                isChanged = xeSourceAnnotation.IsAttributesChanged(xeSubjectAnnotation, new List<string> { "page", "rect", "color" });

                if (!isChanged)
                {
                    // Child Element : 1. contents(text)
                    var xeSourceContents = xeSourceAnnotation.GetFirstElementsByTagName("contents");
                    var xeSubjectContents = xeSubjectAnnotation.GetFirstElementsByTagName("contents");
                    // Both contents elements must exist to compare. If either is null the note
                    // counts as changed, so an original without a contents child always reports a
                    // change.
                    isChanged = ((xeSourceContents != null && xeSubjectContents != null) ? (xeSourceContents.InnerText != xeSubjectContents.InnerText) : true);

                    if (!isChanged)
                    {
                        // Child Element : 2. popup(attribute)
                        var xeSourcePopup = xeSourceAnnotation.GetFirstElementsByTagName("popup");
                        var xeSubjectPopup = xeSubjectAnnotation.GetFirstElementsByTagName("popup");
                        // The same rule applies to popups: a popup missing on either side counts
                        // as changed, and otherwise all of its attributes are compared.
                        isChanged = ((xeSourcePopup != null && xeSubjectPopup != null) ? xeSourcePopup.IsAttributesChanged(xeSubjectPopup) : true);
                    }
                }
            }
            else
            {
                // 다른 주석의 경우 일단 모두 attribute로 비교한다.
                isChanged = xeSourceAnnotation.IsAttributesChanged(xeSubjectAnnotation);
            }

            return isChanged;
        }

        /// <summary>
        /// Rebuilds the memo content from the edited annotation and sends only the id, the content,
        /// an empty stdBlngTrtYn and the ticket. The page, type and document ids are not sent
        /// again. Only the TELVOZA read-only rule is checked here.
        /// </summary>
        public async Task<bool> ModifyAnnotationAsync(PapyrusMemoType ppMemoType, string ecdocMemoId, XmlDocument xdSubjectAnnotation)
        {
            if (loginType == LoginInfo.LoginType.TELVOZA)
            {
                if (this.purposeCd == "2" || this.purposeCd == "3")//v2.0.6.3 추가 외부시스템 연계로 열람하고 있을 경우 
                {
                    MessageBox.Show("열람용에서는 주석 작업을 허용하지 않습니다.");
                    return false;
                }
            }

            // Uses the overload that drops memoPageNo, since a modify request does not carry the
            // page.
            var annoContent = this.CreateAnnotation(ppMemoType, ecdocMemoId, xdSubjectAnnotation);
            if (annoContent == null)
            {
                return false;
            }

            // modify.
            var _params = new
            {
                ecdocMemoId = ecdocMemoId
                ,
                memoContent = annoContent
                ,
                stdBlngTrtYn = string.Empty

                ,
                ticket = this.DocUserId.Ticket
            };

            // The result is whatever ModifyMemoAsync returns; a null content has already returned
            // false above without calling it.
            return await ModifyMemoAsync(_params).ConfigureAwait(false);
        }

        /// <summary>
        /// Deletes the stored memo by id after the same TELVOZA read-only check. Nothing else is
        /// checked locally, and the viewer's own annotation is not touched.
        /// </summary>
        public async Task<bool> RemoveAnnotationAsync(string ecdocMemoId)
        {
            if (loginType == LoginInfo.LoginType.TELVOZA)
            {
                if (this.purposeCd == "2" || this.purposeCd == "3")//v2.0.6.3 추가 외부시스템 연계로 열람하고 있을 경우 
                {
                    MessageBox.Show("열람용에서는 주석 작업을 허용하지 않습니다.");
                    return false;
                }
            }

            return await RemoveMemoAsync(ecdocMemoId).ConfigureAwait(false);
        }


        #endregion


        #region --제공 메서드

        /// <summary>
        /// Turns one viewer XFDF annotation into stored memo content. The type's builder produces
        /// the appearance XML, which is Base64-encoded inside a Talk envelope with the id,
        /// timestamp and, for Text and GlobalText, the note text. The whole envelope is then
        /// Base64-encoded again. memoPageNo is the one-based page. A result over 12000 characters
        /// returns null after a message.
        /// </summary>
        public string CreateAnnotation(PapyrusMemoType ppMemoType, string ecdocMemoId, XmlDocument xdSubjectAnnotation, out string memoPageNo)
        {
            XmlDocument xdAppearance = null;

            // A type without a case leaves xdAppearance null, and reading its InnerXml below then
            // throws NullReferenceException. ppMemoType must therefore be one of the ten listed
            // values.
            switch (ppMemoType)
            {
                case PapyrusMemoType.Text:
                    // apppearance data.
                    xdAppearance = CreatePrivateStickyNoteAnnotation(xdSubjectAnnotation);
                    break;
                case PapyrusMemoType.Line:
                    // apppearance data.
                    xdAppearance = CreateLineAnnotation(xdSubjectAnnotation);
                    break;
                case PapyrusMemoType.Square:
                    // apppearance data.
                    xdAppearance = CreateRectangleAnnotation(xdSubjectAnnotation);
                    break;
                case PapyrusMemoType.Circle:
                    // apppearance data.
                    xdAppearance = CreateCircleAnnotation(xdSubjectAnnotation);
                    break;
                case PapyrusMemoType.Highlight:
                    // apppearance data.
                    xdAppearance = CreateTextHighlightAnnotation(xdSubjectAnnotation);
                    break;
                case PapyrusMemoType.Underline:
                    // apppearance data.
                    xdAppearance = CreateUnderlineAnnotation(xdSubjectAnnotation);
                    break;
                case PapyrusMemoType.Ink:
                    // apppearance data.
                    xdAppearance = CreatePolylineAnnotation(xdSubjectAnnotation);
                    break;
                case PapyrusMemoType.GlobalText:
                    // apppearance data.
                    xdAppearance = this.CreatePublicStickyNoteAnnotation(xdSubjectAnnotation);
                    break;
                case PapyrusMemoType.BText:
                    // apppearance data.
                    xdAppearance = this.CreateAnnotation_AllocatedStickyNote(xdSubjectAnnotation);
                    break;
                case PapyrusMemoType.LinkIcon:
                    // apppearance data.
                    xdAppearance = this.CreateLinkIconAnnotation(xdSubjectAnnotation);
                    break;
            }

            // ChildNodes[0] must be the annotation element itself; an XML declaration in first
            // place makes this cast throw InvalidCastException. An XFDF page of "0" gives
            // memoPageNo "1".
            var xeXfdfAnnotation = (XmlElement)xdSubjectAnnotation.ChildNodes[0];
            memoPageNo = Convert.ToString(Convert.ToInt16(xeXfdfAnnotation.Attributes["page"].Value) + 1);


            // A link icon without a memo id takes one from the annotation name, with hyphens
            // removed and uppercased, so "a1b2-c3d4" becomes "A1B2C3D4". The builder above has
            // already run, so this only affects talkId and a possible viewer delete.
            if (ppMemoType == PapyrusMemoType.LinkIcon && string.IsNullOrEmpty(ecdocMemoId))
                ecdocMemoId = xeXfdfAnnotation.Attributes["name"].Value.Replace("-", "").ToUpper();

            //ecdocMemo data.
            var xdEcdocMemo = new XmlDocument();

            // An XmlDocument's InnerXml includes this declaration, so the declaration is part of
            // the encoded memo.
            var xmlDec = xdEcdocMemo.CreateXmlDeclaration("1.0", "UTF-8", null);
            xdEcdocMemo.AppendChild(xmlDec);

            // talkId holds the memo id, which RenderMemo turns back into the annotation name.
            // upperTalkId is empty and classSq is "1" for every memo built here.
            var xeTalk = xdEcdocMemo.CreateElement("Talk");
            {
                var atrTalkId = xdEcdocMemo.CreateAttribute("talkId");
                atrTalkId.Value = ecdocMemoId;
                xeTalk.Attributes.Append(atrTalkId);

                var atrUpperTalkId = xdEcdocMemo.CreateAttribute("upperTalkId");
                atrUpperTalkId.Value = string.Empty;
                xeTalk.Attributes.Append(atrUpperTalkId);

                var atrClassSq = xdEcdocMemo.CreateAttribute("classSq");
                atrClassSq.Value = "1";
                xeTalk.Attributes.Append(atrClassSq);

                var atrTstamp = xdEcdocMemo.CreateAttribute("tstamp");
                // Every "D:" in the XFDF date is removed, and RenderMemo puts the prefix back when
                // rendering. The date attribute must exist.
                atrTstamp.Value = xeXfdfAnnotation.Attributes["date"].InnerText.Replace("D:", "");
                xeTalk.Attributes.Append(atrTstamp);

                xdEcdocMemo.AppendChild(xeTalk);

                var xeTalker = xdEcdocMemo.CreateElement("talker");
                {
                    // The talker attributes are fixed strings, identical for every memo. They are
                    // not read from the machine.
                    xeTalker.SetAttribute("volumeId", "0123456789ABCDEF0123456789ABCDEF01234567");
                    xeTalker.SetAttribute("macAddr", "02005E000001|02005E000002|02005E000003");
                    xeTalk.AppendChild(xeTalker);

                    var xeUserInfo = xdEcdocMemo.CreateElement("userinfo");
                    // The user name written into the memo is the session ticket from DocUserId.
                    xeUserInfo.SetAttribute("nm", this.DocUserId.Ticket);
                    xeTalker.AppendChild(xeUserInfo);
                }


                var xeAppearance = xdEcdocMemo.CreateElement("appearance");
                {
                    // The appearance element repeats the one-based page that is also returned as
                    // memoPageNo.
                    xeAppearance.SetAttribute("page", memoPageNo);

                    // The appearance XML, declaration included, is stored as Base64 text.
                    // RenderMemo decodes it before parsing it again.
                    xeAppearance.InnerText = StringUtils.ToBase64String(xdAppearance.InnerXml);
                    xeTalk.AppendChild(xeAppearance);

                    // Only Text and GlobalText store their text in the envelope. For any other
                    // type, RenderMemo later finds no contents, and a BText note renders with
                    // empty contents.
                    if (ppMemoType == PapyrusMemoType.Text || ppMemoType == PapyrusMemoType.GlobalText)
                    {
                        var xeContents = xdEcdocMemo.CreateElement("contents");
                        xeTalk.AppendChild(xeContents);

                        var xeNote = xdEcdocMemo.CreateElement("note");
                        // The XFDF contents element's inner XML, markup included, is wrapped in
                        // CDATA so it stays text inside the Talk XML. A subject annotation without
                        // a contents child throws NullReferenceException here.
                        var xfdfCData = xdEcdocMemo.CreateCDataSection(xdSubjectAnnotation.DocumentElement["contents"].InnerXml.Replace("\r\n", "\r\n"));
                        xeNote.AppendChild(xfdfCData);
                        xeContents.AppendChild(xeNote);
                    }
                }
            }
            

            // The limit applies to the length of the Base64 text. Four characters encode three
            // bytes, so the limit is crossed once the encoded Talk XML passes 9000 bytes.
            var memoContent = StringUtils.ToBase64String(xdEcdocMemo.InnerXml);
            if (memoContent.Length > 12000)
            {
                //메모의 저장용량이 12000바이트를 넘을 경우 그냥 주석을 삭제 처리...
                //부전지인 경우에는 부전지의 내용을 저장하지 못함을 알리면서 부전지 자체를 return
                if (ppMemoType == PapyrusMemoType.Text || ppMemoType == PapyrusMemoType.GlobalText)
                {
                    // A note over the limit is left in the viewer, and the user is told to reload
                    // to see the last saved text. Null goes back to the caller, so nothing is
                    // sent.
                    MessageBox.Show("주석 허용량을 초과하였습니다. 마지막으로 저장된 내용을 확인하실려면 F5를 눌러 기록뷰어를 재실행 하세요.");
                    return null;
                }
                else
                {
                    // Any other oversized annotation is removed from the viewer by ecdocMemoId so
                    // it does not stay on screen unsaved. This relies on pdfViewer having been
                    // set.
                    pdfViewer.deleteAnnotation_1(ecdocMemoId);
                    MessageBox.Show("작업하고자 하는 주석이 허용량을 초과하였습니다.");
                    return null;
                }
            }

            return memoContent;
        }

        /// <summary>
        /// Overload for callers that do not need the page number; it returns the same content or
        /// null.
        /// </summary>
        public string CreateAnnotation(PapyrusMemoType ppMemoType, string ecdocMemoId, XmlDocument xdSubjectAnnotation)
        {
            return this.CreateAnnotation(ppMemoType, ecdocMemoId, xdSubjectAnnotation, out string memoPageNo);
        }

        /// <summary>
        /// Builds the private note appearance: an Annotation root with type "2", the one-based
        /// page, the XFDF rect as bbox and the colour as "R,G,B", followed by Author, Subject,
        /// Popup and a StickyNote holding a fixed Icon. The input's first child must be the XFDF
        /// text element, with a popup child and rect, subject, title, page and color attributes.
        /// </summary>
        public XmlDocument CreatePrivateStickyNoteAnnotation(XmlDocument xdXfdf)
        {
            var xeAnnotation = (XmlElement)xdXfdf.ChildNodes[0];
            string bbox = xeAnnotation.Attributes["rect"].Value;
            string author = xeAnnotation.Attributes["subject"].Value;
            string subject = xeAnnotation.Attributes["title"].Value;
            string show = "";
            // open="yes" maps to show="Y", and every other value, including a missing-case
            // variant, maps to "N".
            if (xdXfdf.DocumentElement["popup"].Attributes["open"].Value == "yes")
            {
                show = "Y";
            }
            else
            {
                show = "N";
            }
            // The XFDF popup rect is left,bottom,right,top. It is stored as x and the top y plus a
            // width and height.
            string popuprect = xdXfdf.DocumentElement["popup"].Attributes["rect"].Value;
            string[] popuprect_array = popuprect.Split(',');
            string x = popuprect_array[0];
            string y = popuprect_array[3];
            // Convert.ToInt16(double) rounds to the nearest value with ties to even. A rect of
            // "100,350.4,300.6,500" gives x="100", y="500", w="201" and h="150". A width or height
            // over 32767 throws OverflowException.
            string w = Convert.ToInt16((Convert.ToDouble(popuprect_array[2]) - (Convert.ToDouble(x)))).ToString();
            string h = Convert.ToInt16((Convert.ToDouble(popuprect_array[1]) - (Convert.ToDouble(popuprect_array[3]))) * -1).ToString();
            // The note's anchor is the first two bbox values, which are left and bottom in XFDF
            // order.
            string[] bbox_array = bbox.Split(',');
            string sx = bbox_array[0];
            string sy = bbox_array[1];
            // sq, the hotspot and the 32 by 32 icon size are the same for every note built here.
            // They do not depend on the input.
            string sq = "0";
            string hot_spot_x = "0";
            string hot_spot_y = "0";
            string w2 = "32";
            string h2 = "32";

            var xdAppearance = new XmlDocument();
            var xmlDec = xdAppearance.CreateXmlDeclaration("1.0", "UTF-8", null);
            xdAppearance.AppendChild(xmlDec);

            var xeAnnotation2 = xdAppearance.CreateElement("Annotation");

            var atrtype = xdAppearance.CreateAttribute("type");
            atrtype.Value = "2";
            xeAnnotation2.Attributes.Append(atrtype);

            var atrversion = xdAppearance.CreateAttribute("version");
            atrversion.Value = "1.0";
            xeAnnotation2.Attributes.Append(atrversion);

            var atrpage = xdAppearance.CreateAttribute("page");
            // Zero-based XFDF page "0" is stored as "1". RenderMemo subtracts the one again.
            atrpage.Value = (Convert.ToInt16(xeAnnotation.Attributes["page"].Value) + 1).ToString();
            xeAnnotation2.Attributes.Append(atrpage);

            var atrbbox = xdAppearance.CreateAttribute("bbox");
            atrbbox.Value = bbox;
            xeAnnotation2.Attributes.Append(atrbbox);

            var atrctime = xdAppearance.CreateAttribute("ctime");
            // ctime and mtime are the same fixed value in every builder in this class. The real
            // time travels as tstamp in the Talk envelope.
            atrctime.Value = "1349064391";
            xeAnnotation2.Attributes.Append(atrctime);

            var atrmtime = xdAppearance.CreateAttribute("mtime");
            atrmtime.Value = "1349064391";
            xeAnnotation2.Attributes.Append(atrmtime);

            var atrcolor = xdAppearance.CreateAttribute("color");
            // "#FF4682" becomes "255,70,130", the form RenderMemo splits on commas.
            atrcolor.Value = ConvertToRgbColor(xeAnnotation.Attributes["color"].Value);
            xeAnnotation2.Attributes.Append(atrcolor);

            var atropacity = xdAppearance.CreateAttribute("opacity");
            // Opacity is stored as "100" for every private note, regardless of the input.
            atropacity.Value = "100";
            xeAnnotation2.Attributes.Append(atropacity);

            // The root comes after the declaration, so it is the document's last child.
            // RenderMemo's LastChild lookups on the decoded appearance rely on that order.
            xdAppearance.AppendChild(xeAnnotation2);

            var xeAuthor = xdAppearance.CreateElement("Author");
            xeAuthor.InnerText = author;
            xeAnnotation2.AppendChild(xeAuthor);

            var xeSubject = xdAppearance.CreateElement("Subject");
            xeSubject.InnerText = subject;
            xeAnnotation2.AppendChild(xeSubject);

            var xePopup = xdAppearance.CreateElement("Popup");
            {
                xePopup.SetAttribute("show", show);
                xePopup.SetAttribute("x", x);
                xePopup.SetAttribute("y", y);
                xePopup.SetAttribute("w", w);
                xePopup.SetAttribute("h", h);
            }

            // Popup is the third child of the root, after Author and Subject, and StickyNote is
            // added fourth.
            xeAnnotation2.AppendChild(xePopup);

            var xeStickyNote = xdAppearance.CreateElement("StickyNote");
            {
                xeStickyNote.SetAttribute("x", sx);
                xeStickyNote.SetAttribute("y", sy);
            }

            xeAnnotation2.AppendChild(xeStickyNote);

            var xeIcon = xdAppearance.CreateElement("Icon");
            {
                xeIcon.SetAttribute("sq", sq);
                xeIcon.SetAttribute("hotspotX", hot_spot_x);
                xeIcon.SetAttribute("hotspotY", hot_spot_y);
                xeIcon.SetAttribute("w", w2);
                xeIcon.SetAttribute("h", h2);
            }

            xeStickyNote.AppendChild(xeIcon);

            return xdAppearance;
        }

        /// <summary>
        /// Builds the same structure as the private note builder, with type "8". The attributes are
        /// created first and appended together, in the same order as in the private builder.
        /// </summary>
        public XmlDocument CreatePublicStickyNoteAnnotation(XmlDocument xdXfdf)
        {
            var xeAnnotation = (XmlElement)xdXfdf.ChildNodes[0];
            string theversion = "1.0";
            string OpacityInpercent = "100";
            string ctime = "1349064391";
            string mtime = "1349064391";
            string bbox = xeAnnotation.Attributes["rect"].Value;
            string author = xeAnnotation.Attributes["subject"].Value;
            string subject = xeAnnotation.Attributes["title"].Value;
            string show = "";
            // Same open-to-show mapping: only "yes" gives "Y".
            if (xdXfdf.DocumentElement["popup"].Attributes["open"].Value == "yes")
            {
                show = "Y";
            }
            else
            {
                show = "N";
            }

            string popuprect = xdXfdf.DocumentElement["popup"].Attributes["rect"].Value;
            string[] popuprect_array = popuprect.Split(',');
            string x = popuprect_array[0];
            string y = popuprect_array[3];
            // Same popup conversion and rounding as the private builder, so "100,350.4,300.6,500"
            // again gives w="201" and h="150".
            string w = Convert.ToInt16((Convert.ToDouble(popuprect_array[2]) - (Convert.ToDouble(x)))).ToString();
            string h = Convert.ToInt16((Convert.ToDouble(popuprect_array[1]) - (Convert.ToDouble(popuprect_array[3]))) * -1).ToString();

            string[] bbox_array = bbox.Split(',');
            string sx = bbox_array[0];
            string sy = bbox_array[1];
            string sq = "0";
            string hot_spot_x = "0";
            string hot_spot_y = "0";
            string w2 = "32";
            string h2 = "32";

            var doc = new XmlDocument();
            var xmlDec = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(xmlDec);

            XmlNode node_annotation = doc.CreateElement("Annotation");
            XmlAttribute atrtype = doc.CreateAttribute("type");
            XmlAttribute atrversion = doc.CreateAttribute("version");
            XmlAttribute atrpage = doc.CreateAttribute("page");
            XmlAttribute atrbbox = doc.CreateAttribute("bbox");
            XmlAttribute atrctime = doc.CreateAttribute("ctime");
            XmlAttribute atrmtime = doc.CreateAttribute("mtime");
            XmlAttribute atrcolor = doc.CreateAttribute("color");
            XmlAttribute atropacity = doc.CreateAttribute("opacity");

            atrtype.Value = "8";
            atrversion.Value = theversion;
            // One-based page, as in every builder here.
            atrpage.Value = (Convert.ToInt16(xeAnnotation.Attributes["page"].Value) + 1).ToString();
            atrbbox.Value = bbox;
            atrctime.Value = ctime;
            atrmtime.Value = mtime;
            atrcolor.Value = ConvertToRgbColor(xeAnnotation.Attributes["color"].Value);
            atropacity.Value = OpacityInpercent;
            node_annotation.Attributes.Append(atrtype);
            node_annotation.Attributes.Append(atrversion);
            node_annotation.Attributes.Append(atrpage);
            node_annotation.Attributes.Append(atrbbox);
            node_annotation.Attributes.Append(atrctime);
            node_annotation.Attributes.Append(atrmtime);
            node_annotation.Attributes.Append(atrcolor);
            node_annotation.Attributes.Append(atropacity);

            // The root follows the declaration, so RenderMemo finds it as the document's last
            // child.
            doc.AppendChild(node_annotation);


            XmlNode node_author = doc.CreateElement("Author");
            node_author.InnerText = author;
            node_annotation.AppendChild(node_author);

            XmlNode node_subject = doc.CreateElement("Subject");
            node_subject.InnerText = subject;
            node_annotation.AppendChild(node_subject);

            // Popup is created as an XmlElement so SetAttribute can be used. Its values come from
            // the popup rect conversion above.
            XmlElement node_popup = doc.CreateElement("Popup");
            node_popup.SetAttribute("show", show);
            node_popup.SetAttribute("x", x);
            node_popup.SetAttribute("y", y);
            node_popup.SetAttribute("w", w);
            node_popup.SetAttribute("h", h);

            node_annotation.AppendChild(node_popup);

            XmlElement node_stickynote = doc.CreateElement("StickyNote");
            node_stickynote.SetAttribute("x", sx);
            node_stickynote.SetAttribute("y", sy);

            node_annotation.AppendChild(node_stickynote);

            XmlElement node_icon = doc.CreateElement("Icon");
            node_icon.SetAttribute("sq", sq);
            node_icon.SetAttribute("hotspotX", hot_spot_x);
            node_icon.SetAttribute("hotspotY", hot_spot_y);
            node_icon.SetAttribute("w", w2);
            node_icon.SetAttribute("h", h2);

            node_stickynote.AppendChild(node_icon);

            return doc;
        }

        /// <summary>
        /// Same structure and conversions as the public note builder, with type "18".
        /// CreateAnnotation uses it for BText.
        /// </summary>
        public XmlDocument CreateAnnotation_AllocatedStickyNote(XmlDocument xdXfdf)
        {
            var xeAnnotation = (XmlElement)xdXfdf.ChildNodes[0];
            string theversion = "1.0";
            string OpacityInpercent = "100";
            string ctime = "1349064391";
            string mtime = "1349064391";
            string bbox = xeAnnotation.Attributes["rect"].Value;
            string[] bbox_array = bbox.Split(',');
            Convert.ToDouble(bbox_array[1]);
            Convert.ToDouble(bbox_array[3]);
            string author = xeAnnotation.Attributes["subject"].Value;
            string subject = xeAnnotation.Attributes["title"].Value;

            string show = "";
            if (xdXfdf.DocumentElement["popup"].Attributes["open"].Value == "yes")
            {
                show = "Y";
            }
            else
            {
                show = "N";
            }

            // The popup rect must have four comma-separated numbers, converted as in the other
            // note builders.
            string popuprect = xdXfdf.DocumentElement["popup"].Attributes["rect"].Value;
            string[] popuprect_array = popuprect.Split(',');
            string x = popuprect_array[0];
            string y = popuprect_array[3];
            string w = Convert.ToInt16((Convert.ToDouble(popuprect_array[2]) - (Convert.ToDouble(x)))).ToString();
            string h = Convert.ToInt16((Convert.ToDouble(popuprect_array[1]) - (Convert.ToDouble(popuprect_array[3]))) * -1).ToString();

            string sx = bbox_array[0];
            string sy = bbox_array[1];
            string sq = "0";
            string hot_spot_x = "0";
            string hot_spot_y = "0";
            string w2 = "32";
            string h2 = "32";

            var doc = new XmlDocument();
            var xmlDec = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(xmlDec);

            XmlNode node_annotation = doc.CreateElement("Annotation");
            XmlAttribute atrtype = doc.CreateAttribute("type");
            XmlAttribute atrversion = doc.CreateAttribute("version");
            XmlAttribute atrpage = doc.CreateAttribute("page");
            XmlAttribute atrbbox = doc.CreateAttribute("bbox");
            XmlAttribute atrctime = doc.CreateAttribute("ctime");
            XmlAttribute atrmtime = doc.CreateAttribute("mtime");
            XmlAttribute atrcolor = doc.CreateAttribute("color");
            XmlAttribute atropacity = doc.CreateAttribute("opacity");

            // The type value is the only attribute that distinguishes this output from the public
            // note builder's.
            atrtype.Value = "18";
            atrversion.Value = theversion;
            atrpage.Value = (Convert.ToInt16(xeAnnotation.Attributes["page"].Value) + 1).ToString();
            atrbbox.Value = bbox;
            atrctime.Value = ctime;
            atrmtime.Value = mtime;
            atrcolor.Value = ConvertToRgbColor(xeAnnotation.Attributes["color"].Value);
            atropacity.Value = OpacityInpercent;
            node_annotation.Attributes.Append(atrtype);
            node_annotation.Attributes.Append(atrversion);
            node_annotation.Attributes.Append(atrpage);
            node_annotation.Attributes.Append(atrbbox);
            node_annotation.Attributes.Append(atrctime);
            node_annotation.Attributes.Append(atrmtime);
            node_annotation.Attributes.Append(atrcolor);
            node_annotation.Attributes.Append(atropacity);

            doc.AppendChild(node_annotation);

            XmlNode node_author = doc.CreateElement("Author");
            node_author.InnerText = author;
            node_annotation.AppendChild(node_author);

            XmlNode node_subject = doc.CreateElement("Subject");
            node_subject.InnerText = subject;
            node_annotation.AppendChild(node_subject);

            XmlElement node_popup = doc.CreateElement("Popup");
            node_popup.SetAttribute("show", show);
            node_popup.SetAttribute("x", x);
            node_popup.SetAttribute("y", y);
            node_popup.SetAttribute("w", w);
            node_popup.SetAttribute("h", h);

            node_annotation.AppendChild(node_popup);

            // As in the other note builders, the anchor is the bbox's left and bottom values.
            XmlElement node_stickynote = doc.CreateElement("StickyNote");
            node_stickynote.SetAttribute("x", sx);
            node_stickynote.SetAttribute("y", sy);

            node_annotation.AppendChild(node_stickynote);

            XmlElement node_icon = doc.CreateElement("Icon");
            node_icon.SetAttribute("sq", sq);
            node_icon.SetAttribute("hotspotX", hot_spot_x);
            node_icon.SetAttribute("hotspotY", hot_spot_y);
            node_icon.SetAttribute("w", w2);
            node_icon.SetAttribute("h", h2);

            node_stickynote.AppendChild(node_icon);

            return doc;
        }

        /// <summary>
        /// Builds the link icon appearance: a type "19" root with bbox and colour, then linkName,
        /// linkPage, linkUrl, title and subject as child elements, which RenderMemo's link icon
        /// branch reads back. It has no Popup. Every attribute read here, name included, must exist
        /// on the input or a NullReferenceException is thrown.
        /// </summary>
        public XmlDocument CreateLinkIconAnnotation(XmlDocument xdXfdf)
        {
            var xeAnnotation = (XmlElement)xdXfdf.ChildNodes[0];
            string theversion = "1.0";
            string OpacityInpercent = "100";
            string ctime = "1349064391";
            string mtime = "1349064391";
            string linkName = xeAnnotation.Attributes["linkName"].Value;
            string linkPage = xeAnnotation.Attributes["linkPage"].Value;
            string linkUrl = xeAnnotation.Attributes["linkUrl"].Value;
            string title = xeAnnotation.Attributes["title"].Value;
            string subject = xeAnnotation.Attributes["subject"].Value;
            string titleName = xeAnnotation.Attributes["name"].Value;

            var doc = new XmlDocument();
            var xmlDec = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(xmlDec);

            XmlNode node_annotation = doc.CreateElement("Annotation");
            XmlAttribute atrtype = doc.CreateAttribute("type");
            XmlAttribute atrversion = doc.CreateAttribute("version");
            XmlAttribute atrpage = doc.CreateAttribute("page");
            XmlAttribute atrbbox = doc.CreateAttribute("bbox");
            XmlAttribute atrctime = doc.CreateAttribute("ctime");
            XmlAttribute atrmtime = doc.CreateAttribute("mtime");
            XmlAttribute atrcolor = doc.CreateAttribute("color");
            XmlAttribute atropacity = doc.CreateAttribute("opacity");

            atrtype.Value = "19";
            atrversion.Value = theversion;
            atrpage.Value = (Convert.ToInt16(xeAnnotation.Attributes["page"].Value) + 1).ToString();
            // rect is stored unchanged as bbox, and RenderMemo copies it back as rect.
            atrbbox.Value = xeAnnotation.Attributes["rect"].Value;
            atrctime.Value = ctime;
            atrmtime.Value = mtime;
            atrcolor.Value = ConvertToRgbColor(xeAnnotation.Attributes["color"].Value);
            atropacity.Value = OpacityInpercent;
            node_annotation.Attributes.Append(atrtype);
            node_annotation.Attributes.Append(atrversion);
            node_annotation.Attributes.Append(atrpage);
            node_annotation.Attributes.Append(atrbbox);
            node_annotation.Attributes.Append(atrctime);
            node_annotation.Attributes.Append(atrmtime);
            node_annotation.Attributes.Append(atrcolor);
            node_annotation.Attributes.Append(atropacity);

            // As in the other builders, the root is appended after the declaration.
            doc.AppendChild(node_annotation);

            XmlNode node_linkName = doc.CreateElement("linkName");
            node_linkName.InnerText = linkName;
            node_annotation.AppendChild(node_linkName);

            XmlNode node_linkPage = doc.CreateElement("linkPage");
            node_linkPage.InnerText = linkPage;
            node_annotation.AppendChild(node_linkPage);

            XmlNode node_linkUrl = doc.CreateElement("linkUrl");
            node_linkUrl.InnerText = linkUrl;
            node_annotation.AppendChild(node_linkUrl);

            // Lowercase title and subject elements are used here, not Author and Subject, and
            // RenderMemo reads them by those lowercase names.
            XmlNode node_title = doc.CreateElement("title");
            node_title.InnerText = title;
            node_annotation.AppendChild(node_title);

            XmlNode node_subject = doc.CreateElement("subject");
            node_subject.InnerText = subject;
            node_annotation.AppendChild(node_subject);

            return doc;
        }

        /// <summary>
        /// Builds the circle appearance: type "7" with outline and interior colours, a hidden Popup
        /// with zero position and size, and an Ellipse holding the line width and two corners. The
        /// input must have interior-color and width attributes.
        /// </summary>
        public XmlDocument CreateCircleAnnotation(XmlDocument xdXfdf)
        {
            var xeAnnotation = (XmlElement)xdXfdf.ChildNodes[0];
            string theversion = "1.0";
            string OpacityInpercent = "100";
            string ctime = "1349064391";
            string mtime = "1349064391";
            string rect = xeAnnotation.Attributes["rect"].Value;
            string subject = xeAnnotation.Attributes["subject"].Value;
            string title = xeAnnotation.Attributes["title"].Value;
            string show = "N";
            string x = "0.000";
            string y = "0.000";
            string w = "0";
            string h = "0";
            string linewidth = xeAnnotation.Attributes["width"].Value;
            // rect is left,bottom,right,top, so x1,y1 is the left-top corner and x2,y2 the
            // right-bottom. "10,20,110,220" gives x1=10, y1=220, x2=110 and y2=20.
            string[] rectArray = rect.Split(',');
            string x1 = rectArray[0];
            string y1 = rectArray[3];
            string x2 = rectArray[2];
            string y2 = rectArray[1];


            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldec;
            xmldec = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(xmldec);

            XmlAttribute atrtype = doc.CreateAttribute("type");
            XmlAttribute atrversion = doc.CreateAttribute("version");
            XmlAttribute atrpage = doc.CreateAttribute("page");
            XmlAttribute atrbbox = doc.CreateAttribute("bbox");
            XmlAttribute atrctime = doc.CreateAttribute("ctime");
            XmlAttribute atrmtime = doc.CreateAttribute("mtime");
            XmlAttribute atrcolor = doc.CreateAttribute("color");
            XmlAttribute atrinteriorcolor = doc.CreateAttribute("interior-color");
            XmlAttribute atropacity = doc.CreateAttribute("opacity");

            atrtype.Value = "7";
            atrversion.Value = theversion;
            atrpage.Value = (Convert.ToInt16(xeAnnotation.Attributes["page"].Value) + 1).ToString();
            atrbbox.Value = rect;
            atrctime.Value = ctime;
            atrmtime.Value = mtime;
            atrcolor.Value = ConvertToRgbColor(xeAnnotation.Attributes["color"].Value);

            // A missing interior-color attribute throws NullReferenceException here.
            atrinteriorcolor.Value = ConvertToRgbColor(xeAnnotation.Attributes["interior-color"].Value);
            atropacity.Value = OpacityInpercent;
            // The root is created after its attributes; they are appended in a fixed order, which
            // is their order in the stored XML.
            XmlNode node_annotation = doc.CreateElement("Annotation");
            node_annotation.Attributes.Append(atrtype);
            node_annotation.Attributes.Append(atrversion);
            node_annotation.Attributes.Append(atrpage);
            node_annotation.Attributes.Append(atrbbox);
            node_annotation.Attributes.Append(atrctime);
            node_annotation.Attributes.Append(atrmtime);
            node_annotation.Attributes.Append(atrcolor);
            node_annotation.Attributes.Append(atrinteriorcolor);
            node_annotation.Attributes.Append(atropacity);

            doc.AppendChild(node_annotation);

            XmlNode node_author = doc.CreateElement("Author");
            node_author.InnerText = subject;
            node_annotation.AppendChild(node_author);

            XmlNode node_subject = doc.CreateElement("Subject");
            node_subject.InnerText = title;
            node_annotation.AppendChild(node_subject);

            XmlElement node_popup = doc.CreateElement("Popup");
            node_popup.SetAttribute("show", show);
            node_popup.SetAttribute("x", x);
            node_popup.SetAttribute("y", y);
            node_popup.SetAttribute("w", w);
            node_popup.SetAttribute("h", h);

            node_annotation.AppendChild(node_popup);

            // Ellipse is the root's fourth child, after Author, Subject and Popup.
            XmlElement node_Ellipse = doc.CreateElement("Ellipse");
            node_Ellipse.SetAttribute("linewidth", linewidth);
            node_Ellipse.SetAttribute("x1", x1);
            node_Ellipse.SetAttribute("y1", y1);
            node_Ellipse.SetAttribute("x2", x2);
            node_Ellipse.SetAttribute("y2", y2);


            node_annotation.AppendChild(node_Ellipse);

            return doc;
        }

        /// <summary>
        /// Builds the same layout as the circle builder with type "6" and a Rectangle element.
        /// RenderMemo's square branch reads linewidth from that element.
        /// </summary>
        public XmlDocument CreateRectangleAnnotation(XmlDocument xdXfdf)
        {
            var xeAnnotation = (XmlElement)xdXfdf.ChildNodes[0];
            string theversion = "1.0";
            string OpacityInpercent = "100";
            string ctime = "1349064391";
            string mtime = "1349064391";
            string rect = xeAnnotation.Attributes["rect"].Value;
            // Same corner mapping as the circle: "10,20,110,220" gives x1=10, y1=220, x2=110 and
            // y2=20.
            string[] rectArray = rect.Split(',');
            string x1 = rectArray[0];
            string y1 = rectArray[3];
            string x2 = rectArray[2];
            string y2 = rectArray[1];

            string subject = xeAnnotation.Attributes["subject"].Value;
            string title = xeAnnotation.Attributes["title"].Value;
            string show = "N";
            string x = "0.000";
            string y = "0.000";
            string w = "0";
            string h = "0";
            string linewidth = xeAnnotation.Attributes["width"].Value;

            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldec;
            xmldec = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(xmldec);

            XmlAttribute atrtype = doc.CreateAttribute("type");
            XmlAttribute atrversion = doc.CreateAttribute("version");
            XmlAttribute atrpage = doc.CreateAttribute("page");
            XmlAttribute atrbbox = doc.CreateAttribute("bbox");
            XmlAttribute atrctime = doc.CreateAttribute("ctime");
            XmlAttribute atrmtime = doc.CreateAttribute("mtime");
            XmlAttribute atrcolor = doc.CreateAttribute("color");
            XmlAttribute atrinteriorcolor = doc.CreateAttribute("interior-color");
            XmlAttribute atropacity = doc.CreateAttribute("opacity");

            atrtype.Value = "6";
            atrversion.Value = theversion;
            atrpage.Value = (Convert.ToInt16(xeAnnotation.Attributes["page"].Value) + 1).ToString();
            atrbbox.Value = rect;
            atrctime.Value = ctime;
            atrmtime.Value = mtime;
            atrcolor.Value = ConvertToRgbColor(xeAnnotation.Attributes["color"].Value);
            // interior-color is required on the input, as in the circle builder.
            atrinteriorcolor.Value = ConvertToRgbColor(xeAnnotation.Attributes["interior-color"].Value);
            atropacity.Value = OpacityInpercent;

            XmlNode node_annotation = doc.CreateElement("Annotation");
            node_annotation.Attributes.Append(atrtype);
            node_annotation.Attributes.Append(atrversion);
            node_annotation.Attributes.Append(atrpage);
            node_annotation.Attributes.Append(atrbbox);
            node_annotation.Attributes.Append(atrctime);
            node_annotation.Attributes.Append(atrmtime);
            node_annotation.Attributes.Append(atrcolor);
            node_annotation.Attributes.Append(atrinteriorcolor);
            node_annotation.Attributes.Append(atropacity);

            doc.AppendChild(node_annotation);

            XmlNode node_author = doc.CreateElement("Author");
            node_author.InnerText = subject;
            node_annotation.AppendChild(node_author);

            XmlNode node_subject = doc.CreateElement("Subject");
            node_subject.InnerText = title;
            node_annotation.AppendChild(node_subject);

            XmlElement node_popup = doc.CreateElement("Popup");
            node_popup.SetAttribute("show", show);
            node_popup.SetAttribute("x", x);
            node_popup.SetAttribute("y", y);
            node_popup.SetAttribute("w", w);
            node_popup.SetAttribute("h", h);

            node_annotation.AppendChild(node_popup);

            XmlElement node_Rectangle = doc.CreateElement("Rectangle");
            node_Rectangle.SetAttribute("linewidth", linewidth);
            node_Rectangle.SetAttribute("x1", x1);
            node_Rectangle.SetAttribute("y1", y1);
            node_Rectangle.SetAttribute("x2", x2);
            node_Rectangle.SetAttribute("y2", y2);

            node_annotation.AppendChild(node_Rectangle);

            return doc;
        }

        /// <summary>
        /// Builds the line appearance: type "3", a hidden empty Popup, and a Line element with
        /// linewidth and two Point children. RenderMemo's line branch reads those two points back
        /// in order as start and end.
        /// </summary>
        public XmlDocument CreateLineAnnotation(XmlDocument xdXfdf)
        {
            var xeAnnotation = (XmlElement)xdXfdf.ChildNodes[0];
            string theversion = "1.0";
            string OpacityInpercent = "100";
            string ctime = "1349064391";
            string mtime = "1349064391";
            string rect = xeAnnotation.Attributes["rect"].Value;
            string start = xeAnnotation.Attributes["start"].Value;
            string end = xeAnnotation.Attributes["end"].Value;
            string subject = xeAnnotation.Attributes["subject"].Value;
            string title = xeAnnotation.Attributes["title"].Value;
            string show = "N";
            string x = "0.000";
            string y = "0.000";
            string w = "0";
            string h = "0";
            string linewidth = xeAnnotation.Attributes["width"].Value;
            // start and end must each contain a comma. The values are copied as text, not
            // reparsed.
            string[] startArray = start.Split(',');
            string sx = startArray[0];
            string sy = startArray[1];
            string[] endArray = end.Split(',');
            string ex = endArray[0];
            string ey = endArray[1];


            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldec;
            xmldec = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(xmldec);

            XmlAttribute atrtype = doc.CreateAttribute("type");
            XmlAttribute atrversion = doc.CreateAttribute("version");
            XmlAttribute atrpage = doc.CreateAttribute("page");
            XmlAttribute atrbbox = doc.CreateAttribute("bbox");
            XmlAttribute atrctime = doc.CreateAttribute("ctime");
            XmlAttribute atrmtime = doc.CreateAttribute("mtime");
            XmlAttribute atrcolor = doc.CreateAttribute("color");
            XmlAttribute atropacity = doc.CreateAttribute("opacity");

            atrtype.Value = "3";
            atrversion.Value = theversion;
            atrpage.Value = (Convert.ToInt16(xeAnnotation.Attributes["page"].Value) + 1).ToString();
            atrbbox.Value = rect;
            atrctime.Value = ctime;
            atrmtime.Value = mtime;
            atrcolor.Value = ConvertToRgbColor(xeAnnotation.Attributes["color"].Value);
            atropacity.Value = OpacityInpercent;

            XmlNode node_annotation = doc.CreateElement("Annotation");
            node_annotation.Attributes.Append(atrtype);
            node_annotation.Attributes.Append(atrversion);
            node_annotation.Attributes.Append(atrpage);
            node_annotation.Attributes.Append(atrbbox);
            node_annotation.Attributes.Append(atrctime);
            node_annotation.Attributes.Append(atrmtime);
            node_annotation.Attributes.Append(atrcolor);
            node_annotation.Attributes.Append(atropacity);

            doc.AppendChild(node_annotation);

            XmlNode node_author = doc.CreateElement("Author");
            node_author.InnerText = subject;
            node_annotation.AppendChild(node_author);

            XmlNode node_subject = doc.CreateElement("Subject");
            node_subject.InnerText = title;
            node_annotation.AppendChild(node_subject);

            XmlElement node_popup = doc.CreateElement("Popup");
            node_popup.SetAttribute("show", show);
            node_popup.SetAttribute("x", x);
            node_popup.SetAttribute("y", y);
            node_popup.SetAttribute("w", w);
            node_popup.SetAttribute("h", h);

            node_annotation.AppendChild(node_popup);

            // Line is the root's fourth child, matching the ChildNodes[3] lookup in RenderMemo.
            XmlElement node_Line = doc.CreateElement("Line");
            node_Line.SetAttribute("linewidth", linewidth);

            XmlElement node_Point1 = doc.CreateElement("Point");
            node_Point1.SetAttribute("x", sx);
            node_Point1.SetAttribute("y", sy);

            XmlElement node_Point2 = doc.CreateElement("Point");
            node_Point2.SetAttribute("x", ex);
            node_Point2.SetAttribute("y", ey);

            // Point order matters: the first is read back as start and the second as end.
            node_Line.AppendChild(node_Point1);
            node_Line.AppendChild(node_Point2);

            node_annotation.AppendChild(node_Line);

            return doc;
        }

        /// <summary>
        /// Builds the underline appearance, version "2" and type "5". TextUnderline holds fixed
        /// endpoints plus Rects2, with one Rect2 per quad, and Lines, with one Line per quad. The
        /// quads come from the XFDF coords, eight numbers each.
        /// </summary>
        public XmlDocument CreateUnderlineAnnotation(XmlDocument xdXfdf)
        {
            var xeAnnotation = (XmlElement)xdXfdf.ChildNodes[0];
            string theversion = "2";
            string OpacityInpercent = "100";
            string ctime = "1349064391";
            string mtime = "1349064391";
            string rect = xeAnnotation.Attributes["rect"].Value;
            string subject = xeAnnotation.Attributes["subject"].Value;
            string title = xeAnnotation.Attributes["title"].Value;
            string show = "N";
            string x = "0.000";
            string y = "0.000";
            string w = "0";
            string h = "0";
            string coords = xeAnnotation.Attributes["coords"].Value;
            // These TextUnderline endpoint values are fixed for every underline and do not depend
            // on the coordinates.
            string x1 = "8";
            string y1 = "0";
            string x2 = "9";
            string y2 = "1";

            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldec;
            xmldec = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(xmldec);
            XmlAttribute atrtype = doc.CreateAttribute("type");
            XmlAttribute atrversion = doc.CreateAttribute("version");
            XmlAttribute atrpage = doc.CreateAttribute("page");
            XmlAttribute atrbbox = doc.CreateAttribute("bbox");
            XmlAttribute atrctime = doc.CreateAttribute("ctime");
            XmlAttribute atrmtime = doc.CreateAttribute("mtime");
            XmlAttribute atrcolor = doc.CreateAttribute("color");
            XmlAttribute atropacity = doc.CreateAttribute("opacity");

            atrtype.Value = "5";
            atrversion.Value = theversion;
            atrpage.Value = (Convert.ToInt16(xeAnnotation.Attributes["page"].Value) + 1).ToString();
            atrbbox.Value = xeAnnotation.Attributes["rect"].Value;
            atrctime.Value = ctime;
            atrmtime.Value = mtime;
            atrcolor.Value = ConvertToRgbColor(xeAnnotation.Attributes["color"].Value);
            atropacity.Value = OpacityInpercent;

            XmlNode node_annotation = doc.CreateElement("Annotation");
            node_annotation.Attributes.Append(atrtype);
            node_annotation.Attributes.Append(atrversion);
            node_annotation.Attributes.Append(atrpage);
            node_annotation.Attributes.Append(atrbbox);
            node_annotation.Attributes.Append(atrctime);
            node_annotation.Attributes.Append(atrmtime);
            node_annotation.Attributes.Append(atrcolor);
            node_annotation.Attributes.Append(atropacity);


            doc.AppendChild(node_annotation);

            XmlNode node_author = doc.CreateElement("Author");
            node_author.InnerText = subject;
            node_annotation.AppendChild(node_author);

            XmlNode node_subject = doc.CreateElement("Subject");
            node_subject.InnerText = title;
            node_annotation.AppendChild(node_subject);

            XmlElement node_popup = doc.CreateElement("Popup");

            node_popup.SetAttribute("show", show);
            node_popup.SetAttribute("x", x);
            node_popup.SetAttribute("y", y);
            node_popup.SetAttribute("w", w);
            node_popup.SetAttribute("h", h);

            node_annotation.AppendChild(node_popup);

            XmlElement node_TextUnderline = doc.CreateElement("TextUnderline");

            node_TextUnderline.SetAttribute("x1", x1);
            node_TextUnderline.SetAttribute("y1", y1);
            node_TextUnderline.SetAttribute("x2", x2);
            node_TextUnderline.SetAttribute("y2", y2);

            node_annotation.AppendChild(node_TextUnderline);

            XmlNode node_Rects2 = doc.CreateElement("Rects2");
            string[] coordsArray = coords.Split(',');
            // Values short of a full group of eight are ignored, so 17 numbers give two quads. An
            // empty coords string splits into one empty item and gives zero quads.
            int count = coordsArray.Length / 8;
            RectangleF[] qRect = new RectangleF[count];
            for (int i = 0; i < count; i++)
            {
                // Only positions 0, 1, 2 and 5 are used. For "10,712,60,712,10,700,60,700",
                // FromLTRB gets left 10, top 700, right 60 and bottom 712. That is Left 10, Top
                // 700, Width 50, Height 12, the same Rect2 values RenderMemo read.
                double left = Convert.ToDouble(coordsArray[i * 8]);
                double bottom = Convert.ToDouble(coordsArray[i * 8 + 5]);
                double right = Convert.ToDouble(coordsArray[i * 8 + 2]);
                double top = Convert.ToDouble(coordsArray[i * 8 + 1]);
                qRect[i] = RectangleF.FromLTRB((float)left, (float)bottom, (float)right, (float)top);
            }
            int j = 0;
            for (int i = 0; i < count; i++)
            {
                XmlElement node_Rect2 = doc.CreateElement("Rect2");

                // hy and vx are always "0.000", so each quad is stored as an axis-aligned
                // rectangle.
                node_Rect2.SetAttribute("x1", Convert.ToString(qRect[i].Left));
                node_Rect2.SetAttribute("y1", Convert.ToString(qRect[i].Top));
                node_Rect2.SetAttribute("hx", Convert.ToString(qRect[i].Width));
                node_Rect2.SetAttribute("hy", "0.000");
                node_Rect2.SetAttribute("vx", "0.000");
                node_Rect2.SetAttribute("vy", Convert.ToString(qRect[i].Height));
                node_Rects2.AppendChild(node_Rect2);
                j = j + 8;
            }
            // Rects2 is TextUnderline's first child and Lines its last. RenderMemo's underline
            // branch depends on that order.
            node_TextUnderline.AppendChild(node_Rects2);

            XmlNode node_Lines = doc.CreateElement("Lines");
            j = 0;

            for (int i = 0; i < count; i++)
            {
                XmlElement node_Line = doc.CreateElement("Line");

                // Each underline runs along the quad's Top value, so the example above gives a
                // line from (10,700) to (60,700).
                node_Line.SetAttribute("x1", Convert.ToString(qRect[i].Left));
                node_Line.SetAttribute("y1", Convert.ToString(qRect[i].Top));
                node_Line.SetAttribute("x2", Convert.ToString(qRect[i].Right));
                node_Line.SetAttribute("y2", Convert.ToString(qRect[i].Top));

                node_Lines.AppendChild(node_Line);
                j = j + 8;
            }
            node_TextUnderline.AppendChild(node_Lines);

            return doc;
        }

        /// <summary>
        /// Builds the highlight appearance, version "2" and type "1". It uses the same quad
        /// conversion as the underline builder, but TextHighlight holds only Rects2, with its own
        /// fixed endpoint values.
        /// </summary>
        public XmlDocument CreateTextHighlightAnnotation(XmlDocument xdXfdf)
        {
            var xeAnnotation = (XmlElement)xdXfdf.ChildNodes[0];
            string theversion = "2";
            string OpacityInpercent = "100";
            string ctime = "1349064391";
            string mtime = "1349064391";
            string rect = xeAnnotation.Attributes["rect"].Value;
            string subject = xeAnnotation.Attributes["subject"].Value;
            string title = xeAnnotation.Attributes["title"].Value;
            string show = "N";
            string x = "0.000";
            string y = "0.000";
            string w = "0";
            string h = "0";
            string coords = xeAnnotation.Attributes["coords"].Value;
            // These endpoint values are fixed for every highlight and are not taken from the
            // input.
            string x1 = "71";
            string y1 = "7";
            string x2 = "71";
            string y2 = "11";

            XmlDocument doc = new XmlDocument();
            var xmldec = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(xmldec);

            XmlAttribute atrtype = doc.CreateAttribute("type");
            XmlAttribute atrversion = doc.CreateAttribute("version");
            XmlAttribute atrpage = doc.CreateAttribute("page");
            XmlAttribute atrbbox = doc.CreateAttribute("bbox");
            XmlAttribute atrctime = doc.CreateAttribute("ctime");
            XmlAttribute atrmtime = doc.CreateAttribute("mtime");
            XmlAttribute atrcolor = doc.CreateAttribute("color");
            XmlAttribute atropacity = doc.CreateAttribute("opacity");

            atrtype.Value = "1";
            atrversion.Value = theversion;
            atrpage.Value = (Convert.ToInt16(xeAnnotation.Attributes["page"].Value) + 1).ToString();
            atrbbox.Value = xeAnnotation.Attributes["rect"].Value;
            atrctime.Value = ctime;
            atrmtime.Value = mtime;
            atrcolor.Value = ConvertToRgbColor(xeAnnotation.Attributes["color"].Value);
            atropacity.Value = OpacityInpercent;

            XmlNode node_annotation = doc.CreateElement("Annotation");
            node_annotation.Attributes.Append(atrtype);
            node_annotation.Attributes.Append(atrversion);
            node_annotation.Attributes.Append(atrpage);
            node_annotation.Attributes.Append(atrbbox);
            node_annotation.Attributes.Append(atrctime);
            node_annotation.Attributes.Append(atrmtime);
            node_annotation.Attributes.Append(atrcolor);
            node_annotation.Attributes.Append(atropacity);

            doc.AppendChild(node_annotation);

            XmlNode node_author = doc.CreateElement("Author");
            node_author.InnerText = subject;
            node_annotation.AppendChild(node_author);

            XmlNode node_subject = doc.CreateElement("Subject");
            node_subject.InnerText = title;
            node_annotation.AppendChild(node_subject);

            XmlElement node_popup = doc.CreateElement("Popup");

            node_popup.SetAttribute("show", show);
            node_popup.SetAttribute("x", x);
            node_popup.SetAttribute("y", y);
            node_popup.SetAttribute("w", w);
            node_popup.SetAttribute("h", h);

            node_annotation.AppendChild(node_popup);

            XmlElement node_TextHighlight = doc.CreateElement("TextHighlight");

            node_TextHighlight.SetAttribute("x1", x1);
            node_TextHighlight.SetAttribute("y1", y1);
            node_TextHighlight.SetAttribute("x2", x2);
            node_TextHighlight.SetAttribute("y2", y2);


            node_annotation.AppendChild(node_TextHighlight);

            XmlNode node_Rects2 = doc.CreateElement("Rects2");
            string[] coordsArray = coords.Split(',');
            // Same grouping rule: full groups of eight only, and an empty coords string gives no
            // Rect2.
            int count = coordsArray.Length / 8;
            RectangleF[] qRect = new RectangleF[count];
            for (int i = 0; i < count; i++)
            {
                double left = Convert.ToDouble(coordsArray[i * 8]);
                double bottom = Convert.ToDouble(coordsArray[i * 8 + 5]);
                double right = Convert.ToDouble(coordsArray[i * 8 + 2]);
                double top = Convert.ToDouble(coordsArray[i * 8 + 1]);
                // The same argument order as in the underline builder, so the example quad becomes
                // Left 10, Top 700, Width 50, Height 12.
                qRect[i] = RectangleF.FromLTRB((float)left, (float)bottom, (float)right, (float)top);
            }
            int j = 0;
            for (int i = 0; i < count; i++)
            {
                XmlElement node_Rect2 = doc.CreateElement("Rect2");

                node_Rect2.SetAttribute("x1", Convert.ToString(qRect[i].Left));
                node_Rect2.SetAttribute("y1", Convert.ToString(qRect[i].Top));
                node_Rect2.SetAttribute("hx", Convert.ToString(qRect[i].Width));
                node_Rect2.SetAttribute("hy", "0.000");
                node_Rect2.SetAttribute("vx", "0.000");
                node_Rect2.SetAttribute("vy", Convert.ToString(qRect[i].Height));
                node_Rects2.AppendChild(node_Rect2);
                j = j + 8;
            }
            // Rects2 is TextHighlight's only child, so RenderMemo's FirstChild and LastChild
            // lookups both reach it.
            node_TextHighlight.AppendChild(node_Rects2);

            return doc;
        }

        /// <summary>
        /// Builds the ink appearance, type "4". Unlike the other builders it copies the input's
        /// opacity instead of storing "100", and it turns the gesture string into Point children of
        /// a Polyline element.
        /// </summary>
        public XmlDocument CreatePolylineAnnotation(XmlDocument xdXfdf)
        {
            var xeAnnotation = (XmlElement)xdXfdf.ChildNodes[0];
            string theversion = "1.0";
            // opacity is required here; a missing attribute throws NullReferenceException.
            string OpacityInpercent = xeAnnotation.Attributes["opacity"].Value;
            string ctime = "1349064391";
            string mtime = "1349064391";
            string bbox = xeAnnotation.Attributes["rect"].Value;
            string subject = xeAnnotation.Attributes["subject"].Value;
            string title = xeAnnotation.Attributes["title"].Value;
            string linewidth = xeAnnotation.Attributes["width"].Value;
            string show = "N";
            string x = "0.000";
            string y = "0.000";
            string w = "0";
            string h = "0";
            // The ink element's last child must be the inklist with a gesture child, as
            // RenderMemo's ink branch builds it.
            string gesture = xeAnnotation.LastChild["gesture"].InnerText;

            XmlDocument doc = new XmlDocument();
            var xmlDec = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(xmlDec);

            var node_annotation = doc.CreateElement("Annotation");
            var atrtype = doc.CreateAttribute("type");
            var atrversion = doc.CreateAttribute("version");
            var atrpage = doc.CreateAttribute("page");
            var atrbbox = doc.CreateAttribute("bbox");
            var atrctime = doc.CreateAttribute("ctime");
            var atrmtime = doc.CreateAttribute("mtime");
            var atrcolor = doc.CreateAttribute("color");
            var atropacity = doc.CreateAttribute("opacity");

            atrtype.Value = "4";
            atrversion.Value = theversion;
            atrpage.Value = (Convert.ToInt16(xeAnnotation.Attributes["page"].Value) + 1).ToString();
            atrbbox.Value = bbox;
            atrctime.Value = ctime;
            atrmtime.Value = mtime;
            var color = xeAnnotation.Attributes["color"].Value;
            atrcolor.Value = ConvertToRgbColor(color);
            atropacity.Value = OpacityInpercent;
            node_annotation.Attributes.Append(atrtype);
            node_annotation.Attributes.Append(atrversion);
            node_annotation.Attributes.Append(atrpage);
            node_annotation.Attributes.Append(atrbbox);
            node_annotation.Attributes.Append(atrctime);
            node_annotation.Attributes.Append(atrmtime);
            node_annotation.Attributes.Append(atrcolor);
            node_annotation.Attributes.Append(atropacity);
            doc.AppendChild(node_annotation);

            var node_author = doc.CreateElement("Author");
            node_author.InnerText = subject;
            node_annotation.AppendChild(node_author);

            var node_subject = doc.CreateElement("Subject");
            node_subject.InnerText = title;
            node_annotation.AppendChild(node_subject);

            var node_popup = doc.CreateElement("Popup");
            node_popup.SetAttribute("show", show);
            node_popup.SetAttribute("x", x);
            node_popup.SetAttribute("y", y);
            node_popup.SetAttribute("w", w);
            node_popup.SetAttribute("h", h);
            node_annotation.AppendChild(node_popup);

            // Polyline is the root's fourth child, matching RenderMemo's ChildNodes[3] lookup.
            var node_Polyline = doc.CreateElement("Polyline");
            node_Polyline.SetAttribute("linewidth", linewidth);
            node_annotation.AppendChild(node_Polyline);

            // The gesture is split on ";" into points and each point on "," into x and y, so
            // "1,2;3,4" gives two Points. An empty gesture, or one with a trailing semicolon,
            // yields an item with no comma, and its y lookup throws IndexOutOfRangeException.
            string[] Xlist_Array = gesture.Split(';');
            int count = Xlist_Array.Length;
            for (int i = 0; i < count; i++)
            {
                var node_point = doc.CreateElement("Point");
                string[] tempgesture = Xlist_Array[i].Split(',');
                node_point.SetAttribute("x", tempgesture[0]);
                node_point.SetAttribute("y", tempgesture[1]);
                node_Polyline.AppendChild(node_point);
            }
            return doc;
        }

        #endregion


        #region --비공개 메서드
        /// <summary>
        /// Default filter for GetAnnotationDapAsync. It lists every type RenderMemo handles, so a
        /// null filter renders all of them. The list is static and mutable, so a change to it
        /// affects every instance.
        /// </summary>
        static readonly IList<EcdocMemoType> _DEFAULT_READABLE_EcdocMemoTypes = new List<EcdocMemoType>
        {
            EcdocMemoType.Highlight
            , EcdocMemoType.Text
            , EcdocMemoType.Line
            , EcdocMemoType.Ink
            , EcdocMemoType.Underline
            , EcdocMemoType.Square
            , EcdocMemoType.Circle
            , EcdocMemoType.Bookmark
            , EcdocMemoType.GlobalText
            , EcdocMemoType.BText
            , EcdocMemoType.LinkIcon
        };

        /// <summary>xfdf 색상을 html 색상으로 변경.</summary>
        /// <param name="rgbColor">xfdf 색상.</param>
        /// <returns>html 색상.(#XXXXXX)</returns>
        static string ConvertToHtmlColor(string rgbColor)
        {
            // Blank input gives black. Otherwise the first three comma-separated parts are red,
            // green and blue, and the result is lowercased, so "255,70,130" gives "#ff4682". Extra
            // parts are ignored, and a part outside 0 to 255 makes Color.FromArgb throw
            // ArgumentException.
            return (string.IsNullOrWhiteSpace(rgbColor) ? "#000000" : ColorTranslator.ToHtml(Color.FromArgb
                        (
                            0
                            , Convert.ToInt16(rgbColor.Split(',')[0])
                            , Convert.ToInt16(rgbColor.Split(',')[1])
                            , Convert.ToInt16(rgbColor.Split(',')[2])
                        )).ToLower()
                    );
        }

        /// <summary>html 색상을 xfdf 색상으로 변경.</summary>
        /// <param name="htmlColor">html 색상.(#XXXXXX)</param>
        /// <returns>rgb 색상.(R,G,B)</returns>
        static string ConvertToRgbColor(string htmlColor)
        {
            if (!string.IsNullOrWhiteSpace(htmlColor))
            {
                // FromHtml accepts "#RRGGBB" as well as colour names. Alpha is dropped, so
                // "#FF4682" gives "255,70,130".
                var color = ColorTranslator.FromHtml(htmlColor);
                return color.R.ToString() + "," + color.G.ToString() + "," + color.B.ToString();
            }
            else
            {
                // Blank input maps to "0,0,0", the same black that ConvertToHtmlColor returns for
                // blank input.
                return "0,0,0";
            }
        }
        #endregion
    }
}
