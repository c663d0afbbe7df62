using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace DRAREREN.Tests
{
    public class WindowTests
    {
        /// <summary>
        /// Config and saved files are written and compared in this encoding.
        /// </summary>
        private static readonly Encoding GB2312 = Encoding.GetEncoding("GB2312");

        [Fact]
        public void StartsOnWelcomeReachesEveryPageAndRestoresTheLastOne()
        {
            using (Window w = Window.Start())
            {
                Assert.Equal(0, w.Page);
                var pages = new Dictionary<string, int> { { "mnWelcomeSource", 1 }, { "mnWelcomeResult", 3 },
                    { "mnWelcomeFlow", 4 }, { "mnWelcomeClass", 5 }, { "mnWelcomeMonitor", 6 }, { "mnWelcomeSearch", 7 },
                    { "mnWelcomeTimer", 8 }, { "mnWelcomePasswordSafer", 9 } };
                foreach (var page in pages)
                {
                    w.Click(page.Key);
                    Assert.Equal(page.Value, w.Page);
                    // Pages below 5 return to the welcome page through mnSourceHelp, the rest
                    // through mnPageWelcome.
                    w.Click(page.Value < 5 ? "mnSourceHelp" : "mnPageWelcome");
                    Assert.Equal(0, w.Page);
                }
                w.Click("mnWelcomeSource");
                w.Click("mnSourceText");
                Assert.Equal(2, w.Page);
                // Leaving for the search page first shows that each item really moves to page 1.
                foreach (string back in new[] { "mnTranslateSource", "mnResultSource", "mnFlowSource", "mnMonitorTranslate" })
                {
                    w.Click("mnWelcomeSearch");
                    w.Click(back);
                    Assert.Equal(1, w.Page);
                }
                // The search page is the last one shown, and the next start with kept settings
                // must restore it.
                w.Click("mnSourceSearch");
                Assert.Empty(w.Messages);
            }
            using (Window w = Window.Start(keepSettings: true))
            {
                Assert.Equal(7, w.Page);
                Assert.Empty(w.Messages);
            }
        }

        [Fact]
        public void CopiedTextAppearsInTheSourcePageAndTheClockTicks()
        {
            using (Window w = Window.Start())
            {
                w.Click("mnWelcomeSource");
                var xclip = new ProcessStartInfo("xclip", "-selection clipboard") { UseShellExecute = false, RedirectStandardInput = true };
                using (Process p = Process.Start(xclip))
                {
                    // The Chinese characters check that non-ASCII text survives the clipboard.
                    p.StandardInput.Write("copied 中文");
                    p.StandardInput.Close();
                }
                Assert.True(w.Until(() => w.Get<TextBox>("txtSource").Text == "copied 中文"));
                Label now = w.Get<Label>("lbNow");
                string first = now.Text;
                // The label must change to a non-empty time, which shows the clock is ticking.
                Assert.True(w.Until(() => now.Text != first && now.Text != ""));
                // The shown time must be current.
                Assert.True(DateTime.Parse(now.Text) > DateTime.Now.AddMinutes(-1));
            }
        }

        [Fact]
        public void ConversionsTakeTheSelectionOrTheCurrentBlock()
        {
            using (Window w = Window.Start())
            {
                TextBox source = w.Get<TextBox>("txtSource");
                TextBox translate = w.Get<TextBox>("txtTranslate");
                w.Click("mnWelcomeSource");
                source.Text = "start here\r\n  if (a < b)\r\n    b = \"x\";\r\nend of it\r\n";
                source.Select(source.Text.IndexOf("  if"), 0);
                // The line the text box reports for the caret (mono counts from 1), and the deeper lines below it.
                string[] lines = source.Text.Split('\n');
                int line = source.GetLineFromCharIndex(source.GetFirstCharIndexOfCurrentLine());
                string block = lines[line] + Environment.NewLine;
                // The trailing '\r' left by splitting on '\n' adds one to every line's count, so
                // the comparison is unaffected. Example: the caret line "  if (a < b)" counts 3, "
                // b = \"x\";" counts 5 and is taken, and "end of it" counts 1 and ends the block.
                for (int i = line + 1; lines[i].Length - lines[i].Trim().Length >= lines[line].Length - lines[line].Trim().Length; i++)
                    block += lines[i] + Environment.NewLine;
                w.Click("mnSourceHTML");
                Assert.Equal(2, w.Page);
                // HTML conversion works on the caret's block when nothing is selected.
                Assert.Equal(TextTransfer.Text2Html(true, block), translate.Text);

                w.Click("mnTranslateSource");
                source.SelectAll();
                foreach (string item in new[] { "mnSourceSharp", "mnSourceJavascript", "mnSourceASP", "mnSourceASPXNET", "mnSourceJSP",
                    "mnSourcePHP", "mnSourcePerl", "mnSourceVBNET", "mnSourceSWS", "mnSourceHTMLTABLE", "mnSourceUBB", "mnSourceHtml2Text",
                    "mnSourceText", "mnSourceRemoveSpace", "mnSourceKeywords", "mnSourcePinyin", "mnSourceMD5", "mnSourceBASE64",
                    "mnSourceSP", "mnSourceSharpClass", "mnSourceASPX", "mnSourcePageVB", "mnSourceFORTRAN77" })
                {
                    // Clearing the output first keeps earlier text from passing as this item's
                    // result.
                    translate.Text = "";
                    w.Click(item);
                    Assert.Equal(2, w.Page);
                    Assert.NotEqual("", translate.Text);
                    w.Click("mnTranslateSource");
                }
                Assert.Equal(TextTransfer.Text2MD5(source.Text), TransferOf(w, "mnSourceMD5"));

                // line numbers go, an unnumbered line keeps its indent
                w.Click("mnTranslateSource");
                source.Text = "1 int a;\r\n    int b;\r\n";
                source.SelectAll();
                // Removing "\r" makes the comparison independent of the line ending used.
                Assert.Equal("int a;\n    int b;\n", TransferOf(w, "mnSourceRemoveSpace").Replace("\r", ""));
                Assert.Empty(w.Messages);
            }
        }

        /// <summary>
        /// This leaves the window on the translate page.
        /// </summary>
        private static string TransferOf(Window w, string item)
        {
            w.Click(item);
            return w.Get<TextBox>("txtTranslate").Text;
        }

        [Fact]
        public void ResultSaveAsWritesGB2312()
        {
            using (Window w = Window.Start())
            {
                string file = Path.Combine(Window.Disk, "result.cs");
                w.Click("mnWelcomeResult");
                w.Get<TextBox>("txtResult").Text = "class 中文 { }";
                w.File = file;
                w.Click("mnResultSaveAs");
                // The file may appear only after the click returns.
                Assert.True(w.Until(() => File.Exists(file)));
                // The saved bytes must be exactly GB2312, with nothing before the text.
                Assert.Equal(GB2312.GetBytes("class 中文 { }"), File.ReadAllBytes(file));
            }
        }

        [Fact]
        public void ClassPageBuildsTheClassFromItsControlsFromTheSourceAndImports()
        {
            using (Window w = Window.Start())
            {
                w.Click("mnWelcomeClass");
                w.Get<TextBox>("txtClassName").Text = "Person";
                // Index 7 gives int and array index 1 gives int[], as the asserts below expect.
                w.Get<ComboBox>("cbClassDatatype").SelectedIndex = 7;
                w.Get<ComboBox>("cbClassArray").SelectedIndex = 1;
                w.Get<TextBox>("txtFieldName").Text = "Ages";
                w.Get<TextBox>("txtFieldSummary").Text = "年龄";
                w.Click("btClassFieldAdd");
                Assert.Single(w.Get<ListView>("vwFields").Items);
                w.Click("btClassCreate");
                Assert.Equal(3, w.Page);
                string code = w.Get<TextBox>("txtResult").Text;
                Assert.Contains("class Person", code);
                Assert.Contains("private int[] _Ages = null;", code);
                Assert.Contains("// 年龄", code);

                w.Click("mnResultSource");
                TextBox source = w.Get<TextBox>("txtSource");
                // A "#" line gives the class name, and each following line gives a field with an
                // optional // summary.
                source.Text = "#Car : Vehicle\r\nstring Plate // 车牌\r\n";
                source.SelectAll();
                w.Click("mnSourceClass");
                Assert.Equal(5, w.Page);
                Assert.Equal("Car", w.Get<TextBox>("txtClassName").Text);
                Assert.Equal("Plate", w.Get<ListView>("vwFields").Items[1].SubItems[2].Text);

                string file = Path.Combine(Window.Disk, "fields.txt");
                // The import is read as GB2312 and lands unchanged on the source page.
                File.WriteAllText(file, "#Import\r\nint 数量\r\n", GB2312);
                w.File = file;
                w.Click("btClassImport");
                Assert.True(w.Until(() => w.Page == 1));
                Assert.Equal("#Import\r\nint 数量\r\n", source.Text);
            }
        }

        [Fact]
        public void ClassPageWritesNoSetterWhenSetIsUnchecked()
        {
            using (Window w = Window.Start())
            {
                w.Click("mnWelcomeClass");
                w.Get<TextBox>("txtClassName").Text = "Person";
                w.Get<ComboBox>("cbClassDatatype").SelectedIndex = 7;
                w.Get<TextBox>("txtFieldName").Text = "Age";
                // Unchecking checkBox2 stores "No" in the sixth column.
                w.Get<CheckBox>("checkBox2").Checked = false;
                w.Click("btClassFieldAdd");
                Assert.Equal("No", w.Get<ListView>("vwFields").Items[0].SubItems[5].Text);
                w.Click("btClassCreate");
                string code = w.Get<TextBox>("txtResult").Text;
                Assert.Contains("get { return _Age; }", code);
                Assert.DoesNotContain("set {", code);
            }
        }

        [Fact]
        public void FlowPageStopsAtTheLicenceAndZoomsAndSavesThePicture()
        {
            using (Window w = Window.Start())
            {
                TextBox source = w.Get<TextBox>("txtSource");
                PictureBox flow = w.Get<PictureBox>("grfFlow");
                source.Text = "for (int i = 0; i < n; i++)\r\n{\r\n    if (a[i] > 0)\r\n    {\r\n        b(i);\r\n    }\r\n    else\r\n    {\r\n" +
                    "        c(i);\r\n    }\r\n}\r\nwhile (n > 0)\r\n{\r\n    n--;\r\n}\r\nreturn n;\r\n";
                source.SelectAll();
                w.Click("mnSourceFlow");
                Assert.Equal(4, w.Page);
                // The handler stops before drawing, and it shows no message.
                Assert.Null(flow.Image);
                Assert.Empty(w.Messages);

                // The picture the handler puts there after its check.
                CSharp_CodeFlow parser = new CSharp_CodeFlow();
                string src = parser.Publish(parser.RemoveStrings(parser.RemoveMarks(source.Text)));
                TreeView tree = parser.Blocks2Treeview(parser.BlocksBuilding(src));
                parser.BlocksConstruct(src, tree);
                CodeFlow_Diagram diagram = new CodeFlow_Diagram();
                Rectangle rect = diagram.PanelsBuilding(tree, parser.Blocks);
                // The width is at least 360, plus 80 of margin. The height gets 60 more. Example:
                // a 200x500 diagram gives 440x560.
                Bitmap bitmap = new Bitmap(Math.Max(rect.Width, 360) + 80, rect.Height + 60);
                // Shifting by 40 - rect.X puts the diagram's left edge 40 px in from the picture's
                // edge.
                using (Graphics g = Graphics.FromImage(bitmap)) diagram.Paint(g, 40 - rect.X, 20);
                flow.Image = bitmap;
                flow.Size = bitmap.Size;
                // Zoom all returns to OriginalSize, so it must match the picture set by hand.
                w.Field("OriginalSize").SetValue(w.Form, bitmap.Size);

                w.Click("mnFlowZoomIn");
                // Zoom in adds a fifth of the width, using integer division. Example: a 440 px
                // picture grows to 528.
                Assert.Equal(bitmap.Width + bitmap.Width / 5, flow.Width);
                w.Click("mnFlowZoomOut");
                Assert.True(flow.Width < bitmap.Width + bitmap.Width / 5);
                w.Click("mnFlowZoomAll");
                Assert.Equal(bitmap.Size, flow.Size);

                string file = Path.Combine(Window.Disk, "flow.png");
                w.File = file;
                w.Click("mnFlowSaveAs");
                Assert.True(w.Until(() => File.Exists(file)));
                using (Image saved = Image.FromFile(file)) Assert.Equal(bitmap.Size, saved.Size);
            }
        }

        [Fact]
        public void MonitorListsFileChangesAndSearchesTheLog()
        {
            using (Window w = Window.Start())
            {
                w.Click("mnWelcomeMonitor");
                string a = Path.Combine(Window.Disk, "watched.txt"), b = Path.Combine(Window.Disk, "renamed.txt");
                File.WriteAllText(a, "x");
                // The pauses keep the create, rename and delete in separate polls.
                Window.Pump(1500);
                File.Move(a, b);
                Window.Pump(1500);
                File.Delete(b);
                ListView logs = w.Get<ListView>("vwLogs");
                // Mono's polling watcher reports the rename as the old name's DELETE and the new name's CREATE.
                Func<string[]> events = () => logs.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + " " + Path.GetFileName(i.SubItems[2].Text)).ToArray();
                Assert.True(w.Until(() => events().Length == 4), string.Join(", ", events()));
                // OrderBy is stable and false sorts first, so this puts the renamed.txt pair ahead
                // of the watched.txt pair while each pair keeps its list order. The list shows the
                // newest event at the top.
                Assert.Equal(new[] { "DELETE renamed.txt", "CREATE renamed.txt", "DELETE watched.txt", "CREATE watched.txt" }, events().OrderBy(e => e.Contains("watched")));
                // The newest event heads the list and the oldest ends it.
                Assert.Equal("DELETE renamed.txt", events()[0]);
                Assert.Equal("CREATE watched.txt", events()[3]);

                // a double-click on a row's detail line shows the file in Explorer
                string args = Window.ExplorerSpy();
                // Row 3 is the oldest entry, CREATE watched.txt.
                ListViewItem created = logs.Items[3];
                created.Selected = true;
                w.Raise("label13", "OnMouseDoubleClick");
                Assert.True(w.Until(() => File.Exists(args)), string.Join(", ", w.Messages));
                // Mono splits a process's arguments as a shell does: a backslash only escapes what follows.
                Assert.Equal("/select," + created.SubItems[2].Text.Replace("\\", ""), File.ReadAllText(args).Trim());
            }
            // The log is written when the window closes. It holds the oldest event first, the
            // reverse of the list.
            string[] log = File.ReadAllLines(Window.Setting + "/Monitor.config", GB2312);
            Assert.Equal(4, log.Length);
            Assert.EndsWith("watched.txt", log[0]);

            using (Window w = Window.Start(keepSettings: true))
            {
                w.Click("mnWelcomeMonitor");
                w.Get<DateTimePicker>("dateTimePicker1").Value = DateTime.Now.AddHours(-1);
                w.Get<DateTimePicker>("dateTimePicker2").Value = DateTime.Now.AddHours(1);
                // The upper-case query still finds renamed.txt, so the search ignores case.
                w.Get<TextBox>("txtSearch").Text = "RENAMED";
                w.Click("btSearch");
                ListView logs = w.Get<ListView>("vwLogs");
                Assert.Equal(new[] { "DELETE", "CREATE" }, logs.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));

                // A start after the end gives a single error message.
                w.Get<DateTimePicker>("dateTimePicker1").Value = DateTime.Now.AddDays(3);
                w.Click("btSearch");
                Assert.Equal("日期时间错误，请重新选择!", w.Messages.Single());
            }
        }

        [Fact]
        public void MonitorLogsEveryFileOfABurst()
        {
            using (Window w = Window.Start())
            {
                for (int i = 0; i < 5000; i++) File.WriteAllText(Path.Combine(Window.Disk, "f" + i + ".txt"), "");
                // The pause lets the burst settle before last.txt marks its end.
                Window.Pump(2000);
                File.WriteAllText(Path.Combine(Window.Disk, "last.txt"), "");
                StringBuilder logs = w.Get<StringBuilder>("logInfos");
                Assert.True(w.Until(() => logs.ToString().Contains("last.txt"), 30000));
            }
            string[] log = File.ReadAllLines(Window.Setting + "/Monitor.config", GB2312);
            // Every file of the burst must be logged exactly once. Nothing may be dropped while
            // the watcher catches up, and no name may be logged twice.
            Assert.Equal(5001, log.Count(l => l.Contains(" CREATE ")));
            Assert.Equal(5001, log.Select(Path.GetFileName).Distinct().Count());
        }

        [Fact]
        public void SearchIndexesTheStartFolderAndFindsFiles()
        {
            using (Window w = Window.Start(prepare: () =>
            {
                File.WriteAllText(Path.Combine(Window.Disk, "alpha.cs"), "class Alpha : Form { }", GB2312);
                File.WriteAllText(Path.Combine(Window.Disk, "beta.cs"), "class Beta { Lucene l; }", GB2312);
                Directory.CreateDirectory(Path.Combine(Window.Disk, "sub"));
                File.WriteAllText(Path.Combine(Window.Disk, "sub", "gamma.txt"), "windows cat", GB2312);
            }))
            {
                // A short interval starts the indexing soon after launch.
                w.Get<System.Windows.Forms.Timer>("tmLucene").Interval = 100;
                Label status = w.Get<Label>("lbLucene");
                Assert.True(w.Until(() => status.Text.EndsWith("3文件(3可搜索)"), 30000), status.Text);

                w.Click("mnWelcomeSearch");
                TextBox query = w.Get<TextBox>("txtQuery");
                ListBox results = w.Get<ListBox>("listBox1");
                Func<string, string[]> search = text =>
                {
                    query.Text = text;
                    w.Click("button2");
                    // The first list item is a header line and not a file.
                    return results.Items.Cast<string>().Skip(1).Select(Path.GetFileName).ToArray();
                };
                // A leading minus excludes a term. Matching ignores case, so "lucene" finds
                // "Lucene".
                Assert.Equal(new[] { "alpha.cs" }, search("class -lucene"));
                Assert.Equal(new[] { "beta.cs" }, search("lucene"));
                // A trailing star matches "windows".
                Assert.Equal(new[] { "gamma.txt" }, search("window*"));
                search("nowhere");
                // With no hits the list keeps three items, and the first is the message.
                Assert.Equal(3, results.Items.Count);
                Assert.StartsWith("没有[nowhere]搜索结果!", (string)results.Items[0]);

                string args = Window.ExplorerSpy();
                search("lucene");
                results.SelectedIndex = 1;
                w.Raise("listBox1", "OnMouseDoubleClick");
                Assert.True(w.Until(() => File.Exists(args)));
                Assert.Equal("/select," + Path.Combine(Window.Disk, "beta.cs"), File.ReadAllText(args).Trim());
            }
        }

        [Fact]
        public void SearchIndexesPastAFileAndAFolderItMayNotRead()
        {
            string locked = Path.Combine(Window.Disk, "locked.cs"), closed = Path.Combine(Window.Disk, "closed");
            using (Window w = Window.Start(prepare: () =>
            {
                File.WriteAllText(Path.Combine(Window.Disk, "alpha.cs"), "class Alpha { }");
                File.WriteAllText(locked, "class Locked { }");
                Directory.CreateDirectory(closed);
                File.WriteAllText(Path.Combine(closed, "hidden.cs"), "class Hidden { }");
                // Neither the file nor the folder can be read during the first start.
                Process.Start("chmod", "000 " + locked + " " + closed).WaitForExit();
            }))
            {
                w.Get<System.Windows.Forms.Timer>("tmLucene").Interval = 100;
                Label status = w.Get<Label>("lbLucene");
                Stack<string> folders = w.Get<Stack<string>>("dumpPaths");
                Window.AsUser(true);
                try
                {
                    // An empty dumpPaths means the walk has finished, not just that the status
                    // text has reached one file.
                    Assert.True(w.Until(() => status.Text.EndsWith("1文件(1可搜索)") && folders.Count == 0, 20000), status.Text);
                }
                finally
                {
                    // This runs even when the wait fails.
                    Window.AsUser(false);
                }
                // The unreadable file is reported by name.
                Assert.Contains(w.Messages, m => m.Contains("locked.cs"));
                w.Click("mnWelcomeSearch");
                w.Get<TextBox>("txtQuery").Text = "alpha";
                w.Click("button2");
                Assert.EndsWith("alpha.cs", (string)w.Get<ListBox>("listBox1").Items[1]);
            }
            // given the rights, the next start takes in the file and the folder's file
            using (Window w = Window.Start(true, () => Process.Start("chmod", "755 " + locked + " " + closed).WaitForExit()))
            {
                w.Get<System.Windows.Forms.Timer>("tmLucene").Interval = 100;
                Label status = w.Get<Label>("lbLucene");
                Assert.True(w.Until(() => status.Text.EndsWith("3文件(3可搜索)"), 20000), status.Text);
            }
        }

        [Fact]
        public void RemindersAreAddedKeptFiredOnceAndDeleted()
        {
            using (Window w = Window.Start())
            {
                w.Click("mnWelcomeTimer");
                w.Click("button1");
                w.Click("button3");
                // An empty event and a delete with nothing selected each give one message, in that
                // order.
                Assert.Equal(new[] { "什么事需要提醒？请输入事件的简单描述，比如xxx生日.", "请选择需要删除的提醒设置." }, w.Messages);

                // With tmShow stopped, no reminder fires before both are added.
                w.Get<System.Windows.Forms.Timer>("tmShow").Enabled = false;
                w.Get<TextBox>("txtEvent").Text = "meeting now";
                w.Get<DateTimePicker>("dateTimePicker3").Value = DateTime.Now.AddMinutes(-5);
                w.Click("button1");
                w.Get<TextBox>("txtEvent").Text = "standup";
                w.Get<RadioButton>("rdTimerDay").Checked = true;
                w.Click("button1");
                ListView list = w.Get<ListView>("vwTimer");
                // A space in the event is stored as an underscore. The second reminder still has
                // the time 5 minutes back but is marked daily.
                Assert.Equal(new[] { "one meeting_now", "day standup" },
                    list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + " " + i.SubItems[2].Text));

                w.Get<System.Windows.Forms.Timer>("tmShow").Enabled = true;
                Func<string[]> reminders = () => Application.OpenForms.OfType<Form2>().Select(f => f.Text).ToArray();
                Assert.True(w.Until(() => reminders().Length == 2));
                // After a further wait there are still two windows, so each reminder fires only
                // once.
                Window.Pump(2500);
                Assert.Equal(new[] { "meeting_now", "standup" }, reminders());
                string[] kept = File.ReadAllLines(Window.Setting + "/Timers.config", GB2312);
                // A one-off reminder is marked done once it has fired.
                Assert.EndsWith("done meeting_now", kept[0]);
                // A daily reminder moves forward past now once it has fired. The first 16
                // characters, with underscores as spaces, parse as its time.
                Assert.True(DateTime.Parse(kept[1].Substring(0, 16).Replace("_", " ")) > DateTime.Now);
                Assert.Equal(new[] { "done", "day" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                Assert.Equal(kept[1].Substring(0, 16).Replace("_", " "), list.Items[1].Text);

                list.Items[0].Selected = true;
                w.Answer = DialogResult.Yes;
                w.Click("button3");
                Assert.Equal(new[] { "standup" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
                Assert.Single(File.ReadAllLines(Window.Setting + "/Timers.config", GB2312));
            }
        }

        [Fact]
        public void PasswordPageListsTheConfigEntriesWithTheirMD5()
        {
            using (Window w = Window.Start(prepare: () =>
                File.WriteAllText(Window.Setting + "/Passwords.config", "// 密码本\r\n\r\nabc\r\n", GB2312)))
            {
                w.Click("mnWelcomePasswordSafer");
                ListViewItem row = w.Get<ListView>("vwPasswords").Items.Cast<ListViewItem>().Single();
                Assert.Equal("abc", row.Text);
                // This is the lowercase hex MD5 of "abc".
                Assert.Equal("900150983cd24fb0d6963f7d28e17f72", row.SubItems[1].Text);
            }
        }

        [Fact]
        public void WelcomePageSlidesDocksAndOpensItsPanels()
        {
            using (Window w = Window.Start())
            {
                PictureBox slides = w.Get<PictureBox>("pictureBox2");
                w.Get<System.Windows.Forms.Timer>("tmDemo").Interval = 50;
                Assert.True(w.Until(() => slides.Image != null), "no slide");
                w.Get<System.Windows.Forms.Timer>("tmDemo").Enabled = false;
                // Hovering a caption shows its slide at once, with the slide timer stopped.
                w.Raise("label25", "OnMouseHover", EventArgs.Empty);
                Assert.Same(w.Get<PictureBox>("slide02").Image, slides.Image);

                w.Click("mnWelcomeHalf");
                // Each click toggles between 0.7 and full opacity.
                Assert.Equal(0.7, w.Form.Opacity);
                w.Click("mnWelcomeHalf");
                Assert.Equal(1.0, w.Form.Opacity);

                int screen = Screen.PrimaryScreen.WorkingArea.Width;
                w.Raise("pictureBox1", "OnClick", EventArgs.Empty);
                // Docking removes the border and moves the window to the right screen edge.
                Assert.True(w.Until(() => w.Form.FormBorderStyle == FormBorderStyle.None), "not docked at " + w.Form.Left);
                // The window manager may shift the borderless window by its own border width.
                Assert.InRange(w.Form.Left, screen - 18, screen - 10);
                w.Raise("pictureBox1", "OnClick", EventArgs.Empty);
                Assert.Equal(FormBorderStyle.Sizable, w.Form.FormBorderStyle);
                // A second click undocks the window, restores its border and moves it back left.
                Assert.True(w.Form.Left < screen / 2);

                w.Raise("label1", "OnClick", EventArgs.Empty);
                Assert.Equal("苦丁茶软件自动启动设置成功!", w.Messages.Single());
                using (RegistryKey run = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run"))
                    Assert.Equal(Application.ExecutablePath, run.GetValue("Elvitra Drareren"));

                w.Click("mnWelcomeSource");
                w.Raise("txtSource", "OnMouseClick");
                // Clicking the source text folds panel2 to a strip, and moving the mouse over it
                // opens it again.
                Assert.Equal(6, w.Get<Panel>("panel2").Height);
                w.Raise("panel2", "OnMouseMove");
                Assert.Equal(29, w.Get<Panel>("panel2").Height);
            }
        }
    }
}
