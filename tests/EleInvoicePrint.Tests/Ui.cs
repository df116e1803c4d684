using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Mono.Data.Sqlite;
using Xunit;
using Timer = System.Windows.Forms.Timer;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EleInvoicePrint.Tests
{
    /// <summary>
    ///     Starts Form1 from the program folder's state, reaches its controls, and answers its message boxes and
    ///     file dialogs: a DialogResult in Answers answers the next message box (else OK or Yes), a path the next
    ///     file or folder dialog (a DialogResult there cancels it). The texts shown are kept in Messages.
    /// </summary>
    internal sealed class Ui : IDisposable
    {
        public static readonly string Dir = ProgramFolder();
        public static readonly string Desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public |
                                         BindingFlags.NonPublic;

        public readonly Form1 Form;
        public readonly List<string> Messages = new List<string>();
        public readonly Queue<object> Answers = new Queue<object>();
        private readonly HashSet<Form> answered = new HashSet<Form>();
        private readonly Timer answerer = new Timer {Interval = 30};

        public Ui(params object[] answers)
        {
            foreach (var answer in answers) Answers.Enqueue(answer);
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            answerer.Tick += Answer;
            answerer.Start();
            Form = new Form1();
            Form.Show();
            Pump(100);
        }

        /// <summary>
        ///     xunit's test domain has no trailing separator on its base directory, which a program's own domain has
        ///     and Form1 joins file names onto: give it one.
        /// </summary>
        private static string ProgramFolder()
        {
            var setup = (AppDomainSetup) typeof(AppDomain).GetProperty("SetupInformationNoCopy", Any)
                .GetValue(AppDomain.CurrentDomain);
            if (!setup.ApplicationBase.EndsWith("/")) setup.ApplicationBase += "/";
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>Empties the program folder's databases, settings and backups, the registry and the desktop.</summary>
        public static void Clean()
        {
            foreach (var file in Directory.GetFiles(Dir, "*.mdb")) File.Delete(file);
            foreach (var dir in new[] {"cfg", "bakup"})
                if (Directory.Exists(Dir + dir)) Directory.Delete(Dir + dir, true);
            Registry.CurrentUser.DeleteSubKeyTree("Software\\EleInvoicePrint", false);
            Directory.CreateDirectory(Desktop);
            File.Delete(Path.Combine(Desktop, "EleInvoicePrint.url"));
        }

        /// <summary>A clean start, logged in as the administrator.</summary>
        public static Ui Admin()
        {
            Clean();
            var ui = new Ui();
            ui.Login("001", "admin");
            return ui;
        }

        public T Get<T>(string name)
        {
            return (T) typeof(Form1).GetField(name, Any).GetValue(Form);
        }

        public string Text(string name)
        {
            return Get<Control>(name).Text;
        }

        public void Set(string name, string text)
        {
            Get<Control>(name).Text = text;
        }

        /// <summary>Shows the pages that hold the control, as a user would, then clicks it.</summary>
        public void Click(string name)
        {
            var button = Get<Button>(name);
            Show(button);
            button.PerformClick();
            Pump(50);
        }

        public void Show(Control control)
        {
            for (var c = control.Parent; c != null; c = c.Parent)
                if (c is TabPage page && page.Parent is TabControl tabs)
                    tabs.SelectedTab = page;
        }

        /// <summary>Shows the pages that hold the control and raises its event through its protected On… method.</summary>
        public void Raise(string name, string onEvent, EventArgs e)
        {
            var control = Get<Control>(name);
            Show(control);
            control.GetType().GetMethod(onEvent, Any, null, new[] {e.GetType()}, null).Invoke(control, new object[] {e});
            Pump(50);
        }

        public void Type(string name, string text)
        {
            Set(name, text);
            Raise(name, "OnKeyUp", new KeyEventArgs(Keys.A));
        }

        public void Enter(string name)
        {
            Raise(name, "OnKeyPress", new KeyPressEventArgs('\r'));
        }

        public void Login(string user, string password)
        {
            Set("textBox27", user);
            Set("textBox28", password);
            Click("button35");
        }

        /// <summary>Chooses an entry mode as a user would and waits until timer1 has applied it.</summary>
        public void ChooseMode(int index)
        {
            Get<ComboBox>("comboBox8").SelectedIndex = index;
            Raise("comboBox8", "OnDropDownClosed", EventArgs.Empty);
            PumpUntil(() => !Get<Timer>("timer1").Enabled, 3000);
        }

        public bool Shown(string page)
        {
            return Get<TabPage>(page).Parent != null;
        }

        public string Last => Messages.Count == 0 ? "" : Messages[Messages.Count - 1];

        public void Pump(int ms)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < end);
        }

        public void PumpUntil(Func<bool> done, int ms = 10000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end) Pump(20);
        }

        private void Answer(object sender, EventArgs e)
        {
            foreach (var form in Open())
            {
                if (!answered.Add(form)) continue;
                var type = form.GetType().FullName;
                if (type == "System.Windows.Forms.MessageBox+MessageBoxForm")
                {
                    Messages.Add((string) Field(form, "msgbox_text"));
                    var buttons = (MessageBoxButtons) Field(form, "msgbox_buttons");
                    if (Answers.Count > 0 && Answers.Peek() is DialogResult)
                        form.DialogResult = (DialogResult) Answers.Dequeue();
                    else
                        form.DialogResult = buttons == MessageBoxButtons.YesNo ||
                                            buttons == MessageBoxButtons.YesNoCancel
                            ? DialogResult.Yes
                            : DialogResult.OK;
                }
                else if (type == "System.Windows.Forms.CommonDialog+DialogForm")
                {
                    var owner = Field(form, "owner");
                    var answer = Answers.Dequeue();
                    if (answer is DialogResult)
                    {
                        form.DialogResult = (DialogResult) answer;
                    }
                    else if (owner is FolderBrowserDialog folder)
                    {
                        folder.SelectedPath = (string) answer;
                        form.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        // A folder ending in "/" keeps the file name that the program filled in.
                        var name = (Control) Field(owner, "fileNameComboBox");
                        name.Text = ((string) answer).EndsWith("/") ? answer + name.Text : (string) answer;
                        ((Button) Field(owner, "openSaveButton")).PerformClick();
                    }
                }
            }
        }

        private static IEnumerable<Form> Open()
        {
            var forms = new List<Form>();
            foreach (Form form in Application.OpenForms) forms.Add(form);
            return forms;
        }

        private static object Field(object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, Any);
                if (f != null) return f.GetValue(o);
            }

            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>Reads a table of one of the program's databases.</summary>
        public static DataTable Table(string db, string sql, params string[] values)
        {
            var table = new DataTable();
            using (var conn = new SqliteConnection("Data Source=" + Dir + db + ";Version=3;"))
            using (var adapter = new SqliteDataAdapter(Command(conn, sql, values)))
            {
                adapter.Fill(table);
            }

            return table;
        }

        /// <summary>Changes one of the program's databases; values are @p0, @p1 …</summary>
        public static void Sql(string db, string sql, params string[] values)
        {
            using (var conn = new SqliteConnection("Data Source=" + Dir + db + ";Version=3;"))
            {
                conn.Open();
                Command(conn, sql, values).ExecuteNonQuery();
            }
        }

        private static SqliteCommand Command(SqliteConnection conn, string sql, string[] values)
        {
            var cmd = new SqliteCommand(sql, conn);
            for (var i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
            return cmd;
        }

        public void Dispose()
        {
            answerer.Dispose();
            Form.Dispose();
            Pump(50);
        }
    }
}
