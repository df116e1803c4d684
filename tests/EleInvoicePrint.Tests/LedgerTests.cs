/*
 * Checks the ledger page that queries, deletes, exports, backs up and restores saved invoice
 * records. Ledger builds the shared start with two claimants and three saved invoices: numbers 1
 * and 2 for 李四, number 3 for 王五. Query clicks the query button, then pumps until that button is
 * enabled again and a new message has arrived, so each assertion sees a finished query. Pick sets
 * a date box through its picker.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using Xunit;

namespace EleInvoicePrint.Tests
{
    public class LedgerTests
    {
        /// <summary>Admin with three invoices: two of 李四 (市场部), one of 王五 (销售部).</summary>
        private static Ui Ledger()
        {
            var ui = InvoiceTests.Entry(0);
            ClaimantTests.Add(ui, "王五", "1002", "出纳", "销售部");
            ui.Get<CheckBox>("checkBox15").Checked = true;
            // Each entry is number:claimant; Fill resets the boxes before the claimant is chosen.
            foreach (var invoice in new[] {"1:李四", "2:李四", "3:王五"})
            {
                InvoiceTests.Fill(ui, invoice.Split(':')[0]);
                ui.Get<ComboBox>("comboBox7").SelectedItem = invoice.Split(':')[1];
                ui.Click("button9");
            }

            return ui;
        }

        private static void Query(Ui ui)
        {
            // The message count is taken before the click, so the wait ends only on a message
            // added after it.
            var count = ui.Messages.Count;
            ui.Click("button21");
            ui.PumpUntil(() => ui.Get<Button>("button21").Enabled && ui.Messages.Count > count);
        }

        /// <summary>
        /// Acts like a user choosing a day: a left click on the box, a value set on the picker,
        /// then the picker's close-up event.
        /// </summary>
        private static void Pick(Ui ui, string picker, string box, DateTime day)
        {
            ui.Raise(box, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            ui.Get<DateTimePicker>(picker).Value = day;
            ui.Raise(picker, "OnCloseUp", EventArgs.Empty);
        }

        private static int Count()
        {
            return Ui.Table("InvoiceRecord.mdb", "SELECT * FROM record").Rows.Count;
        }

        [Fact]
        public void The_ledger_is_queried_by_date_range_and_by_each_filled_box_and_reset()
        {
            using (var ui = Ledger())
            {
                // With cross-thread checks on, any control touched from another thread throws, and
                // the queries below run under that check. The final assert shows that the flag is
                // still on afterwards.
                Control.CheckForIllegalCrossThreadCalls = true;
                Pick(ui, "dateTimePicker1", "textBox9", DateTime.Today);
                Pick(ui, "dateTimePicker3", "textBox11", DateTime.Today);
                Query(ui);
                Assert.Equal("查询到3条记录！", ui.Last);
                Assert.Equal("  查询到3条记录", ui.Get<ToolStripStatusLabel>("toolStripStatusLabel5").Text);
                var grid = ui.Get<DataGridView>("dataGridView1");
                Assert.Equal("发票号码", grid.Columns["fphm"].HeaderText);

                // Each case is box:value:expected count. The box is emptied right after its query,
                // so filters never combine. 王五 matches one invoice, 市场部 two, number 2 one, and
                // entering user admin all three.
                foreach (var c in new[] {"textBox12:王五:1", "comboBox10:市场部:2", "textBox34:2:1", "textBox37:admin:3"})
                {
                    var f = c.Split(':');
                    ui.Set(f[0], f[1]);
                    Query(ui);
                    ui.Set(f[0], "");
                    Assert.Equal("查询到" + f[2] + "条记录！", ui.Last);
                }

                // A start day after today, or a range that ends yesterday, finds nothing.
                Pick(ui, "dateTimePicker1", "textBox9", DateTime.Today.AddDays(1));
                Query(ui);
                Assert.Equal("未查询到匹配的记录！", ui.Last);
                Assert.Equal("未查到匹配数据", ui.Get<ToolStripStatusLabel>("toolStripStatusLabel5").Text);
                Pick(ui, "dateTimePicker1", "textBox9", DateTime.Today.AddDays(-1));
                Pick(ui, "dateTimePicker3", "textBox11", DateTime.Today.AddDays(-1));
                Query(ui);
                Assert.Equal("未查询到匹配的记录！", ui.Last);

                // button22 empties both date boxes and detaches the grid's data source.
                ui.Click("button22");
                Assert.Equal("", ui.Text("textBox9") + ui.Text("textBox11"));
                Assert.Null(grid.DataSource);
                Assert.True(Control.CheckForIllegalCrossThreadCalls);
            }
        }

        [Fact]
        public void Deleting_rows_asks_first_and_needs_the_right()
        {
            using (var ui = Ledger())
            {
                Query(ui);
                var grid = ui.Get<DataGridView>("dataGridView1");
                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                // The first delete is answered No and removes nothing. The second click has no
                // queued answer and deletes the one selected row from both the table and the grid.
                ui.Answers.Enqueue(DialogResult.No);
                ui.Click("button24");
                Assert.Equal(3, Count());
                ui.Click("button24");
                Assert.Equal("已成功删除1条记录", ui.Last);
                Assert.Equal(2, Count());
                Assert.Equal(2, grid.RowCount);

                ui.Click("button40");
                // Rights YYYN have N as the fourth letter, and the refusal shows that this letter
                // is deleting.
                LoginTests.AddUser("002", "张三", "1", "", "YYYN");
                ui.Login("002", "1");
                Query(ui);
                ui.Click("button24");
                Assert.Equal("你没有删除记录的权限，请联系管理员！", ui.Last);
                Assert.Equal(2, Count());
            }
        }

        [Fact]
        public void The_query_grid_exports_to_a_time_stamped_workbook()
        {
            var folder = Ui.Dir + "report/";
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            DateTime before;
            using (var ui = Ledger())
            {
                Query(ui);
                ui.Answers.Enqueue(folder);
                // The file name stamp is cut to whole seconds, so the lower bound is taken one
                // second early.
                before = DateTime.Now.AddSeconds(-1);
                ui.Click("button41");
            }

            var file = Assert.Single(Directory.GetFiles(folder));
            var stamp = DateTime.ParseExact(Path.GetFileNameWithoutExtension(file).Substring("Report".Length),
                "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            Assert.InRange(stamp, before, DateTime.Now);
            using (var stream = File.OpenRead(file))
            {
                var sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                Assert.Equal("发票号码", sheet.GetRow(0).GetCell(3).StringCellValue);
                // LastRowNum is zero-based, so 3 means header row 0 plus the three records.
                Assert.Equal(3, sheet.LastRowNum);
            }
        }

        [Fact]
        public void The_ledger_is_backed_up_and_restored_keeping_the_replaced_one()
        {
            var folder = Ui.Dir + "copies/";
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            using (var ui = Ledger())
            {
                // Answering No backs up into bakup/手动备份 under Ui.Dir. Answering Yes asks for a
                // folder and writes the backup there.
                ui.Answers.Enqueue(DialogResult.No);
                ui.Click("button25");
                Assert.Equal("数据库备份成功！", ui.Last);
                var backup = Assert.Single(Directory.GetFiles(Ui.Dir + "bakup/手动备份", "InvoiceRecord_*.mdb"));
                ui.Answers.Enqueue(DialogResult.Yes);
                ui.Answers.Enqueue(folder);
                ui.Click("button25");
                Assert.Single(Directory.GetFiles(folder, "InvoiceRecord_*.mdb"));

                // A fourth record is saved first, so the restore can be seen to bring the count
                // back to three.
                InvoiceTests.Fill(ui, "4");
                ui.Click("button9");
                Assert.Equal(4, Count());
                ui.Answers.Enqueue(DialogResult.Yes);
                ui.Answers.Enqueue(backup);
                ui.Click("button26");
                Assert.Contains("数据库恢复成功！\r\n软件即将重启！", ui.Messages);
                Assert.Equal(3, Count());
                // The restore keeps the replaced database in bakup/自动备份, and that copy still holds
                // the four rows.
                var replaced = Assert.Single(Directory.GetFiles(Ui.Dir + "bakup/自动备份"));
                Assert.Equal(4, Ui.Table("bakup/自动备份/" + Path.GetFileName(replaced), "SELECT * FROM record").Rows.Count);
            }
        }
    }
}
