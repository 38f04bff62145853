/*
 * Adapts watermark objects to the Papyrus viewer control. Each extension method unpacks one
 * watermark's properties into the positional argument list of the viewer's own method of the same
 * name, casting the alignment and font size to int.
 */
using AxnppapyrusLib;
using Solnoren.Framework.Model.DTO;

namespace Solnoren.Framework.Common.Extensions
{
    public static class PdfExtensions
    {
        public static void addTextWatermark(this AxPapyrusPlugIn pdfViewer, PdfTextWatermark watermark)
        {
            // The font size is cast to int, so a fractional size such as 10.5 reaches the viewer
            // as 10.
            pdfViewer.addTextWatermark(watermark.TextContent, watermark.Font.Name, (int)watermark.Font.Size,
                (int)watermark.Alignment, watermark.X, watermark.Y, watermark.Opacity, watermark.AllowView, 
                watermark.AllowPrint, watermark.Color.R, watermark.Color.G, watermark.Color.B, watermark.Pages, 
                watermark.Border);
        }

        public static void addImageWatermark(this AxPapyrusPlugIn pdfViewer, PdfImageWatermark watermark)
        {
            pdfViewer.addImageWatermark(watermark.ImageFilePath, (int)watermark.Alignment, watermark.X, watermark.Y,
                watermark.ImageRatio, watermark.Opacity, watermark.AllowView, watermark.AllowPrint, watermark.Pages);
        }
    }
}
