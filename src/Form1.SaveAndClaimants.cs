/*
 * Event handlers on the main form that save invoice records and maintain the claimant (报销人) list
 * and the invoice categories. Invoice entry validates the form, rejects an invoice number already
 * in the record table of RecordDbFullName, and inserts an 18-field row whose department is looked
 * up from bxr_msg in SoftwareConfDbFullName. The claimant handlers search, add, modify, delete,
 * export and import bxr_msg rows keyed by 工号 (bxrgh), and keep the comboBox7 name list in step
 * with each change. Categories are kept in three places: listBox3, comboBox9 and the pjflCfgFile
 * text file, one per line. Each database handler puts a new AccessHelper.AccessHelp in the shared
 * myAccessHelp field and sets it back to null before most exits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Management;
using System.Windows.Forms;
using ZXing;
using ZXing.Common;
using System.IO.Ports;
using Spire.Pdf;

namespace EleInvoicePrint
{        
	public partial class Form1 : Form
	{
		#region 录入发票信息--------------
		/// <summary>
		/// Saves one invoice. Required fields are checked in the order shown. The first empty one
		/// shows an error, gets focus and ends the handler, so each click shows at most one
		/// validation message.
		/// </summary>
		private void button9_Click(object sender, EventArgs e)
		{
			if (comboBox5.Text.Trim().Equals(String.Empty))
			{
				MessageBox.Show("“发票类型”不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				comboBox5.Focus();
				return;
			}
			if (textBox5.Text.Trim().Equals(String.Empty))
			{
				MessageBox.Show("“发票代码”不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBox5.Focus();
				return;
			}
			if (textBox13.Text.Trim().Equals(String.Empty))
			{
				MessageBox.Show("“发票号码”不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBox13.Focus();
				return;
			}
			if (textBox14.Text.Trim().Equals(String.Empty))
			{
				MessageBox.Show("“发票金额”不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBox14.Focus();
				return;
			}
			if (textBox21.Text.Trim().Equals(String.Empty))
			{
				MessageBox.Show("“开票日期”不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBox21.Focus();
				return;
			}
			if (comboBox7.Text.Trim().Equals(String.Empty))
			{
				MessageBox.Show("“报销人名”不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				comboBox7.Focus();
				return;
			}
			if (textBox4.Text.Trim().Equals(String.Empty))
			{
				MessageBox.Show("“录入人名”不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBox4.Focus();
				return;
			}
			if (textBox23.Text.Trim().Equals(String.Empty))
			{
				MessageBox.Show("“校验码”不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBox23.Focus();
				return;
			}
			// Each optional field is required only while its paired checkbox is ticked. For
			// example, an empty 税率 passes when checkBox7 is unticked, and whatever comboBox6 holds
			// is stored.
			if (comboBox6.Text.Trim().Equals(String.Empty) && checkBox7.Checked)
			{
				MessageBox.Show("“税率”不能为空！\r\n若不需要录入该项请到系统设置-->其他设置-->录入项设定中取消勾选", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				comboBox6.Focus();
				return;
			}
			if (textBox15.Text.Trim().Equals(String.Empty) && checkBox8.Checked)
			{
				MessageBox.Show("“税额”不能为空！\r\n若不需要录入该项请到系统设置-->其他设置-->录入项设定中取消勾选", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBox15.Focus();
				return;
			}
            if (textBox22.Text.Trim().Equals(String.Empty) && checkBox9.Checked)
			{
				MessageBox.Show("“价税合计”不能为空！\r\n若不需要录入该项请到系统设置-->其他设置-->录入项设定中取消勾选", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox22.Focus();
				return;
			}
            if (textBox19.Text.Trim().Equals(String.Empty) && checkBox10.Checked)
			{
				MessageBox.Show("“销方名称”不能为空！\r\n若不需要录入该项请到系统设置-->其他设置-->录入项设定中取消勾选", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBox19.Focus();
				return;
			}
            if (textBox17.Text.Trim().Equals(String.Empty) && checkBox11.Checked)
			{
				MessageBox.Show("“凭证号”不能为空！\r\n若不需要录入该项请到系统设置-->其他设置-->录入项设定中取消勾选", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBox17.Focus();
				return;
			}
            if (comboBox9.Text.Trim().Equals(String.Empty) && checkBox12.Checked)
			{
				MessageBox.Show("“票据分类”不能为空！\r\n若不需要录入该项请到系统设置-->其他设置-->录入项设定中取消勾选", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				comboBox9.Focus();
				return;
			}
            if (textBox18.Text.Trim().Equals(String.Empty) && checkBox13.Checked)
			{
				MessageBox.Show("“备注”不能为空！\r\n若不需要录入该项请到系统设置-->其他设置-->录入项设定中取消勾选", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBox18.Focus();
				return;
			}

            //判断发票号码是否已经存在，发票号码重复的发票不许再次录入
			myAccessHelp = new AccessHelper.AccessHelp();
			// The duplicate check matches on the invoice number (fphm) alone, by exact match. Two
			// invoices with different 发票代码 but the same number are therefore treated as the same
			// invoice.
			DataSet oDs = new DataSet();

			AccessHelper.AccessMultItems accessMItems = new AccessHelper.AccessMultItems();
			accessMItems.name = "fphm";
			accessMItems.val = textBox13.Text.Trim();
			accessMItems.fFuzzyQuery = false;
			oDs = myAccessHelp.MultCondGetTabRecord(RecordDbFullName, this.DbPsw, "record", new AccessHelper.AccessMultItems[] { accessMItems });
			// A hit needs at least one row with more than one column. Only the first row is shown.
			// The positions read here (0, 2–6, 11, 12, 16) are the same indexes the fields have in
			// the accessItem array below, so reordering that array changes what this message
			// shows.
			if (oDs.Tables.Count > 0 && oDs.Tables[0].Rows != null && oDs.Tables[0].Rows.Count > 0 && oDs.Tables[0].Columns.Count > 1)
			{
				MessageBox.Show("本张发票已报销过，无法再次录入！相关信息如下：\r\n录入日期：" + oDs.Tables[0].Rows[0][0].ToString() +
					"\r\n发票代码：" + oDs.Tables[0].Rows[0][2].ToString() +
					"\r\n发票号码：" + oDs.Tables[0].Rows[0][3].ToString() +
					"\r\n发票金额：" + oDs.Tables[0].Rows[0][4].ToString() +
					"\r\n开票日期：" + oDs.Tables[0].Rows[0][5].ToString() +
					"\r\n校验码：" + oDs.Tables[0].Rows[0][6].ToString() +
					"\r\n凭证号：" + oDs.Tables[0].Rows[0][11].ToString() +
					"\r\n报销人员：" + oDs.Tables[0].Rows[0][12].ToString() +
                    "\r\n录入人员：" + oDs.Tables[0].Rows[0][16].ToString()
					, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

				myAccessHelp = null;
				oDs.Dispose();
				return;
			}
			oDs.Dispose();

			// Exactly 18 name/value pairs are built. Every slot is filled below before the insert.
			AccessHelper.AccessItem[] accessItem = new AccessHelper.AccessItem[18];
			for (int i = 0; i < 18; i++)
			{
				accessItem[i] = new AccessHelper.AccessItem();
			}
			accessItem[0].name = "lrrq";
			// Entry time is the local clock at save time, with a 24-hour hour (HH). In this
			// fixed-width form, text order equals time order.
			accessItem[0].val = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			accessItem[1].name = "fplx";
			// Combo box values (type, tax rate, claimant, category, entry method) are stored
			// untrimmed, unlike the text box values.
			accessItem[1].val = comboBox5.Text;
			accessItem[2].name = "fpdm";
			accessItem[2].val = textBox5.Text.Trim();
			accessItem[3].name = "fphm";
			accessItem[3].val = textBox13.Text.Trim();
			accessItem[4].name = "fpje";
			accessItem[4].val = textBox14.Text.Trim();
			accessItem[5].name = "kprq";
			accessItem[5].val = textBox21.Text.Trim();
			accessItem[6].name = "jym";
			accessItem[6].val = textBox23.Text.Trim();
			accessItem[7].name = "sl";
			accessItem[7].val = comboBox6.Text;
			accessItem[8].name = "se";
			accessItem[8].val = textBox15.Text.Trim();
			accessItem[9].name = "jshj";
			accessItem[9].val = textBox22.Text.Trim();
			accessItem[10].name = "xfmc";
			accessItem[10].val = textBox19.Text.Trim();
			accessItem[11].name = "pzh";
			accessItem[11].val = textBox17.Text.Trim();
			accessItem[12].name = "bxrm";
			accessItem[12].val = comboBox7.Text;
			accessItem[13].name = "bxbm";
			AccessHelper.AccessHelp myAccessHelp2 = new AccessHelper.AccessHelp();
			// The department is not entered on the form. It is read from bxr_msg in the settings
			// database, taking bxrbm from the row whose bxrm equals the trimmed claimant name.
			accessItem[13].val = myAccessHelp2.AccurateGetTabOneRecord(SoftwareConfDbFullName, this.DbPsw, "bxrbm", "bxr_msg", "bxrm", comboBox7.Text.Trim());
			accessItem[14].name = "pjfl";
			accessItem[14].val = comboBox9.Text;
			accessItem[15].name = "bz";
			accessItem[15].val = textBox18.Text.Trim();
			accessItem[16].name = "lrrm";
			accessItem[16].val = textBox4.Text.Trim();
			accessItem[17].name = "lrfs";
			accessItem[17].val = comboBox8.Text;
			// Only the insert and the steps after it are inside the try. Exceptions from the
			// duplicate query and the department lookup above are not caught in this handler.
			try
			{
				//插入
				if (myAccessHelp.InsertNewVals(RecordDbFullName, this.DbPsw, "record", accessItem))
				{
					// checkBox15 suppresses the success message. If InsertNewVals returns false,
					// nothing is shown at all.
					if (!checkBox15.Checked)
					{
						MessageBox.Show("录入成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    //如果需要凭证号自动递增
					if (checkBox16.Checked && checkBox11.Checked)
					{
						// Auto-increment runs only when the voucher field is enabled (checkBox11)
						// and auto-increment is ticked (checkBox16).
						int pzh = 0;
						// A value that does not parse as Int32, such as "A12" or an empty box, is
						// left unchanged.
						if (Int32.TryParse(textBox17.Text.Trim(),out pzh))
						{
							//将凭证号自动增加1
							if (pzh < 268435454)
							{
								// The counter stops at 268435454: "41" becomes "42", but
								// "268435454" is written back unchanged. Parsing drops leading
								// zeros, so "007" becomes "8".
								pzh++;
							}
							textBox17.Text = pzh.ToString();
						}
					}
				}
			}
			catch (Exception eee)
			{
				// The form fields keep their values after a failure, so the same entry can be
				// submitted again.
				MessageBox.Show(eee.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			myAccessHelp = null;
			accessItem = null;
		}
		#endregion
		

		#region 其他设置
		/// <summary>
		/// Adds the category in textBox16 to listBox3, appends it to pjflCfgFile and offers it in
		/// comboBox9 on the entry form. listBox3 serves as the duplicate check, so it has to hold
		/// every line of the file.
		/// </summary>
		private void button8_Click(object sender, EventArgs e)
		{
			try
			{
				string pjflmc = textBox16.Text.Trim();
				// With string items this is an exact, case-sensitive match on the trimmed text.
				if (!listBox3.Items.Contains(pjflmc))
				{
					listBox3.Items.Add(pjflmc);
					// The file is opened in append mode and disposed right after the write, so
					// each successful call adds exactly one line.
					StreamWriter sw = new StreamWriter(pjflCfgFile, true);
					sw.WriteLine(pjflmc);
					sw.Dispose();
					//配置录入界面对应下拉框菜单
					comboBox9.Items.Add(pjflmc);
					comboBox9.Refresh();
				}
				else
				{
					MessageBox.Show("“" + pjflmc + "”已经添加过，无法重复添加！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				
			}
			catch (Exception ex)
			{
				// Removes the entry again so that listBox3 does not list a category whose save
				// threw.
				listBox3.Items.Remove(textBox16.Text.Trim());
				MessageBox.Show("添加失败！\r\n" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Removes one category. Only SelectedItem, the first of the selection, is removed. The
		/// file is then rebuilt from what listBox3 still holds.
		/// </summary>
		private void button27_Click(object sender, EventArgs e)
		{
			//删除自定义的票据分类
			if (listBox3.SelectedItems.Count > 0)
			{
                //将选中的项从listbox3里移除
                String pjflmc = listBox3.SelectedItem.ToString();
				listBox3.Items.Remove(pjflmc);
                
                //将票据分类文件清空
                File.WriteAllText(pjflCfgFile, string.Empty);

                //从最新的listBox3重新写入原始文件中
                StreamWriter sw = new StreamWriter(pjflCfgFile, true);
                // The file was truncated just before. Rewriting every remaining item in listBox3
                // order makes the file mirror the list.
                for (int i = 0; i < listBox3.Items.Count; i++)
                {
                    sw.WriteLine(listBox3.Items[i]);
                }
                sw.Close();
				
                //配置录入界面对应下拉框菜单
                comboBox9.Items.Remove(pjflmc);
                comboBox9.Refresh();
				textBox16.Clear();
			}
			else
			{
				MessageBox.Show("请先选中要移除的对象！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
		}
		#endregion

		#region 自动录入类--------------
		/// <summary>
		/// Searches bxr_msg. If all four search boxes are blank, every row is loaded. Otherwise all
		/// four values are sent as exact-match conditions, blank ones included, and
		/// MultCondGetTabRecord decides how blanks are matched.
		/// </summary>
		private void button33_Click(object sender, EventArgs e)
		{
			//查询
			dataGridView2.DataSource = null;

			myAccessHelp = new AccessHelper.AccessHelp();
			DataSet oDs = new DataSet();

			if (textBox20.Text.Trim().Equals(String.Empty)
				&& textBox24.Text.Trim().Equals(String.Empty)
				&& textBox25.Text.Trim().Equals(String.Empty)
				&& comboBox11.Text.Trim().Equals(String.Empty))
			{
				try
				{
					oDs = myAccessHelp.GetTabAllRecord(SoftwareConfDbFullName, this.DbPsw, "bxr_msg");
				}
				catch (Exception esID)
				{
					MessageBox.Show("查询异常！\r\n" + esID.Message.ToString(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{
				AccessHelper.AccessMultItems[] accessMItems = new AccessHelper.AccessMultItems[4];
				accessMItems[0] = new AccessHelper.AccessMultItems();
				accessMItems[0].name = "bxrm";
				accessMItems[0].val = textBox20.Text.Trim();
				accessMItems[0].fFuzzyQuery = false;
				accessMItems[1] = new AccessHelper.AccessMultItems();
				accessMItems[1].name = "bxrgh";
				accessMItems[1].val = textBox24.Text.Trim();
				accessMItems[1].fFuzzyQuery = false;
				accessMItems[2] = new AccessHelper.AccessMultItems();
				accessMItems[2].name = "bxrzw";
				accessMItems[2].val = textBox25.Text.Trim();
				accessMItems[2].fFuzzyQuery = false;
				accessMItems[3] = new AccessHelper.AccessMultItems();
				accessMItems[3].name = "bxrbm";
				accessMItems[3].val = comboBox11.Text.Trim();
				accessMItems[3].fFuzzyQuery = false;
				try
				{
					oDs = myAccessHelp.MultCondGetTabRecord(SoftwareConfDbFullName, this.DbPsw, "bxr_msg", accessMItems);
				}
				catch (Exception esKw)
				{
					MessageBox.Show("查询异常！\r\n" + esKw.Message.ToString(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			// If either query throws, oDs is still the empty DataSet created above. The error box
			// is then followed by the "no matching records" message.
			if (oDs.Tables.Count > 0 && oDs.Tables[0].Rows != null && oDs.Tables[0].Rows.Count > 0 && oDs.Tables[0].Columns.Count >= 4)
			{
				// The header renames look up columns by name. If the result lacks bxrm, bxrgh,
				// bxrzw or bxrbm, the indexer returns null and these lines throw.
				dataGridView2.DataSource = oDs.Tables[0].DefaultView;
				//修改字段名称
				dataGridView2.Columns["bxrm"].HeaderText = "姓名";
				dataGridView2.Columns["bxrgh"].HeaderText = "工号";
				dataGridView2.Columns["bxrzw"].HeaderText = "职位";
				dataGridView2.Columns["bxrbm"].HeaderText = "部门";
				MessageBox.Show("查询到" + oDs.Tables[0].Rows.Count.ToString() + "条记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				MessageBox.Show("未查询到匹配的记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}

			oDs.Dispose();
			myAccessHelp = null;
		}

		/// <summary>
		/// Updates the name, position and department of an existing claimant. The grid checks only
		/// gate the action: the key and the new values come from the input boxes, and the 工号 itself
		/// is never changed.
		/// </summary>
		private void button32_Click(object sender, EventArgs e)
		{
			//修改
			if (dataGridView2.RowCount == 0)
			{
				MessageBox.Show("请先查询后再修改！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (dataGridView2.SelectedRows.Count != 1)
			{
				MessageBox.Show("请从下表中选中一行进行修改！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (textBox20.Text.Trim().Equals(String.Empty))
			{
				MessageBox.Show("姓名不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBox20.Focus();
				return;
			}
			if (textBox25.Text.Trim().Equals(String.Empty))
			{
				MessageBox.Show("职位不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBox25.Focus();
				return;
			}
			if (comboBox11.Text.Trim().Equals(String.Empty))
			{
				MessageBox.Show("部门不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				comboBox11.Focus();
				return;
			}

			// The 工号 check comes after the helper is created, so its exit also sets the helper
			// back to null.
			myAccessHelp = new AccessHelper.AccessHelp();
			if (textBox24.Text.Trim().Equals(String.Empty))
			{
				MessageBox.Show("工号不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBox24.Focus();
				myAccessHelp = null;
				return;
			}
			//检查工号是否存在
			if (!myAccessHelp.MatchItemValue(SoftwareConfDbFullName, this.DbPsw, "bxr_msg", "bxrgh", textBox24.Text.Trim()))
			{
				MessageBox.Show("无法查询到当前工号所对应的员工信息！\r\n员工工号创建后无法修改，只能通过新增员工信息方式进行变更！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBox24.Focus();
				myAccessHelp = null;
				return;
			}
			// The old name is read before the update so comboBox7 can swap it for the new one.
			// Renaming X to Y removes the first X and appends Y at the end of the list.
			String oldBxrm = myAccessHelp.AccurateGetTabOneRecord(SoftwareConfDbFullName, this.DbPsw, "bxrm", "bxr_msg", "bxrgh", textBox24.Text.Trim());

			AccessHelper.AccessItem[] accessItem = new AccessHelper.AccessItem[3];
			for (int i = 0; i < 3; i++)
			{
				accessItem[i] = new AccessHelper.AccessItem();
			}
			accessItem[0].name = "bxrm";
			accessItem[0].val = textBox20.Text.Trim();
			accessItem[1].name = "bxrzw";
			accessItem[1].val = textBox25.Text.Trim();
			accessItem[2].name = "bxrbm";
			accessItem[2].val = comboBox11.Text.Trim();
			try
			{
				//更新
				if (myAccessHelp.UpdateValue(SoftwareConfDbFullName, this.DbPsw, "bxr_msg", "bxrgh", textBox24.Text.Trim(), accessItem))
				{
					//要删除原有对应的查询菜单项
					comboBox7.Items.Remove(oldBxrm);
					//配置录入界面对应下拉框菜单
					comboBox7.Items.Add(textBox20.Text.Trim());
					comboBox7.Refresh();

					// The grid is not reloaded, so it keeps showing the old values until the next
					// search.
					textBox20.Clear();
					textBox24.Clear();
					textBox25.Clear();
					comboBox11.Text = String.Empty;

					MessageBox.Show("更改成功！\r\n", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			catch (Exception eeeSq)
			{
				MessageBox.Show("查询异常！\r\n" + eeeSq.Message.ToString(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			myAccessHelp = null;
			accessItem = null;
		}

		/// <summary>
		/// After a Yes/No confirmation, deletes every selected claimant. Each one is removed from
		/// bxr_msg by its 工号, from comboBox7 by name, and from the grid.
		/// </summary>
		private void button31_Click(object sender, EventArgs e)
		{
			//删除
			if (dataGridView2.RowCount == 0)
			{
				MessageBox.Show("请查询后再删除！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			int evaluateRows = dataGridView2.SelectedRows.Count;
			if (evaluateRows == 0)
			{
				MessageBox.Show("请选中要删除的行！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			DialogResult di = MessageBox.Show("确定要删除选中行的数据吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
			if (di == DialogResult.No)
				return;

			myAccessHelp = new AccessHelper.AccessHelp();
			DataSet oDs = new DataSet();

			AccessHelper.AccessMultItems accessMItems = new AccessHelper.AccessMultItems();

			#region 批量删除----------
			//逐条删除
			int count = dataGridView2.SelectedRows.Count;
			int successDelCount = 0;
			// count is fixed before the loop. Each pass works on the last selected row not yet
			// tried, SelectedRows[count]: a successful delete removes that row from the grid and
			// leaves the rows before it in place, and a failed one is not tried again.
			// Cells[1] is taken as the 工号 and Cells[0] as the name.
			while (count > 0)
			{
				count -= 1;
				accessMItems = new AccessHelper.AccessMultItems();
				accessMItems.name = "bxrgh";
				accessMItems.val = dataGridView2.SelectedRows[count].Cells[1].Value.ToString().Trim();
				accessMItems.fFuzzyQuery = false;

				// A false return leaves the row in the grid and does not count it. Nothing inside
				// the loop catches exceptions, so one throw stops the remaining deletions.
				if (myAccessHelp.MultCondDelTabRecord(SoftwareConfDbFullName, this.DbPsw, "bxr_msg", new AccessHelper.AccessMultItems[] { accessMItems }))
				{
					//查询菜单中要删除对应的条目
					comboBox7.Items.Remove(dataGridView2.SelectedRows[count].Cells[0].Value.ToString());
					comboBox7.Refresh();

					//DataGridView中删除选定的项目
					dataGridView2.Rows.RemoveAt(dataGridView2.SelectedRows[count].Index);
					successDelCount += 1;
				}
			}

			// No message is shown when nothing was deleted.
			if (successDelCount > 0)
			{
				MessageBox.Show("已成功删除" + successDelCount.ToString() + "条记录", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			#endregion

			oDs.Dispose();
			myAccessHelp = null;
		}

		/// <summary>
		/// Adds a claimant. Name, position and department are checked before the 工号, and the 工号
		/// must not already exist in bxr_msg.
		/// </summary>
		private void button30_Click(object sender, EventArgs e)
		{
			//添加
			if (textBox20.Text.Trim().Equals(String.Empty))
			{
				MessageBox.Show("姓名不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBox20.Focus();
				return;
			}
			if (textBox25.Text.Trim().Equals(String.Empty))
			{
				MessageBox.Show("职位不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBox25.Focus();
				return;
			}
			if (comboBox11.Text.Trim().Equals(String.Empty))
			{
				MessageBox.Show("部门不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                comboBox11.Focus();
				return;
			}

			myAccessHelp = new AccessHelper.AccessHelp();

			if (textBox24.Text.Trim().Equals(String.Empty))
			{
				MessageBox.Show("工号不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBox24.Focus();
				myAccessHelp = null;
				return;
			}

			//检查工号是否重复
			if (myAccessHelp.MatchItemValue(SoftwareConfDbFullName,this.DbPsw,"bxr_msg","bxrgh",textBox24.Text.Trim()))
			{
				MessageBox.Show("工号：" + textBox24.Text.Trim() + "已存在，请确认！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBox24.Focus();
				myAccessHelp = null;
				return;
			}

			// Uses the same four column names that the search and modify handlers use.
			AccessHelper.AccessItem[] accessItem = new AccessHelper.AccessItem[4];
			for (int i = 0; i < 4; i++)
			{
				accessItem[i] = new AccessHelper.AccessItem();
			}
			accessItem[0].name = "bxrm";
			accessItem[0].val = textBox20.Text.Trim();
			accessItem[1].name = "bxrgh";
			accessItem[1].val = textBox24.Text.Trim();
			accessItem[2].name = "bxrzw";
			accessItem[2].val = textBox25.Text.Trim();
			accessItem[3].name = "bxrbm";
			accessItem[3].val = comboBox11.Text.Trim();
			try
			{
				//插入
				if (myAccessHelp.InsertNewVals(SoftwareConfDbFullName, this.DbPsw, "bxr_msg", accessItem))
				{
					//配置录入界面对应下拉框菜单
					comboBox7.Items.Add(textBox20.Text.Trim());
					comboBox7.Refresh();

					MessageBox.Show("添加成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

					// The inputs are cleared only after a successful insert, so a failed add keeps
					// them for correction.
					textBox20.Clear();
					textBox24.Clear();
					textBox25.Clear();
					comboBox11.Text = String.Empty;
				}
			}
			catch (Exception eee)
			{
				MessageBox.Show(eee.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// Sets the helper to null on every path past the 工号 checks, including after an
				// exception.
				myAccessHelp = null;
			}
		}

		/// <summary>
		/// Exports all of bxr_msg to a fixed file name in a chosen folder. An empty path from
		/// SelectPath ends the handler.
		/// </summary>
		private void button29_Click(object sender, EventArgs e)
		{
			//导出Excel
			String sPath = SelectPath("选择导出路径");
			if (sPath.Equals(String.Empty))
				return;

			myAccessHelp = new AccessHelper.AccessHelp();
			DataSet oDs = new DataSet();
			try
			{
				oDs = myAccessHelp.GetTabAllRecord(SoftwareConfDbFullName, DbPsw, "bxr_msg");
			}
			catch (Exception esID)
			{
				MessageBox.Show("查询异常！\r\n" + esID.Message.ToString(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// Nothing is written when the query throws or the table is empty, and in the empty
			// case no message is shown.
			if (oDs.Tables.Count > 0 && oDs.Tables[0].Rows != null && oDs.Tables[0].Rows.Count > 0 && oDs.Tables[0].Columns.Count >= 4)
			{
				ExcelHelper.ExcelHelp excelHelp;
				NPOI.SS.UserModel.ICellStyle cs;
				try
				{
					excelHelp = new ExcelHelper.ExcelHelp();
					// One cell style is created from the static obook and passed to every cell
					// written below.
					cs = ExcelHelper.ExcelHelp.obook.CreateCellStyle();
				}
				catch (Exception eec)
				{
					MessageBox.Show(eec.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				// Row 0 holds the headers, with widths 10, 16, 12 and 12 for columns 0 to 3.
				excelHelp.SetValue(0, 0, "姓名", cs);
				excelHelp.SetColumnWidth(0, 10);
				excelHelp.SetValue(0, 1, "工号", cs);
				excelHelp.SetColumnWidth(1, 16);
				excelHelp.SetValue(0, 2, "职位", cs);
				excelHelp.SetColumnWidth(2, 12);
				excelHelp.SetValue(0, 3, "部门", cs);
				excelHelp.SetColumnWidth(3, 12);
				// Table row i goes to sheet row i + 1, below the header. Columns are copied by
				// position, so the first four columns of bxr_msg must be name, 工号, position and
				// department in that order to sit under the right headers.
				for (int i = 0; i < oDs.Tables[0].Rows.Count; i++)
				{
					excelHelp.SetValue(i + 1, 0, oDs.Tables[0].Rows[i][0].ToString(), cs);
					excelHelp.SetValue(i + 1, 1, oDs.Tables[0].Rows[i][1].ToString(), cs);
					excelHelp.SetValue(i + 1, 2, oDs.Tables[0].Rows[i][2].ToString(), cs);
					excelHelp.SetValue(i + 1, 3, oDs.Tables[0].Rows[i][3].ToString(), cs);
				}
				try
				{
					String excelFileName = "报销人员数据表.xls";
					// The target path is the folder, a backslash and the fixed name. For example,
					// folder C:\exp gives C:\exp\报销人员数据表.xls.
					if (excelHelp.ExportToExcel(sPath + "\\" + excelFileName))
					{
						MessageBox.Show("导出成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
				catch (Exception eed)
				{
					MessageBox.Show("导出失败\r\n" + eed.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
                excelHelp.Dispose();
				oDs.Dispose();
				myAccessHelp = null;
			}
		}

		/// <summary>
		/// Imports claimants from an Excel file after the user confirms the expected layout.
		/// </summary>
		private void button28_Click(object sender, EventArgs e)
		{
			//导入Excel
			if (MessageBox.Show("所选导入的Excel文件需要满足以下格式\r\n第一行为表头\r\n第一列为“姓名”\r\n第二列为“工号”\r\n第三列为“职位”\r\n第四列为“部门”\r\n",
				"导入提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
				return;
			String filename = SelectFile("选择Excel格式的报销人员信息表");
			if (filename.Equals(String.Empty))
				return;

			ExcelHelper.ExcelHelp excelHelp;
			try
			{
				excelHelp = new ExcelHelper.ExcelHelp();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			DataTable dt = excelHelp.ExcelToTable(filename);
			// The header check is exact: four columns named 姓名, 工号, 职位, 部门 in that order. An extra
			// column or a different name rejects the whole file.
			if (dt.Columns.Count != 4 || !dt.Columns[0].ColumnName.Equals("姓名") 
				|| !dt.Columns[1].ColumnName.Equals("工号") || !dt.Columns[2].ColumnName.Equals("职位") || !dt.Columns[3].ColumnName.Equals("部门"))
			{
				MessageBox.Show("Excel数据格式不对，请确认！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				dt.Dispose();
				excelHelp.Dispose();
				return;
			}

			myAccessHelp = new AccessHelper.AccessHelp();
			// One four-item array is reused for every row. Names and values are reassigned on each
			// pass before the insert.
			AccessHelper.AccessItem[] accessItem = new AccessHelper.AccessItem[4];//用于批量插入数据
			for (int i = 0; i < 4; i++)
			{
				accessItem[i] = new AccessHelper.AccessItem();
			}

			int canNoThisGh = 0;
            int successImportCount = 0;
			// Trace: 5 rows, 2 of whose 工号 already exist, give 3 inserts, a success message for 3
			// and then a warning for 2. A 工号 repeated inside the file is also skipped after its
			// first row is inserted, because each check reads the database.
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				//判断当前工号是否系统中已存在
				if (myAccessHelp.MatchItemValue(SoftwareConfDbFullName,DbPsw,"bxr_msg", "bxrgh", dt.Rows[i][1].ToString()))
				{
					//存在则跳过
					canNoThisGh += 1;
					continue;
				}
				accessItem[0].name = "bxrm";
				accessItem[0].val = dt.Rows[i][0].ToString();
				accessItem[1].name = "bxrgh";
				accessItem[1].val = dt.Rows[i][1].ToString();
				accessItem[2].name = "bxrzw";
				accessItem[2].val = dt.Rows[i][2].ToString();
                accessItem[3].name = "bxrbm";
                accessItem[3].val = dt.Rows[i][3].ToString();

                //插入
                if (myAccessHelp.InsertNewVals(SoftwareConfDbFullName, DbPsw, "bxr_msg", accessItem))
				{
					// Rows whose insert returns false are counted in neither total.
					successImportCount += 1;
					//配置录入界面对应下拉框菜单
					comboBox7.Items.Add(dt.Rows[i][0].ToString());
                    // Departments go into comboBox12 only if not already listed. Names go into
                    // comboBox7 with no duplicate check.
                    if (!comboBox12.Items.Contains(dt.Rows[i][3].ToString())) comboBox12.Items.Add(dt.Rows[i][3].ToString());
                }
			}

			// comboBox7 is refreshed only when at least one row was added.
			if (successImportCount > 0)
			{
				comboBox7.Refresh();
				MessageBox.Show("成功导入" + successImportCount.ToString() + "条数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				MessageBox.Show("未导入有效数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			if (canNoThisGh > 0)
			{
				MessageBox.Show("Excel表中有" + canNoThisGh.ToString() + "条数据与系统中数据重复，无法导入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			myAccessHelp = null;
			dt.Dispose();
			excelHelp.Dispose();
		}
		#endregion

		#region 报销界面自动录入功能
		/// <summary>
		/// Scan-entry button: users without fscanInputPermission get a warning. Otherwise focus
		/// moves to textBox1, so the input that follows lands there.
		/// </summary>
		private void button34_Click(object sender, EventArgs e)
		{
			if (!opUserMsg.fscanInputPermission)
			{
				MessageBox.Show("你没有扫码录入发票信息的权限，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			textBox1.Focus();
		}
		#endregion

		#region 选择发票日期-------------------------------------
		/// <summary>
		/// 将日期选择框中的日期赋值到开票日期文本框中
		/// </summary>
		private void dateTimePicker2_CloseUp(Object sender, EventArgs e)
		{
			// 当日历界面隐藏时，触发事件，将最新的值赋给相应的文本框       
			textBox21.Text = dateTimePicker2.Text;
			// 隐藏日历控件       
			dateTimePicker2.Visible = false;
			// The picker and textBox21 swap visibility: the picker is shown only while a date is
			// chosen. The text box then comes back holding the picker's Text, whose form follows
			// the picker's Format setting.
			textBox21.Visible = true;
		}
		#endregion
	}
}
