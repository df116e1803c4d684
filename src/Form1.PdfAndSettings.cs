/*
 * Backs a set of main-form event handlers. They load a user's fields from a grid row, compute tax
 * and the gross total from a rate and a net amount, mail a stored password back to its registered
 * address, save option checkboxes as Y/N config values, draw two list boxes by hand, and fill the
 * invoice fields from a chosen PDF. The PDF import works in two passes. First it decodes a QR code
 * from the first image on each page and splits the text on commas. Then it parses the page text
 * line by line. The QR text, kept in a local, decides whether the text pass may overwrite the
 * code, number, date and check-code fields.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Management;
using System.Media;
using System.Windows.Forms;
using Spire.Pdf;
using System.Drawing.Drawing2D;

namespace EleInvoicePrint
{
    public partial class Form1 : Form
    {
        #region 用户管理：选中用户、清空
        /// <summary>
        /// Copies the first selected row into the user edit fields: columns 0–3 go to the text
        /// boxes and columns 4–7 are Y/N flags for checkBox3–checkBox6, so the grid's column order
        /// must match this layout.
        /// </summary>
        private void dataGridView3_MouseClick(object sender, MouseEventArgs e)
        {
            if (dataGridView3.SelectedRows.Count > 0) {
                //获取当前记录的工号
                textBox36.Text = dataGridView3.SelectedRows[0].Cells[0].Value.ToString().Trim();
                //获取当前记录的姓名
                textBox35.Text = dataGridView3.SelectedRows[0].Cells[1].Value.ToString().Trim();
                //获取当前记录的密码
                textBox33.Text = dataGridView3.SelectedRows[0].Cells[2].Value.ToString().Trim();
                //获取当前记录的邮箱
                textBox40.Text = dataGridView3.SelectedRows[0].Cells[3].Value.ToString().Trim();
                
                // Only an exact "Y" after trimming ticks a box; "N", lowercase "y" or any other
                // text leaves it unticked.
                if (dataGridView3.SelectedRows[0].Cells[4].Value.ToString().Trim().Equals("Y")) {
                    checkBox3.Checked = true;
                } else {
                    checkBox3.Checked = false;
                }
                if (dataGridView3.SelectedRows[0].Cells[5].Value.ToString().Trim().Equals("Y")) {
                    checkBox4.Checked = true;
                } else {
                    checkBox4.Checked = false;
                }
                if (dataGridView3.SelectedRows[0].Cells[6].Value.ToString().Trim().Equals("Y")) {
                    checkBox5.Checked = true;
                } else {
                    checkBox5.Checked = false;
                }
                if (dataGridView3.SelectedRows[0].Cells[7].Value.ToString().Trim().Equals("Y")) {
                    checkBox6.Checked = true;
                } else {
                    checkBox6.Checked = false;
                }
            }
        }

        /// <summary>
        /// Resets the user edit fields and unbinds dataGridView3, so the grid stays empty until
        /// something binds a source to it again.
        /// </summary>
        private void button44_Click(object sender, EventArgs e)
        {
            textBox36.Clear();
            textBox35.Clear();
            textBox33.Clear();
            textBox40.Clear();
            checkBox3.Checked = false;
            checkBox4.Checked = false;
            checkBox5.Checked = false;
            checkBox6.Checked = false;
            dataGridView3.DataSource = null;
        }
        #endregion

        #region 官网链接、税额计算与金额输入
        /// <summary>
        /// Marks the clicked link as visited, then opens its LinkData string through the shell; a
        /// null or empty LinkData shows a message instead of starting a process.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //指定链接在访问后颜色要变化
            linkLabel1.Links[linkLabel1.Links.IndexOf(e.Link)].Visited = true;
            string linkAddress = e.Link.LinkData as string;
            if (string.IsNullOrEmpty(linkAddress))
            {
                MessageBox.Show("没有链接地址！");
            }
            else
            {
                Process.Start(linkAddress);
            }
        }

        /// <summary>
        /// Turns the selected rate into a fraction, then fills tax (textBox15) and gross total
        /// (textBox22) from the net amount in textBox14; if the rate box is blank or the net amount
        /// does not parse, nothing changes.
        /// </summary>
        private void comboBox6_SelectedIndexChanged(object sender, EventArgs e)
        {
            float tax = 0;
            float taxRate = 0;
            string content = "";
            int idx = 0;

            if (!comboBox6.Text.Trim().Equals(string.Empty)) {
                // The non-taxable item maps to a rate of 0, so tax becomes 0.00 and the total
                // equals the net amount.
                if (comboBox6.Text.Trim().Equals("不征税")) {
                    taxRate = 0;
                } else {
                    idx = comboBox6.Text.LastIndexOf("%");
                    // The text before the last '%' must be a whole number; for example "13%" gives
                    // idx 2, parses 13, and yields 0.13.
                    taxRate = int.Parse(comboBox6.Text.Substring(0, idx)) / 100f;
                }

                //当不含税金额不为空时则根据税率与不含税金额计算税额
                if (float.TryParse(textBox14.Text.Trim(), out tax)) {
                    // The TryParse result is discarded and the net amount is parsed again; tax =
                    // rate × net, shown with two decimals, for example 0.13 × 10.61 = 1.3793 shown
                    // as "1.38".
                    tax = taxRate * float.Parse(textBox14.Text.Trim());
                    textBox15.Text = tax.ToString("f2");
                    // The same variable now holds the gross total, net plus unrounded tax: 10.61 +
                    // 1.3793 = 11.9893, formatted as "11.99".
                    tax = tax + float.Parse(textBox14.Text.Trim());
                    content = tax.ToString("f2");
                    idx = content.IndexOf(".");
                    // With the "f2" format, idx + 2 is the second decimal digit (the cents); for
                    // "11.99", idx is 2 and the digit at 4 is "9".
                    string v = content.Substring(idx + 2, 1);
                    // With checkBox1 ticked, a cents digit of 9 rounds the total up by 0.01 and a
                    // 1 rounds it down by 0.01, and tax is then taken again as total minus net so
                    // the two stay consistent. For example, 11.9893 + 0.01 gives "12.00", and tax
                    // becomes 12.00 − 10.61 = 1.39.
                    if (checkBox1.Checked) {
                        if (v.Equals("9")) {
                            textBox22.Text = (tax + 0.01).ToString("f2");
                            textBox15.Text = (float.Parse(textBox22.Text) - float.Parse(textBox14.Text.Trim())).ToString("f2");
                        } else if (v.Equals("1")) {
                            textBox22.Text = (tax - 0.01).ToString("f2");
                            textBox15.Text = (float.Parse(textBox22.Text) - float.Parse(textBox14.Text.Trim())).ToString("f2");
                        } else {
                            // Every other cents digit keeps the plain two-decimal total.
                            textBox22.Text = content;
                        }
                    } else {
                        textBox22.Text = content;
                    }
                }
            }
        }

        /// <summary>
        /// Filters keystrokes for the net amount: digits, backspace and '.' reach the box and every
        /// other key is swallowed by setting Handled.
        /// </summary>
        private void textBox14_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只允许键入数字
            if (e.KeyChar < '0' || e.KeyChar > '9') {
                if (e.KeyChar != '\b' && e.KeyChar != '.') //允许输入一个小数点且只能是一个
                {
                    e.Handled = true;
                }
            }
            // A dot is judged by appending it to the end of the current text, whatever the caret
            // position.
            if (e.KeyChar == '.') {
                // An empty box refuses a leading dot.
                if (textBox14.Text.Length <= 0) {
                    e.Handled = true;        //小数点不能在第一位
                    return;
                }
                float f;
                float oldf;
                bool oldParsed = false;
                // A dot is refused only when the current text parses but text plus dot does not.
                // For example, "12.5" becomes "12.5.", which fails, so the dot is blocked. If the
                // current text already fails to parse, the dot passes.
                oldParsed = float.TryParse(textBox14.Text, out oldf);
                bool newParsed = float.TryParse(textBox14.Text + e.KeyChar, out f);
                if (!newParsed) {
                    if (oldParsed) {
                        e.Handled = true;
                    } else {
                        e.Handled = false;
                    }
                }
            }
        }
        #endregion

        #region 邮箱找回密码
        /// <summary>
        /// Recovers a password by email. The address must be non-empty and contain '@', and the
        /// mailbox password must be non-empty. Each failed check shows a message and returns before
        /// any database access.
        /// </summary>
        private void button46_Click(object sender, EventArgs e)
        {
            if (textBox26.Text.Trim().Equals(string.Empty)) {
                MessageBox.Show("请输入用于接收密码的邮箱！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            } else {
                if (!textBox26.Text.Trim().Contains("@")) {
                    MessageBox.Show("邮箱地址格式不对！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (textBox10.Text.Trim().Equals(string.Empty)) {
                    MessageBox.Show("请输入邮箱密码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // A fresh AccessHelp is created for this one lookup and the field is cleared right
            // after, so no helper stays on the form between calls.
            myAccessHelp = new AccessHelper.AccessHelp();
            //找密码
            string psw = myAccessHelp.AccurateGetTabOneRecord(this.SoftwareConfDbFullName, this.DbPsw, "userPsw", "userMsg", "userEmail", textBox26.Text.Trim());
            myAccessHelp = null;
            // An empty result from the lookup means the address is not registered; no mail is
            // sent.
            if (psw.Equals(string.Empty)) {
                MessageBox.Show("此邮箱未在本系统中注册，请确认！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MailMsgClass mmc = new MailMsgClass();
            // The entered address is both sender and recipient, and the mailbox password the user
            // typed is used as the sender's password, so the password is sent only to the
            // registered mailbox itself.
            mmc.fromEmail = mmc.toEmail = textBox26.Text.Trim();
            mmc.fromEmailPwd = textBox10.Text.Trim();
            mmc.subject = this.Text + "密码找回";
            // The body embeds the form title and the password that was found.
            mmc.body = "亲爱的用户：\r\n您好！感谢您使用" + this.Text + "，您的密码为：" + psw + "\r\n更多快捷办公软件请访问示例工作室官网： www.studio.example";
            SendMail(mmc);
        }

        /// <summary>
        /// Adding tabPage2 back to tabControl1 by setting its Parent makes the tab visible again,
        /// and selecting it switches to that tab.
        /// </summary>
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tabPage2.Parent = tabControl1;
            tabControl1.SelectedTab = tabPage2;
        }

        /// <summary>
        /// Shows a reminder that some mail services need third-party client access turned on before
        /// sending can work.
        /// </summary>
        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show("163邮箱，qq邮箱默认未开通第三方邮箱，请自行到QQ邮箱或163邮箱中开通。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Generates a code image at exactly pictureBox1's size from a fixed link string and shows
        /// it in that box.
        /// </summary>
        private void button45_Click(object sender, EventArgs e)
        {
            string str = "http://wpa.qq.com/msgrd?v=3&uin=123456789&site=qq&menu=yes";
            this.pictureBox1.Image = DemoQrCode.BarcodeHelper.Generate1(str, this.pictureBox1.Width, this.pictureBox1.Height);
        }
        
        private void button47_Click(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Opens a fixed web address through the shell.
        /// </summary>
        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("www.studio.example");
        }

        /// <summary>
        /// Owner-draws listBox4 items. Background and focus are drawn before the index check, so a
        /// paint with index −1 still clears the area. Text is centred vertically within the item
        /// bounds using the state's ForeColor, which follows selection highlighting.
        /// </summary>
        private void listBox4_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();
            if (e.Index < 0) return;
            StringFormat strFmt = new StringFormat();
            strFmt.LineAlignment = StringAlignment.Center;
            SolidBrush brush = new SolidBrush(e.ForeColor);
            e.Graphics.DrawString(listBox4.Items[e.Index].ToString(), e.Font, brush, e.Bounds, strFmt);
            // The brush and format are created and disposed on every item paint, so no GDI objects
            // are kept between paints.
            brush.Dispose();
            strFmt.Dispose();
        }

        /// <summary>
        /// Adds 6 pixels to each measured item height; MeasureItem is raised only when the list box
        /// uses variable-height owner draw.
        /// </summary>
        private void listBox4_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight += 6;
        }

        /// <summary>
        /// Same drawing as listBox4, applied to listBox3's items.
        /// </summary>
        private void listBox3_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();
            if (e.Index < 0) return;
            StringFormat strFmt = new StringFormat();
            strFmt.LineAlignment = StringAlignment.Center;
            SolidBrush brush = new SolidBrush(e.ForeColor);
            e.Graphics.DrawString(listBox3.Items[e.Index].ToString(), e.Font, brush, e.Bounds, strFmt);
            brush.Dispose();
            strFmt.Dispose();
        }

        private void listBox3_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight += 6;
        }

        /// <summary>
        /// Copies the clicked item into textBox16; a null selection or empty item text leaves the
        /// box unchanged.
        /// </summary>
        private void listBox3_Click(object sender, EventArgs e)
        {
            if (listBox3.SelectedItem != null && !listBox3.SelectedItem.ToString().Equals(string.Empty)) {
                textBox16.Text = listBox3.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Copies the clicked item into textBox39 under the same null/empty rule as listBox3.
        /// </summary>
        private void listBox4_Click(object sender, EventArgs e)
        {
            if (listBox4.SelectedItem != null && !listBox4.SelectedItem.ToString().Equals(string.Empty)) {
                textBox39.Text = listBox4.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Re-attaching tabPage3 to tabControl1 shows that tab but does not select it.
        /// </summary>
        private void statusStrip1_DoubleClick_1(object sender, EventArgs e)
        {
            tabPage3.Parent = tabControl1;
        }

        /// <summary>
        /// Checks the chosen input mode against the operator's manual or scan permission. On denial
        /// it clears the selection and returns before the timer starts. Any other choice, including
        /// none, starts timer1.
        /// </summary>
        private void comboBox8_DropDownClosed(object sender, EventArgs e)
        {
            if (comboBox8.Text.Trim().Equals("手工录入")) {
                if (!opUserMsg.fmanInputPermission) {
                    MessageBox.Show("你没有手工录入发票信息的权限，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    comboBox8.SelectedIndex = -1;
                    return;
                }
            } else if (comboBox8.Text.Trim().Equals("扫码录入")) {
                if (!opUserMsg.fscanInputPermission) {
                    MessageBox.Show("你没有扫码录入发票信息的权限，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    comboBox8.SelectedIndex = -1;
                    return;
                }
            }
            // timer1 fires every 500 ms; both Enabled and Start() switch it on.
            this.timer1.Interval = 500;
            this.timer1.Enabled = true;
            this.timer1.Start();
        }

        /// <summary>
        /// Click is raised after the checkbox has toggled, so the value written is the new state;
        /// each handler in this group stores Y or N under its own config key.
        /// </summary>
        private void checkBox7_Click(object sender, EventArgs e)
        {
            if (checkBox7.Checked) {
                SystemConfigHelper.WriteConfigData("ItemsSet_sl", "Y");
            } else {
                SystemConfigHelper.WriteConfigData("ItemsSet_sl", "N");
            }
        }

        private void checkBox8_Click(object sender, EventArgs e)
        {
            if (checkBox8.Checked) {
                SystemConfigHelper.WriteConfigData("ItemsSet_se", "Y");
            } else {
                SystemConfigHelper.WriteConfigData("ItemsSet_se", "N");
            }
        }

        private void checkBox9_Click(object sender, EventArgs e)
        {
            if (checkBox9.Checked) {
                SystemConfigHelper.WriteConfigData("ItemsSet_jshj", "Y");
            } else {
                SystemConfigHelper.WriteConfigData("ItemsSet_jshj", "N");
            }
        }

        private void checkBox10_Click(object sender, EventArgs e)
        {
            if (checkBox10.Checked) {
                SystemConfigHelper.WriteConfigData("ItemsSet_xfmc", "Y");
            } else {
                SystemConfigHelper.WriteConfigData("ItemsSet_xfmc", "N");
            }
        }

        private void checkBox11_Click(object sender, EventArgs e)
        {
            if (checkBox11.Checked) {
                SystemConfigHelper.WriteConfigData("ItemsSet_pzh", "Y");
            } else {
                SystemConfigHelper.WriteConfigData("ItemsSet_pzh", "N");
            }
        }

        private void checkBox12_Click(object sender, EventArgs e)
        {
            if (checkBox12.Checked) {
                SystemConfigHelper.WriteConfigData("ItemsSet_pjfl", "Y");
            } else {
                SystemConfigHelper.WriteConfigData("ItemsSet_pjfl", "N");
            }
        }

        private void checkBox13_Click(object sender, EventArgs e)
        {
            if (checkBox13.Checked) {
                SystemConfigHelper.WriteConfigData("ItemsSet_bz", "Y");
            } else {
                SystemConfigHelper.WriteConfigData("ItemsSet_bz", "N");
            }
        }

        private void checkBox14_Click(object sender, EventArgs e)
        {
            if (checkBox14.Checked) {
                SystemConfigHelper.WriteConfigData("AutoSave", "Y");
            } else {
                SystemConfigHelper.WriteConfigData("AutoSave", "N");
            }
        }

        private void checkBox15_Click(object sender, EventArgs e)
        {
            if (checkBox15.Checked) {
                SystemConfigHelper.WriteConfigData("NotNotifyAfterSave", "Y");
            } else {
                SystemConfigHelper.WriteConfigData("NotNotifyAfterSave", "N");
            }
        }

        private void checkBox16_Click(object sender, EventArgs e)
        {
            if (checkBox16.Checked) {
                SystemConfigHelper.WriteConfigData("VouchersNoAdd", "Y");
            } else {
                SystemConfigHelper.WriteConfigData("VouchersNoAdd", "N");
            }
        }

        /// <summary>
        /// Loads the first selected row into three text boxes and comboBox11; when the grid is not
        /// in full-row selection, SelectedRows can be empty and nothing is copied.
        /// </summary>
        private void dataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView2.SelectedRows.Count > 0) {
                textBox20.Text = dataGridView2.SelectedRows[0].Cells[0].Value.ToString().Trim();
                textBox24.Text = dataGridView2.SelectedRows[0].Cells[1].Value.ToString().Trim();
                textBox25.Text = dataGridView2.SelectedRows[0].Cells[2].Value.ToString().Trim();
                comboBox11.Text = dataGridView2.SelectedRows[0].Cells[3].Value.ToString().Trim();
            }
        }

        /// <summary>
        /// Clears status label 5 when the user moves to any tab other than tabPage1; it is left
        /// alone while tabPage1 is shown or when it is already empty.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!toolStripStatusLabel5.Text.Trim().Equals(string.Empty)) {
                if (tabControl1.SelectedTab != tabPage1) {
                    toolStripStatusLabel5.Text = string.Empty;
                }
            }
        }

        private void label76_Click(object sender, EventArgs e)
        {
            MessageBox.Show("软件更新日期为：2019-07-07", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Imports an electronic invoice PDF into the entry fields, first from a QR code and then
        /// from the extracted page text.
        /// </summary>
        private void button48_Click(object sender, EventArgs e)
        {
            string fileFullName = string.Empty;

            // The button2 handler runs before the file dialog opens, so its effect happens even if
            // the user then cancels.
            button2_Click(null, null);

            // The dialog is disposed on both paths, and cancelling returns before any PDF work.
            OpenFileDialog openfile = new OpenFileDialog() { Title = "选择PDF格式电子发票文件", Filter = "PDF电子发票(*.pdf;*PDF)|*.pdf;*.PDF" };
            if (openfile.ShowDialog() == DialogResult.OK) {           //表示OK按钮被按下
                fileFullName = openfile.FileName;                         //PDF文件名
                openfile.Dispose();
            } else {
                openfile.Dispose();
                return;
            }

            string content = "";
            string strpdf = "";
            // A load failure shows the exception text and returns before any page is read.
            PdfDocument pdf = new PdfDocument();
            try {
                pdf.LoadFromFile(fileFullName);
            } catch (Exception ex) {
                MessageBox.Show("加载PDF电子发票文件失败!\r\n" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Only the first image on each page is decoded. Content is reassigned on every page
            // that has images, so it ends up holding the result from the last such page.
            for (int pageIndex = 0; pageIndex < pdf.Pages.Count; pageIndex++) {
                //提取图片
                System.Drawing.Image[] images = pdf.Pages[pageIndex].ExtractImages();

                //判断同发票中第一个图片上是否有二维码，并且读取发票基本信息

                //遍历提取出的图片
                if (images != null && images.Length > 0) {
                    // The image is re-encoded as PNG into a memory stream for ReadQRCode, and then
                    // every extracted image on the page is disposed.
                    MemoryStream ms = new MemoryStream();
                    images[0].Save(ms, ImageFormat.Png);
                    content = ReadQRCode(ms);
                    ms.Flush();
                    ms.Dispose();
                    foreach (System.Drawing.Image image in images) image.Dispose();
                    // QR text is comma-separated and needs at least 7 fields: index 1 is the type
                    // code, then code, number, net amount, date and check code. For example
                    // "01,10,A,B,100.00,D,E" selects the first type and sets net 100.00.
                    if (content != string.Empty) {
                        try {
                            string[] sarr = content.Split(',');
                            if (sarr.Length >= 7) {
                                // Type codes other than "10", "04" and "01" leave comboBox5
                                // unchanged.
                                if (sarr[1].Trim() == "10") {
                                    this.comboBox5.Text = "增值税电子普通发票";
                                } else if (sarr[1].Trim() == "04") {
                                    this.comboBox5.Text = "增值税普通发票";
                                } else if (sarr[1].Trim() == "01") {
                                    this.comboBox5.Text = "增值税专用发票";
                                }
                                //发票代码
                                this.textBox5.Text = sarr[2];
                                //发票号码
                                this.textBox13.Text = sarr[3];
                                //不含金额（税前金额）
                                this.textBox14.Text = sarr[4];
                                //开票日期
                                this.textBox21.Text = sarr[5];
                                //校验码
                                this.textBox23.Text = sarr[6];
                            }
                        } catch (Exception ex) {
                            MessageBox.Show("读取信息异常\r\n" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }

            //遍历PDF文件将信息提取到数据表中
            try {
                //获取发票文件上的电子信息
                strpdf = getPdfFullContent(fileFullName);
            } catch (Exception ex) {
                MessageBox.Show("获取PDF文件上的信息失败!\r\n" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                pdf.Close();
                return;
            }
            //释放PDF文件信息
            pdf.Close();
            // Empty extracted text skips all text parsing without a message; otherwise the text is
            // split into lines on CRLF.
            if (!strpdf.Equals(string.Empty)) {
                //以换行符生成字符串数组
                string[] strArr = strpdf.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                // Text that lacks the word for invoice is rejected as not an electronic invoice.
                if (!strpdf.Contains("发票")) {
                    MessageBox.Show("读取发票信息失败！\r\n请确认PDF文件是否为有效的电子发票文件！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                //发票类型
                if (content.Equals(string.Empty)) {
                    // The type is guessed from keywords only when no QR text was read.
                    // Electronic-plain is tested before plain because an electronic plain invoice
                    // also contains the plain keyword.
                    if (strpdf.Contains("普通") && strpdf.Contains("电子")) {
                        this.comboBox5.Text = "增值税电子普通发票";
                    } else if (strpdf.Contains("专用")) {
                        this.comboBox5.Text = "增值税专用发票";
                    } else if (strpdf.Contains("普通")) {
                        this.comboBox5.Text = "增值税普通发票";
                    }
                }
                string[] strArr1;
                // readSlv ensures only the first line containing '%' sets the rate. readJshj stays
                // false until the tax-inclusive total has been read, and only name lines after
                // that point are used.
                bool readSlv = false, readJshj = false;
                try {
                    // The branches form one else-if chain, so each line feeds at most one field,
                    // in the order the branches are tested.
                    foreach (string str in strArr) {
                        Int32 idx;
                        // The code, number, date and check-code branches are skipped when QR text
                        // exists, so QR values win over the page text.
                        if (str.Contains("发票代码")) {
                            //发票代码
                            if (!content.Equals(string.Empty))
                                continue;
                            // Each "label:value" line is split on the ASCII colon and falls back
                            // to the full-width colon when there are fewer than two parts; the
                            // second part becomes the value.
                            strArr1 = str.Trim().Split(':');
                            if (strArr1.Length < 2) {
                                strArr1 = str.Trim().Split('：');
                            }
                            if (strArr1.Length >= 2) {
                                textBox5.Text = strArr1[1].Trim();
                            }
                        } else if (str.Contains("发票号码")) {
                            //发票号码
                            if (!content.Equals(string.Empty))
                                continue;
                            strArr1 = str.Trim().Split(':');
                            if (strArr1.Length < 2) {
                                strArr1 = str.Trim().Split('：');
                            }
                            if (strArr1.Length >= 2) {
                                textBox13.Text = strArr1[1].Trim();
                            }
                        } else if (str.Contains("开票日期")) {
                            //开票日期
                            if (!content.Equals(string.Empty))
                                continue;
                            strArr1 = str.Trim().Split(':');
                            if (strArr1.Length < 2) {
                                strArr1 = str.Trim().Split('：');
                            }
                            if (strArr1.Length >= 2) {
                                textBox21.Text = strArr1[1].Trim();
                            }
                        } else if (str.Contains("校 验 码") || str.Contains("校验码")) {
                            //校验码
                            if (!content.Equals(string.Empty))
                                continue;
                            // The value starts just past the label plus one colon character. For
                            // example, with the compact label followed by ":123", idx is 0 + 4 =
                            // 4, giving "123"; the spaced label adds 6 instead.
                            string s = str.Trim();
                            if (s.Contains("校 验 码")) {
                                idx = s.IndexOf("校 验 码") + "校 验 码:".Length;
                                textBox23.Text = s.Substring(idx, s.Length - idx).Trim();
                            } else if (s.Contains("校验码")) {
                                idx = s.IndexOf("校验码") + "校验码:".Length;
                                textBox23.Text = s.Substring(idx, s.Length - idx).Trim();
                            }
                        } else if (str.Contains("%") && !readSlv) {
                            //税率
                            strArr1 = str.Trim().Split(' ');
                            // The first space-separated token containing '%' becomes the rate
                            // text, for example "13%".
                            foreach (string ss in strArr1) {
                                if (ss.Contains("%")) {
                                    string s = ss.Trim();
                                    comboBox6.Text = s;
                                    readSlv = true;
                                    break;
                                }
                            }
                        } else if (str.Contains("合") && str.Contains("计") && !str.Contains("价税")) {
                            //不含税金额、税额
                            strArr1 = str.Trim().Split(' ');
                            // On the sum line, the first ￥ amount is the net amount (textBox14)
                            // and the second is the tax (textBox15). The sign may stand alone as a
                            // token or be glued to the number. For example, "合 计 ￥100.00 ￥13.00"
                            // and "合计 ￥ 100.00 ￥ 13.00" both give 100.00 and 13.00.
                            bool readbhsje = false;
                            bool cnextt = false;
                            foreach (string ss in strArr1) {
                                // cnextt marks that the previous token was a lone ￥, so this token
                                // is the amount: the first such amount continues the scan and the
                                // second ends it.
                                if (cnextt) {
                                    cnextt = false;
                                    string s = ss.Trim();
                                    if (!readbhsje) {
                                        textBox14.Text = s.Trim();
                                        readbhsje = true;
                                        continue;
                                    } else {
                                        textBox15.Text = s.Trim();
                                    }
                                    break;
                                }
                                if (ss.Contains("￥")) {
                                    string s = ss.Trim();
                                    if (s.Equals("￥")) {
                                        cnextt = true;
                                    } else {
                                        if (!readbhsje) {
                                            idx = s.IndexOf("￥") + "￥".Length;
                                            textBox14.Text = s.Substring(idx, s.Length - idx);
                                            readbhsje = true;
                                        } else {
                                            idx = s.IndexOf("￥") + "￥".Length;
                                            textBox15.Text = s.Substring(idx, s.Length - idx);
                                            break;
                                        }
                                    }
                                }
                            }
                        } else if (str.Contains("价税合计")) {
                            //价税合计
                            bool cnext = false;

                            // The first ￥ amount on the total line fills textBox22, in either the
                            // lone-sign or the glued form, and sets readJshj.
                            strArr1 = str.Trim().Split(' ');
                            foreach (string ss in strArr1) {
                                string s = ss.Trim();
                                if (cnext) {
                                    cnext = false;
                                    textBox22.Text = s.Trim();
                                    readJshj = true;
                                    break;
                                }
                                if (ss.Contains("￥")) {
                                    if (s.Equals("￥")) {
                                        cnext = true;
                                    } else {
                                        idx = s.IndexOf("￥") + "￥".Length;
                                        textBox22.Text = s.Substring(idx, s.Length - idx);
                                        readJshj = true;
                                        break;
                                    }
                                }
                            }
                        } else if ((str.Contains("名") && str.Contains("称")) && readJshj) {
                            //对方单位
                            strArr1 = str.Trim().Split('：');
                            if (strArr1.Length < 2) {
                                strArr1 = str.Trim().Split(':');
                            }
                            bool findStr = false;
                            foreach (string ss in strArr1) {
                                if (ss.Contains("名") && ss.Contains("称")) {
                                    findStr = true;
                                } else {
                                    // readJshj is never reset, so every later name line overwrites
                                    // textBox19 and the last one wins.
                                    if (findStr) {
                                        //若前面已匹配到了“名称”，则其后的字符串即为对方单位的名称
                                        strArr1 = ss.Trim().Split(' ');
                                        textBox19.Text = strArr1[0].Trim();
                                        break;
                                    }
                                }
                            }
                        }
                    }
                } catch (Exception ex) {
                    // Any exception stops the line loop; fields already filled keep their values.
                    MessageBox.Show("数据解析错误！\r\n原因：" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose (disposing is true),
            // and the base form then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
