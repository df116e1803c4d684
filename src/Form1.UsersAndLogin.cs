/*
 * Manages the user accounts in the userMsg table of the configuration database and the session
 * built from them. Login reads one row into opUserMsg and the identity labels, the permission
 * flags stored there then gate the manual-entry handlers, and logout clears them again. Each
 * database handler creates a fresh AccessHelp in the shared myAccessHelp field and sets it back to
 * null on most exit paths. label45 holds the logged-in work number, so the password-change handler
 * depends on a prior login. Other handlers keep a list saved in bxbmCfgFile and copied into three
 * combo boxes, compute tax totals, and export a grid to Excel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml.XPath;
using AccessHelper;
using Spire.Pdf;


namespace EleInvoicePrint
{
    public partial class Form1 : Form
    {
        private void textBox21_Click(object sender, EventArgs e)
        {
            // A user without the manual-entry flag from login never reaches the date picker; the
            // text box stays visible and nothing changes.
            if (!opUserMsg.fmanInputPermission)
            {
                MessageBox.Show(opUserMsg.name +"\r\n您没有手工录入权限，请联系管理员确认！",
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The text box and dateTimePicker2 share one spot and are swapped; focusing the picker
            // before sending F4 makes the key reach it, which opens its calendar drop-down at
            // once.
            textBox21.Visible = false;
            dateTimePicker2.Visible = true;            
            dateTimePicker2.Focus();
            SendKeys.Send("{F4}");
        }

        #region//系统安全设置

        /// <summary>
        /// 批量查找工号信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button42_Click(object sender, EventArgs e)
        {
            // Unbinding first clears the grid, so a failed or empty search leaves it blank rather
            // than showing the previous results.
            dataGridView3.DataSource = null;
            myAccessHelp = new AccessHelp();
            // ds starts as an empty DataSet; if a query throws, the assignment never happens, the
            // table count stays zero, and after the error box the not-found message also appears.
            DataSet ds = new DataSet();
            // With both the name and work-number boxes blank the whole userMsg table is requested;
            // otherwise both values are sent as exact, non-fuzzy conditions, even when one of the
            // two boxes is blank.
            if (textBox35.Text.Trim().Equals(string.Empty) && textBox36.Text.Trim().Equals(string.Empty))
            {
                try
                {
                    ds=myAccessHelp.GetTabAllRecord(SoftwareConfDbFullName, DbPsw, "userMsg");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("查询异常！\r\n" + ex.Message.ToString(),
                        "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                
            }
            else
            {
                AccessMultItems[] m = new AccessMultItems[2];
                m[0] = new AccessMultItems();
                m[0].name = "userNo";
                m[0].val = textBox36.Text.Trim();
                m[0].fFuzzyQuery = false;
                m[1] = new AccessMultItems();
                m[1].name = "userName";
                m[1].val = textBox35.Text.Trim();
                m[1].fFuzzyQuery = false;

                try
                {
                    ds = myAccessHelp.MultCondGetTabRecord(SoftwareConfDbFullName, DbPsw, "userMsg", m);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("查询异常！\r\n" + ex.Message.ToString(),
                        "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows != null && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Columns.Count >= 4)
            {
                this.dataGridView3.DataSource = ds.Tables[0].DefaultView;
                // Columns 0 to 2 size to their contents and the later columns get fixed pixel
                // widths; header texts are then set by column name, so they follow the table
                // schema rather than the position.
                for (int i = 0; i < 3; i++)
                {
                    dataGridView3.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                }
                dataGridView3.Columns[3].Width = 155;
                dataGridView3.Columns[4].Width = 125;
                dataGridView3.Columns[5].Width = 126;
                dataGridView3.Columns[6].Width = 155;
                dataGridView3.Columns[7].Width = 156;
                dataGridView3.Columns["userNo"].HeaderText = "工号";
                dataGridView3.Columns["userName"].HeaderText = "姓名";
                dataGridView3.Columns["userPsw"].HeaderText = "密码";
                dataGridView3.Columns["userEmail"].HeaderText = "邮箱";
                dataGridView3.Columns["manInputPermission"].HeaderText = "手工录入权限";
                dataGridView3.Columns["scanInputPermission"].HeaderText = "扫描录入权限";
                dataGridView3.Columns["bxrManagePermission"].HeaderText = "报销人员管理权限";
                dataGridView3.Columns["recDelPermission"].HeaderText = "报销记录删除权限";
                MessageBox.Show("查询到" + ds.Tables[0].Rows.Count.ToString() + "条记录！",
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("未查询到匹配的记录！",
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            ds.Dispose();
            myAccessHelp = null;
        }

        /// <summary>
        /// 添加用户信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button37_Click(object sender, EventArgs e)
        {
            // Validation runs name, password, email, then work number, each failure focusing its
            // box; the email uniqueness check therefore runs before the work number is known to be
            // filled in.
            if (textBox35.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("姓名不能为空！",
                        "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox35.Focus();
                return;
            }
            if (textBox33.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("密码不能为空！",
                        "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox33.Focus();
                return;
            }
            myAccessHelp = new AccessHelper.AccessHelp();
            // A blank email is allowed only after the user answers OK; a filled-in email must not
            // already appear in any userEmail value.
            if (textBox40.Text.Trim().Equals(string.Empty))
            {
                if (MessageBox.Show("邮箱确定不用吗？\r\n填写邮箱账号方便后期密码找回和快速登录！",
                          "错误提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    textBox40.Focus();
                    return;
                }
            }
            else 
            {
                if (myAccessHelp.MatchItemValue(SoftwareConfDbFullName, DbPsw, "userMsg", "userEmail", textBox40.Text.Trim()))
                {
                    MessageBox.Show("邮箱：" + textBox40.Text.Trim() + " 已存在，请确认！",
                            "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBox40.Focus();
                    myAccessHelp = null;
                    return;
                }
            }
            if (textBox36.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("工号不能为空！",
                        "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox36.Focus();
                myAccessHelp = null;
                return;
            }
            // Work numbers must be unique, so a number already present in userNo stops the insert.
            if (myAccessHelp.MatchItemValue(SoftwareConfDbFullName, DbPsw, "userMsg", "userNo", textBox36.Text.Trim()))
            {
                MessageBox.Show("工号：" + textBox36.Text.Trim() + " 已存在，请确认！",
                        "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox36.Focus();
                myAccessHelp = null;
                return;
            }
            // The eight fields map onto the userMsg columns shown in the search grid; the four
            // permission columns store "Y" or "N", and the login handler compares them with "Y" to
            // set the session flags.
            AccessItem[] ai = new AccessItem[8];
            for (int i = 0; i < 8; i++)
            {
                ai[i] = new AccessItem();
            }
            ai[0].name = "userNo";
            ai[0].val = textBox36.Text.Trim();
            ai[1].name = "userName";
            ai[1].val = textBox35.Text.Trim();
            ai[2].name = "userPsw";
            ai[2].val = textBox33.Text.Trim();
            ai[3].name = "userEmail";
            ai[3].val = textBox40.Text.Trim();

            ai[4].name = "manInputPermission";
            if (checkBox3.Checked) { ai[4].val = "Y"; }
            else { ai[4].val = "N"; }

            ai[5].name = "scanInputPermission";
            if (checkBox4.Checked) { ai[5].val = "Y"; }
            else { ai[5].val = "N"; }

            ai[6].name = "bxrManagePermission";
            if (checkBox5.Checked) { ai[6].val = "Y"; }
            else { ai[6].val = "N"; }

            ai[7].name = "recDelPermission";
            if (checkBox6.Checked) { ai[7].val = "Y"; }
            else { ai[7].val = "N"; }
            try
            {
                // Only a true return from InsertNewVals gives the success message; a false return
                // shows nothing, and an exception shows its message.
                if (myAccessHelp.InsertNewVals(SoftwareConfDbFullName, DbPsw, "userMsg", ai))
                {
                    MessageBox.Show("添加成功", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                myAccessHelp = null;
            }
            
            
            }

        /// <summary>
        /// 修改员工信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button39_Click(object sender, EventArgs e)
        {
            // Work number 001 is treated as the administrator: saving it is refused unless all
            // four permission boxes are ticked, so its rights cannot be lowered here. This check
            // runs before the empty and existence checks.
            if (textBox36.Text.Trim().Equals("001"))
            { //管理员设定
                if (!checkBox3.Checked || !checkBox4.Checked || !checkBox5.Checked || !checkBox6.Checked)
                {
                    MessageBox.Show("管理员权限不允许修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                
            }
            myAccessHelp = new AccessHelper.AccessHelp();
            if (textBox36.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("工号不能为空！",
                        "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox36.Focus();
                myAccessHelp = null;
                return;
            }
            // The work number is the key of the update and is not among the written fields, so an
            // unknown number is rejected rather than creating or renaming a user.
            if (!myAccessHelp.MatchItemValue(SoftwareConfDbFullName, DbPsw, "userMsg", "userNo", textBox36.Text.Trim()))
            {
                MessageBox.Show("无法查询到当前工号所对应的员工信息！\r\n"+"工号不能修改！！",
                        "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox36.Focus();
                myAccessHelp = null;
                return;
            }
            // Seven fields: the eight userMsg columns minus userNo, which is passed to UpdateValue
            // as the key instead.
            AccessItem[] ai = new AccessItem[7];
            for (int i = 0; i < 7; i++)
            {
                ai[i] = new AccessItem();
            }
            
            ai[0].name = "userName";
            ai[0].val = textBox35.Text.Trim();
            ai[1].name = "userPsw";
            // A blank password box means keep the current one: the stored password is read back
            // and written again unchanged, so editing other fields never requires retyping it.
            ai[1].val = textBox33.Text.Trim().Equals(string.Empty) ? myAccessHelp.AccurateGetTabOneRecord(SoftwareConfDbFullName, DbPsw, "userPsw", "userMsg", "userNo", textBox36.Text.Trim()) : textBox33.Text.Trim();
            ai[2].name = "userEmail";
            // The email is written as typed, so a blank box clears the stored email.
            ai[2].val = textBox40.Text.Trim();

            ai[3].name = "manInputPermission";
            if (checkBox3.Checked) { ai[3].val = "Y"; }
            else { ai[3].val = "N"; }

            ai[4].name = "scanInputPermission";
            if (checkBox4.Checked) { ai[4].val = "Y"; }
            else { ai[4].val = "N"; }

            ai[5].name = "bxrManagePermission";
            if (checkBox5.Checked) { ai[5].val = "Y"; }
            else { ai[5].val = "N"; }

            ai[6].name = "recDelPermission";
            if (checkBox6.Checked) { ai[6].val = "Y"; }
            else { ai[6].val = "N"; }
            try
            {
                if (myAccessHelp.UpdateValue(SoftwareConfDbFullName, DbPsw, "userMsg", "userNo", textBox36.Text.Trim(), ai))
                {
                    MessageBox.Show("更改成功！\r\n",
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询异常！\r\n" + ex.Message.ToString(),
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            myAccessHelp = null;
            ai = null;

        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button38_Click(object sender, EventArgs e)
        {
            // A delete needs a populated grid and at least one selected row, and the user must
            // answer Yes to proceed.
            if(dataGridView3.RowCount==0)
            {
                MessageBox.Show("请查询后再删除！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (dataGridView3.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选中要删除的行！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show("确定要删除选中行的数据吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) { return; }
            myAccessHelp = new AccessHelper.AccessHelp();
            DataSet ds = new DataSet();
            AccessMultItems m = new AccessMultItems();
            Int32 selRows = this.dataGridView3.SelectedRows.Count;
            Int32 result = 0;
            // Selected rows are visited from the last index of SelectedRows down to the first;
            // each row's first cell is taken as its work number and deleted by an exact match.
            while (selRows > 0)
            {
                selRows--;
                m = new AccessMultItems();
                m.name = "userNo";
                m.val = this.dataGridView3.SelectedRows[selRows].Cells[0].Value.ToString().Trim();
                m.fFuzzyQuery = false;
                if (myAccessHelp.MultCondDelTabRecord(SoftwareConfDbFullName, DbPsw, "userMsg", new AccessMultItems[] { m }))
                {
                    // The grid row is removed only when the database delete reports success, and
                    // result counts those successes for the summary message.
                    dataGridView3.Rows.RemoveAt(dataGridView3.SelectedRows[selRows].Index);
                    result++;
                }
            }
            if (result > 0)
            {
                MessageBox.Show("已成功删除" + result.ToString() + "条记录", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // After at least one delete the edit boxes and permission boxes are cleared, so
                // the form no longer shows a removed user's values.
                this.textBox35.Clear(); this.textBox36.Clear(); this.textBox33.Clear(); this.textBox40.Clear();
                checkBox3.Checked = false; checkBox4.Checked = false; checkBox5.Checked = false; checkBox6.Checked = false;
            }
            ds.Dispose();

            myAccessHelp = null;
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button36_Click(object sender, EventArgs e)
        {
            // The old password is always required; the new-password pair is checked only when
            // either of its boxes has text, so submitting with both blank changes just the email.
            if (textBox29.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("请输入旧密码！",
                        "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox29.Focus();
                return;
            }
            if (!textBox31.Text.Trim().Equals(string.Empty)||!textBox32.Text.Trim().Equals(string.Empty))
            {
                if (textBox31.Text.Trim().Equals(string.Empty))
                {
                    MessageBox.Show("请输入新密码！",
                            "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBox31.Focus();
                    return;
                }
                // Both boxes are compared after trimming, so "abc" and "abc " match while "abc"
                // and "abd" do not.
                if (!textBox31.Text.Trim().Equals(textBox32.Text.Trim()))
                {
                    MessageBox.Show("新密码两次输入的不一致！",
                            "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBox32.Focus();
                    return;
                }
            }
            myAccessHelp = new AccessHelper.AccessHelp();
            // A non-blank email is looked up in userEmail; if it belongs to a work number other
            // than the logged-in one in label45 the change is refused. Re-entering one's own email
            // passes because the found number equals label45.
            if (!textBox43.Text.Trim().Equals(string.Empty))
            {
                string bindNo = myAccessHelp.AccurateGetTabOneRecord(SoftwareConfDbFullName, DbPsw, "userNo", "userMsg", "userEmail", textBox43.Text.Trim());
                if(!bindNo.Equals(string.Empty) && !bindNo.Equals(label45.Text.Trim()))
                {
                    MessageBox.Show("该邮箱已绑定，请联系管理员解绑或绑定其他邮箱！",
                            "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            string psw=myAccessHelp.AccurateGetTabOneRecord(SoftwareConfDbFullName, DbPsw, "userPsw", "userMsg", "userNo", label45.Text.Trim());
            // An empty result is reported as a database error rather than as a wrong old password.
            if(psw.Equals(string.Empty))
            {
                MessageBox.Show("数据库查询错误！\r\n",
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!psw.Equals(textBox29.Text.Trim()))
            {
                MessageBox.Show("旧密码错误！\r\n",
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            AccessItem[] ai = new AccessItem[2];
            ai[0] = new AccessItem();
            ai[0].name = "userPsw";
            // After the checks above textBox31 and textBox32 hold the same text, so reading the
            // confirmation box is enough; with both blank the stored password is written back
            // unchanged.
            ai[0].val = textBox32.Text.Trim().Equals(string.Empty) ? psw : textBox32.Text.Trim();
            ai[1] = new AccessItem();
            ai[1].name = "userEmail";
            // The email is written as typed, so clearing the box removes the bound email.
            ai[1].val = textBox43.Text.Trim();

            try
            {
                if (myAccessHelp.UpdateValue(SoftwareConfDbFullName, DbPsw, "userMsg", "userNo", label45.Text.Trim(), ai))
                {
                    MessageBox.Show("更改成功！\r\n",
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询异常！\r\n" + ex.Message.ToString(),
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            myAccessHelp = null;
        }

        /// <summary>
        /// 用户登录系统
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button35_Click(object sender, EventArgs e)
        {
            if (textBox27.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("请输入工号！",
                        "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox27.Focus();
                return;
            }
            if (textBox28.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("请输入密码！",
                        "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox28.Focus();
                return;
            }
            myAccessHelp = new AccessHelper.AccessHelp();
            string psw="";
            // Text containing both an at sign and a dot is treated as an email and anything else
            // as a work number; for example "1002" queries userNo. The same test is repeated below
            // and in timer2_Tick, so all three must stay in step.
            if (textBox27.Text.Trim().Contains("@") && textBox27.Text.Trim().Contains("."))
            {
                psw = myAccessHelp.AccurateGetTabOneRecord(SoftwareConfDbFullName, DbPsw, "userPsw", "userMsg", "userEmail", textBox27.Text.Trim());
            }
            else
            {
                psw = myAccessHelp.AccurateGetTabOneRecord(SoftwareConfDbFullName, DbPsw, "userPsw", "userMsg", "userNo", textBox27.Text.Trim());
            }
            // An empty password result is read as an unknown user, which also covers a row whose
            // stored password is empty.
            if (psw.Equals(string.Empty))
            {
                MessageBox.Show("此工号不存在，请确认！\r\n",
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myAccessHelp = null;
                return;
            }
            // Login succeeds only on an exact match between the stored password and the trimmed
            // input.
            if (!psw.Equals(textBox28.Text.Trim()))
            {
                MessageBox.Show("密码错误！\r\n",
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myAccessHelp = null;
                return;
            }
            // The full row is fetched again with the same column and value used for the password
            // lookup, because that call returns only one field.
            DataSet ds = new DataSet();
            AccessMultItems m = new AccessMultItems();
            if (textBox27.Text.Trim().Contains("@") && textBox27.Text.Trim().Contains("."))
            {
                m.name = "userEmail";
                m.val = textBox27.Text.Trim();
            }
            else
            {
                m.name = "userNo";
                m.val = textBox27.Text.Trim();
            }
            m.fFuzzyQuery = false;
            ds = myAccessHelp.MultCondGetTabRecord(SoftwareConfDbFullName, DbPsw, "userMsg", new AccessMultItems[] { m });
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows != null && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Columns.Count > 1)
            {
                // The row is read by position: column 0 as work number, 1 as name, 3 as email and
                // 4 to 7 as the four "Y"/"N" flags. The name goes to the status bar, opUserMsg and
                // two other display controls in one chained assignment.
                toolStripStatusLabel3.Text = opUserMsg.name = textBox4.Text = label53.Text = ds.Tables[0].Rows[0][1].ToString();
                label45.Text = ds.Tables[0].Rows[0][0].ToString();
                if (ds.Tables[0].Rows[0][3].ToString().Trim().Equals(string.Empty))
                {
                    label70.Text = "未绑定邮箱！";
                }
                else
                { 
                    label70.Text= ds.Tables[0].Rows[0][3].ToString();
                }
                if (ds.Tables[0].Rows[0][4].ToString().Equals("Y"))
                {
                    opUserMsg.fmanInputPermission = true;
                }
                else
                { 
                    opUserMsg.fmanInputPermission = false;
                    // If the entry mode currently chosen in comboBox8 is one the user lacks, the
                    // selection is cleared so that mode is not left active.
                    if (comboBox8.Text.Trim().Equals("手工录入")) {
                        comboBox8.SelectedIndex = -1;
                    }
                }
                if (ds.Tables[0].Rows[0][5].ToString().Equals("Y"))
                {
                    opUserMsg.fscanInputPermission = true;
                }
                else
                {
                    opUserMsg.fscanInputPermission = false;
                    if (comboBox8.Text.Trim().Equals("扫码录入")) {
                        comboBox8.SelectedIndex = -1;
                    }
                }
                if (ds.Tables[0].Rows[0][6].ToString().Equals("Y"))
                {
                    opUserMsg.fbxrManagePermission = true;
                   
                }
                else
                { 
                    opUserMsg.fbxrManagePermission = false;
                   
                }
                if (ds.Tables[0].Rows[0][7].ToString().Equals("Y"))
                {
                    opUserMsg.frecDelPermission = true;
                }
                else
                { 
                    opUserMsg.frecDelPermission=false;
                }
                
            }
            // tabPage11 is attached only when the display name shown in the status bar is "管理员" or
            // "admin"; it depends on the name column, not on the work number.
            if (toolStripStatusLabel3.Text.Trim().Equals("管理员") || toolStripStatusLabel3.Text.Trim().Equals("admin"))
            { tabPage11.Parent = tabControl2; }
            else { tabPage11.Parent = null;}
            MessageBox.Show(opUserMsg.name+"\r\n欢迎使用本软件！\r\n",
                    "登录成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
            
            tabControl1.SelectedIndex = 1;
            if (checkBox2.Checked)
            {
                // With checkBox2 ticked, the text typed in the login box, a work number or an
                // email, is saved under loginUserNo.
                SystemConfigHelper.WriteConfigData("loginUserNo", textBox27.Text.Trim());
            }
            // The three work tabs are attached and tabPage2 detached before tabPage4 is selected,
            // since a detached page cannot be selected; logout detaches the same three.
            tabPage4.Parent = tabControl1;
            tabPage1.Parent = tabControl1;
            tabPage5.Parent = tabControl1;
            tabPage2.Parent = null;
            tabControl1.SelectedTab = tabPage4;
            myAccessHelp = null;
        }

        private void textBox27_TextChanged(object sender, EventArgs e)
        {
            // A non-blank entry arms timer2 for 1500 ms, after which the tick shows the matching
            // user name in label55; clearing the box clears that label at once.
            if (!textBox27.Text.Trim().Equals(string.Empty))
            {
                this.timer2.Enabled = true;
                this.timer2.Interval = 1500;
                this.timer2.Start();
            }
            else { label55.Text = ""; }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first, so each arming produces a single lookup.
            this.timer2.Stop();
            this.timer2.Enabled = false;
            myAccessHelp = new AccessHelper.AccessHelp();
            // Same email-or-work-number test as the login handler, so the name preview matches the
            // row that login would use.
            if (textBox27.Text.Trim().Contains("@") && textBox27.Text.Trim().Contains("."))
            {
                label55.Text = myAccessHelp.AccurateGetTabOneRecord(SoftwareConfDbFullName, DbPsw, "userName", "userMsg", "userEmail", textBox27.Text.Trim());
            }
            else
            {
                label55.Text = myAccessHelp.AccurateGetTabOneRecord(SoftwareConfDbFullName, DbPsw, "userName", "userMsg", "userNo", textBox27.Text.Trim());
            }
            myAccessHelp = null;
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            // Only the rememberPsw flag is written here; the login handler separately saves
            // loginUserNo when this box is ticked.
            if (checkBox2.Checked)
            {
                SystemConfigHelper.WriteConfigData("rememberPsw", "Y");
            }
            else
            {
                SystemConfigHelper.WriteConfigData("rememberPsw", "N");
            }
        }

        /// <summary>
        /// 注销用户登录状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button40_Click(object sender, EventArgs e)
        {
            // Logout undoes the login: it detaches the three work tabs, clears the name displays
            // and opUserMsg, and resets the four permission flags to false, so the manual-entry
            // checks refuse until the next login.
            tabPage1.Parent = null;
            tabPage4.Parent = null;
            tabPage5.Parent = null;
            textBox4.Clear(); label53.Text=string.Empty;
            opUserMsg.name = string.Empty;
            opUserMsg.id= string.Empty;
            opUserMsg.fbxrManagePermission = false; 
            opUserMsg.fmanInputPermission = false; 
            opUserMsg.frecDelPermission = false; 
            opUserMsg.fscanInputPermission = false;
            toolStripStatusLabel3.Text = "未登录";
        }

        #endregion //系统安全设置

        private void dateTimePicker3_CloseUp(object sender, EventArgs e)
        {
            // Counterpart of textBox11_MouseClick: the picker's display text is copied into
            // textBox11 and the text box takes the picker's place again.
            textBox11.Text = dateTimePicker3.Text;
            dateTimePicker3.Visible = false;
            textBox11.Visible = true;
        }

        private void textBox11_MouseClick(object sender, MouseEventArgs e)
        {
            // Same swap as for textBox21, without a permission check.
            textBox11.Visible = false;            
            dateTimePicker3.Visible = true;
            dateTimePicker3.Focus();
            SendKeys.Send("{F4}");
        }
        
        private void button43_Click(object sender, EventArgs e)
        {
            try
            {
                string text = textBox39.Text.Trim();
                // Duplicates are detected through the list box contents, which hold the same
                // entries as the lines of bxbmCfgFile.
                if (!this.listBox4.Items.Contains(text))
                {
                    this.listBox4.Items.Add(text);
                    // The file is opened in append mode, so one line is added per entry; the three
                    // combo boxes get the same text so each selector offers it at once.
                    StreamWriter sw = new StreamWriter(bxbmCfgFile, true);
                    sw.WriteLine(text);
                    sw.Dispose();
                    this.comboBox10.Items.Add(text);
                    this.comboBox11.Items.Add(text);
                    this.comboBox12.Items.Add(text);
                    this.comboBox10.Refresh();
                    this.comboBox11.Refresh();
                    this.comboBox12.Refresh();
                 }
                else
                {
                    MessageBox.Show("“" + text + "”已经添加过，无法重复添加！",
                        "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                // On failure the text is taken back out of the list box, so it does not stay
                // listed when the save did not complete.
                this.listBox4.Items.Remove(textBox39.Text.Trim());
                MessageBox.Show("添加失败！\r\n" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void button23_Click(object sender, EventArgs e)
        {
            if (this.listBox4.SelectedItems.Count > 0)
            {
                string text = this.listBox4.SelectedItem.ToString();
                this.listBox4.Items.Remove(text);//移除选项
                // Truncating and then reopening in append mode rewrites the file with exactly the
                // remaining list items, one per line, in list order.
                File.WriteAllText(bxbmCfgFile, string.Empty);
                StreamWriter sw = new StreamWriter(bxbmCfgFile, true);//重新创建写入项目
                for (int i = 0; i < this.listBox4.Items.Count; i++)
                {
                    sw.WriteLine(this.listBox4.Items[i]);
                }
                sw.Close();
                // Removing the entry from the combo boxes too keeps them in step with the list, so
                // a removed entry can no longer be picked.
                this.comboBox10.Items.Remove(text);
                this.comboBox11.Items.Remove(text);
                this.comboBox12.Items.Remove(text);
                this.comboBox10.Refresh();
                this.comboBox11.Refresh();
                this.comboBox12.Refresh();
                this.textBox39.Clear();
            }
            else
            {
                MessageBox.Show("请先选中要移除的对象！",
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void comboBox7_SelectedIndexChanged(object sender, EventArgs e)
        {
            myAccessHelp = new AccessHelper.AccessHelp();
            // comboBox12 shows the bxrbm value of the bxr_msg row whose bxrm equals the chosen
            // comboBox7 text.
            comboBox12.Text = myAccessHelp.AccurateGetTabOneRecord(SoftwareConfDbFullName, DbPsw, "bxrbm", "bxr_msg", "bxrm", comboBox7.Text.Trim());
            myAccessHelp = null;
        }

        private void button41_Click(object sender, EventArgs e)
        {
            // The file name is "Report" followed by the local time as 14 digits in yyyyMMddHHmmss
            // order, so exports made in different seconds get different names.
            string path = "Report" + System.DateTime.Now.ToString("yyyyMMddHHmmss");
            ExcelHelper.ExcelHelp myExcel = new ExcelHelper.ExcelHelp();
            myExcel.DataGridViewExportExcel(path, this.dataGridView1, "Arial", 12);
            myExcel.Dispose();
        }

        /// <summary>
        /// 手工输入页数据处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox5_KeyUp(object sender, KeyEventArgs e)
        {

            // Typing without manual-entry permission empties the box and warns. Enter is exempt:
            // the Enter that closes the warning is released over this box, and without the
            // exemption its KeyUp would raise the warning again.
            if (!opUserMsg.fmanInputPermission && e.KeyCode != Keys.Enter)
            {
                textBox5.Text = string.Empty;
                MessageBox.Show(opUserMsg.name + "\r\n您没有手工录入权限，请联系管理员确认！",
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

        }

        private void textBox14_KeyUp(object sender, KeyEventArgs e)
        {//不含税额自动计算类目；
            // Without permission, non-Enter keys warn and clear the amount, as in the other entry
            // boxes.
            if (!opUserMsg.fmanInputPermission)
            {
                if (e.KeyCode != Keys.Enter) {
                    MessageBox.Show(opUserMsg.name + "\r\n您没有手工录入权限，请联系管理员确认！",
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    textBox14.Text = string.Empty;
                    return;
                }
            }
            else {
                float tax = 0;//计算含税金额
                float taxRate = 0;//当前税率
                string strTax = "";//String类型的含税金额
                int index = 0;//当前value值所在的位置
                // A non-numeric amount clears both the tax and total boxes and stops; the parsed
                // value is later overwritten, as the amount is parsed again below.
                if (!float.TryParse(textBox14.Text.Trim(), out tax))
                {
                    textBox22.Text = string.Empty;
                    textBox15.Text = string.Empty;//税额清空
                    return;
                }
                // With no rate chosen nothing is computed and both result boxes keep their
                // previous text.
                if (!comboBox6.Text.Trim().Equals(string.Empty))
                {
                    if (comboBox6.Text.Trim().Equals("不征税"))
                    {
                        taxRate = 0;
                    }
                    else
                    {
                        // The rate is the whole number before the last "%", so "13%" gives 0.13;
                        // "不征税" gives zero tax.
                        index = comboBox6.Text.LastIndexOf("%");
                        taxRate = (Int32.Parse(comboBox6.Text.Substring(0, index)) / 100f);
                    }
                    // Tax is rate times amount, shown with two decimals in textBox15; the total is
                    // amount plus the unrounded tax. Example: 100 at "13%" gives tax 13.00 and
                    // total 113.00.
                    tax = (taxRate * float.Parse(textBox14.Text.Trim()));//税额计算
                    textBox15.Text = tax.ToString("f2");//税额在文本框展示
                    tax = tax + float.Parse(textBox14.Text.Trim());//计算含税金额
                    strTax = tax.ToString("f2");
                    // strTax always has two decimals after formatting, so the character two places
                    // after the point is the cents digit.
                    index = strTax.IndexOf(".");
                    string oneVal = strTax.Substring(index + 2, 1);//含税金额的小数点后第二位数值
                    //金额尾数0.01调整
                    if (checkBox1.Checked)
                    {
                        // With checkBox1 ticked, a cents digit of 9 is rounded up and 1 rounded
                        // down by 0.01, and the tax is recomputed as total minus amount so the two
                        // still add up. Example: 17.69 at "不征税" gives total 17.69, adjusted to
                        // 17.70 with tax 0.01.
                        if (oneVal.Equals("9"))
                        {
                            textBox22.Text = (tax + 0.01).ToString("f2");
                            textBox15.Text = (float.Parse(textBox22.Text) - float.Parse(textBox14.Text.Trim())).ToString("f2");
                            return;
                        }
                        else if (oneVal.Equals("1"))
                        {
                            textBox22.Text = (tax - 0.01).ToString("f2");
                            textBox15.Text = (float.Parse(textBox22.Text) - float.Parse(textBox14.Text.Trim())).ToString("f2");
                            return;
                        }
                        else { textBox22.Text = strTax; }
                    }
                    else { textBox22.Text = strTax; }
                }
            }
        }

        private void textBox13_KeyUp(object sender, KeyEventArgs e)
        {
            // Same permission gate as the other manual-entry boxes: non-Enter keys warn and clear
            // the text.
            if (!opUserMsg.fmanInputPermission && e.KeyCode != Keys.Enter)
            {
                MessageBox.Show(opUserMsg.name + "\r\n您没有手工录入权限，请联系管理员确认！",
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBox13.Text = string.Empty;
                return;
            }
        }

        private void textBox23_KeyUp(object sender, KeyEventArgs e)
        {
            // Same permission gate, applied to textBox23.
            if (!opUserMsg.fmanInputPermission && e.KeyCode != Keys.Enter)
            {
                MessageBox.Show(opUserMsg.name + "\r\n您没有手工录入权限，请联系管理员确认！",
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBox23.Text = string.Empty;
                return;
            }
        }

        private void textBox28_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter in the password box runs the login handler directly; that handler
            // never reads its sender or event arguments, so passing null is enough.
            if (e.KeyChar == '\r')
            {
                button35_Click(null, null);
            }
        }

    }
}
