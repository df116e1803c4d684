/*
 * Drives Form1's settings pages through Ui and checks that each change reaches the program's files
 * and every control that lists the same values. It then starts a new Ui on the same folder to show
 * the change is read back. The first instance comes from Ui.Admin, a clean folder with the
 * administrator logged in. The restart is a plain new Ui that skips cleaning, so it sees exactly
 * what the first one left behind.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EleInvoicePrint.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Returns the items of a list box or combo box as strings in order, so they compare
        /// directly with file lines; any other control type fails the cast.
        /// </summary>
        private static string[] Items(Ui ui, string list)
        {
            var control = ui.Get<Control>(list);
            var items = control is ListBox box ? (System.Collections.IList) box.Items : ((ComboBox) control).Items;
            return items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        [Fact]
        public void Categories_are_added_once_and_removed_in_step_with_their_file_and_combo_box_across_restarts()
        {
            string[] expected;
            using (var ui = Ui.Admin())
            {
                ui.Set("textBox16", "会议费");
                // The second click must only report the duplicate. The default list has 11
                // entries, so one added and one removed leaves 11, with the new one appended last.
                ui.Click("button8");
                ui.Click("button8");
                Assert.Equal("“会议费”已经添加过，无法重复添加！", ui.Last);
                ui.Get<ListBox>("listBox3").SelectedItem = "办公费";
                ui.Click("button27");
                expected = File.ReadAllLines(Ui.Dir + "cfg/pjfl.txt");
                Assert.Equal(11, expected.Length);
                Assert.Equal("会议费", expected.Last());
                Assert.DoesNotContain("办公费", expected);
                Assert.Equal(expected, Items(ui, "listBox3"));
                Assert.Equal(expected, Items(ui, "comboBox9"));
            }

            // No Clean here, so this start reads the same cfg file and both lists must come back
            // unchanged.
            using (var ui = new Ui())
            {
                Assert.Equal(expected, Items(ui, "listBox3"));
                Assert.Equal(expected, Items(ui, "comboBox9"));
            }
        }

        [Fact]
        public void Departments_are_added_once_and_removed_in_step_with_their_file_and_combo_boxes_across_restarts()
        {
            string[] expected;
            using (var ui = Ui.Admin())
            {
                ui.Set("textBox39", "财务部");
                // Of the six default departments one is added and one removed, leaving six with
                // the new one last.
                ui.Click("button43");
                ui.Click("button43");
                Assert.Equal("“财务部”已经添加过，无法重复添加！", ui.Last);
                ui.Get<ListBox>("listBox4").SelectedItem = "人事部";
                ui.Click("button23");
                expected = File.ReadAllLines(Ui.Dir + "cfg/bxbm.txt");
                Assert.Equal(new[] {"市场部", "销售部", "开发部", "服务部", "生产部", "财务部"}, expected);
                // The list box and all three combo boxes must each match the file item for item.
                foreach (var list in new[] {"listBox4", "comboBox10", "comboBox11", "comboBox12"})
                    Assert.Equal(expected, Items(ui, list));
            }

            using (var ui = new Ui())
            {
                foreach (var list in new[] {"listBox4", "comboBox10", "comboBox11", "comboBox12"})
                    Assert.Equal(expected, Items(ui, list));
                // An empty or unselected owner-drawn list box draws with index -1.
                using (var bitmap = new Bitmap(10, 10))
                using (var graphics = Graphics.FromImage(bitmap))
                    foreach (var list in new[] {"listBox3", "listBox4"})
                        ui.Raise(list, "OnDrawItem", new DrawItemEventArgs(graphics, ui.Form.Font, Rectangle.Empty, -1, DrawItemState.None));
            }
        }

        [Fact]
        public void Entry_items_and_options_each_keep_their_own_setting_across_a_restart()
        {
            // Range(7, 10) yields checkBox7 through checkBox16. Each is clicked once, and
            // checkBox10 and checkBox13 a second time, so after the restart exactly those two are
            // expected unchecked and the other eight checked, in name order.
            var boxes = Enumerable.Range(7, 10).Select(i => "checkBox" + i).ToArray();
            using (var ui = Ui.Admin())
            {
                ui.Show(ui.Get<CheckBox>("checkBox7"));
                foreach (var box in boxes) ui.Raise(box, "OnClick", EventArgs.Empty);
                ui.Raise("checkBox10", "OnClick", EventArgs.Empty);
                ui.Raise("checkBox13", "OnClick", EventArgs.Empty);
            }

            using (var ui = new Ui())
            {
                Assert.Equal(boxes.Where(b => b != "checkBox10" && b != "checkBox13"),
                    boxes.Where(b => ui.Get<CheckBox>(b).Checked));
            }
        }

        [Fact]
        public void An_entry_mode_needs_its_right_and_is_applied_and_kept()
        {
            // Starts from an empty folder and lets one start create the databases before adding a
            // user with the rights YNYY. Its N sits in the second letter, which UserTests' scan
            // flag sets.
            Ui.Clean();
            new Ui().Dispose();
            LoginTests.AddUser("002", "张三", "1", "", "YNYY");
            using (var ui = new Ui())
            {
                ui.Login("002", "1");
                // Mode 1 is refused for this user, and the mode combo box is left with no
                // selection.
                ui.ChooseMode(1);
                Assert.Equal("你没有扫码录入发票信息的权限，请联系管理员！", ui.Last);
                Assert.Equal(-1, ui.Get<ComboBox>("comboBox8").SelectedIndex);

                ui.Click("button40");
                ui.Login("001", "admin");
                // Modes 2 and 1 each enable a different set of controls; both sets are checked, so
                // state left over from the previous mode would fail.
                ui.ChooseMode(2);
                Assert.True(ui.Get<Button>("button48").Enabled);
                Assert.False(ui.Get<Button>("button34").Enabled || ui.Get<TextBox>("textBox5").Enabled);
                ui.ChooseMode(1);
                Assert.True(ui.Get<TextBox>("textBox1").Visible && ui.Get<Button>("button34").Enabled);
                Assert.False(ui.Get<Button>("button48").Enabled || ui.Get<TextBox>("textBox5").Enabled);
            }

            // The print colour is written between the two starts, and the next start must show it.
            // The entry mode comes back as mode 1, the last one chosen, once timer1 has stopped.
            SystemConfigHelper.WriteConfigData("PrintColor", "黑白");
            using (var ui = new Ui())
            {
                Assert.Equal("黑白", ui.Text("comboBox4"));
                ui.PumpUntil(() => !ui.Get<Timer>("timer1").Enabled, 3000);
                Assert.Equal("扫码录入", ui.Text("comboBox8"));
                Assert.True(ui.Get<Button>("button34").Enabled);
            }
        }

        [Fact]
        public void Export_template_items_are_added_once_and_come_back_at_the_next_start()
        {
            using (var ui = Ui.Admin())
            {
                var items = ui.Get<ListBox>("listBox1");
                // Raise goes through the button's protected OnClick. The third pass picks an item
                // already added and is refused as a duplicate; pressing with nothing selected is
                // refused with a prompt.
                foreach (var item in new[] {"发票号码", "开票金额", "发票号码"})
                {
                    items.SelectedItem = item;
                    ui.Raise("button13", "OnClick", EventArgs.Empty);
                }

                Assert.Equal("“发票号码”已经添加过，无法重复添加！", ui.Last);
                items.SelectedItem = null;
                ui.Raise("button13", "OnClick", EventArgs.Empty);
                Assert.Equal("请先选中要添加的对象！", ui.Last);
            }

            // Checked after the form is disposed: the file holds only the two accepted items, and
            // the next start lists them in listBox2.
            Assert.Equal(new[] {"发票号码", "开票金额"}, File.ReadAllLines(Ui.Dir + "cfg/outItems.txt"));
            using (var ui = new Ui())
            {
                Assert.Equal(new[] {"发票号码", "开票金额"}, Items(ui, "listBox2"));
            }
        }
    }
}
