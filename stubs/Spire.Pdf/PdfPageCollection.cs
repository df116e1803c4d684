// Stand-in for Spire.PDF's page collection (Spire.PDF is not served here); the work is handed to PdfPig (UglyToad.PdfPig).
using System.Collections;
using System.Collections.Generic;
using PigDocument = UglyToad.PdfPig.PdfDocument;

namespace Spire.Pdf
{
    /// <summary>
    /// 文档的页面集合：Count、从 0 开始的索引器，可用 foreach 遍历。
    /// </summary>
    public class PdfPageCollection : IEnumerable<PdfPageBase>
    {
        private readonly List<PdfPageBase> pages = new List<PdfPageBase>();

        internal PdfPageCollection(PigDocument document)
        {
            if (document == null)
                return;
            for (int i = 1; i <= document.NumberOfPages; i++)
                pages.Add(new PdfPageBase(document, i));
        }

        /// <summary>页数。</summary>
        public int Count
        {
            get { return pages.Count; }
        }

        /// <summary>第 index 页（从 0 开始）。</summary>
        public PdfPageBase this[int index]
        {
            get { return pages[index]; }
        }

        public IEnumerator<PdfPageBase> GetEnumerator()
        {
            return pages.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
