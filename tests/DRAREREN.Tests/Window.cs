using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

// WinForms under mono keeps one X connection: tests that make controls run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DRAREREN.Tests
{
    // Starts Form1 as README's start command does (the current folder stands in for the disk) and
    // drives it through its own controls: menu items and buttons are clicked, message boxes and file
    // dialogs are answered.
    internal sealed class Window : IDisposable
    {
        public static readonly string Disk = Path.Combine(Path.GetTempPath(), "drareren-disk");
        public static readonly string Setting = Application.StartupPath + "/Setting";

        public readonly Form1 Form = new Form1();
        public readonly List<string> Messages = new List<string>();
        // Button pressed in the message boxes to come, and the file typed into the next file dialog.
        public DialogResult Answer = DialogResult.OK;
        public string File;
        private readonly System.Windows.Forms.Timer watcher = new System.Windows.Forms.Timer();

        // A new start forgets the settings, the index and the disk, unless keepSettings; prepare then
        // writes what the start is to find.
        public static Window Start(bool keepSettings = false, Action prepare = null)
        {
            if (!keepSettings)
            {
                foreach (string dir in new[] { Setting, Application.StartupPath + "/Lucene", Disk })
                    if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
            Directory.CreateDirectory(Disk);
            Directory.CreateDirectory(Setting);
            // What an earlier test copied would be taken into the source page.
            Clipboard.Clear();
            if (prepare != null) prepare();
            Environment.CurrentDirectory = Disk;
            return new Window();
        }

        private Window()
        {
            watcher.Interval = 50;
            watcher.Tick += delegate { AnswerDialogs(); };
            watcher.Start();
            Form.Show();
            Until(() => System.Windows.Forms.Form.ActiveForm == Form);
        }

        private void AnswerDialogs()
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
            {
                string type = dialog.GetType().FullName;
                if (type.Contains("MessageBox"))
                {
                    Messages.Add((string)dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog));
                    Button button = dialog.Controls.OfType<Button>().FirstOrDefault(b => b.Text == Answer.ToString());
                    if (button != null) button.PerformClick(); else dialog.Close();
                }
                else if (type.Contains("DialogForm") && File != null)
                {
                    Label label = dialog.Controls.OfType<Label>().First(l => l.Text == "File name:");
                    dialog.Controls.OfType<ComboBox>().First(c => Math.Abs(c.Top - label.Top) < 10).Text = File;
                    dialog.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                    File = null;
                }
            }
        }

        // The explorer the program calls, on PATH as the start command puts the stand-in there; it
        // writes the arguments it was given to the file whose path this returns. It lies outside the
        // disk, so the file monitor logs none of it.
        public static string ExplorerSpy()
        {
            string bin = Path.Combine(Path.GetTempPath(), "drareren-spy"), args = Path.Combine(bin, "args");
            Directory.CreateDirectory(bin);
            System.IO.File.Delete(args);
            System.IO.File.WriteAllText(Path.Combine(bin, "explorer.exe"), "#!/bin/sh\necho \"$*\" > " + args + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "explorer.exe")).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
            return args;
        }

        // Takes from this thread root's power to pass files' read and write rights, or gives it
        // back, so that the window meets a file or folder without read rights as a user does.
        public static void AsUser(bool user)
        {
            uint[] header = { 0x20080522, 0 }, data = new uint[6];
            capget(header, data);
            data[0] = user ? data[0] & ~6u : data[0] | (data[1] & 6u);
            capset(header, data);
        }

        [System.Runtime.InteropServices.DllImport("libc")]
        private static extern int capget(uint[] header, uint[] data);
        [System.Runtime.InteropServices.DllImport("libc")]
        private static extern int capset(uint[] header, uint[] data);

        public T Get<T>(string name)
        {
            return (T)Field(name).GetValue(Form);
        }

        public FieldInfo Field(string name)
        {
            return typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
        }

        public int Page
        {
            get { return Get<TabControl>("tabControl1").SelectedIndex; }
        }

        public void Click(string name)
        {
            object item = Field(name).GetValue(Form);
            if (item is ToolStripItem) ((ToolStripItem)item).PerformClick();
            else ((Button)item).PerformClick();
            Pump(50);
        }

        // Raises a control's event as the user's mouse would, e.g. Raise("label25", "OnMouseHover").
        public void Raise(string name, string onEvent, EventArgs e = null)
        {
            typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Get<Control>(name), new object[] { e ?? new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            Pump(50);
        }

        public bool Until(Func<bool> done, int ms = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done())
            {
                if (DateTime.Now > end) return false;
                Pump(20);
            }
            return true;
        }

        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < end);
        }

        public void Dispose()
        {
            Form.Close();
            Pump(50);
            watcher.Stop();
            Form.Dispose();
            foreach (Form other in Application.OpenForms.Cast<Form>().ToList()) other.Close();
        }
    }
}
