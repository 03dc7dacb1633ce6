using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PC_Launcher.Tests
{
    /// <summary>
    /// A MainForm started on a fresh copy of the stand-in game folder. Message boxes are closed as
    /// they open and their texts kept in Messages.
    /// </summary>
    sealed class Launcher : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "launcher-test-" + Guid.NewGuid().ToString("N"));
        public readonly MainForm Form;
        public readonly List<string> Messages = new List<string>();
        readonly Timer Watch = new Timer { Interval = 20 };
        Action<Form> DialogInput;

        public Launcher(Action<string> prepare = null)
        {
            CopyFolder(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GameFolder"), Root);
            if (prepare != null)
                prepare(Root);
            Form = new MainForm();
            Set("RootPath", Root + "/");
            Set("PrefFile", Pref);
            Watch.Tick += Watch_Tick;
            Watch.Start();
            Form.Show();
            Application.DoEvents();
        }

        public string Pref { get { return Path.Combine(Root, "launcher.pref"); } }
        public string InputIni { get { return Path.Combine(Root, "UDKGame/Config/UDKInput.ini"); } }
        public string EngineIni { get { return Path.Combine(Root, "UDKGame/Config/UDKEngine.ini"); } }

        public T Get<T>(string field)
        {
            return (T)typeof(MainForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        void Set(string field, object value)
        {
            typeof(MainForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, value);
        }

        /// <summary>
        /// Clicks a control as the user does, through the handlers the designer wired to it.
        /// </summary>
        public void Click(string control)
        {
            Click(Get<Control>(control));
        }

        public static void Click(Control control)
        {
            Raise(control, "OnClick", EventArgs.Empty);
            Application.DoEvents();
        }

        /// <summary>
        /// Calls a control's protected On... method, as its window does when the input arrives.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Clicks a binding box and hands the capture dialog that opens to input.
        /// </summary>
        public void Capture(TextBoxBinding binding, Action<Form> input)
        {
            // TextBox_Click ignores clicks within 250 ms of the last binding change.
            Thread.Sleep(300);
            DialogInput = input;
            Click(binding.MyTextBox);
            Assert.Null(DialogInput);
        }

        public static Command Command(string text)
        {
            return Array.Find(ControlBindings.Commands, c => c.CommandText == text);
        }

        /// <summary>
        /// A message of LocalizationRes, as the launcher shows it.
        /// </summary>
        public static string Text(string name)
        {
            return new System.Resources.ResourceManager("PC_Launcher.LocalizationRes", typeof(MainForm).Assembly).GetString(name);
        }

        void Watch_Tick(object sender, EventArgs e)
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
            {
                if (open is ControlInputForm && open.Visible && DialogInput != null)
                {
                    Action<Form> input = DialogInput;
                    DialogInput = null;
                    input(open);
                }
                FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null && open.Visible)
                {
                    Messages.Add((string)text.GetValue(open));
                    open.Close();
                }
            }
        }

        static void CopyFolder(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from))
                CopyFolder(dir, Path.Combine(to, Path.GetFileName(dir)));
        }

        public void Dispose()
        {
            Watch.Dispose();
            if (!Form.IsDisposed)
                Form.Dispose();
            Directory.Delete(Root, true);
        }
    }
}
