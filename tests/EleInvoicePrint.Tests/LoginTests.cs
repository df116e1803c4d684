/*
 * Covers login, logout, remembered credentials, changes to one's own password and e-mail, and
 * password recovery. AddUser writes a userMsg row directly with number, name, password, e-mail and
 * four single-letter rights. As the tests in this document use them, the letters in order allow
 * manual entry, scan entry, claimant management and record deletion. The admin account 001 with
 * password admin can log in right after Ui.Clean.
 */
using System.Windows.Forms;
using Xunit;

namespace EleInvoicePrint.Tests
{
    public class LoginTests
    {
        internal static void AddUser(string no, string name, string psw, string email, string rights)
        {
            // The rights string needs at least four characters, and only the first four are
            // stored, one per column.
            Ui.Sql("SysConf.mdb", "INSERT INTO userMsg VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)", no, name, psw,
                email, rights.Substring(0, 1), rights.Substring(1, 1), rights.Substring(2, 1), rights.Substring(3, 1));
        }

        [Fact]
        public void Admin_logs_in_sees_the_work_pages_and_user_management_and_logs_out()
        {
            using (var ui = Ui.Admin())
            {
                // The welcome message starts with the user name, and the login opens tabPage4 and
                // shows the admin pages.
                Assert.Equal("admin\r\n欢迎使用本软件！\r\n", ui.Last);
                Assert.Equal("admin", ui.Get<ToolStripStatusLabel>("toolStripStatusLabel3").Text);
                Assert.Equal("admin", ui.Text("textBox4"));
                Assert.Same(ui.Get<TabPage>("tabPage4"), ui.Get<TabControl>("tabControl1").SelectedTab);
                Assert.True(ui.Shown("tabPage1") && ui.Shown("tabPage5") && ui.Shown("tabPage11"));
                Assert.True(ui.Form.opUserMsg.frecDelPermission && ui.Form.opUserMsg.fscanInputPermission);

                // button40 logs out: the pages hide, the status shows 未登录, and every right checked
                // here turns false.
                ui.Click("button40");
                Assert.False(ui.Shown("tabPage4") || ui.Shown("tabPage1") || ui.Shown("tabPage5"));
                Assert.Equal("未登录", ui.Get<ToolStripStatusLabel>("toolStripStatusLabel3").Text);
                Assert.False(ui.Form.opUserMsg.frecDelPermission || ui.Form.opUserMsg.fmanInputPermission);
            }
        }

        [Fact]
        public void Login_refuses_missing_fields_an_unknown_number_and_a_wrong_password()
        {
            Ui.Clean();
            using (var ui = new Ui())
            {
                // Each case is user, password and expected message. The unknown-number and
                // wrong-password messages end with a line break, while the empty-field messages do
                // not.
                foreach (var c in new[]
                {
                    new[] {"", "admin", "请输入工号！"}, new[] {"001", "", "请输入密码！"},
                    new[] {"009", "admin", "此工号不存在，请确认！\r\n"}, new[] {"001", "nimda", "密码错误！\r\n"}
                })
                {
                    ui.Login(c[0], c[1]);
                    Assert.Equal(c[2], ui.Last);
                    Assert.False(ui.Shown("tabPage4"));
                }
            }
        }

        [Fact]
        public void A_user_logs_in_by_e_mail_with_the_rights_of_the_row_and_without_user_management()
        {
            Ui.Clean();
            new Ui().Dispose();
            AddUser("002", "张三", "123", "zs@qq.com", "YNYN");
            using (var ui = new Ui())
            {
                ui.Set("textBox27", "zs@qq.com");
                // Typing an address into the user box fills label55 with its owner's name, which
                // may arrive later, so the test pumps until the label is set.
                ui.PumpUntil(() => ui.Text("label55") != "", 3000);
                Assert.Equal("张三", ui.Text("label55"));

                ui.Login("zs@qq.com", "123");
                Assert.Equal("张三", ui.Get<ToolStripStatusLabel>("toolStripStatusLabel3").Text);
                Assert.Equal("zs@qq.com", ui.Text("label70"));
                var user = ui.Form.opUserMsg;
                // With rights YNYN, manual entry and claimant management are on and scan entry and
                // deletion are off, and tabPage11 stays hidden for this user.
                Assert.True(user.fmanInputPermission && user.fbxrManagePermission);
                Assert.False(user.fscanInputPermission || user.frecDelPermission);
                Assert.False(ui.Shown("tabPage11"));
            }
        }

        [Fact]
        public void Remember_password_fills_the_last_user_and_password_at_the_next_start()
        {
            Ui.Clean();
            using (var ui = new Ui())
            {
                // Ticking checkBox2 before login stores the user and password for the next start.
                ui.Get<CheckBox>("checkBox2").Checked = true;
                ui.Login("001", "admin");
            }

            using (var ui = new Ui())
            {
                Assert.True(ui.Get<CheckBox>("checkBox2").Checked);
                Assert.Equal("001", ui.Text("textBox27"));
                Assert.Equal("admin", ui.Text("textBox28"));
                // Pressing Enter in the password box logs in with the filled values.
                ui.Enter("textBox28");
                Assert.True(ui.Shown("tabPage4"));
            }

            AddUser("002", "张三", "123", "zs@qq.com", "YYYY");
            // checkBox2 is still ticked from before, so this login by e-mail replaces the stored
            // user with the typed address.
            using (var ui = new Ui())
                ui.Login("zs@qq.com", "123");

            using (var ui = new Ui())
            {
                Assert.Equal("zs@qq.com", ui.Text("textBox27"));
                Assert.Equal("123", ui.Text("textBox28"));
            }
        }

        [Fact]
        public void Own_password_and_e_mail_change_checks_old_password_repeat_and_bound_e_mail()
        {
            using (var ui = Ui.Admin())
            {
                AddUser("002", "张三", "123", "zs@qq.com", "YYYY");
                // An empty form is refused first. Each later case is old password, new password,
                // repeat, e-mail and expected reply.
                ui.Click("button36");
                Assert.Equal("请输入旧密码！", ui.Last);
                foreach (var c in new[]
                {
                    new[] {"admin", "a1", "a2", "", "新密码两次输入的不一致！"},
                    new[] {"admin", "a1", "a1", "zs@qq.com", "该邮箱已绑定，请联系管理员解绑或绑定其他邮箱！"},
                    new[] {"wrong", "a1", "a1", "", "旧密码错误！\r\n"},
                    new[] {"admin", "a1", "a1", "ad@163.com", "更改成功！\r\n"},
                    new[] {"a1", "a2", "a2", "ad@163.com", "更改成功！\r\n"}
                })
                {
                    ui.Set("textBox29", c[0]);
                    ui.Set("textBox31", c[1]);
                    ui.Set("textBox32", c[2]);
                    ui.Set("textBox43", c[3]);
                    ui.Click("button36");
                    Assert.Equal(c[4], ui.Last);
                }

                // The fourth case set the password to a1, which is why the fifth gives a1 as the
                // old one, so the row ends with a2 and the new e-mail.
                var admin = Ui.Table("SysConf.mdb", "SELECT userPsw, userEmail FROM userMsg WHERE userNo = '001'").Rows[0];
                Assert.Equal("a2 ad@163.com", admin[0] + " " + admin[1]);
            }
        }

        [Fact]
        public void Password_recovery_checks_the_address_and_sends_only_through_qq_or_163()
        {
            Ui.Clean();
            new Ui().Dispose();
            AddUser("002", "张三", "123", "zs@qq.com", "YYYY");
            AddUser("003", "李四", "456", "ls@example.com", "YYYY");
            using (var ui = new Ui())
            {
                // The link switches to tabPage2, the recovery page.
                ui.Raise("linkLabel2", "OnLinkClicked", new LinkLabelLinkClickedEventArgs(null));
                Assert.Same(ui.Get<TabPage>("tabPage2"), ui.Get<TabControl>("tabControl1").SelectedTab);
                // Each case is address, mail password and reply: an empty address, one without @,
                // an empty password, an unregistered address, and a registered address at an
                // unsupported provider.
                foreach (var c in new[]
                {
                    new[] {"", "x", "请输入用于接收密码的邮箱！"}, new[] {"zs.qq.com", "x", "邮箱地址格式不对！"},
                    new[] {"zs@qq.com", "", "请输入邮箱密码！"}, new[] {"ww@qq.com", "x", "此邮箱未在本系统中注册，请确认！"},
                    new[] {"ls@example.com", "x", "目前仅支持QQ和163邮箱！"}
                })
                {
                    ui.Set("textBox26", c[0]);
                    ui.Set("textBox10", c[1]);
                    ui.Click("button46");
                    Assert.Equal(c[2], ui.Last);
                }

                ui.Set("textBox26", "zs@qq.com");
                ui.Set("textBox10", "x");
                ui.Click("button46");
                // For a supported address only the start of the reply is checked, since the send
                // itself may succeed or fail.
                Assert.StartsWith("邮件", ui.Last);
            }
        }
    }
}
