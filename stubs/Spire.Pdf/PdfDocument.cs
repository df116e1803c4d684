// Stand-in for Spire.PDF's PdfDocument (Spire.PDF is not served here); the work is handed to PdfPig (UglyToad.PdfPig).
using System;
using System.IO;
using PigDocument = UglyToad.PdfPig.PdfDocument;

namespace Spire.Pdf
{
    /// <summary>
    /// PDF 文档：LoadFromFile 载入文件，Pages 取页面。
    /// </summary>
    public class PdfDocument : IDisposable
    {
        private PigDocument document;

        /// <summary>文档的页面集合（未载入时为空集合）。</summary>
        public PdfPageCollection Pages { get; private set; } = new PdfPageCollection(null);

        /// <summary>
        /// 载入 PDF 文件；文件不是 PDF 时抛出异常。
        /// </summary>
        public void LoadFromFile(string filename)
        {
            Close();
            // The bytes are read first so the file is not kept open.
            document = PigDocument.Open(File.ReadAllBytes(filename));
            Pages = new PdfPageCollection(document);
        }

        /// <summary>关闭文档，释放 PdfPig 文档。</summary>
        public void Close()
        {
            if (document != null)
            {
                document.Dispose();
                document = null;
            }
            Pages = new PdfPageCollection(null);
        }

        /// <summary>同 Close。</summary>
        public void Dispose()
        {
            Close();
        }
    }
}
