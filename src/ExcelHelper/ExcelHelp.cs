using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace ExcelHelper
{
    /// <summary>
    /// Excel 读写帮助类（NPOI）：新建一个只有一张工作表的 .xls 工作簿，写单元格、导出文件；
    /// 也能把 .xls/.xlsx 的第一张表读成 DataTable。
    /// </summary>
    public class ExcelHelp : IDisposable
    {
        /// <summary>当前工作簿（由构造函数新建，调用方用它创建单元格样式）。</summary>
        public static IWorkbook obook;

        private readonly IWorkbook book;
        private readonly ISheet sheet;

        public ExcelHelp()
        {
            book = new HSSFWorkbook();
            sheet = book.CreateSheet("Sheet1");
            obook = book;
        }

        /// <summary>在第 row 行第 col 列（均从 0 起）写入文本，style 为 null 时不设样式。</summary>
        public void SetValue(int row, int col, string val, ICellStyle style)
        {
            IRow r = sheet.GetRow(row) ?? sheet.CreateRow(row);
            ICell cell = r.GetCell(col) ?? r.CreateCell(col);
            cell.SetCellValue(val ?? string.Empty);
            if (style != null)
                cell.CellStyle = style;
        }

        /// <summary>设置列宽，单位为字符数。</summary>
        public void SetColumnWidth(int col, int chars)
        {
            sheet.SetColumnWidth(col, Math.Max(0, Math.Min(chars, 255)) * 256);
        }

        /// <summary>把工作簿写到 path（已存在则覆盖）。写入出错时抛出异常，由调用方提示。</summary>
        public bool ExportToExcel(string path)
        {
            using (var fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                book.Write(fs, true);
            }
            return true;
        }

        /// <summary>
        /// 读取 Excel 第一张表：第一行为列名，其余非空行为数据（单元格按显示文本读取）。
        /// .xlsx 用 XSSF，其他用 HSSF。文件打不开时返回空表。
        /// </summary>
        public DataTable ExcelToTable(string file)
        {
            var dt = new DataTable();
            IWorkbook wb = null;
            try
            {
                using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    if (Path.GetExtension(file).Equals(".xlsx", StringComparison.OrdinalIgnoreCase))
                        wb = new XSSFWorkbook(fs);
                    else
                        wb = new HSSFWorkbook(fs);
                }
                if (wb.NumberOfSheets == 0)
                    return dt;
                ISheet st = wb.GetSheetAt(0);
                IRow header = st.GetRow(st.FirstRowNum);
                if (header == null)
                    return dt;

                var formatter = new DataFormatter();
                IFormulaEvaluator evaluator = wb.GetCreationHelper().CreateFormulaEvaluator();
                int colCount = header.LastCellNum;
                for (int c = 0; c < colCount; c++)
                    dt.Columns.Add(CellText(header.GetCell(c), formatter, evaluator).Trim(), typeof(string));

                for (int r = st.FirstRowNum + 1; r <= st.LastRowNum; r++)
                {
                    IRow row = st.GetRow(r);
                    if (row == null)
                        continue;
                    DataRow dr = dt.NewRow();
                    bool any = false;
                    for (int c = 0; c < colCount; c++)
                    {
                        string text = CellText(row.GetCell(c), formatter, evaluator);
                        dr[c] = text;
                        if (text.Trim().Length > 0)
                            any = true;
                    }
                    if (any)
                        dt.Rows.Add(dr);
                }
            }
            catch (Exception)
            {
                dt.Dispose();
                return new DataTable();
            }
            finally
            {
                if (wb != null)
                    wb.Close();
            }
            return dt;
        }

        /// <summary>
        /// 把 DataGridView 的列标题和单元格导出为 .xls：先用保存对话框（默认文件名 name + ".xls"）选择位置，
        /// 取消则什么也不做；字体为 fontName / fontSize 磅。完成后提示用户。
        /// </summary>
        public void DataGridViewExportExcel(string name, DataGridView grid, string fontName, int fontSize)
        {
            string path;
            using (var dlg = new SaveFileDialog())
            {
                dlg.Title = "导出Excel文件";
                dlg.Filter = "Excel文件(*.xls)|*.xls";
                dlg.DefaultExt = "xls";
                dlg.AddExtension = true;
                dlg.FileName = name + ".xls";
                if (dlg.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(dlg.FileName))
                    return;
                path = dlg.FileName;
            }

            try
            {
                IFont font = book.CreateFont();
                font.FontName = fontName;
                font.FontHeightInPoints = fontSize;
                ICellStyle style = book.CreateCellStyle();
                style.SetFont(font);

                int outCol = 0;
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    if (!column.Visible)
                        continue;
                    SetValue(0, outCol, column.HeaderText, style);
                    int outRow = 1;
                    foreach (DataGridViewRow row in grid.Rows)
                    {
                        if (row.IsNewRow)
                            continue;
                        object value = row.Cells[column.Index].Value;
                        string text = value == null || value == DBNull.Value ? string.Empty : value.ToString();
                        SetValue(outRow, outCol, text, style);
                        outRow++;
                    }
                    outCol++;
                }

                ExportToExcel(path);
                MessageBox.Show("导出成功！\r\n" + path, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出失败\r\n" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void Dispose()
        {
            book.Close();
            if (ReferenceEquals(obook, book))
                obook = null;
        }

        private static string CellText(ICell cell, DataFormatter formatter, IFormulaEvaluator evaluator)
        {
            if (cell == null)
                return string.Empty;
            return formatter.FormatCellValue(cell, evaluator) ?? string.Empty;
        }
    }
}
