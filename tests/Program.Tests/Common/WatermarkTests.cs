using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using AxnppapyrusLib;
using iTextSharp.text.pdf;
using Program.Tests.Support;
using Solnoren.Framework.Common.Extensions;
using Solnoren.Framework.Model.DTO;
using Xunit;

namespace Program.Tests.Common
{
    public class WatermarkTests
    {
        // Text and image watermarks stamped on the viewer's open document.
        [Fact]
        public void WatermarksAreStampedOnTheOpenDocument()
        {
            // The temp folder holds the source PDF, the logo and the saved copy, so no fixed paths
            // are shared between runs.
            string dir = TestDirs.NewTemp(), src = Path.Combine(dir, "a.pdf"), logo = Path.Combine(dir, "logo.png"), saved = Path.Combine(dir, "b.pdf");
            var document = new iTextSharp.text.Document();
            using (var file = File.Create(src))
            {
                // The writer has to be bound to the document before Open, or nothing is written to
                // the file.
                PdfWriter.GetInstance(document, file);
                document.Open();
                document.Add(new iTextSharp.text.Paragraph("one"));
                document.NewPage();
                document.Add(new iTextSharp.text.Paragraph("two"));
                // Close writes both pages out before the viewer loads the file.
                document.Close();
            }
            using (var bitmap = new Bitmap(40, 20, PixelFormat.Format24bppRgb))
                bitmap.Save(logo, ImageFormat.Png);

            using (var viewer = new AxPapyrusPlugIn())
            using (var font = new Font("NanumGothic", 20.5f))
            {
                Assert.True(viewer.loadPdfFile(src));
                // Opacity 128 is checked below as 128 / 255 = 0.502. Pages "-1" is expected to put
                // the text on both pages.
                viewer.addTextWatermark(new PdfTextWatermark { TextContent = "열람용", Font = font, Color = Color.FromArgb(255, 0, 0), Alignment = PdfWatermarkAlignment.CenterTop, Opacity = 128, Pages = "-1", AllowView = true });
                viewer.addImageWatermark(new PdfImageWatermark { ImageFilePath = logo, ImageRatio = 50, Alignment = PdfWatermarkAlignment.RightBottom, Pages = "1,1", AllowView = true });
                Assert.True(viewer.saveAsFile(saved));
            }

            var reader = new PdfReader(saved);
            // Index 0 holds page 1's resources and index 1 holds page 2's.
            var pages = new[] { 1, 2 }.Select(p => reader.GetPageN(p).GetAsDict(PdfName.Resources)).ToList();
            // The text: its font maps glyphs to 열, 람, 용 on both pages; drawn in red at half opacity.
            Assert.All(new[] { 1, 2 }.Select(p => TestPdf.FontMaps(reader, p)),
                map => Assert.True("열람용".All(c => map.Contains("<" + ((int)c).ToString("X4") + ">"))));
            // "1 0 0 rg" is the PDF fill-colour operator for red: 255 / 255 = 1 for red, 0 for
            // green and blue.
            Assert.Contains("1 0 0 rg", System.Text.Encoding.ASCII.GetString(reader.GetPageContent(1)));
            // Page 1 must carry exactly one graphics state. Its CA value must equal 0.502 to three
            // decimals.
            Assert.Equal(0.502f, pages[0].GetAsDict(PdfName.Extgstate).Keys.Cast<PdfName>().Select(k => pages[0].GetAsDict(PdfName.Extgstate).GetAsDict(k).GetAsNumber(PdfName.CA_).FloatValue).Single(), 3);
            // The image only on the second page ("1,1": from offset 1, one page).
            Assert.Equal(new[] { 0, 1 }, pages.Select(r => r.GetAsDict(PdfName.Xobject)?.Keys.Count ?? 0));
        }
    }
}
