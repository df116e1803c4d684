/*
 * Manages users through the administrator's user page. Fill types a user into the form, the
 * buttons add, query, update and delete, and Rights reads the stored flags back from SysConf.mdb
 * to check what was written. Each test starts from Ui.Admin, where administrator 001 is the only
 * user.
 */
using System.Windows.Forms;
using Xunit;

namespace EleInvoicePrint.Tests
{
    public class UserTests
    {
        /// <summary>
        /// The first two right boxes come from the arguments and the other two are always cleared,
        /// so a row written from this form ends in NN.
        /// </summary>
        private static void Fill(Ui ui, string no, string name, string psw, string email, bool man, bool scan)
        {
            ui.Set("textBox36", no);
            ui.Set("textBox35", name);
            ui.Set("textBox33", psw);
            ui.Set("textBox40", email);
            ui.Get<CheckBox>("checkBox3").Checked = man;
            ui.Get<CheckBox>("checkBox4").Checked = scan;
            ui.Get<CheckBox>("checkBox5").Checked = false;
            ui.Get<CheckBox>("checkBox6").Checked = false;
        }

        /// <summary>
        /// Joins the four right columns; for example, man true and scan false give YNNN. A number
        /// with no row throws on Rows[0].
        /// </summary>
        private static string Rights(string no)
        {
            var row = Ui.Table("SysConf.mdb", "SELECT * FROM userMsg WHERE userNo = @p0", no).Rows[0];
            return "" + row[4] + row[5] + row[6] + row[7];
        }

        [Fact]
        public void Admin_adds_queries_edits_and_deletes_a_user()
        {
            using (var ui = Ui.Admin())
            {
                Fill(ui, "002", "张三", "123", "zs@qq.com", true, false);
                ui.Click("button37");
                Assert.Equal("添加成功", ui.Last);
                Assert.Equal("YNNN", Rights("002"));

                // The unfiltered query finds two records, the administrator and 002; filling in
                // the number narrows it to one row.
                ui.Click("button44");
                ui.Click("button42");
                Assert.Equal("查询到2条记录！", ui.Last);
                var grid = ui.Get<DataGridView>("dataGridView3");
                Assert.Equal("工号", grid.Columns["userNo"].HeaderText);
                ui.Set("textBox36", "002");
                ui.Click("button42");
                Assert.Equal(1, grid.RowCount);

                // Clicking the selected row loads it back into the form, so the update at button39
                // changes only the scan right, YNNN to YYNN, and keeps the stored e-mail.
                grid.Rows[0].Selected = true;
                ui.Raise("dataGridView3", "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.Equal("张三", ui.Text("textBox35"));
                Assert.True(ui.Get<CheckBox>("checkBox3").Checked);
                Assert.False(ui.Get<CheckBox>("checkBox4").Checked);
                ui.Get<CheckBox>("checkBox4").Checked = true;
                ui.Click("button39");
                Assert.Equal("更改成功！\r\n", ui.Last);
                Assert.Equal("YYNN", Rights("002"));
                Assert.Equal("zs@qq.com", Ui.Table("SysConf.mdb", "SELECT userEmail FROM userMsg WHERE userNo = '002'").Rows[0][0]);
                // An update with an empty password field keeps the stored password.
                ui.Set("textBox33", "");
                ui.Click("button39");
                Assert.Equal("123", Ui.Table("SysConf.mdb", "SELECT userPsw FROM userMsg WHERE userNo = '002'").Rows[0][0]);

                grid.Rows[0].Selected = true;
                ui.Click("button38");
                Assert.Equal("已成功删除1条记录", ui.Last);
                Assert.Equal(0, Ui.Table("SysConf.mdb", "SELECT * FROM userMsg WHERE userNo = '002'").Rows.Count);
                Assert.Equal("", ui.Text("textBox36"));
            }
        }

        [Fact]
        public void Adding_a_user_refuses_empty_fields_and_an_existing_number_or_e_mail()
        {
            using (var ui = Ui.Admin())
            {
                Fill(ui, "002", "张三", "123", "zs@qq.com", true, true);
                ui.Click("button37");
                // Each case differs from a valid user in one field and must be refused with its
                // own message, leaving only the administrator and 002.
                foreach (var c in new[]
                {
                    new[] {"003", "", "1", "", "姓名不能为空！"}, new[] {"003", "李四", "", "", "密码不能为空！"},
                    new[] {"", "李四", "1", "", "工号不能为空！"}, new[] {"002", "李四", "1", "", "工号：002 已存在，请确认！"},
                    new[] {"003", "李四", "1", "zs@qq.com", "邮箱：zs@qq.com 已存在，请确认！"}
                })
                {
                    Fill(ui, c[0], c[1], c[2], c[3], true, true);
                    ui.Click("button37");
                    Assert.Equal(c[4], ui.Last);
                }

                Assert.Equal(2, Ui.Table("SysConf.mdb", "SELECT * FROM userMsg").Rows.Count);
            }
        }

        [Fact]
        public void The_administrator_cannot_lose_a_right()
        {
            using (var ui = Ui.Admin())
            {
                // Clearing a right of 001 is refused, and all four flags stay Y.
                Fill(ui, "001", "admin", "admin", "", true, false);
                ui.Click("button39");
                Assert.Equal("管理员权限不允许修改！", ui.Last);
                Assert.Equal("YYYY", Rights("001"));
            }
        }
    }
}
