/*
 * Main window of a desktop utility whose pages cover text conversion, building class code, a disk
 * activity log, reminders and a password list. Form1_Load creates the settings folders, loads
 * reminders, passwords, index tables and the start page, then starts a file watcher on each hard
 * disk. Watcher events add timestamped lines to two buffers. tmMonitor_Tick writes one of them to
 * Monitor.config and trims that file, and tmHistory_Tick lists the other newest-first. tmFlow_Tick
 * copies new clipboard text into the source box and reruns the current conversion, and tmShow_Tick
 * checks reminders. Files read and written here use the GB2312 encoding.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace DRAREREN
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Conversion kinds that TransferIt works with. Each mnSource*_Click handler sets both
        /// before calling it, and tmFlow_Tick reuses the last pair when new clipboard text arrives
        /// on page 2.
        /// </summary>
        private string TransferSource = "text";
        private string TransferDestination = "c#";
        private string FlowLanguage = "c#";
        private Random rand = new Random();
        /// <summary>
        /// Both folder paths are set in Form1_Load relative to the program's startup folder, and
        /// each folder is created there if it is absent.
        /// </summary>
        private string PathConfig = "";
        private string PathLucene = "";
        private string LicenseString = "示范工作室 NO-LICENSE CODINGRAPZH";
        /// <summary>
        /// GB2312 encoding used for every file read and write in this file, including config files,
        /// logs, imports and saved results.
        /// </summary>
        private Encoding encoder;
        /// <summary>
        /// indexPaths is keyed by lower-case path, and fswInitialize adds each watched drive root
        /// to it.
        /// </summary>
        private Hashtable indexFiles, luceneFiles, indexPaths, indexExtensions;
        /// <summary>
        /// logInfos holds event lines not yet written to Monitor.config and is emptied by logSave.
        /// logDump keeps the lines for the on-screen list that fswShow builds.
        /// </summary>
        private Stack<string> dumpFiles, dumpPaths;
        private StringBuilder logInfos, logDump;
        /// <summary>
        /// Reminders held in memory, kept in step with Timers.config and the vwTimer list by
        /// Timers_Save and Timers_Show.
        /// </summary>
        private List<Timer_Event> Timers;
        private List<Timer_Password> Passwords;
        /// <summary>
        /// One slot per entry returned by GetDisks, created once by fswInitialize.
        /// </summary>
        private FileSystemWatcher[] watchers;
        private Create_Class class_creator = new Create_Class();
        /// <summary>
        /// True while the window is slid off to the screen edge or is closing. Form1_Deactivate
        /// leaves the clipboard alone while it is set.
        /// </summary>
        private bool Hidden;
        /// <summary>
        /// Last clipboard text taken by tmFlow_Tick, so the same text is not handled twice.
        /// </summary>
        private string SourceText = "";
        private int SlideIndex;
        private Size OriginalSize;

        public Form1()
        {
            InitializeComponent();
            // Set in the constructor because Form1_Load reads config files with it before anything
            // else runs.
            encoder = System.Text.Encoding.GetEncoding("GB2312");
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // A fixed tab size with an item height of 1 hides the tab headers, so pages change
            // only when code sets SelectedIndex, as the menu handlers do.
            this.tabControl1.SizeMode = TabSizeMode.Fixed;
            this.tabControl1.ItemSize = new Size(0, 1);

            // The settings folder must exist before any config or log file is written into it.
            PathConfig = Application.StartupPath + "/Setting";
            if (!Directory.Exists(PathConfig))
            {
                Directory.CreateDirectory(PathConfig);
            }
            PathLucene = Application.StartupPath + "/Lucene/";
            if (!Directory.Exists(PathLucene))
            {
                Directory.CreateDirectory(PathLucene);
            }

            // The collections are created before the loaders below, which fill them. Timers and
            // Passwords are each created just before their own Load call.
            indexFiles = new Hashtable();
            luceneFiles = new Hashtable();
            dumpFiles = new Stack<string>();
            indexPaths = new Hashtable();
            dumpPaths = new Stack<string>();
            indexExtensions = new Hashtable();
            logInfos = new StringBuilder();
            logDump = new StringBuilder();
            Timers = new List<Timer_Event>();
            Timers_Load();
            Timers_Show();
            Passwords = new List<Timer_Password>();
            Passwords_Load();
            Passwords_Show();

            IndexFileExtLoad();
            IndexFileLoad();
            IndexFileLuceneLoad();
            IndexPathLoad();

            // Runs after IndexPathLoad, so drive roots already stored in indexPaths are not added
            // a second time.
            fswInitialize();
            // Preselects both combo boxes so btClassFieldAdd_Click has a data type and an array
            // choice without user input.
            cbClassDatatype.SelectedIndex = 14;
            cbClassArray.SelectedIndex = 0;

            // Starts the periodic flush and trim of the monitor log.
            tmMonitor.Enabled = true;

            // Loaded last because setting the start page raises tabControl1_SelectedIndexChanged,
            // which relies on the timers and lists being ready.
            ConfigLoad();

            OriginalSize = new Size(1, 1);
        }

        private void Form1_Activated(object sender, EventArgs e)
        {
            Hidden = false;
        }

        private void Form1_Deactivate(object sender, EventArgs e)
        {
            // The clipboard is cleared only when another form of this application becomes active.
            // If focus goes to another program, ActiveForm is null and the method returns here.
            if (Form.ActiveForm == null)
            {
                return;
            }
            // Pages 1 to 4 hold text work, and only on those pages is the clipboard cleared.
            if (tabControl1.SelectedIndex < 1)
            {
                return;
            }
            if (tabControl1.SelectedIndex > 4)
            {
                return;
            }
            if (Hidden)
            {
                return;
            }
            // Emptying the clipboard also keeps tmFlow_Tick from picking the old text up again.
            Clipboard.Clear();
        }

        private void Form1_ResizeEnd(object sender, EventArgs e)
        {
            // Pages 1 to 4 may be freely resized. Every other page snaps back to the fixed 655 by
            // 507 size after a resize.
            if (tabControl1.SelectedIndex >= 1 && tabControl1.SelectedIndex <= 4)
            {
                return;
            }
            Form.ActiveForm.Width = 655;
            Form.ActiveForm.Height = 507;
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Set first, so a Deactivate raised while closing does not clear the clipboard. The
            // current page and any unwritten log lines are then saved.
            Hidden = true;
            ConfigSave();
            logSave();
        }

        #region 基本功能

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any page change restarts the history refresh. btSearch_Click switches it off so its
            // search results are not overwritten.
            tmHistory.Enabled = true;

            // ConfigLoad changes the page from Form1_Load, before the window is shown and active.
            if (tabControl1.SelectedIndex > 0 && tabControl1.SelectedIndex < 5)
            {
                // Only pages 1 to 4 may be maximised. Other pages are forced back to the fixed
                // size.
                this.MaximizeBox = true;
            }
            else
            {
                this.Width = 655;
                this.Height = 507;
                this.MaximizeBox = false;
                if (tabControl1.SelectedIndex == 7)
                {
                    SearchPosition(0);
                }
            }
            if (tabControl1.SelectedIndex == 0)
            {
                // tmDemo runs only while page 0 is shown.
                tmDemo.Enabled = true;
            }
            else
                tmDemo.Enabled = false;

        }

        private void ConfigLoad()
        {
            // Each line starting with "#START" gives a page index. For example, "#START 4" opens
            // page 4, and a later line of this kind overrides an earlier one.
            string cfgFile = PathConfig + "/Drareren.config";
            if (File.Exists(cfgFile))
            {
                try
                {
                    string[] srcs = File.ReadAllLines(cfgFile, encoder);
                    foreach (string src in srcs)
                    {
                        if (src.Trim() == "")
                        {
                            continue;
                        }
                        if (src.StartsWith("#START"))
                        {
                            string value = src.Replace("#START", "").Trim();
                            // A value that is not a number makes int.Parse throw, which ends the
                            // loop and shows the message below.
                            tabControl1.SelectedIndex = int.Parse(value);
                            continue;
                        }
                    }
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message);
                }
            }
        }

        private void ConfigSave()
        {
            try
            {
                StringBuilder result = new StringBuilder();
                // The file is rewritten with just the current page line, so any other lines in it
                // are dropped.
                result.AppendLine("#START " + tabControl1.SelectedIndex);
                string configFile = PathConfig + "/Drareren.config";
                File.WriteAllText(configFile, result.ToString(), encoder);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // While the left edge is more than 18 pixels from the right side of the working area,
            // clicking starts the slide-away. Otherwise the window is already parked at the edge,
            // so it gets its border back and is centred horizontally.
            if (Form.ActiveForm.Left < Screen.PrimaryScreen.WorkingArea.Width - 18)
            {
                tmForm.Enabled = true;
            }
            else
            {
                Form.ActiveForm.FormBorderStyle = FormBorderStyle.Sizable;
                Form.ActiveForm.Left = Screen.PrimaryScreen.WorkingArea.Width / 2 - Form.ActiveForm.Width / 2;
                pictureBox1.Cursor = Cursors.PanEast;
            }
        }

        private void tmForm_Tick(object sender, EventArgs e)
        {
            if (Form.ActiveForm != null)
            {
                // Each tick moves the window a third of the way to the right edge. With a working
                // width of 1920 and Left at 600, the steps are 440, then 293, then 195, and so on,
                // until Left reaches 1902.
                if (Form.ActiveForm.Left < Screen.PrimaryScreen.WorkingArea.Width - 18)
                {
                    int width = Screen.PrimaryScreen.WorkingArea.Width - Form.ActiveForm.Left;
                    Form.ActiveForm.Left += width / 3;
                    Hidden = false;
                }
                else
                {
                    // Parks the window so only an 18-pixel strip stays visible. It also removes
                    // the border and stops the timer, and Hidden now keeps the clipboard from
                    // being cleared.
                    Form.ActiveForm.Left = Screen.PrimaryScreen.WorkingArea.Width - 18;
                    Form.ActiveForm.FormBorderStyle = FormBorderStyle.None;
                    pictureBox1.Cursor = Cursors.PanWest;
                    tmForm.Enabled = false;
                    Hidden = true;
                }
            }
        }

        private void tmFlow_Tick(object sender, EventArgs e)
        {
            string str = "";
            IDataObject iData = Clipboard.GetDataObject();

            // Mono answers an empty clipboard with null, where Windows gives an empty data object.
            if (iData != null && iData.GetDataPresent(DataFormats.Text))
            {
                str = (string)iData.GetData(DataFormats.Text);
                // Whitespace is removed only from this copy, for the emptiness test. A real value
                // is kept as it was copied.
                string str1 = str.Trim();
                str1 = str1.Replace("\r", "");
                str1 = str1.Replace("\t", "");
                str1 = str1.Replace("\n", "");
                str1 = str1.Replace(" ", "");
                if (str1 == "")
                {
                    str = "";
                }
            }
            // A new clipboard value is any text other than the last one taken; whitespace-only
            // text is treated as empty.
            if (str != "" && str != SourceText)
            {
                SourceText = str;
                txtSource.Text = str;
                // On page 4 the new text is selected in full and passed to mnSourceFlow_Click, and
                // then the clock is updated below.
                if (tabControl1.SelectedIndex == 4)
                {
                    this.txtSource.SelectAll();
                    mnSourceFlow_Click(sender, e);
                }
                if (tabControl1.SelectedIndex == 2)
                {
                    // On page 2 the new text is converted at once with the current TransferSource
                    // and TransferDestination pair. Returning here skips the clock update for this
                    // tick.
                    txtTranslate.Text = TransferIt(SourceString());
                    return;
                }
                else if (tabControl1.SelectedIndex == 3)
                {
                    // On page 3 the old result is cleared when new source text arrives.
                    txtResult.Text = "";
                    return;
                }
            }
            lbNow.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        #endregion

        #region 隐私守护

        private string GetDisks()
        {
            //定义模型查找的查询对象  
            System.Management.SelectQuery selectQuery = new System.Management.SelectQuery("select * from win32_logicaldisk");
            //定义用于查询管理的对象  
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(selectQuery);
            //按顺序获取所有磁盘的信息  
            System.Management.ManagementObjectCollection disks = searcher.Get();
            StringBuilder driverInfo = new StringBuilder();
            foreach (System.Management.ManagementObject disk in disks)
            {
                string caption;
                string id = disk["Name"].ToString();
                try
                {
                    string diskDriveLetter = disk["DriveType"].ToString();
                    // Only DriveType 3 adds to the result, as the drive name plus a backslash and
                    // a comma.
                    switch (diskDriveLetter)
                    {
                        case "0":
                            caption = "未知设备";
                            break;
                        case "1":
                            caption = "未分区";
                            break;
                        case "2":
                            caption = "可移动磁盘";
                            break;
                        case "3":
                            caption = "硬盘";
                            driverInfo.Append(disk["Name"].ToString() + "\\" + ",");
                            break;
                        case "4":
                            caption = "网络驱动器";
                            break;
                        case "5":
                            caption = "光驱";
                            break;
                        case "6":
                            caption = "内存磁盘";
                            break;
                    }
                }
                catch
                {
                    caption = "设备未准备好";
                }
            }
            string result = driverInfo.ToString();
            // Drops the trailing comma. With C: and D: the text "C:\,D:\," becomes "C:\,D:\".
            result = result.Substring(0, result.Length - 1);
            return result;
        }

        private void fswInitialize()
        {
            // Runs only once, while no watcher array exists.
            if (watchers == null)
            {
                string[] driverInfos = GetDisks().Split(',');
                watchers = new FileSystemWatcher[driverInfos.Length];
                int index = 0;
                int indexPathCount = 0;
                foreach (string driverInfo in driverInfos)
                {
                    // A blank entry is skipped without filling its slot, so that array element
                    // stays null.
                    if (driverInfo.Trim() == "")
                    {
                        continue;
                    }
                    watchers[index] = new FileSystemWatcher();
                    watchers[index].Path = driverInfo.ToUpper();
                    // Events are raised on the window's thread, which also saves, lists and clears
                    // the log buffers.
                    watchers[index].SynchronizingObject = this;
                    // Watches the whole drive tree, and only file or folder name changes and
                    // writes are reported. Only the Created, Renamed and Deleted events are
                    // handled.
                    watchers[index].IncludeSubdirectories = true;
                    watchers[index].EnableRaisingEvents = true;
                    watchers[index].Filter = "*.*";
                    watchers[index].NotifyFilter =
                        NotifyFilters.FileName |
                        NotifyFilters.DirectoryName |
                        NotifyFilters.LastWrite;
                    watchers[index].Created += new FileSystemEventHandler(fswWatcher_Created);
                    watchers[index].Renamed += new RenamedEventHandler(fswWatcher_Renamed);
                    watchers[index].Deleted += new FileSystemEventHandler(fswWatcher_Deleted);

                    // Adds the drive root in lower case, for example "C:\" as "c:\", if it is not
                    // yet in indexPaths.
                    if (indexPaths[driverInfo.ToLower()] == null)
                    {
                        indexPaths.Add(driverInfo.ToLower(), driverInfo.ToLower());
                        indexPathCount++;
                    }

                    index++;
                }
                // The table is saved and reloaded only when at least one new root was added.
                if (indexPathCount > 0)
                {
                    IndexPathSave();
                    IndexPathLoad();
                }
            }
        }

        private bool fswWatcher_Skip(string path)
        {
            // Lower-casing makes the checks ignore case. Each folder name is wrapped in
            // backslashes, so it must be a whole path segment: "c:\windows\x.dll" is skipped but
            // "c:\mywindows\x.dll" is not.
            path = path.ToLower();
            if (path.Contains(@"\windows\"))
            {
                return true;
            }
            if (path.Contains(@"\winnt\"))
            {
                return true;
            }
            if (path.Contains(@"\winxp\"))
            {
                return true;
            }
            if (path.Contains(@"\temp\"))
            {
                return true;
            }
            if (path.Contains(@"\template\"))
            {
                return true;
            }
            if (path.Contains(@"\program files\"))
            {
                return true;
            }
            if (path.Contains(@"\progra~1\"))
            {
                return true;
            }
            if (path.Contains(@"\temporary internet files\"))
            {
                return true;
            }
            if (path.Contains(@"\documents and settings\"))
            {
                return true;
            }
            // Paths ending in ".config" are skipped, which also keeps this program's own settings
            // and log files out of the log.
            if (path.EndsWith(".config"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// These handlers run on the window's thread (the watchers' SynchronizingObject) and append
        /// to both builders. logInfos is flushed to disk, and logDump feeds the on-screen list.
        /// </summary>
        private void fswWatcher_Created(object sender, FileSystemEventArgs e)
        {
            if (fswWatcher_Skip(e.FullPath))
            {
                return;
            }

            // Every log line has the same shape: a 19-character timestamp, a space, a 6-character
            // action, a space, then the path from index 27. fswShow, btSearch_Click and
            // label13_MouseDoubleClick all cut lines at these positions.
            logInfos.AppendLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ' ' + "CREATE" + ' ' + e.FullPath);
            logDump.AppendLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ' ' + "CREATE" + ' ' + e.FullPath);
        }

        private void fswWatcher_Renamed(object sender, RenamedEventArgs e)
        {
            if (fswWatcher_Skip(e.FullPath))
            {
                return;
            }

            // A rename line holds the old full path, then " --> ", then the new full path.
            logInfos.AppendLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ' ' + "RENAME" + ' ' + e.OldFullPath + " --> " + e.FullPath);
            logDump.AppendLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ' ' + "RENAME" + ' ' + e.OldFullPath + " --> " + e.FullPath);
        }

        private void fswWatcher_Deleted(object sender, FileSystemEventArgs e)
        {
            if (fswWatcher_Skip(e.FullPath))
            {
                return;
            }

            logInfos.AppendLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ' ' + "DELETE" + ' ' + e.FullPath);
            logDump.AppendLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ' ' + "DELETE" + ' ' + e.FullPath);
        }

        private void fswShow()
        {
            // Rebuilds the whole list from logDump on each refresh, so the list always reflects
            // the full buffer.
            if (logDump.ToString() != "")
            {
                // The list is laid out once, after the rows are in; Mono lays it out again at
                // every row added, which takes minutes for 500 rows.
                this.vwLogs.BeginUpdate();
                this.vwLogs.Items.Clear();
                string[] files = logDump.ToString().Split('\n');
                int j = 0;
                // Walks from the last line back, so the newest events come first. It stops after
                // 500 rows.
                for (int i = files.Length - 1; i >= 0; i--)
                {
                    // The split leaves an empty last element after the final line break, and that
                    // element is skipped here.
                    if (files[i].Trim() == "")
                    {
                        continue;
                    }
                    ListViewItem item = this.vwLogs.Items.Add(files[i].Substring(0, 19));
                    item.SubItems.Add(files[i].Substring(20, 6));
                    item.SubItems.Add(FilenameShorten(files[i].Substring(27)));
                    j++;
                    if (j >= 500)
                    {
                        break;
                    }
                }
                this.vwLogs.EndUpdate();
            }
        }

        private string FilenameShorten(string src)
        {
            // For a rename, the old full path is kept and only the file name of the new path is
            // shown. For example, "C:\a\old.txt --> C:\a\new.txt" becomes "C:\a\old.txt -->
            // new.txt". Other lines pass through unchanged.
            if (src.Contains("-->"))
            {
                int pos = src.IndexOf("-->");
                string dst = src.Substring(0, pos).Trim();
                string src1 = src.Substring(pos + 3).Trim();
                int pos1 = src1.LastIndexOf("\\");
                src1 = src1.Substring(pos1 + 1);
                src = dst + " --> " + src1;
            }
            return src;
        }

        private void logSave()
        {
            string monitorFile = PathConfig + "/Monitor.config";
            if (logInfos.ToString() != "")
            {
                try
                {
                    // Appends to an existing log or creates a new one.
                    if (File.Exists(monitorFile))
                        File.AppendAllText(monitorFile, logInfos.ToString(), encoder);
                    else
                        File.WriteAllText(monitorFile, logInfos.ToString(), encoder);
                    // The buffer is emptied only after a successful write, so after a failed write
                    // the same lines are tried again on the next flush.
                    logInfos.Remove(0, logInfos.Length);
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message);
                }
            }
        }

        private void tmMonitor_Tick(object sender, EventArgs e)
        {
            string monitorFile = PathConfig + "/Monitor.config";
            // Flushes pending lines first, so the trim below sees every event so far.
            logSave();
            if (File.Exists(monitorFile))
            {
                try
                {
                    string[] logFiles = File.ReadAllLines(monitorFile, encoder);
                    if (DateTime.Now.Hour >= 12)
                    {
                        if (DateTime.Now.Hour < 14 && logFiles.Length >= 20000)
                        {
                            StringBuilder log = new StringBuilder();
                            int j = 0;
                            // The last 10000 lines are kept in their order, oldest first, so new
                            // entries are appended after the newest kept one.
                            for (int i = logFiles.Length - 10000; i < logFiles.Length; i++)
                            {
                                log.AppendLine(logFiles[i]);
                                j++;
                                if (j >= 10000)
                                {
                                    break;
                                }
                            }
                            File.WriteAllText(monitorFile, log.ToString(), encoder);
                        }
                    }
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message);
                }
            }
        }

        private void tmHistory_Tick(object sender, EventArgs e)
        {
            fswShow();
        }

        private void vwLogs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (vwLogs.SelectedItems == null)
            {
                return;
            }
            if (vwLogs.SelectedItems.Count == 0)
            {
                return;
            }
            // Shows the action and path of the selected row in label13, in the "ACTION path" form
            // that label13_MouseDoubleClick expects.
            this.label13.Text = vwLogs.SelectedItems[0].SubItems[1].Text + ' ' + vwLogs.SelectedItems[0].SubItems[2].Text;
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            this.tmHistory.Enabled = false;
            DateTime d1 = this.dateTimePicker1.Value;
            // The start is moved back one day. A start of noon therefore also takes in events from
            // noon of the day before.
            d1 = d1.AddDays(-1);
            DateTime d2 = this.dateTimePicker2.Value;
            if (d2 < d1)
            {
                MessageBox.Show("日期时间错误，请重新选择!");
                return;
            }
            string monitorFile = PathConfig + "/Monitor.config";
            if (File.Exists(monitorFile))
            {
                // Laid out once, after the rows are in, as in fswShow.
                this.vwLogs.BeginUpdate();
                this.vwLogs.Items.Clear();
                try
                {
                    string[] files = File.ReadAllLines(monitorFile, encoder);
                    // Reads the whole saved log newest first, with no row limit, and keeps lines
                    // whose timestamp lies in the range.
                    for (int i = files.Length - 1; i >= 0; i--)
                    {
                        // A line whose first 19 characters are not a timestamp throws. The catch
                        // below then shows the message and keeps the rows added so far.
                        DateTime t = DateTime.Parse(files[i].Substring(0, 19));
                        if (t >= d1 && t <= d2)
                        {
                            if (this.txtSearch.Text != "")
                            {
                                // The search text is matched without regard to case, against the
                                // path part only.
                                if (files[i].Substring(27).ToLower().Contains(this.txtSearch.Text.ToLower()))
                                {
                                    ListViewItem item = this.vwLogs.Items.Add(files[i].Substring(0, 19));
                                    item.SubItems.Add(files[i].Substring(20, 6));
                                    item.SubItems.Add(FilenameShorten(files[i].Substring(27)));
                                }
                            }
                            else
                            {
                                ListViewItem item = this.vwLogs.Items.Add(files[i].Substring(0, 19));
                                item.SubItems.Add(files[i].Substring(20, 6));
                                item.SubItems.Add(FilenameShorten(files[i].Substring(27)));
                            }
                        }
                    }
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message);
                }
                this.vwLogs.EndUpdate();
                if (this.vwLogs.Items.Count == 0)
                {
                    MessageBox.Show("查询失败，没有结果!");
                }
            }
        }

        private void label13_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (label13.Text.StartsWith("CREATE") || label13.Text.StartsWith("DELETE") || label13.Text.StartsWith("RENAME"))
            {
                // label13 holds the 6-character action, a space, then the path, so the path starts
                // at index 7. The folder is everything before the last backslash.
                string path = label13.Text.Substring(7);
                // The folder is everything before the last backslash in the path.
                string folder = path.Substring(0, path.LastIndexOf("\\"));
                if (Directory.Exists(folder))
                {
                    System.Diagnostics.Process process = new System.Diagnostics.Process();
                    process.StartInfo.FileName = "explorer.exe";
                    // Explorer's "/select," argument opens the folder with that item highlighted.
                    process.StartInfo.Arguments = "/select," + path;
                    process.Start();
                }
                else
                {
                    MessageBox.Show("目录不存在：" + folder);
                }
            }
        }

        #endregion

        #region 隐私转换

        private void btClassFieldAdd_Click(object sender, EventArgs e)
        {
            Create_Class_Field field = new Create_Class_Field();
            if (cbClassDatatype.SelectedIndex >= 0)
                field.Datatype = cbClassDatatype.Items[cbClassDatatype.SelectedIndex].ToString();
            else
            {
                MessageBox.Show("请选择数据类型");
                return;
            }
            if (cbClassArray.SelectedIndex >= 0)
            {
                // Array choices 0 to 4 are stored as Group. Choices 5 to 7 wrap the type in a
                // collection name instead, so "int" with choice 5 becomes "List<int>".
                if (cbClassArray.SelectedIndex <= 4)
                    field.Group = cbClassArray.SelectedIndex;
                if (cbClassArray.SelectedIndex == 5)
                    field.Datatype = "List<" + field.Datatype + ">";
                if (cbClassArray.SelectedIndex == 6)
                    field.Datatype = "ArrayList<" + field.Datatype + ">";
                if (cbClassArray.SelectedIndex == 7)
                    field.Datatype = "Stack<" + field.Datatype + ">";
            }
            field.Name = txtFieldName.Text;
            field.MethodGet = checkBox1.Checked;
            field.MethodSet = checkBox2.Checked;
            if (checkBox3.Checked)
            {
                field.MethodIndex = true;
            }
            if (checkBox4.Checked)
            {
                field.TypeOfStatic = true;
            }
            field.Summary = txtFieldSummary.Text;
            // Adds the field to the shared class model and redraws the field list from it.
            class_creator.Add(field);
            class_creator.ShowInListview(vwFields);
        }

        private void tabPage6_Enter(object sender, EventArgs e)
        {
            // Rebuilds the class model if it is missing when the class page is entered.
            if (class_creator == null)
                class_creator = new Create_Class();
        }

        private void btClassCreate_Click(object sender, EventArgs e)
        {
            // Name and Parent are taken from the text boxes just before the code is generated. The
            // result goes to page 3, from which mnResultSaveAs_Click saves it.
            class_creator.Name = txtClassName.Text;
            class_creator.Parent = txtClassParent.Text;
            txtResult.Text = class_creator.CodeOfSharp();
            tabControl1.SelectedIndex = 3;
        }

        private void btClassImport_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The file is read as GB2312 into the source box, and page 1 is shown.
                txtSource.Text = File.ReadAllText(openFileDialog1.FileName, encoder);
                tabControl1.SelectedIndex = 1;
            }
        }

        #endregion

        #region 隐私工具

        private void Text2Class()
        {
            // Only the selected source text is parsed. With nothing selected, or only whitespace,
            // the class model is left as it was.
            string text = txtSource.SelectedText;
            if (text.Trim() == "")
                return;
            try
            {
                // A parse failure shows its message and leaves the class page unchanged.
                class_creator.Text2Class(text);
                txtClassName.Text = class_creator.Name;
                class_creator.ShowInListview(vwFields);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }

        }

        /// <summary>
        /// Tab headers are hidden, so these menu handlers move between pages only by setting
        /// SelectedIndex.
        /// </summary>
        private void mnResultSource_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 1;
        }

        private void mnSourceClass_Click(object sender, EventArgs e)
        {
            // The class page is shown first, and then the current selection is parsed into it.
            tabControl1.SelectedIndex = 5;
            if (class_creator == null)
            {
                class_creator = new Create_Class();
            }
            Text2Class();
        }

        private void mnSourceMonitor_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 6;
        }

        private void mnResultSaveAs_Click(object sender, EventArgs e)
        {
            // The class name is offered as the file name, and the result text is written in
            // GB2312.
            saveFileDialog1.FileName = class_creator.Name + ".cs";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    File.WriteAllText(saveFileDialog1.FileName, txtResult.Text, encoder);
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message);
                }
            }
        }

        private void mnSourceSearch_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 7;
        }

        private void mnSourceFormat_Click(object sender, EventArgs e)
        { 
            tabControl1.SelectedIndex = 3; 
        }

        private void mnSourceHelp_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 0;
        }

        private void mnMonitorTranslate_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 1;
        }

        private void mnSourceTimer_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 8;
        }

        private void mnWelcomePasswordSafer_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 9;
        }

        #endregion

        #region 隐私链接

        private void mnSourceDrareren_Click(object sender, EventArgs e)
        {
            // Starting a process with a web address opens it in the system's default handler.
            System.Diagnostics.Process.Start("http://www.vendor.example/Drareren/");
        }

        private void mnSourceHome_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example/");
        }

        private void mnSourceDoke_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.partner-one.example/");
        }

        private void mnSource50018_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.partner-two.example/");
        }

        #endregion

        #region 隐私加密

        private void mnWelcomeHalf_Click(object sender, EventArgs e)
        {
            // Toggles between 70 percent and full opacity. Any other value counts as not 0.7 and
            // becomes 0.7.
            if (this.Opacity == 0.7)
                this.Opacity = 1.0;
            else
                this.Opacity = 0.7;
            tabControl1.SelectedIndex = 0;
        }

        #endregion

        #region 记事提醒

        private void button1_Click(object sender, EventArgs e)
        {
            if (txtEvent.Text == "")
            {
                MessageBox.Show("什么事需要提醒？请输入事件的简单描述，比如xxx生日.");
                return;
            }
            Timer_Event t = new Timer_Event();
            // Spaces become underscores because Timers.config separates its fields with spaces,
            // and Timers_Load reads the event text as the third field.
            t.Event = txtEvent.Text.Replace(" ", "_");
            t.Start = dateTimePicker3.Value;
            if (cbTimerHour.SelectedIndex >= 0)
            {
                // The hour list is indexed from 0, so the picked hour replaces the picker's hour.
                // A picker time of 15:40 with index 9 gives 09:40.
                t.Start = t.Start.AddHours(-t.Start.Hour);
                t.Start = t.Start.AddHours(cbTimerHour.SelectedIndex);
            }
            if (cbTimerMinute.SelectedIndex >= 0)
            {
                t.Start = t.Start.AddMinutes(-t.Start.Minute);
                // The minute comes from the text of the chosen item, not from its index.
                t.Start = t.Start.AddMinutes(int.Parse(cbTimerMinute.Items[cbTimerMinute.SelectedIndex].ToString()));
            }
            // Mode is set from whichever radio button is checked, and the Timer_Event class
            // interprets it.
            if (rdTimerYear.Checked)
            {
                t.Mode = "year";
            }
            if (rdTimerSeason.Checked)
            {
                t.Mode = "season";
            }
            if (rdTimerMonth.Checked)
            {
                t.Mode = "month";
            }
            if (rdTimerWeek.Checked)
            {
                t.Mode = "week";
            }
            if (rdTimerDay.Checked)
            {
                t.Mode = "day";
            }
            if (rdTimerHour.Checked)
            {
                t.Mode = "hour";
            }
            if (rdTimerOne.Checked)
            {
                t.Mode = "one";
            }
            Timers.Add(t);
            // Saved at once, so a new reminder survives a crash or a close.
            Timers_Save();
            Timers_Show();
            txtEvent.Text = "";
        }

        private void Timers_Show()
        {
            this.vwTimer.Items.Clear();
            for (int i = 0; i < Timers.Count; i++)
            {
                // Start times are shown to the minute, and button3_Click matches rows against this
                // same format.
                ListViewItem item = this.vwTimer.Items.Add(Timers[i].Start.ToString("yyyy-MM-dd HH:mm"));
                item.SubItems.Add(Timers[i].Mode);
                item.SubItems.Add(Timers[i].Event);
            }
        }

        private void Timers_Load()
        {
            string timersFile = PathConfig + "/Timers.config";
            if (File.Exists(timersFile))
            {
                try
                {
                    string[] tmevents = File.ReadAllLines(timersFile, encoder);
                    foreach (string t in tmevents)
                    {
                        if (t.Trim()=="")
                            continue;
                        // Each line has the form "yyyy-MM-dd_HH:mm mode event". Lines with fewer
                        // than three space-separated fields are skipped.
                        string[] data = t.Split(' ');
                        if (data.Length > 2)
                        {
                            Timer_Event e = new Timer_Event();
                            // The underscore is turned back into a space and ":00" is added, so
                            // "yyyy-MM-dd_HH:mm" parses with zero seconds. A parse error stops
                            // reading the rest of the file.
                            e.Start = DateTime.Parse(data[0].Replace("_", " ") + ":00");
                            e.Mode = data[1].ToLower();
                            e.Event = data[2].Trim();
                            Timers.Add(e);
                        }
                    }
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message);
                }

            }
        }

        private void Timers_Save()
        {
            string timersFile = PathConfig + "/Timers.config";
            StringBuilder r=new StringBuilder();
            for (int i = 0; i < Timers.Count; i++)
            {
                // Writes the same space-separated form that Timers_Load reads. Seconds are dropped
                // here.
                r.Append(Timers[i].Start.ToString("yyyy-MM-dd_HH:mm") + ' ');
                r.Append(Timers[i].Mode + ' ');
                r.AppendLine(Timers[i].Event);
            }
            File.WriteAllText(timersFile, r.ToString(), encoder);
        }

        private void Timers_Check()
        {
            for (int i = 0; i < Timers.Count; i++)
            {
                // At most one reminder fires per tick. The list is saved and shown again afterwards,
                // since Arrived may update the entry.
                if (Timers[i].Arrived())
                {
                    // The reminder window opens without blocking this one, with the event text as
                    // its title.
                    Form f = new Form2();
                    f.Text = Timers[i].Event;
                    f.Show();
                    Timers_Save();
                    Timers_Show();
                    return;
                }
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (vwTimer.SelectedItems.Count > 0)
            {
                if (MessageBox.Show("您确定要删除选中的提醒事务吗？", "删除提示", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    ListViewItem row = vwTimer.SelectedItems[0];
                    string evt=row.SubItems[2].Text.ToString();
                    // The row is removed from the list view first, and the matching reminder is
                    // then removed from the list and the file rewritten.
                    vwTimer.Items.Remove(row);
                    for (int i = 0; i < Timers.Count; i++)
                    {
                        // Removes the first reminder with the selected row's time, kind and event
                        // text, so of two with the same text the one selected goes.
                        if (Timers[i].Event == evt && Timers[i].Mode == row.SubItems[1].Text && Timers[i].Start.ToString("yyyy-MM-dd HH:mm") == row.Text)
                        {
                            Timers.Remove(Timers[i]);
                            break;
                        }

                    }
                    Timers_Save();
                }
            }
            else
            {
                MessageBox.Show("请选择需要删除的提醒设置.");
            }
        }

        private void Passwords_Load()
        {
            string passwordsFile = PathConfig + "/Passwords.config";
            if (File.Exists(passwordsFile))
            {
                try
                {
                    // One password a line; blank lines and "//" comment lines are skipped.
                    string[] pswds = File.ReadAllLines(passwordsFile, encoder);
                    foreach (string p in pswds)
                    {
                        if (p.Trim() == "" || p.StartsWith("//"))
                            continue;
                        // The whole line, untrimmed, becomes the password.
                        Timer_Password t = new Timer_Password();
                        t.Password = p;
                        Passwords.Add(t);
                    }
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message);
                }
            }
        }

        private void Passwords_Show()
        {
            this.vwPasswords.Items.Clear();
            for (int i = 0; i < Passwords.Count; i++)
            {
                ListViewItem item = this.vwPasswords.Items.Add(Passwords[i].Password);
                // The second column shows the XMD5 value of each entry.
                item.SubItems.Add(Passwords[i].XMD5);
            }
        }

        #endregion

        #region 记事提醒

        private void tmShow_Tick(object sender, EventArgs e)
        {
            // Runs on every tick of the show timer.
            Timers_Check();
        }

        #endregion

        #region 剪贴专家

        private string SourceString()
        {
            // A selection wins. Without one, the text is taken from the caret's line.
            if (txtSource.SelectionLength > 0)
            {
                return txtSource.SelectedText;
            }
            else
            {
                string txt = txtSource.Text;
                string[] lines = txt.Split('\n');
                int curline = txtSource.GetLineFromCharIndex(txtSource.GetFirstCharIndexOfCurrentLine());
                // This applies only when the caret is on neither the first nor the last line. It
                // then takes the caret line and every following line indented at least as much.
                // For example, on a line with 2 leading spaces, lines with 4 are kept and the
                // first line with 0 ends the block. Otherwise the whole text is used.
                if (curline > 0 && curline < lines.Length - 1)
                {
                    int spacecount = lines[curline].Length - lines[curline].Trim().Length;
                    StringBuilder line = new StringBuilder();
                    line.AppendLine(lines[curline]);
                    for (int i = curline+1; i < lines.Length; i++)
                    { 
                        string l=lines[i];
                        int s=l.Length - l.Trim().Length;
                        if (s < spacecount)
                            break;
                        line.AppendLine(lines[i]);
                    }
                    txt = line.ToString();
                }
                return txt;
            }
        }

        /// <summary>
        /// Each of these handlers sets the source and destination kinds, converts the selection or
        /// block from SourceString, and shows the result on page 2. The pair stays set for
        /// tmFlow_Tick to reuse.
        /// </summary>
        private void mnSourceHTML_Click(object sender, EventArgs e)
        {
            TransferSource = "text";
            TransferDestination = "html";
            txtTranslate.Text = TransferIt(SourceString());
            tabControl1.SelectedIndex = 2;
        }

        private void mnSourceSharp_Click(object sender, EventArgs e)
        {
            TransferSource = "text";
            TransferDestination = "c#";
            txtTranslate.Text = TransferIt(SourceString());
            tabControl1.SelectedIndex = 2;
        }

        private void mnSourceJavascript_Click(object sender, EventArgs e)
        {
            TransferSource = "text";
            TransferDestination = "javascript";
            txtTranslate.Text = TransferIt(SourceString());
            tabControl1.SelectedIndex = 2;
        }

        private void mnSourceASP_Click(object sender, EventArgs e)
        {
            TransferSource = "text";
            TransferDestination = "asp";
            txtTranslate.Text = TransferIt(SourceString());
            tabControl1.SelectedIndex = 2;
        }

        private void mnSourcePHP_Click(object sender, EventArgs e)
        {
            TransferSource = "text";
            TransferDestination = "php";
            txtTranslate.Text = TransferIt(SourceString());
            tabControl1.SelectedIndex = 2;
        }

        private void mnSourcePerl_Click(object sender, EventArgs e)
        {
            TransferSource = "text";
            TransferDestination = "perl";
            txtTranslate.Text = TransferIt(SourceString());
            tabControl1.SelectedIndex = 2;
        }

        private void mnSourceSWS_Click(object sender, EventArgs e)
        {
            TransferSource = "text";
            TransferDestination = "sws";
            txtTranslate.Text = TransferIt(SourceString());
            tabControl1.SelectedIndex = 2;
        }

        private void mnSourceText_Click(object sender, EventArgs e)
        {
            TransferSource = "text";
            TransferDestination = "text";
            txtTranslate.Text = TransferIt(SourceString());
            tabControl1.SelectedIndex = 2;
        }

        private void mnSourceJSP_Click(object sender, EventArgs e)
        {
            TransferSource = "text";
            TransferDestination = "jsp";
            txtTranslate.Text = TransferIt(SourceString());
            tabControl1.SelectedIndex = 2;
        }

        private void mnSourceVBNET_Click(object sender, EventArgs e)
        {
            TransferSource = "text";
            TransferDestination = "vb.net";
            txtTranslate.Text = TransferIt(SourceString());
            tabControl1.SelectedIndex = 2;
        }

        private void mnSourceHTMLTABLE_Click(object sender, EventArgs e)
        {
            TransferSource = "text";
            TransferDestination = "html.table";
            txtTranslate.Text = TransferIt(SourceString());
            tabControl1.SelectedIndex = 2;
        }

        private void mnSourcePinyin_Click(object sender, EventArgs e)
        {
            TransferSource = "text";
            TransferDestination = "pinyin";
            txtTranslate.Text = TransferIt(SourceString());
            tabControl1.SelectedIndex = 2;
        }

        private void mnSourceASPXNET_Click(object sender, EventArgs e)
        {
            TransferSource = "text";
            TransferDestination = "aspx";
            txtTranslate.Text = TransferIt(SourceString());
            tabControl1.SelectedIndex = 2;
        }

        private void mnSourceMD5_Click(object sender, EventArgs e)
        {
            TransferSource = "text";
            TransferDestination = "md5";
            txtTranslate.Text = TransferIt(SourceString());
            tabControl1.SelectedIndex = 2;
        }

        private void mnSourceBASE64_Click(object sender, EventArgs e)
        {
            TransferSource = "text";
            TransferDestination = "base64";
            txtTranslate.Text = TransferIt(SourceString());
            tabControl1.SelectedIndex = 2;
        }

        private void mnSourceUBB_Click(object sender, EventArgs e)
        {
            // Only this handler uses a source kind other than "text", converting from UBB markup
            // to HTML.
            TransferSource = "ubb";
            TransferDestination = "html";
            txtTranslate.Text = TransferIt(SourceString());
            tabControl1.SelectedIndex = 2;
        }

        #endregion
    }
}
