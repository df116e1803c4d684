/*
 * Keeps the invoice ledger for the main form. It runs filtered queries of the record database in
 * the background, deletes selected rows, and backs up and restores the database file. It also
 * switches between entry modes and turns a scanned invoice QR string into filled entry fields,
 * with a tax calculation and a duplicate check. A query runs in stages: button21 builds a
 * BackgroundWorker, DoWork reads the filters through Invoke and queries, ProgressChanged binds the
 * result to dataGridView1 on the UI thread, and Completed resets the controls and releases the
 * worker. Database calls use AccessHelp with RecordDbFullName, DbPsw and the table named record.
 */
using AccessHelper;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.XPath;
using ZXing;
namespace EleInvoicePrint
{
    public partial class Form1 : Form
    {
        #region 二级菜单栏
        /// <summary>
        /// Starts the background query of the record table. Each click builds a new worker and
        /// wires its three handlers before RunWorkerAsync, because the Completed handler disposes
        /// the worker and sets the field to null.
        /// </summary>
        private void button21_Click(object sender, EventArgs e)
        {
            //创建工作
            QueryInvoiceInfoFromDbBgWorker = new BackgroundWorker();
            //把想后台做的事情放进去
            if (!QueryInvoiceInfoFromDbBgWorker.IsBusy)
            {
                // The button stays disabled until QueryInvoiceInfoFromDbCompleted turns it back
                // on, so a second query cannot start while one is running.
                button21.Enabled = false;
                //设置可以取消
                QueryInvoiceInfoFromDbBgWorker.WorkerSupportsCancellation = true;
                //设置可进行报告进度
                QueryInvoiceInfoFromDbBgWorker.WorkerReportsProgress = true;
                //给后台工作绑定更新界面的方法
                QueryInvoiceInfoFromDbBgWorker.DoWork
                                += new DoWorkEventHandler(QueryInvoiceInfoFromDbDoWork);
                QueryInvoiceInfoFromDbBgWorker.ProgressChanged
                                += new ProgressChangedEventHandler(QueryInvoiceInfoFromDbProgressChanged);
                //当后台工作执行完成的时候（包括正常的和非正常的结束都会执行这个方法）
                QueryInvoiceInfoFromDbBgWorker.RunWorkerCompleted
                                += new RunWorkerCompletedEventHandler(QueryInvoiceInfoFromDbCompleted);
                // From here DoWork runs on a thread-pool thread, and ProgressChanged and Completed
                // come back on the UI thread.
                QueryInvoiceInfoFromDbBgWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns or throws. It hides and resets the progress
        /// bar, turns the query button back on and drops the worker, so the next click builds a
        /// fresh one.
        /// </summary>
        public void QueryInvoiceInfoFromDbCompleted(object sender, AsyncCompletedEventArgs e)
        {
            //完成工作或取消后要做事项
            this.toolStripProgressBar1.Visible = false;
            this.toolStripProgressBar1.Value = 0;
            button21.Enabled = true;
            this.dataGridView1.ScrollBars = ScrollBars.Both;
            this.dataGridView1.Refresh();
            //为防止精确到0.01毫秒的延迟所导致的错误
            QueryInvoiceInfoFromDbBgWorker.CancelAsync();
            QueryInvoiceInfoFromDbBgWorker.Dispose();
            QueryInvoiceInfoFromDbBgWorker = null;
            // An exception thrown in DoWork, for example by the database helper, arrives here as
            // e.Error. In that case ProgressChanged was never raised, so the grid keeps the
            // cleared state set in DoWork.
            if (e.Error != null)
            {
                MessageBox.Show("查询异常！\r\n" + e.Error.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Receives the finished query from DoWork. ProgressPercentage carries the row count
        /// instead of a percentage, and UserState carries the DataSet.
        /// </summary>
        public void QueryInvoiceInfoFromDbProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The count is the number of rows passed to ReportProgress, so a count of 0 goes to
            // the "no matching data" branch.
            int iRowCount = e.ProgressPercentage;
            // The cast relies on DoWork always passing a DataSet. Its first table must exist, or
            // ds.Tables[0] throws.
            DataSet ds = e.UserState as DataSet;
            //更新用户界面
            if (ds.Tables[0].Rows != null &&iRowCount>0&& ds.Tables[0].Columns.Count >= 14)
            {
                // The grid stays hidden while it is rebound and its headers are renamed, and it is
                // shown again once all the headers are set.
                this.dataGridView1.Visible = false;
                // Each column below is looked up by its database field name, so every one of these
                // fields must be in the result table. A missing name makes the indexer return
                // null, and setting HeaderText on it then throws.
                this.dataGridView1.DataSource = ds.Tables[0].DefaultView;
                this.dataGridView1.Columns["lrrq"].HeaderText = "录入日期";
                this.dataGridView1.Columns["fplx"].HeaderText = "发票类型";
                this.dataGridView1.Columns["fpdm"].HeaderText = "发票代码";
                this.dataGridView1.Columns["fphm"].HeaderText = "发票号码";
                this.dataGridView1.Columns["fpje"].HeaderText = "发票金额";
                this.dataGridView1.Columns["kprq"].HeaderText = "开票日期";
                this.dataGridView1.Columns["jym"].HeaderText = "校验码";
                this.dataGridView1.Columns["sl"].HeaderText = "税率";
                this.dataGridView1.Columns["se"].HeaderText = "税额";
                this.dataGridView1.Columns["jshj"].HeaderText = "价税合计";
                this.dataGridView1.Columns["xfmc"].HeaderText = "销方名称";
                this.dataGridView1.Columns["pzh"].HeaderText = "凭证号";
                this.dataGridView1.Columns["bxrm"].HeaderText = "报销人员";
                this.dataGridView1.Columns["bxbm"].HeaderText = "报销部门";
                this.dataGridView1.Columns["pjfl"].HeaderText = "票据分类";
                this.dataGridView1.Columns["bz"].HeaderText = "备注";
                this.dataGridView1.Columns["lrrm"].HeaderText = "录入人员";
                this.dataGridView1.Columns["lrfs"].HeaderText = "录入方式";
                this.dataGridView1.Visible = true;
                // The widths are fixed pixel values set after the grid is shown again. Together
                // they make a grid wider than most windows, and the Completed handler turns on
                // both scroll bars.
                this.dataGridView1.Columns["lrrq"].Width = 130;
                this.dataGridView1.Columns["fplx"].Width = 150;
                this.dataGridView1.Columns["fpdm"].Width = 115;
                this.dataGridView1.Columns["fphm"].Width = 92;
                this.dataGridView1.Columns["fpje"].Width = 92;
                this.dataGridView1.Columns["kprq"].Width = 125;
                this.dataGridView1.Columns["jym"].Width = 172;
                this.dataGridView1.Columns["sl"].Width = 90;
                this.dataGridView1.Columns["se"].Width = 90;
                this.dataGridView1.Columns["jshj"].Width = 100;
                this.dataGridView1.Columns["xfmc"].Width = 180;
                this.dataGridView1.Columns["pzh"].Width = 90;
                this.dataGridView1.Columns["bxrm"].Width = 98;
                this.dataGridView1.Columns["bxbm"].Width = 98;
                this.dataGridView1.Columns["pjfl"].Width = 95;
                this.dataGridView1.Columns["bz"].Width = 120;
                this.dataGridView1.Columns["lrrm"].Width = 95;
                this.dataGridView1.Columns["lrfs"].Width = 95;

                // The status bar and a message box both report the row count. For example, 25
                // matched rows gives "查询到25条记录".
                this.toolStripStatusLabel5.Text = "  查询到" + iRowCount.ToString() + "条记录";
                MessageBox.Show("查询到" + iRowCount.ToString() + "条记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                this.toolStripStatusLabel5.Text = "未查到匹配数据";
                MessageBox.Show("未查询到匹配的记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Runs on the worker thread. It builds five exact-match conditions and a date range from
        /// the filter controls, queries the record table by the lrrq field, and hands the DataSet
        /// to the UI thread through ReportProgress.
        /// </summary>
        public void QueryInvoiceInfoFromDbDoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on the worker thread. The grid is cleared and the filter boxes are read
            // on the UI thread through Invoke. The database helper is this method's own, since
            // handlers on the UI thread set and clear the shared myAccessHelp meanwhile.
            AccessHelp accessHelp = new AccessHelp();
            DataSet ds = new DataSet();
            // The five slots are filled inside the Invoke delegate. Invoke blocks until that
            // delegate finishes, so the array is complete before the query below uses it.
            AccessMultItems[] multItems = new AccessMultItems[5];
            string timeFrom = string.Empty, timeTo = string.Empty;
            this.Invoke((MethodInvoker)delegate
            {
                this.dataGridView1.DataSource = null;
                multItems[0] = new AccessMultItems();
                multItems[0].name = "fphm";
                multItems[0].val = this.textBox34.Text.Trim();
                multItems[0].fFuzzyQuery = false;
                multItems[1] = new AccessMultItems();
                multItems[1].name = "pjfl";
                multItems[1].val = this.textBox30.Text.Trim();
                multItems[1].fFuzzyQuery = false;
                multItems[2] = new AccessMultItems();
                multItems[2].name = "bxrm";
                multItems[2].val = this.textBox12.Text.Trim();
                multItems[2].fFuzzyQuery = false;
                multItems[3] = new AccessMultItems();
                multItems[3].name = "bxbm";
                multItems[3].val = this.comboBox10.Text.Trim();
                multItems[3].fFuzzyQuery = false;
                multItems[4] = new AccessMultItems();
                multItems[4].name = "lrrm";
                multItems[4].val = this.textBox37.Text.Trim();
                multItems[4].fFuzzyQuery = false;
                // The date range comes from textBox9 and textBox11 as displayed text. textBox9 is
                // filled from dateTimePicker1 by the CloseUp handler further down.
                timeFrom = this.textBox9.Text;
                timeTo = this.textBox11.Text;
            });
            // Every condition is built with fFuzzyQuery false, and empty text boxes are passed
            // through unchanged. How empty values and empty time bounds are treated is left to
            // MultCondGetTabRecordBetweenTime.
            ds = accessHelp.MultCondGetTabRecordBetweenTime(RecordDbFullName, DbPsw, "record", "lrrq", timeFrom, timeTo, multItems);
            // ReportProgress marshals the row count and the DataSet to
            // QueryInvoiceInfoFromDbProgressChanged on the UI thread.
            QueryInvoiceInfoFromDbBgWorker.ReportProgress(ds.Tables[0].Rows.Count, ds);//报告进度
            ds.Dispose();
        }
        /// <summary>
        /// Swaps the start-date text box for dateTimePicker1 and sends F4 to the focused picker,
        /// which drops down its calendar at once.
        /// </summary>
        private void textBox9_MouseClick(object sender, MouseEventArgs e)
        {
            this.textBox9.Visible = false;
            this.dateTimePicker1.Visible = true;
            this.dateTimePicker1.Focus();
            // SendKeys.Send sends the key to the control that has focus, so the Focus call before
            // it must come first.
            SendKeys.Send("{F4}");
        }

        /// <summary>
        /// When the calendar closes, the picked date is copied as the picker's display text into
        /// textBox9, and the text box takes its place again.
        /// </summary>
        private void dateTimePicker1_CloseUp(object sender, EventArgs e)
        {
            this.textBox9.Text = this.dateTimePicker1.Text;
            this.dateTimePicker1.Visible = false;
            this.textBox9.Visible = true;
        }
        /// <summary>
        /// Clears the result grid and all filter controls, so the next query runs without
        /// conditions.
        /// </summary>
        private void button22_Click(object sender, EventArgs e)
        {
            this.dataGridView1.DataSource = null;
            this.textBox9.Clear();
            this.textBox11.Clear();
            this.comboBox10.Text = string.Empty;
            this.textBox12.Clear();
            this.textBox30.Clear();
            this.textBox34.Clear();
            this.textBox37.Clear();
            this.textBox38.Clear();
        }
        #endregion
        #region 一级菜单栏
        /// <summary>
        /// Applies the entry mode chosen in comboBox8. Index 0 enables the manual entry fields,
        /// index 1 disables them and shows the scan box textBox1, and index 2 hides the scan box
        /// and enables button48. The chosen mode is saved under the FucSel key. The timer stops
        /// itself after one tick, so each start of timer1 applies the mode exactly once.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)//根据录入方式触发功能区变化
        {
            if (this.comboBox8.SelectedIndex == 0)
            {
                this.comboBox5.Enabled = true;
                this.textBox5.Enabled = true;
                this.textBox13.Enabled = true;
                this.textBox14.Enabled = true;
                this.textBox21.Enabled = true;
                this.textBox23.Enabled = true;
                this.textBox1.Visible = false;
                this.button34.Enabled = false;
                this.groupBox5.Enabled = true;
                this.button48.Enabled = false;
                // The saved values are manInput, scanInput and rdPdf, one per mode.
                SystemConfigHelper.WriteConfigData("FucSel", "manInput");
            }

            else if (this.comboBox8.SelectedIndex == 1)
            {
                this.comboBox5.Enabled = false;
                this.textBox5.Enabled = false;
                this.textBox13.Enabled = false;
                this.textBox14.Enabled = false;
                this.textBox21.Enabled = false;
                this.textBox23.Enabled = false;
                this.textBox1.Visible = true;
                this.button34.Enabled = true;
                this.groupBox5.Enabled = true;
                this.button48.Enabled = false;
                SystemConfigHelper.WriteConfigData("FucSel", "scanInput");
            }
            else if (this.comboBox8.SelectedIndex == 2)
            {
                this.comboBox5.Enabled = false;
                this.textBox5.Enabled = false;
                this.textBox13.Enabled = false;
                this.textBox14.Enabled = false;
                this.textBox21.Enabled = false;
                this.textBox23.Enabled = false;
                this.textBox1.Visible = true;
                this.button34.Enabled = true;
                // In mode 2, textBox1 is first made visible and then hidden, and button34 is first
                // enabled and then disabled. The net result is a hidden scan box and a disabled
                // button34.
                this.textBox1.Visible = false;
                this.groupBox5.Enabled = true;
                this.button48.Enabled = true;
                this.button34.Enabled = false;
                SystemConfigHelper.WriteConfigData("FucSel", "rdPdf");
            }
            else if (this.comboBox8.SelectedIndex == -1)
            {
                // With nothing selected, only the entry group is disabled. No config value is
                // written, and the field clearing below still runs.
                this.groupBox5.Enabled = false;

            }
            // Whatever the mode, the repeat and unrecognized file lists are emptied and every
            // entry field is reset, so no data from the previous mode carries over.
            ClearFileContent(RepeatFiles);
            ClearFileContent(CanNotRecognizeFile);
            this.textBox1.Clear();
            this.textBox5.Clear();
            this.textBox13.Clear();
            this.textBox14.Clear();
            this.textBox15.Clear();
            this.textBox17.Clear();
            this.textBox18.Clear();
            this.textBox19.Clear();
            this.textBox21.Clear();
            this.textBox22.Clear();
            this.textBox23.Clear();
            this.comboBox5.SelectedIndex = -1;
            this.comboBox6.SelectedIndex = -1;
            this.comboBox7.SelectedIndex = -1;
            this.timer1.Stop();//定时器停止工作，否则会在切换功能时主动触发获取焦点的事件。
            this.timer1.Enabled = false;
            // When the second tab is open, focus goes to textBox27 with its text selected, so the
            // next scan or typing replaces it.
            if (this.tabControl1.SelectedTab == this.tabPage7)
            {//如果是第二页获取焦点进行录入操作
                this.textBox27.Focus();
                this.textBox27.SelectAll();
            }
        }

        /// <summary>
        /// Adds the item selected in listBox1 to the export template in listBox2 and writes it as a
        /// new line to outItemsCfgFile. Items already in listBox2 are refused, so the file gets no
        /// duplicate line from this handler.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)//添加到模板
        {
            if (this.listBox1.SelectedItem == null)
            {
                MessageBox.Show("请先选中要添加的对象！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                string strInfo = this.listBox1.SelectedItem.ToString();
                if (!this.listBox2.Items.Contains(strInfo))
                {
                    this.listBox2.Items.Add(strInfo);//添加到导出模板中
                    // fExpCfgFileExist chooses between appending to the existing file and creating
                    // it. The flag is set before File.CreateText, so it is already true if that
                    // call throws.
                    if (true == fExpCfgFileExist)
                    {
                        StreamWriter sw = new StreamWriter(outItemsCfgFile, true);
                        sw.WriteLine(strInfo);

                        sw.Close();
                    }
                    else
                    {
                        fExpCfgFileExist = true;
                        StreamWriter sw = File.CreateText(outItemsCfgFile);
                        sw.WriteLine(strInfo);
                        sw.Close();
                    }


                }
                else
                {
                    MessageBox.Show("“" + strInfo + "”已经添加过，无法重复添加！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("添加到模板失败！\r\n" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Application.Exit ends the message loop for every open form when this form closes.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            //关闭窗口时退出系统 
            Application.Exit();
        }
        /// <summary>
        /// Deletes the selected grid rows from the record table. The checks run in order: the grid
        /// has rows, the user has delete permission, at least one row is selected, and the user
        /// confirms. Only then is the database touched.
        /// </summary>
        private void button24_Click(object sender, EventArgs e)//删除按钮
        {
            if (this.dataGridView1.RowCount == 0)
            {
                MessageBox.Show("请查询后再删除！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (opUserMsg.frecDelPermission == false)
            {
                MessageBox.Show("你没有删除记录的权限，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (this.dataGridView1.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选中要删除的行！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (MessageBox.Show("确定要删除选中行的数据吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }
            // The shared myAccessHelp field is replaced with a new helper for this operation and
            // set back to null at the end.
            myAccessHelp = new AccessHelp();
            DataSet ds = new DataSet();
            AccessMultItems multItem = new AccessMultItems();
            int selRows = this.dataGridView1.SelectedRows.Count;
            int iRowDe = 0;
            while (selRows > 0)
            {
                selRows--;
                multItem = new AccessMultItems();
                multItem.name = "fphm";
                // The value of the fourth cell is used as the fphm match value. This depends on
                // the column order of the bound query result.
                multItem.val = this.dataGridView1.SelectedRows[selRows].Cells[3].Value.ToString().Trim();
                multItem.fFuzzyQuery = false;
                if (myAccessHelp.MultCondDelTabRecord(RecordDbFullName, DbPsw, "record", new AccessMultItems[] { multItem }))
                {
                    // Each pass handles the last selected row not yet tried, so removing it leaves
                    // the rows before it in place, and a row whose delete fails is not tried again.
                    dataGridView1.Rows.RemoveAt(dataGridView1.SelectedRows[selRows].Index);//删除表格中的行
                    iRowDe++;
                }
            }
            // A message appears only when at least one delete succeeded. Rows whose delete
            // returned false stay in the grid and are not reported.
            if (iRowDe > 0)
            {
                MessageBox.Show("已成功删除" + iRowDe.ToString() + "条记录", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            ds.Dispose();
            myAccessHelp = null;
        }
        /// <summary>
        /// Copies the database file to a timestamped backup. Cancel aborts. Yes asks for a folder
        /// and aborts on an empty result. No uses the 手动备份 subfolder of bakupPath and creates it if
        /// it is missing.
        /// </summary>
        private void button25_Click(object sender, EventArgs e)//数据库备份
        {
            string path = "";
            DialogResult folderResult = MessageBox.Show("当前备份路径为：" + bakupPath + "\\手动备份" + "\r\n是否更改备份路径？", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (folderResult == DialogResult.Cancel)
            {
                return;
            }
            else if (folderResult == DialogResult.Yes)
            {
                string desFolder = SelectPath("请选择数据库备份路径");
                if (desFolder.Length > 0)
                {
                    path = desFolder.Trim();
                }
                else
                {
                    return;
                }
            }
            else
            {
                path = bakupPath + "\\手动备份";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }
            FileInfo file = new FileInfo(RecordDbFullName);
            int iDotl = file.Name.LastIndexOf(".");
            string strFileNameLeft = file.Name.Substring(0, iDotl);
            // The name keeps the part before the last dot and adds an underscore, the current time
            // as yyyyMMddHHmmss and the lower-cased extension. For example, Data.MDB becomes Data_
            // followed by 14 digits and .mdb.
            string desFullName = path + "\\" + strFileNameLeft + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + file.Extension.ToLower();
            try
            {
                // File.Copy without overwrite throws if the target exists, which only happens when
                // two backups land in the same second. The catch below reports it.
                File.Copy(RecordDbFullName, desFullName);
                System.Windows.Forms.MessageBox.Show("数据库备份成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("数据库备份异常！" + "\r\n" + ex.Message.ToString(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            file = null;
        }
        /// <summary>
        /// Restores the database from a file the user picks. The pick is first copied to a
        /// temporary file, and the live file is then swapped in with File.Replace, which also saves
        /// the current database as a timestamped copy in the 自动备份 folder.
        /// </summary>
        private void button26_Click(object sender, EventArgs e)//数据库恢复
        {
            if (MessageBox.Show("恢复数据库操作为不可逆操作，确定要恢复？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            string fileSour = "";
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "选择数据库文件";
            openFileDialog.Filter = "数据库文件(*.mdb;*accdb)|*.mdb;*.accdb";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                fileSour = openFileDialog.FileName;
            }
            else
            {
                openFileDialog.Dispose();
                return;
            }
            if (!Directory.Exists(bakupPath + "\\自动备份"))
            {
                Directory.CreateDirectory(bakupPath + "\\自动备份");
            }
            try
            {
                int iDot = fileSour.LastIndexOf(".");
                // The extension taken here includes its leading dot, for example ".mdb", and is
                // reused both in the temporary file name and in the backup name.
                string strFileExtention = fileSour.Substring(iDot, fileSour.Length - iDot);
                string strTmpFullName = AppDomain.CurrentDomain.BaseDirectory + "tmp." + strFileExtention;
                // The copy is made with overwrite true, so a temporary file left over from an
                // earlier restore does not block this one.
                File.Copy(fileSour, strTmpFullName, true);
                iDot = RecordDbName.LastIndexOf(".");
                string strFileNameLeft = RecordDbName.Substring(0, iDot);
                string strDesFullName = bakupPath + "\\自动备份\\" + strFileNameLeft + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + strFileExtention;
                // File.Replace puts the temporary file's contents in RecordDbFullName, moves the
                // old database to strDesFullName, and removes the temporary file.
                File.Replace(strTmpFullName, RecordDbFullName, strDesFullName);
                System.Windows.Forms.MessageBox.Show("数据库恢复成功！" + "\r\n软件即将重启！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                openFileDialog.Dispose();
                // The restart makes the application start again, so the restored file is opened
                // from the beginning. Any exception before this point leaves the restart out and
                // shows the error.
                Application.Restart();//重启软件
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("数据库恢复异常！" + "\r\n" + ex.Message.ToString(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            openFileDialog.Dispose();
        }
        #endregion

        #region 功能页面
        /// <summary>
        /// Acts only when Enter arrives in the scan box, which is how a scanner ends its input. It
        /// checks scan permission, parses the QR text into the entry fields, works out tax and
        /// total when a rate is chosen, and then checks the database for an earlier record with the
        /// same invoice number.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (opUserMsg.fscanInputPermission == false)
                {
                    MessageBox.Show(opUserMsg.name + "\r\n当前用户没有扫描录入权限，请联系管理员确认！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The QR text is comma-separated. Only fields 1 to 6 are read: type code, invoice
                // code, invoice number, amount, issue date as yyyyMMdd, and check code. Fewer than
                // 7 fields, an amount that is no number or a date that is not yyyyMMdd goes straight
                // to the "cannot read QR" message.
                string[] str = this.textBox1.Text.Trim().Split(',');
                float tax = 0;
                float amount;
                DateTime tryValueDateTime;
                if (str.Length >= 7 && float.TryParse(str[4], out amount)
                    && DateTime.TryParseExact(str[5], "yyyyMMdd", CultureInfo.CurrentCulture, DateTimeStyles.None, out tryValueDateTime))
                {
                    // Only the type codes 10, 04 and 01 set the invoice type. Any other code
                    // leaves comboBox5 as it was.
                    if (str[1].Trim() == "10")//发票类型
                    {
                        this.comboBox5.Text = "增值税电子普通发票";
                    }
                    else if (str[1].Trim() == "04")
                    {
                        this.comboBox5.Text = "增值税普通发票";
                    }
                    else if (str[1].Trim() == "01")
                    {
                        this.comboBox5.Text = "增值税专用发票";
                    }
                    this.textBox5.Text = str[2];//发票代码
                    this.textBox13.Text = str[3];//发票号码
                    this.textBox14.Text = str[4];//发票金额
                    // The parsed date is shown in Chinese year-month-day form. For example,
                    // 20230115 becomes 2023年01月15日.
                    this.textBox21.Text = tryValueDateTime.ToString("yyyy年MM月dd日"); //开票日期
                    this.textBox23.Text = str[6];//校验码
                    float taxRate = 0;
                    string strTax = "";
                    int index = 0;
                    // Tax, tax amount and total are filled only when comboBox6 holds a rate. With
                    // it empty, textBox15 and textBox22 stay as they were.
                    if (!this.comboBox6.Text.Trim().Equals(string.Empty))
                    {
                        if (this.comboBox6.Text.Trim().Equals("不征税"))
                        {
                            taxRate = 0;
                        }
                        else
                        {
                            index = this.comboBox6.Text.LastIndexOf("%");
                            // The rate is the integer before the last percent sign, divided by
                            // 100. For example, "13%" gives 13 / 100f = 0.13. The entry 不征税 gives
                            // a rate of 0.
                            taxRate = int.Parse(this.comboBox6.Text.Substring(0, index)) / 100f;
                        }
                        // For example, an amount of 100 at 0.13 gives a tax of 13.00, and the
                        // total becomes 113.00.
                        tax = taxRate * float.Parse(str[4]);
                        this.textBox15.Text = tax.ToString("f2");//税额
                        tax += float.Parse(str[4]);//价税总计
                        strTax = tax.ToString("f2");
                        index = strTax.IndexOf(".");
                        // oneVal is the second digit after the decimal point of the two-decimal
                        // total. For 113.00 that digit is "0".
                        string oneVal = strTax.Substring(index + 2, 1);
                        // When checkBox1 is ticked, a total ending in 9 is raised by 0.01 and one
                        // ending in 1 is lowered by 0.01, and the tax is then taken as the new
                        // total minus the amount. For example, 56.49 becomes 56.50 and 56.41
                        // becomes 56.40.
                        if (this.checkBox1.Checked == true)
                        {
                            if (oneVal.Equals("9"))
                            {
                                this.textBox22.Text = (tax + 0.01).ToString("f2");//价税合计
                                this.textBox15.Text = (float.Parse(this.textBox22.Text) - float.Parse(str[4])).ToString("f2");//重新计算税额
                            }
                            else if (oneVal.Equals("1"))
                            {
                                this.textBox22.Text = (tax - 0.01).ToString("f2");//价税合计
                                this.textBox15.Text = (float.Parse(this.textBox22.Text) - float.Parse(str[4])).ToString("f2");//重新计算税额
                            }
                            else
                            {
                                this.textBox22.Text = strTax;//价税合计
                            }
                        }
                        else
                        {
                            this.textBox22.Text = strTax;//价税合计
                        }
                    }
                    // The scan box is cleared before the duplicate check, so a found duplicate
                    // still leaves the parsed values in the entry fields.
                    this.textBox1.Clear();
                    try
                    {
                        myAccessHelp = new AccessHelp();
                        DataSet ds = new DataSet();
                        AccessMultItems multItem = new AccessMultItems();
                        multItem.name = "fphm";
                        multItem.val = this.textBox13.Text.Trim();
                        multItem.fFuzzyQuery = false;
                        // The search is an exact match on the invoice number that was just filled
                        // in textBox13.
                        ds = myAccessHelp.MultCondGetTabRecord(RecordDbFullName, DbPsw, "record", new AccessMultItems[] { multItem });
                        if (ds.Tables.Count > 0 && ds.Tables[0].Rows != null && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Columns.Count > 1)
                        {//行数>0，字段数>1,排除1字段（包含code，info）的错误返回对象
                            // The stored record's fields are read by column position: 0, 2 to 6,
                            // 11, 12 and 16. This depends on the column order of the record table.
                            MessageBox.Show("本张发票已报销过！相关信息如下：" + "\r\n录入日期：" + ds.Tables[0].Rows[0][0].ToString()
                                + "\r\n发票代码：" + ds.Tables[0].Rows[0][2].ToString() + "\r\n发票号码：" + ds.Tables[0].Rows[0][3].ToString()
                                + "\r\n发票金额：" + ds.Tables[0].Rows[0][4].ToString() + "\r\n开票日期：" + ds.Tables[0].Rows[0][5].ToString()
                                + "\r\n校验码：" + ds.Tables[0].Rows[0][6].ToString() + "\r\n凭证号：" + ds.Tables[0].Rows[0][11].ToString()
                                + "\r\n报销人员：" + ds.Tables[0].Rows[0][12].ToString() + "\r\n录入人员：" + ds.Tables[0].Rows[0][16].ToString(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            ds.Dispose();
                            myAccessHelp = null;
                            return;
                        }
                        // Only when no earlier record was found, and the box is ticked, is
                        // button9_Click called with null arguments.
                        if (checkBox14.Checked)//自动生成报销人员
                        {
                            button9_Click(null, null);
                        }
                        ds.Dispose();
                        myAccessHelp = null;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("操作异常" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    } //最后判断数据重复性的过程

                }
                else
                {
                    MessageBox.Show("获取二维码信息失败！" + "\r\n请确认是否发票二维码或二维码图案是否完整。", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void label30_Click(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Clears the same entry fields and combo boxes that a mode change in timer1_Tick resets.
        /// The mode and the stored files are left as they are.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.textBox1.Clear();
            this.textBox5.Clear();
            this.textBox13.Clear();
            this.textBox14.Clear();
            this.textBox15.Clear();
            this.textBox17.Clear();
            this.textBox18.Clear();
            this.textBox19.Clear();
            this.textBox21.Clear();
            this.textBox22.Clear();
            this.textBox23.Clear();
            this.comboBox5.SelectedIndex = -1;
            this.comboBox6.SelectedIndex = -1;
            this.comboBox7.SelectedIndex = -1;
        }
    }
}
