using System.IO;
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
    }
}
