/*
 * Drives the claimant page through the Ui helper and checks both the recorded messages and the
 * bxr_msg table in SysConf.mdb. Add fills the four claimant boxes and clicks the add button;
 * InvoiceTests and LedgerTests reuse it to set up claimants before entering invoices. The tests
 * cover add, query, edit and delete, the claimant list on the entry page, the refusals for empty
 * or repeated input, and an Excel export that is read back by import.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using Xunit;

namespace EleInvoicePrint.Tests
{
    public class ClaimantTests
    {
        /// <summary>
        /// The boxes take name, staff number, position and department, in the same order as each
        /// row in the Rows string, for example 李四,1001,会计,市场部.
        /// </summary>
        internal static void Add(Ui ui, string name, string no, string position, string department)
        {
            ui.Set("textBox20", name);
            ui.Set("textBox24", no);
            ui.Set("textBox25", position);
            ui.Set("comboBox11", department);
            ui.Click("button30");
        }

        /// <summary>
        /// Flattens the table into one string, with fields joined by commas and each row ended by a
        /// semicolon, so one Assert.Equal checks both content and row order; an empty table gives
        /// an empty string.
        /// </summary>
        private static string Rows()
        {
            var rows = "";
            foreach (System.Data.DataRow row in Ui.Table("SysConf.mdb", "SELECT * FROM bxr_msg").Rows)
                rows += string.Join(",", row.ItemArray) + ";";
            return rows;
        }

        [Fact]
        public void Claimants_are_added_queried_edited_and_deleted_and_the_entry_page_follows()
        {
            using (var ui = Ui.Admin())
            {
                Add(ui, "李四", "1001", "会计", "市场部");
                Assert.Equal("添加成功", ui.Last);
                Add(ui, "王五", "1002", "出纳", "销售部");
                // comboBox7 is the claimant list that InvoiceTests.Fill chooses from, and it picks
                // up each added name in order.
                var claimants = ui.Get<ComboBox>("comboBox7");
                Assert.Equal(new object[] {"李四", "王五"}, new[] {claimants.Items[0], claimants.Items[1]});

                claimants.SelectedItem = "王五";
                Assert.Equal("销售部", ui.Text("comboBox12"));

                ui.Click("button33");
                Assert.Equal("查询到2条记录！", ui.Last);
                var grid = ui.Get<DataGridView>("dataGridView2");
                Assert.Equal("工号", grid.Columns["bxrgh"].HeaderText);
                ui.Set("textBox25", "出纳");
                ui.Click("button33");
                Assert.Equal(1, grid.RowCount);

                grid.Rows[0].Selected = true;
                // The cell click copies the selected row back into the four edit boxes, and the
                // edit below depends on it.
                ui.Raise("dataGridView2", "OnCellClick", new DataGridViewCellEventArgs(0, 0));
                Assert.Equal("王五|1002|出纳|销售部",
                    ui.Text("textBox20") + "|" + ui.Text("textBox24") + "|" + ui.Text("textBox25") + "|" + ui.Text("comboBox11"));
                ui.Set("textBox20", "王六");
                ui.Click("button32");
                Assert.Equal("更改成功！\r\n", ui.Last);
                // The edit keeps staff number 1002 and replaces only the name, and the entry page
                // list takes the new name.
                Assert.Equal("李四,1001,会计,市场部;王六,1002,出纳,销售部;", Rows());
                Assert.Contains("王六", claimants.Items.Cast<object>());

                ui.Click("button33");
                // Only row 1 is left selected, so exactly one row is deleted, and the asserts show
                // that it was 王六.
                grid.Rows[1].Selected = true;
                grid.Rows[0].Selected = false;
                ui.Click("button31");
                Assert.Equal("已成功删除1条记录", ui.Last);
                Assert.Equal("李四,1001,会计,市场部;", Rows());
                Assert.DoesNotContain("王六", claimants.Items.Cast<object>());
            }
        }

        [Fact]
        public void Adding_or_editing_a_claimant_refuses_empty_fields_and_a_wrong_number()
        {
            using (var ui = Ui.Admin())
            {
                Add(ui, "李四", "1001", "会计", "市场部");
                // Each case is name, number, position, department and the expected refusal; the
                // last case reuses 1001, which 李四 already holds.
                foreach (var c in new[]
                {
                    new[] {"", "1002", "会计", "市场部", "姓名不能为空！"}, new[] {"王五", "1002", "", "市场部", "职位不能为空！"},
                    new[] {"王五", "1002", "会计", "", "部门不能为空！"}, new[] {"王五", "", "会计", "市场部", "工号不能为空！"},
                    new[] {"王五", "1001", "会计", "市场部", "工号：1001已存在，请确认！"}
                })
                {
                    Add(ui, c[0], c[1], c[2], c[3]);
                    Assert.Equal(c[4], ui.Last);
                }

                // With all boxes emptied and the query rerun, an edit that names the unknown
                // number 1009 must be refused and the table left as it was.
                foreach (var box in new[] {"textBox20", "textBox24", "textBox25", "comboBox11"}) ui.Set(box, "");
                ui.Click("button33");
                ui.Set("textBox20", "王五");
                ui.Set("textBox24", "1009");
                ui.Set("textBox25", "会计");
                ui.Set("comboBox11", "市场部");
                ui.Click("button32");
                Assert.StartsWith("无法查询到当前工号所对应的员工信息！", ui.Last);
                Assert.Equal("李四,1001,会计,市场部;", Rows());
            }
        }

        [Fact]
        public void Claimants_export_to_excel_and_import_back_counting_repeats()
        {
            var folder = Ui.Dir + "export/";
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            using (var ui = Ui.Admin())
            {
                Add(ui, "李四", "1001", "会计", "市场部");
                Add(ui, "王五", "1002", "出纳", "销售部");
                // Answers holds the reply to the next folder or file prompt; the export writes
                // 报销人员数据表.xls into that folder, and the imports below open it.
                ui.Answers.Enqueue(folder);
                ui.Click("button29");
                Assert.Equal("导出成功！", ui.Last);
                var before = Rows();

                // The table is emptied directly, so the import is the only source of the two rows.
                Ui.Sql("SysConf.mdb", "DELETE FROM bxr_msg");
                ui.Answers.Enqueue(folder + "报销人员数据表.xls");
                ui.Click("button28");
                Assert.Equal("成功导入2条数据！", ui.Last);
                Assert.Equal(before, Rows());

                // Importing the same file again finds both rows present and gives two messages,
                // which are read as the last two entries of Messages.
                ui.Answers.Enqueue(folder + "报销人员数据表.xls");
                ui.Click("button28");
                Assert.Equal(new[] {"未导入有效数据！", "Excel表中有2条数据与系统中数据重复，无法导入！"},
                    ui.Messages.GetRange(ui.Messages.Count - 2, 2));

                // A workbook whose header holds only 列0 to 列3 must be refused as wrongly
                // formatted.
                var book = new HSSFWorkbook();
                var header = book.CreateSheet().CreateRow(0);
                foreach (var i in new[] {0, 1, 2, 3}) header.CreateCell(i).SetCellValue("列" + i);
                using (var file = File.Create(folder + "wrong.xls")) book.Write(file);
                ui.Answers.Enqueue(folder + "wrong.xls");
                ui.Click("button28");
                Assert.Equal("Excel数据格式不对，请确认！", ui.Last);
            }
        }
    }
}
