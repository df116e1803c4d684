using System.Drawing.Imaging;
using System.IO;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using ZXing;
using ZXing.QrCode;

namespace EleInvoicePrint.Tests
{
    /// <summary>Makes small test PDFs with PdfPig's PdfDocumentBuilder.</summary>
    internal static class PdfMaker
    {
        /// <summary>Chinese font the test PDFs are written with (Debian fonts-arphic-gbsn00lp).</summary>
        public const string ChineseFont = "/usr/share/fonts/truetype/arphic-gbsn00lp/gbsn00lp.ttf";

        /// <summary>A one-page PDF carrying a QR code PNG of <paramref name="qrText"/>.</summary>
        public static byte[] QrPdf(string qrText)
        {
            var writer = new BarcodeWriter
            {
                Format = BarcodeFormat.QR_CODE,
                Options = new QrCodeEncodingOptions { Width = 200, Height = 200, Margin = 1, CharacterSet = "UTF-8" }
            };
            byte[] png;
            using (var bitmap = writer.Write(qrText))
            using (var ms = new MemoryStream())
            {
                bitmap.Save(ms, ImageFormat.Png);
                png = ms.ToArray();
            }
            var builder = new PdfDocumentBuilder();
            var page = builder.AddPage(PageSize.A4);
            page.AddPng(png, new PdfRectangle(50, 600, 200, 750));
            return builder.Build();
        }

        /// <summary>
        /// A one-page PDF with one line of text per entry, top to bottom: runs of ASCII characters
        /// in Helvetica, everything else in the Chinese TrueType font.
        /// </summary>
        public static byte[] TextPdf(string[] lines)
        {
            var builder = new PdfDocumentBuilder();
            var chinese = builder.AddTrueTypeFont(File.ReadAllBytes(ChineseFont));
            var latin = builder.AddStandard14Font(Standard14Font.Helvetica);
            var page = builder.AddPage(PageSize.A4);
            double y = 780;
            foreach (var line in lines)
            {
                double x = 40;
                int i = 0;
                while (i < line.Length)
                {
                    bool ascii = line[i] < 128;
                    int j = i;
                    while (j < line.Length && (line[j] < 128) == ascii) j++;
                    var letters = page.AddText(line.Substring(i, j - i), 12, new PdfPoint(x, y), ascii ? latin : chinese);
                    if (letters.Count > 0) x = letters[letters.Count - 1].EndBaseLine.X;
                    i = j;
                }
                y -= 24;
            }
            return builder.Build();
        }
    }
}
