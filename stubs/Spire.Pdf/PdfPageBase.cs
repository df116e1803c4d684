// Stand-in for Spire.PDF's PdfPageBase (Spire.PDF is not served here); the work is handed to PdfPig (UglyToad.PdfPig).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Tokens;
using PigDocument = UglyToad.PdfPig.PdfDocument;

namespace Spire.Pdf
{
    /// <summary>
    /// PDF 页面：提取文字和图片。
    /// </summary>
    public class PdfPageBase
    {
        private readonly PigDocument document;
        private readonly int pageNumber;

        internal PdfPageBase(PigDocument document, int pageNumber)
        {
            this.document = document;
            this.pageNumber = pageNumber;
        }

        /// <summary>
        /// 页面文字：各行从上到下以 "\r\n" 连接，行内的词从左到右以一个空格连接。
        /// </summary>
        public string ExtractText()
        {
            Page page = document.GetPage(pageNumber);
            // Words (PdfPig splits on white space and gaps, not on font changes), top line first.
            List<Word> words = page.GetWords().OrderByDescending(w => Baseline(w)).ToList();
            var lines = new List<List<Word>>();
            foreach (Word word in words)
            {
                List<Word> line = lines.Count > 0 ? lines[lines.Count - 1] : null;
                // Same line when the baselines are within 40% of the taller word's height.
                if (line != null)
                {
                    double height = Math.Max(line[0].BoundingBox.Height, word.BoundingBox.Height);
                    if (Math.Abs(Baseline(line[0]) - Baseline(word)) <= Math.Max(1, height * 0.4))
                    {
                        line.Add(word);
                        continue;
                    }
                }
                lines.Add(new List<Word> { word });
            }
            var text = new StringBuilder();
            foreach (List<Word> line in lines)
            {
                if (text.Length > 0)
                    text.Append("\r\n");
                text.Append(string.Join(" ", line.OrderBy(w => w.BoundingBox.Left).Select(w => w.Text)));
            }
            return text.ToString();
        }

        /// <summary>
        /// 页面上的图片（PNG 可还原的图片和 JPEG 图片）。
        /// </summary>
        public Image[] ExtractImages()
        {
            Page page = document.GetPage(pageNumber);
            var images = new List<Image>();
            foreach (IPdfImage pdfImage in page.GetImages())
            {
                byte[] bytes;
                if (!pdfImage.TryGetPng(out bytes))
                {
                    if (!IsJpeg(pdfImage))
                        continue;
                    bytes = pdfImage.RawMemory.ToArray();
                }
                using (var ms = new MemoryStream(bytes))
                using (Image image = Image.FromStream(ms))
                {
                    // A copy, so the image does not depend on the stream.
                    images.Add(new Bitmap(image));
                }
            }
            return images.ToArray();
        }

        private static double Baseline(Word word)
        {
            return word.Letters[0].StartBaseLine.Y;
        }

        /// <summary>DCTDecode 是唯一的过滤器时，原始数据就是 JPEG 文件。</summary>
        private static bool IsJpeg(IPdfImage image)
        {
            IToken filter;
            if (!image.ImageDictionary.TryGet(NameToken.Filter, out filter))
                return false;
            var array = filter as ArrayToken;
            if (array != null)
                filter = array.Data.Count == 1 ? array.Data[0] : null;
            var name = filter as NameToken;
            return name != null && (name.Data == "DCTDecode" || name.Data == "DCT");
        }
    }
}
