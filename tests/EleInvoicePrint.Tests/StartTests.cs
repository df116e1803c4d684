/*
 * Checks what Form1 does at start-up. The first start on an empty folder creates the databases,
 * the default lists, a desktop shortcut and an encrypted trial record under the current user's
 * registry key, and later starts reuse them. WriteTrial plants trial records before a start to
 * drive the ended-trial and day-counting paths, and Ui.Sql ages the ledger's creation date to
 * drive the yearly backup. Each test calls Ui.Clean first.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using General.Utility;
using Microsoft.Win32;
using Xunit;
using ZXing;

namespace EleInvoicePrint.Tests
{
    public class StartTests
    {
        private const string Key = "Software\\EleInvoicePrint";

        /// <summary>
        /// Lists the pages still held by tabControl1. Ui.Shown treats a page without a parent as
        /// hidden, so these are the pages the program left visible.
        /// </summary>
        private static string[] Pages(Ui ui)
        {
            return ui.Get<TabControl>("tabControl1").TabPages.Cast<TabPage>().Select(p => p.Name).ToArray();
        }

        [Fact]
        public void First_start_creates_databases_settings_trial_and_shortcut_and_a_second_start_reuses_them()
        {
            Ui.Clean();
            using (var ui = new Ui())
            {
                // On a first start the shortcut notice is the only message, and only tabPage7 is
                // left while no one has logged in.
                Assert.Equal(new[] {"已在桌面创建快捷方式\n以后使用建议从桌面快捷方式打开本软件！"}, ui.Messages);
                Assert.Equal(new[] {"tabPage7"}, Pages(ui));
                Assert.Equal("未登录", ui.Get<ToolStripStatusLabel>("toolStripStatusLabel3").Text);
            }

            Assert.Contains("URL=file:///" + Ui.Dir + "EleInvoicePrint.exe",
                File.ReadAllText(Path.Combine(Ui.Desktop, "EleInvoicePrint.url")));
            using (var key = Registry.CurrentUser.OpenSubKey(Key))
            {
                // The stored end date, decrypted with EncryptHelper, is 30 days after the first
                // start, as yyyyMMdd.
                Assert.Equal(DateTime.Now.AddDays(30).ToString("yyyyMMdd"),
                    new EncryptHelper().AESDecrypt((string) key.GetValue("per")));
            }

            var admin = Ui.Table("SysConf.mdb", "SELECT * FROM userMsg").Rows.Cast<System.Data.DataRow>().Single();
            // Exactly one user row exists: the administrator with an empty e-mail and all four
            // right flags set, the columns 4 to 7 that UserTests reads.
            Assert.Equal("001|admin|admin||Y|Y|Y|Y", string.Join("|", admin.ItemArray));
            // These queries only prove the tables exist; Fill throws on a missing table.
            foreach (var table in new[] {"bxr_msg", "PcHwMsg", "dbFileMsg"})
                Ui.Table("SysConf.mdb", "SELECT * FROM " + table);
            Assert.Equal("lrrq fplx fpdm fphm fpje kprq jym sl se jshj xfmc pzh bxrm bxbm pjfl bz lrrm lrfs",
                string.Join(" ", Ui.Table("InvoiceRecord.mdb", "SELECT * FROM record").Columns.Cast<System.Data.DataColumn>()
                    .Select(c => c.ColumnName)));
            Assert.StartsWith(DateTime.Now.ToString("yyyy-"),
                Ui.Table("InvoiceRecord.mdb", "SELECT dbCreateDate FROM dbFileMsg").Rows[0][0].ToString());
            Assert.Equal(11, File.ReadAllLines(Ui.Dir + "cfg/pjfl.txt").Length);
            Assert.Equal(new[] {"市场部", "销售部", "人事部", "开发部", "服务部", "生产部"},
                File.ReadAllLines(Ui.Dir + "cfg/bxbm.txt"));

            // A second start shows no shortcut message and reloads the 11 categories and 6
            // departments from cfg.
            using (var ui = new Ui())
            {
                Assert.Empty(ui.Messages);
                Assert.Equal(11, ui.Get<ListBox>("listBox3").Items.Count);
                Assert.Equal(6, ui.Get<ComboBox>("comboBox12").Items.Count);
            }
        }

        [Fact]
        public void Contact_qr_codes_decode_to_their_texts_also_after_refresh()
        {
            Ui.Clean();
            using (var ui = new Ui())
            {
                var reader = new BarcodeReader();
                Assert.Equal("http://wpa.qq.com/msgrd?v=3&uin=100000001&site=qq&menu=yes",
                    reader.Decode((Bitmap) ui.Get<PictureBox>("pictureBox3").Image).Text);
                // The image is cleared first, so the decode can only succeed on a code drawn again
                // after the status-strip double-click and button45.
                ui.Get<PictureBox>("pictureBox1").Image = null;
                ui.Raise("statusStrip1", "OnDoubleClick", EventArgs.Empty);
                ui.Click("button45");
                Assert.Equal("http://wpa.qq.com/msgrd?v=3&uin=123456789&site=qq&menu=yes",
                    reader.Decode((Bitmap) ui.Get<PictureBox>("pictureBox1").Image).Text);
            }
        }

        /// <summary>
        /// Writes the trial state under the program's key. The end date goes into both the key and
        /// its Bak copy, and the last day of use into the key. The used-day count goes into Bak as
        /// a base plus days, so days 5 is stored as 20130435.
        /// </summary>
        private static void WriteTrial(string end, string endBak, string lastUse, int days)
        {
            var aes = new EncryptHelper();
            using (var key = Registry.CurrentUser.CreateSubKey(Key))
            using (var bak = Registry.CurrentUser.CreateSubKey(Key + "\\Bak"))
            {
                key.SetValue("per", aes.AESEncrypt(end));
                bak.SetValue("per", aes.AESEncrypt(endBak));
                key.SetValue("lasopedat", aes.AESEncrypt(lastUse));
                bak.SetValue("cnt", aes.AESEncrypt((20130430 + days).ToString()));
            }
        }

        [Theory]
        [InlineData(-1, -1, 3)] // past the end date
        [InlineData(10, 11, 3)] // the two copies differ
        [InlineData(10, 10, 25)] // past the allowed count of days
        public void An_ended_trial_disables_entry_and_shows_the_licence_page(int endDays, int bakDays, int used)
        {
            Ui.Clean();
            var today = DateTime.Now;
            WriteTrial(today.AddDays(endDays).ToString("yyyyMMdd"), today.AddDays(bakDays).ToString("yyyyMMdd"),
                today.ToString("yyyyMMdd"), used);
            using (var ui = new Ui())
            {
                Assert.Contains("试用已结束，激活软件请联系作者,QQ100000001", ui.Messages);
                Assert.False(ui.Get<Button>("button9").Enabled);
                Assert.False(ui.Get<GroupBox>("groupBox7").Enabled);
                Assert.Same(ui.Get<TabPage>("tabPage3"), ui.Get<TabControl>("tabControl1").SelectedTab);
            }
        }

        [Fact]
        public void Each_new_day_of_use_is_counted_once()
        {
            Ui.Clean();
            var today = DateTime.Now.ToString("yyyyMMdd");
            // Last use is yesterday with 5 days used. The first start counts today, taking the
            // count from 20130435 to 20130436, and sets last use to today. The second start on the
            // same day must change neither value.
            WriteTrial(DateTime.Now.AddDays(20).ToString("yyyyMMdd"), DateTime.Now.AddDays(20).ToString("yyyyMMdd"),
                DateTime.Now.AddDays(-1).ToString("yyyyMMdd"), 5);
            for (var start = 0; start < 2; start++)
                using (var ui = new Ui())
                {
                    Assert.DoesNotContain(ui.Messages, m => m.Contains("试用已结束"));
                }

            var aes = new EncryptHelper();
            using (var key = Registry.CurrentUser.OpenSubKey(Key))
            using (var bak = Registry.CurrentUser.OpenSubKey(Key + "\\Bak"))
            {
                Assert.Equal(today, aes.AESDecrypt((string) key.GetValue("lasopedat")));
                Assert.Equal("20130436", aes.AESDecrypt((string) bak.GetValue("cnt")));
            }
        }

        [Fact]
        public void A_start_in_a_later_year_than_the_ledger_backs_it_up_and_removes_it()
        {
            Ui.Clean();
            // A first start creates the ledger, then its creation date is moved back one year.
            new Ui().Dispose();
            Ui.Sql("InvoiceRecord.mdb", "UPDATE dbFileMsg SET dbCreateDate = @p0",
                DateTime.Now.AddYears(-1).ToString("yyyy-MM-dd HH:mm:ss"));
            // Ui answers the question with its default, Yes for a yes/no box. The ledger file must
            // then be gone, with exactly one backup of it in bakup/手动备份.
            using (var ui = new Ui())
            {
                Assert.Contains("数据库陈旧，数据库文件是" + DateTime.Now.AddYears(-1).Year + "年创建的！\r\n是否重新创建新的数据库？",
                    ui.Messages);
            }

            Assert.False(File.Exists(Ui.Dir + "InvoiceRecord.mdb"));
            Assert.Single(Directory.GetFiles(Ui.Dir + "bakup/手动备份", "InvoiceRecord_*.mdb"));
        }
    }
}
