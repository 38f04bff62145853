/*
 * Appends watermark elements to the dap/assembly element of a DAP XmlDocument, such as one made by
 * CreateDapXmlDocument. Each Add call creates one watermark element whose type is text or image,
 * sets its attributes from the DTO and appends it after the existing children. This means
 * watermarks follow the document and xfdf elements, in call order.
 */
using System.Xml;
using Solnoren.Framework.Common.Extensions;
using Solnoren.Framework.Model.DTO;

namespace Solnoren.Biz
{
public class SolnorenPdfWatermarkBiz
{
    private XmlDocument xdPdfDap;
    private XmlElement _xeAssembly;

    /// <summary>
    /// Looks the node up lazily and caches it once found. While the document has no /dap/assembly,
    /// the lookup runs again on every access and the result stays null.
    /// </summary>
    XmlElement xeAssembly
    {
        get
        {
            if (_xeAssembly == null)
            {
               _xeAssembly = (XmlElement)xdPdfDap.SelectSingleNode("/dap/assembly");
            }

            return _xeAssembly;
        }
    }

    public SolnorenPdfWatermarkBiz(XmlDocument xdPdfDap)
    {
        this.xdPdfDap = xdPdfDap;
    }

    public void AddTextWatermark(PdfTextWatermark watermark)
    {
        var xe = xdPdfDap.CreateElement("watermark");
        xe.SetAttribute("type", "text");

        xe.SetAttribute("opacity", watermark.Opacity);
        // Color channels are cast to int, so they are written as numbers from 0 to 255.
        xe.SetAttribute("colorR", (int)watermark.Color.R);
        xe.SetAttribute("colorG", (int)watermark.Color.G);
        xe.SetAttribute("colorB", (int)watermark.Color.B);
        xe.SetAttribute("alignment", (int) watermark.Alignment);
        xe.SetAttribute("fontName", watermark.Font.Name);
        xe.SetAttribute("fontSize", (double)watermark.Font.Size);
        // These compare the whole style for equality, so Bold|Italic gives false for both
        // attributes.
        xe.SetAttribute("bold", (watermark.Font.Style == System.Drawing.FontStyle.Bold));
        xe.SetAttribute("italic", (watermark.Font.Style == System.Drawing.FontStyle.Italic));
        xe.SetAttribute("x", watermark.X);
        xe.SetAttribute("y", watermark.Y);
        xe.SetAttribute("pages", watermark.Pages);
        xe.SetAttribute("allowView", watermark.AllowView);
        xe.SetAttribute("allowPrint", watermark.AllowPrint);

        // The watermark text is stored as the element's inner text, not as an attribute.
        xe.InnerText = watermark.TextContent;

        xeAssembly.AppendChild(xe);
    }

    public void AddImageWatermark(PdfImageWatermark watermark)
    {
        var xe = xdPdfDap.CreateElement("watermark");
        xe.SetAttribute("type", "image");

        xe.SetAttribute("opacity", watermark.Opacity);
        xe.SetAttribute("alignment", (int) watermark.Alignment);
        xe.SetAttribute("imageRatio", watermark.ImageRatio);
        xe.SetAttribute("x", watermark.X);
        xe.SetAttribute("y", watermark.Y);
        xe.SetAttribute("pages", watermark.Pages);
        xe.SetAttribute("allowView", watermark.AllowView);
        xe.SetAttribute("allowPrint", watermark.AllowPrint);
        // For image watermarks, the inner text holds the image file path.
        xe.InnerText = watermark.ImageFilePath;
        xeAssembly.AppendChild(xe);
    }
}
}
