/*
 * Exercises invoice entry in its three modes and checks the record table of InvoiceRecord.mdb
 * along with the recorded messages. Entry logs in as admin, adds claimant 李四 and picks a mode; the
 * saved lrfs column shows that mode 0 is manual entry, 1 is scan entry and 2 is reading a PDF
 * invoice. Fill sets every mandatory box except textBox4. The manual tests save with button9,
 * while the scan and PDF tests start from a line or a file. LedgerTests reuses Entry and Fill to
 * build its invoices.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace EleInvoicePrint.Tests
{
    public class InvoiceTests
    {
        /// <summary>
        /// In this line the third field is the invoice code, {0} the number and {1} the amount,
        /// followed by the date 20190707 and the check code, as the boxes filled in the scan test
        /// show.
        /// </summary>
        private const string Scan = "01,10,044001900111,{0},{1},20190707,12345678901234567890,ABCD";

        /// <summary>Logged in as admin with one claimant, in the given entry mode.</summary>
        internal static Ui Entry(int mode)
        {
            var ui = Ui.Admin();
            ClaimantTests.Add(ui, "李四", "1001", "会计", "市场部");
            ui.ChooseMode(mode);
            return ui;
        }

        internal static void Fill(Ui ui, string number)
        {
            ui.Set("comboBox5", "增值税普通发票");
            ui.Set("textBox5", "044001900111");
            ui.Set("textBox13", number);
            ui.Set("textBox14", "100.00");
            ui.Set("textBox21", "2019年07月07日");
            ui.Set("textBox23", "12345678901234567890");
            // Only the claimant's name is set here, yet the saved record carries 市场部, the
            // department of the claimant added in Entry.
            ui.Get<ComboBox>("comboBox7").SelectedItem = "李四";
        }

        private static System.Data.DataTable Records()
        {
            return Ui.Table("InvoiceRecord.mdb", "SELECT * FROM record");
        }

        /// <summary>
        /// Joins the text of the named controls with '|', so an empty box shows as nothing between
        /// two bars, as in the '||||' check.
        /// </summary>
        private static string Fields(Ui ui, params string[] names)
        {
            return string.Join("|", Array.ConvertAll(names, ui.Text));
        }

        [Fact]
        public void A_manual_invoice_is_saved_with_its_claimant_department_and_a_repeated_number_is_refused()
        {
            using (var ui = Entry(0))
            {
                Fill(ui, "12345678");
                ui.Click("button9");
                Assert.Equal("录入成功！", ui.Last);
                var row = Records().Rows[0];
                Assert.Equal("增值税普通发票|12345678|100.00|李四|市场部|admin|手工录入",
                    string.Join("|", row["fplx"], row["fphm"], row["fpje"], row["bxrm"], row["bxbm"], row["lrrm"], row["lrfs"]));
                // Only the date part of lrrq is compared, so the check does not depend on the time
                // of the save.
                Assert.Equal(DateTime.Now.Date, ((DateTime) row["lrrq"]).Date);

                // Saving the same number again is refused with the earlier record's entry date,
                // number, claimant and entering user, and no second row appears.
                ui.Click("button9");
                Assert.StartsWith("本张发票已报销过，无法再次录入！相关信息如下：\r\n录入日期：", ui.Last);
                Assert.Contains("\r\n发票号码：12345678\r\n", ui.Last);
                Assert.EndsWith("\r\n报销人员：李四\r\n录入人员：admin", ui.Last);
                Assert.Equal(1, Records().Rows.Count);
            }
        }

        [Fact]
        public void Saving_refuses_each_empty_mandatory_field_and_each_empty_ticked_item()
        {
            using (var ui = Entry(0))
            {
                foreach (var c in new[]
                {
                    new[] {"comboBox5", "发票类型"}, new[] {"textBox5", "发票代码"}, new[] {"textBox13", "发票号码"},
                    new[] {"textBox14", "发票金额"}, new[] {"textBox21", "开票日期"}, new[] {"comboBox7", "报销人名"},
                    new[] {"textBox4", "录入人名"}, new[] {"textBox23", "校验码"}
                })
                {
                    // Fill resets the form on every round, and textBox4 is set again because one
                    // case clears it.
                    Fill(ui, "1");
                    ui.Set("textBox4", "admin");
                    // For a combo box the selection is cleared as well as the text.
                    if (ui.Get<Control>(c[0]) is ComboBox box) box.SelectedIndex = -1;
                    ui.Set(c[0], "");
                    ui.Click("button9");
                    Assert.Equal("“" + c[1] + "”不能为空！", ui.Last);
                }

                ui.Set("textBox4", "admin");
                // Ticking one of these boxes makes its item mandatory, so with the item left empty
                // the save is refused, and the message goes on to the hint 若不需要录入该项.
                foreach (var c in new[]
                {
                    new[] {"checkBox7", "税率"}, new[] {"checkBox8", "税额"}, new[] {"checkBox9", "价税合计"},
                    new[] {"checkBox10", "销方名称"}, new[] {"checkBox11", "凭证号"}, new[] {"checkBox12", "票据分类"},
                    new[] {"checkBox13", "备注"}
                })
                {
                    Fill(ui, "1");
                    ui.Get<CheckBox>(c[0]).Checked = true;
                    ui.Click("button9");
                    // Unticking right after the click keeps only one optional item ticked in each
                    // round.
                    ui.Get<CheckBox>(c[0]).Checked = false;
                    Assert.StartsWith("“" + c[1] + "”不能为空！\r\n若不需要录入该项", ui.Last);
                }

                // No round in either loop may leave a row, even though every round reuses number
                // 1.
                Assert.Equal(0, Records().Rows.Count);
            }
        }

        [Fact]
        public void Voucher_number_steps_up_only_when_both_options_are_ticked_and_the_notice_can_be_silenced()
        {
            using (var ui = Entry(0))
            {
                // With checkBox11 and checkBox15 ticked, textBox17 stays at 7 after the save. Only
                // after checkBox16 is also ticked does the next save step it to 8.
                ui.Get<CheckBox>("checkBox11").Checked = true;
                ui.Get<CheckBox>("checkBox15").Checked = true;
                Fill(ui, "1");
                ui.Set("textBox17", "7");
                ui.Click("button9");
                Assert.Equal("7", ui.Text("textBox17"));
                ui.Get<CheckBox>("checkBox16").Checked = true;
                Fill(ui, "2");
                ui.Click("button9");
                Assert.Equal("8", ui.Text("textBox17"));
                Assert.DoesNotContain("录入成功！", ui.Messages);
                Assert.Equal(2, Records().Rows.Count);
            }
        }

        [Fact]
        public void A_scanned_line_fills_the_invoice_computes_tax_and_saves()
        {
            using (var ui = Entry(1))
            {
                // With rate index 0, an amount of 100.00 gives tax 13.00 and a total of 113.00,
                // and textBox1 is emptied once the line is read.
                ui.Get<ComboBox>("comboBox6").SelectedIndex = 0;
                ui.Set("textBox1", string.Format(Scan, "12345678", "100.00"));
                ui.Enter("textBox1");
                Assert.Equal("增值税电子普通发票|044001900111|12345678|100.00|2019年07月07日|12345678901234567890|13.00|113.00|",
                    Fields(ui, "comboBox5", "textBox5", "textBox13", "textBox14", "textBox21", "textBox23", "textBox15",
                        "textBox22", "textBox1"));
                ui.Get<ComboBox>("comboBox7").SelectedItem = "李四";
                ui.Click("button9");
                Assert.Equal("扫码录入", Records().Rows[0]["lrfs"]);

                // With checkBox14 ticked, the scan itself saves the second row with no click on
                // button9. With checkBox1 ticked, the total is rounded to one decimal and the tax
                // is the total minus the amount: 100.08 × 1.13 = 113.0904 → 113.10, tax 13.02.
                ui.Get<CheckBox>("checkBox14").Checked = true;
                ui.Get<CheckBox>("checkBox1").Checked = true;
                ui.Set("textBox1", string.Format(Scan, "22222222", "100.08"));
                ui.Enter("textBox1");
                Assert.Equal("13.02|113.10", Fields(ui, "textBox15", "textBox22"));
                Assert.Equal("22222222", Records().Rows[1]["fphm"]);
            }
        }

        [Fact]
        public void Scanning_reports_a_repeated_number_a_short_line_and_a_user_without_the_right()
        {
            using (var ui = Entry(1))
            {
                // The number is saved by hand first, so scanning it afterwards is reported as
                // already reimbursed.
                Fill(ui, "12345678");
                ui.Click("button9");
                ui.Set("textBox1", string.Format(Scan, "12345678", "100.00"));
                ui.Enter("textBox1");
                Assert.StartsWith("本张发票已报销过！相关信息如下：", ui.Last);
                ui.Get<ComboBox>("comboBox6").SelectedIndex = 0;
                // The lines are cut short after the date, carry the letter O in the amount, and
                // carry a dashed date, in that order; each must fail to read.
                foreach (var line in new[]
                {
                    "01,10,044001900111,12345678,100.00,20190707", string.Format(Scan, "33333333", "1OO.00"),
                    string.Format(Scan, "33333333", "100.00").Replace("20190707", "2019-07-07")
                })
                {
                    ui.Set("textBox1", line);
                    ui.Enter("textBox1");
                    Assert.StartsWith("获取二维码信息失败！", ui.Last);
                }

                // button40 logs admin out. User 002 has N as its second right letter, and the
                // refusal shows that this letter is scan entry.
                ui.Click("button40");
                LoginTests.AddUser("002", "张三", "1", "", "YNYY");
                ui.Login("002", "1");
                ui.Set("textBox1", string.Format(Scan, "33333333", "100.00"));
                ui.Enter("textBox1");
                Assert.Equal("张三\r\n当前用户没有扫描录入权限，请联系管理员确认！", ui.Last);
                Assert.Equal(1, Records().Rows.Count);
            }
        }

        [Fact]
        public void Manual_entry_recomputes_tax_takes_only_a_number_and_picks_the_date()
        {
            using (var ui = Entry(0))
            {
                ui.Set("textBox14", "200");
                ui.Get<ComboBox>("comboBox6").SelectedIndex = 0;
                Assert.Equal("26.00|226.00", Fields(ui, "textBox15", "textBox22"));
                ui.Get<CheckBox>("checkBox1").Checked = true;
                // With checkBox1 ticked, 100.01 × 1.13 = 113.0113 is rounded to 113.00, and the
                // tax becomes 113.00 − 100.01 = 12.99.
                ui.Type("textBox14", "100.01");
                Assert.Equal("12.99|113.00", Fields(ui, "textBox15", "textBox22"));

                // Each case is a key and whether the key press ends up handled, which means
                // refused. A digit passes, a letter is refused, and a dot is refused while the box
                // already holds 100.01.
                foreach (var c in new[] {"5:False", "a:True", ".:True"})
                {
                    var key = new KeyPressEventArgs(c[0]);
                    ui.Raise("textBox14", "OnKeyPress", key);
                    Assert.Equal(c.Substring(2), key.Handled.ToString());
                }

                // An amount that does not parse leaves both tax boxes empty, and they stay empty
                // when the rate changes.
                ui.Type("textBox14", "1OO");
                Assert.Equal("|", Fields(ui, "textBox15", "textBox22"));
                ui.Get<ComboBox>("comboBox6").SelectedIndex = 1;
                Assert.Equal("|", Fields(ui, "textBox15", "textBox22"));

                // Clicking the date box shows dateTimePicker2, and closing the picker copies its
                // text into textBox21 and shows the box again.
                ui.Raise("textBox21", "OnClick", EventArgs.Empty);
                var picker = ui.Get<DateTimePicker>("dateTimePicker2");
                Assert.True(picker.Visible);
                picker.Value = new DateTime(2019, 7, 7);
                ui.Raise("dateTimePicker2", "OnCloseUp", EventArgs.Empty);
                Assert.Equal(picker.Text, ui.Text("textBox21"));
                Assert.True(ui.Get<TextBox>("textBox21").Visible);

                ui.Click("button2");
                Assert.Equal("||||", Fields(ui, "textBox14", "textBox15", "textBox22", "textBox21", "comboBox6"));
            }
        }

        [Fact]
        public void Manual_entry_is_refused_while_typing_for_a_user_without_the_right()
        {
            Ui.Clean();
            new Ui().Dispose();
            LoginTests.AddUser("002", "张三", "1", "", "NYYY");
            using (var ui = new Ui())
            {
                ui.Login("002", "1");
                // Rights NYYY lack manual entry, so typing into the number box is refused at once
                // and the box stays empty.
                ui.Type("textBox13", "1234");
                Assert.Equal("张三\r\n您没有手工录入权限，请联系管理员确认！", ui.Last);
                Assert.Equal("", ui.Text("textBox13"));
            }
        }

        [Fact]
        public void A_pdf_invoice_with_a_qr_code_fills_the_entry_page_and_saves()
        {
            using (var ui = Entry(2))
            {
                // The PDF holds a QR code of the scan line. Unlike a scanned line, it leaves the
                // date in textBox21 as 20190707.
                File.WriteAllBytes(Ui.Dir + "qr.pdf", PdfMaker.QrPdf(string.Format(Scan, "12345678", "100.00")));
                ui.Answers.Enqueue(Ui.Dir + "qr.pdf");
                ui.Click("button48");
                Assert.Equal("增值税电子普通发票|044001900111|12345678|100.00|20190707|12345678901234567890",
                    Fields(ui, "comboBox5", "textBox5", "textBox13", "textBox14", "textBox21", "textBox23"));
                ui.Get<ComboBox>("comboBox7").SelectedItem = "李四";
                ui.Click("button9");
                Assert.Equal("录入成功！", ui.Last);
                Assert.Equal("读取PDF发票", Records().Rows[0]["lrfs"]);
            }
        }

        [Fact]
        public void A_pdf_invoice_without_a_qr_code_fills_the_entry_page_from_its_text()
        {
            using (var ui = Entry(2))
            {
                // This PDF has text only, and the code, number, date, check code, rate, amount,
                // tax, total and seller name in textBox19 are all taken from these lines.
                File.WriteAllBytes(Ui.Dir + "text.pdf", PdfMaker.TextPdf(new[]
                {
                    "广东增值税电子普通发票", "发票代码：044001900111", "发票号码：12345678", "开票日期：2019年07月07日",
                    "校验码：12345678901234567890", "办公用品 1 100.00 13% 13.00", "合 计 ￥100.00 ￥13.00",
                    "价税合计（大写） 壹佰壹拾叁元整 （小写）￥113.00", "名称：某某科技有限公司"
                }));
                ui.Answers.Enqueue(Ui.Dir + "text.pdf");
                ui.Click("button48");
                Assert.Equal("增值税电子普通发票|044001900111|12345678|2019年07月07日|12345678901234567890|13%|100.00|13.00|113.00|某某科技有限公司",
                    Fields(ui, "comboBox5", "textBox5", "textBox13", "textBox21", "textBox23", "comboBox6", "textBox14",
                        "textBox15", "textBox22", "textBox19"));
            }
        }

        [Fact]
        public void A_pdf_that_is_no_invoice_or_no_pdf_is_refused()
        {
            using (var ui = Entry(2))
            {
                // A PDF without invoice text fails at reading, and a file that is not a PDF fails
                // at loading; neither fills the number box.
                File.WriteAllBytes(Ui.Dir + "receipt.pdf", PdfMaker.TextPdf(new[] {"收据", "金额：100.00"}));
                File.WriteAllText(Ui.Dir + "broken.pdf", "no pdf");
                ui.Answers.Enqueue(Ui.Dir + "receipt.pdf");
                ui.Click("button48");
                Assert.StartsWith("读取发票信息失败！", ui.Last);
                ui.Answers.Enqueue(Ui.Dir + "broken.pdf");
                ui.Click("button48");
                Assert.StartsWith("加载PDF电子发票文件失败!", ui.Last);
                Assert.Equal("", ui.Text("textBox13"));
            }
        }
    }
}
