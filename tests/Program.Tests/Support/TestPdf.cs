using System.IO;
using System.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Program.Tests.Support
{
    public static class TestPdf
    {
        /// <summary>A PDF with one page for each text.</summary>
        public static byte[] Pdf(params string[] pages)
        {
            var ms = new MemoryStream();
            var document = new Document();
            PdfWriter.GetInstance(document, ms);
            document.Open();
            foreach (string page in pages)
            {
                document.NewPage();
                document.Add(new Paragraph(page));
            }
            document.Close();
            return ms.ToArray();
        }

        /// <summary>The ToUnicode maps of the fonts on a page, upper case: "&lt;AC00&gt;" where a glyph stands for 가.</summary>
        public static string FontMaps(PdfReader reader, int page)
        {
            var fonts = reader.GetPageN(page).GetAsDict(PdfName.Resources).GetAsDict(PdfName.Font);
            return string.Concat(fonts.Keys.Cast<PdfName>().Select(k => fonts.GetAsDict(k).Get(PdfName.Tounicode)).Where(u => u != null)
                .Select(u => System.Text.Encoding.ASCII.GetString(PdfReader.GetStreamBytes((PrStream)PdfReader.GetPdfObject(u))).ToUpperInvariant()));
        }
    }
}
