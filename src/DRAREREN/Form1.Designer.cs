namespace DRAREREN
{
    partial class Form1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.mnWelcomeSource = new System.Windows.Forms.ToolStripMenuItem();
            this.mnWelcomeResult = new System.Windows.Forms.ToolStripMenuItem();
            this.mnWelcomeFlow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnWelcomeClass = new System.Windows.Forms.ToolStripMenuItem();
            this.mnWelcomeMonitor = new System.Windows.Forms.ToolStripMenuItem();
            this.mnWelcomeSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnWelcomeTimer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnWelcomePasswordSafer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnWelcomeHalf = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnSourceSharp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceJavascript = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceASP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceASPXNET = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceJSP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourcePHP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourcePerl = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceVBNET = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceSWS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceCode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceHTML = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceHTMLTABLE = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceUBB = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceHtml2Text = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceWeb = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceText = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceRemoveSpace = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceKeywords = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourcePinyin = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceMD5 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceBASE64 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceTexts = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceSP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceSharpClass = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceASPX = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourcePageVB = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceSQL = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceFORTRAN77 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceClass = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceFlow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceMonitor = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceTimer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceTools = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceDrareren = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceHome = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceDoke = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSource50018 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSourceAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.mnTranslateSource = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip3 = new System.Windows.Forms.MenuStrip();
            this.mnResultSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.mnResultSource = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip4 = new System.Windows.Forms.MenuStrip();
            this.mnFlowSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.mnFlowZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.mnFlowZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnFlowZoomAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnFlowSource = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip5 = new System.Windows.Forms.MenuStrip();
            this.mnMonitorTranslate = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip6 = new System.Windows.Forms.MenuStrip();
            this.mnPageWelcome = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPageSource = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPageResult = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPageClass = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPageMonitor = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPageSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPageTimer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPagePassword = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbNow = new System.Windows.Forms.Label();
            this.slide00 = new System.Windows.Forms.PictureBox();
            this.slide01 = new System.Windows.Forms.PictureBox();
            this.slide02 = new System.Windows.Forms.PictureBox();
            this.slide03 = new System.Windows.Forms.PictureBox();
            this.slide04 = new System.Windows.Forms.PictureBox();
            this.slide05 = new System.Windows.Forms.PictureBox();
            this.slide06 = new System.Windows.Forms.PictureBox();
            this.slide07 = new System.Windows.Forms.PictureBox();
            this.slide08 = new System.Windows.Forms.PictureBox();
            this.slide09 = new System.Windows.Forms.PictureBox();
            this.slide10 = new System.Windows.Forms.PictureBox();
            this.slide11 = new System.Windows.Forms.PictureBox();
            this.slide12 = new System.Windows.Forms.PictureBox();
            this.txtSource = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtTranslate = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtResult = new System.Windows.Forms.TextBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.grfFlow = new System.Windows.Forms.PictureBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtClassName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtClassParent = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbClassDatatype = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbClassArray = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtFieldName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtFieldSummary = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.btClassFieldAdd = new System.Windows.Forms.Button();
            this.btClassCreate = new System.Windows.Forms.Button();
            this.btClassImport = new System.Windows.Forms.Button();
            this.vwFields = new System.Windows.Forms.ListView();
            this.vwFieldsColumn1 = new System.Windows.Forms.ColumnHeader();
            this.vwFieldsColumn2 = new System.Windows.Forms.ColumnHeader();
            this.vwFieldsColumn3 = new System.Windows.Forms.ColumnHeader();
            this.vwFieldsColumn4 = new System.Windows.Forms.ColumnHeader();
            this.vwFieldsColumn5 = new System.Windows.Forms.ColumnHeader();
            this.vwFieldsColumn6 = new System.Windows.Forms.ColumnHeader();
            this.vwFieldsColumn7 = new System.Windows.Forms.ColumnHeader();
            this.vwFieldsColumn8 = new System.Windows.Forms.ColumnHeader();
            this.label8 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btSearch = new System.Windows.Forms.Button();
            this.vwLogs = new System.Windows.Forms.ListView();
            this.vwLogsColumn1 = new System.Windows.Forms.ColumnHeader();
            this.vwLogsColumn2 = new System.Windows.Forms.ColumnHeader();
            this.vwLogsColumn3 = new System.Windows.Forms.ColumnHeader();
            this.label13 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.txtQuery = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.rdSearchLocal = new System.Windows.Forms.RadioButton();
            this.rdSearchIntranet = new System.Windows.Forms.RadioButton();
            this.rdSearchGoogle = new System.Windows.Forms.RadioButton();
            this.rdSearchBaidu = new System.Windows.Forms.RadioButton();
            this.linkLabel3 = new System.Windows.Forms.LinkLabel();
            this.lbPath = new System.Windows.Forms.Label();
            this.lbLucene = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtEvent = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.dateTimePicker3 = new System.Windows.Forms.DateTimePicker();
            this.cbTimerHour = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cbTimerMinute = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.rdTimerYear = new System.Windows.Forms.RadioButton();
            this.rdTimerSeason = new System.Windows.Forms.RadioButton();
            this.rdTimerMonth = new System.Windows.Forms.RadioButton();
            this.rdTimerWeek = new System.Windows.Forms.RadioButton();
            this.rdTimerDay = new System.Windows.Forms.RadioButton();
            this.rdTimerHour = new System.Windows.Forms.RadioButton();
            this.rdTimerOne = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.vwTimer = new System.Windows.Forms.ListView();
            this.vwTimerColumn1 = new System.Windows.Forms.ColumnHeader();
            this.vwTimerColumn2 = new System.Windows.Forms.ColumnHeader();
            this.vwTimerColumn3 = new System.Windows.Forms.ColumnHeader();
            this.vwPasswords = new System.Windows.Forms.ListView();
            this.vwPasswordsColumn1 = new System.Windows.Forms.ColumnHeader();
            this.vwPasswordsColumn2 = new System.Windows.Forms.ColumnHeader();
            this.tmForm = new System.Windows.Forms.Timer(this.components);
            this.tmMonitor = new System.Windows.Forms.Timer(this.components);
            this.tmFlow = new System.Windows.Forms.Timer(this.components);
            this.tmShow = new System.Windows.Forms.Timer(this.components);
            this.tmLucene = new System.Windows.Forms.Timer(this.components);
            this.tmHistory = new System.Windows.Forms.Timer(this.components);
            this.tmDemo = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1.SuspendLayout();
            this.menuStrip2.SuspendLayout();
            this.menuStrip3.SuspendLayout();
            this.menuStrip4.SuspendLayout();
            this.menuStrip5.SuspendLayout();
            this.menuStrip6.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slide00)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slide01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slide02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slide03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slide04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slide05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slide06)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slide07)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slide08)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slide09)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slide10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slide11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slide12)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grfFlow)).BeginInit();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // mnWelcomeSource
            // 
            this.mnWelcomeSource.Name = "mnWelcomeSource";
            this.mnWelcomeSource.Size = new System.Drawing.Size(180, 22);
            this.mnWelcomeSource.Text = "剪贴专家";
            this.mnWelcomeSource.Click += new System.EventHandler(this.mnResultSource_Click);
            // 
            // mnWelcomeResult
            // 
            this.mnWelcomeResult.Name = "mnWelcomeResult";
            this.mnWelcomeResult.Size = new System.Drawing.Size(180, 22);
            this.mnWelcomeResult.Text = "结果";
            this.mnWelcomeResult.Click += new System.EventHandler(this.mnSourceFormat_Click);
            // 
            // mnWelcomeFlow
            // 
            this.mnWelcomeFlow.Name = "mnWelcomeFlow";
            this.mnWelcomeFlow.Size = new System.Drawing.Size(180, 22);
            this.mnWelcomeFlow.Text = "流程图";
            this.mnWelcomeFlow.Click += new System.EventHandler(this.mnSourceFlow_Click);
            // 
            // mnWelcomeClass
            // 
            this.mnWelcomeClass.Name = "mnWelcomeClass";
            this.mnWelcomeClass.Size = new System.Drawing.Size(180, 22);
            this.mnWelcomeClass.Text = "类生成器";
            this.mnWelcomeClass.Click += new System.EventHandler(this.mnSourceClass_Click);
            // 
            // mnWelcomeMonitor
            // 
            this.mnWelcomeMonitor.Name = "mnWelcomeMonitor";
            this.mnWelcomeMonitor.Size = new System.Drawing.Size(180, 22);
            this.mnWelcomeMonitor.Text = "文件监视";
            this.mnWelcomeMonitor.Click += new System.EventHandler(this.mnSourceMonitor_Click);
            // 
            // mnWelcomeSearch
            // 
            this.mnWelcomeSearch.Name = "mnWelcomeSearch";
            this.mnWelcomeSearch.Size = new System.Drawing.Size(180, 22);
            this.mnWelcomeSearch.Text = "代码搜索";
            this.mnWelcomeSearch.Click += new System.EventHandler(this.mnSourceSearch_Click);
            // 
            // mnWelcomeTimer
            // 
            this.mnWelcomeTimer.Name = "mnWelcomeTimer";
            this.mnWelcomeTimer.Size = new System.Drawing.Size(180, 22);
            this.mnWelcomeTimer.Text = "记事提醒";
            this.mnWelcomeTimer.Click += new System.EventHandler(this.mnSourceTimer_Click);
            // 
            // mnWelcomePasswordSafer
            // 
            this.mnWelcomePasswordSafer.Name = "mnWelcomePasswordSafer";
            this.mnWelcomePasswordSafer.Size = new System.Drawing.Size(180, 22);
            this.mnWelcomePasswordSafer.Text = "密码本";
            this.mnWelcomePasswordSafer.Click += new System.EventHandler(this.mnWelcomePasswordSafer_Click);
            // 
            // mnWelcomeHalf
            // 
            this.mnWelcomeHalf.Name = "mnWelcomeHalf";
            this.mnWelcomeHalf.Size = new System.Drawing.Size(180, 22);
            this.mnWelcomeHalf.Text = "半透明";
            this.mnWelcomeHalf.Click += new System.EventHandler(this.mnWelcomeHalf_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnWelcomeSource,
            this.mnWelcomeResult,
            this.mnWelcomeFlow,
            this.mnWelcomeClass,
            this.mnWelcomeMonitor,
            this.mnWelcomeSearch,
            this.mnWelcomeTimer,
            this.mnWelcomePasswordSafer,
            this.mnWelcomeHalf});
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            this.menuStrip1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.menuStrip1.Location = new System.Drawing.Point(3, 3);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(625, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnSourceSharp
            // 
            this.mnSourceSharp.Name = "mnSourceSharp";
            this.mnSourceSharp.Size = new System.Drawing.Size(180, 22);
            this.mnSourceSharp.Text = "C#";
            this.mnSourceSharp.Click += new System.EventHandler(this.mnSourceSharp_Click);
            // 
            // mnSourceJavascript
            // 
            this.mnSourceJavascript.Name = "mnSourceJavascript";
            this.mnSourceJavascript.Size = new System.Drawing.Size(180, 22);
            this.mnSourceJavascript.Text = "JavaScript";
            this.mnSourceJavascript.Click += new System.EventHandler(this.mnSourceJavascript_Click);
            // 
            // mnSourceASP
            // 
            this.mnSourceASP.Name = "mnSourceASP";
            this.mnSourceASP.Size = new System.Drawing.Size(180, 22);
            this.mnSourceASP.Text = "ASP";
            this.mnSourceASP.Click += new System.EventHandler(this.mnSourceASP_Click);
            // 
            // mnSourceASPXNET
            // 
            this.mnSourceASPXNET.Name = "mnSourceASPXNET";
            this.mnSourceASPXNET.Size = new System.Drawing.Size(180, 22);
            this.mnSourceASPXNET.Text = "ASPX";
            this.mnSourceASPXNET.Click += new System.EventHandler(this.mnSourceASPXNET_Click);
            // 
            // mnSourceJSP
            // 
            this.mnSourceJSP.Name = "mnSourceJSP";
            this.mnSourceJSP.Size = new System.Drawing.Size(180, 22);
            this.mnSourceJSP.Text = "JSP";
            this.mnSourceJSP.Click += new System.EventHandler(this.mnSourceJSP_Click);
            // 
            // mnSourcePHP
            // 
            this.mnSourcePHP.Name = "mnSourcePHP";
            this.mnSourcePHP.Size = new System.Drawing.Size(180, 22);
            this.mnSourcePHP.Text = "PHP";
            this.mnSourcePHP.Click += new System.EventHandler(this.mnSourcePHP_Click);
            // 
            // mnSourcePerl
            // 
            this.mnSourcePerl.Name = "mnSourcePerl";
            this.mnSourcePerl.Size = new System.Drawing.Size(180, 22);
            this.mnSourcePerl.Text = "Perl";
            this.mnSourcePerl.Click += new System.EventHandler(this.mnSourcePerl_Click);
            // 
            // mnSourceVBNET
            // 
            this.mnSourceVBNET.Name = "mnSourceVBNET";
            this.mnSourceVBNET.Size = new System.Drawing.Size(180, 22);
            this.mnSourceVBNET.Text = "VB.NET";
            this.mnSourceVBNET.Click += new System.EventHandler(this.mnSourceVBNET_Click);
            // 
            // mnSourceSWS
            // 
            this.mnSourceSWS.Name = "mnSourceSWS";
            this.mnSourceSWS.Size = new System.Drawing.Size(180, 22);
            this.mnSourceSWS.Text = "SWS";
            this.mnSourceSWS.Click += new System.EventHandler(this.mnSourceSWS_Click);
            // 
            // mnSourceCode
            // 
            this.mnSourceCode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnSourceSharp,
            this.mnSourceJavascript,
            this.mnSourceASP,
            this.mnSourceASPXNET,
            this.mnSourceJSP,
            this.mnSourcePHP,
            this.mnSourcePerl,
            this.mnSourceVBNET,
            this.mnSourceSWS});
            this.mnSourceCode.Name = "mnSourceCode";
            this.mnSourceCode.Size = new System.Drawing.Size(180, 22);
            this.mnSourceCode.Text = "代码字符串";
            // 
            // mnSourceHTML
            // 
            this.mnSourceHTML.Name = "mnSourceHTML";
            this.mnSourceHTML.Size = new System.Drawing.Size(180, 22);
            this.mnSourceHTML.Text = "文本转HTML";
            this.mnSourceHTML.Click += new System.EventHandler(this.mnSourceHTML_Click);
            // 
            // mnSourceHTMLTABLE
            // 
            this.mnSourceHTMLTABLE.Name = "mnSourceHTMLTABLE";
            this.mnSourceHTMLTABLE.Size = new System.Drawing.Size(180, 22);
            this.mnSourceHTMLTABLE.Text = "文本转HTML表格";
            this.mnSourceHTMLTABLE.Click += new System.EventHandler(this.mnSourceHTMLTABLE_Click);
            // 
            // mnSourceUBB
            // 
            this.mnSourceUBB.Name = "mnSourceUBB";
            this.mnSourceUBB.Size = new System.Drawing.Size(180, 22);
            this.mnSourceUBB.Text = "UBB转HTML";
            this.mnSourceUBB.Click += new System.EventHandler(this.mnSourceUBB_Click);
            // 
            // mnSourceHtml2Text
            // 
            this.mnSourceHtml2Text.Name = "mnSourceHtml2Text";
            this.mnSourceHtml2Text.Size = new System.Drawing.Size(180, 22);
            this.mnSourceHtml2Text.Text = "HTML转文本";
            this.mnSourceHtml2Text.Click += new System.EventHandler(this.mnSourceHtml2Text_Click);
            // 
            // mnSourceWeb
            // 
            this.mnSourceWeb.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnSourceHTML,
            this.mnSourceHTMLTABLE,
            this.mnSourceUBB,
            this.mnSourceHtml2Text});
            this.mnSourceWeb.Name = "mnSourceWeb";
            this.mnSourceWeb.Size = new System.Drawing.Size(180, 22);
            this.mnSourceWeb.Text = "网页";
            // 
            // mnSourceText
            // 
            this.mnSourceText.Name = "mnSourceText";
            this.mnSourceText.Size = new System.Drawing.Size(180, 22);
            this.mnSourceText.Text = "纯文本";
            this.mnSourceText.Click += new System.EventHandler(this.mnSourceText_Click);
            // 
            // mnSourceRemoveSpace
            // 
            this.mnSourceRemoveSpace.Name = "mnSourceRemoveSpace";
            this.mnSourceRemoveSpace.Size = new System.Drawing.Size(180, 22);
            this.mnSourceRemoveSpace.Text = "去除行号";
            this.mnSourceRemoveSpace.Click += new System.EventHandler(this.mnSourceRemoveSpace_Click);
            // 
            // mnSourceKeywords
            // 
            this.mnSourceKeywords.Name = "mnSourceKeywords";
            this.mnSourceKeywords.Size = new System.Drawing.Size(180, 22);
            this.mnSourceKeywords.Text = "关键词";
            this.mnSourceKeywords.Click += new System.EventHandler(this.mnSourceKeywords_Click);
            // 
            // mnSourcePinyin
            // 
            this.mnSourcePinyin.Name = "mnSourcePinyin";
            this.mnSourcePinyin.Size = new System.Drawing.Size(180, 22);
            this.mnSourcePinyin.Text = "汉字转拼音";
            this.mnSourcePinyin.Click += new System.EventHandler(this.mnSourcePinyin_Click);
            // 
            // mnSourceMD5
            // 
            this.mnSourceMD5.Name = "mnSourceMD5";
            this.mnSourceMD5.Size = new System.Drawing.Size(180, 22);
            this.mnSourceMD5.Text = "MD5";
            this.mnSourceMD5.Click += new System.EventHandler(this.mnSourceMD5_Click);
            // 
            // mnSourceBASE64
            // 
            this.mnSourceBASE64.Name = "mnSourceBASE64";
            this.mnSourceBASE64.Size = new System.Drawing.Size(180, 22);
            this.mnSourceBASE64.Text = "BASE64";
            this.mnSourceBASE64.Click += new System.EventHandler(this.mnSourceBASE64_Click);
            // 
            // mnSourceTexts
            // 
            this.mnSourceTexts.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnSourceText,
            this.mnSourceRemoveSpace,
            this.mnSourceKeywords,
            this.mnSourcePinyin,
            this.mnSourceMD5,
            this.mnSourceBASE64});
            this.mnSourceTexts.Name = "mnSourceTexts";
            this.mnSourceTexts.Size = new System.Drawing.Size(180, 22);
            this.mnSourceTexts.Text = "文本";
            // 
            // mnSourceSP
            // 
            this.mnSourceSP.Name = "mnSourceSP";
            this.mnSourceSP.Size = new System.Drawing.Size(180, 22);
            this.mnSourceSP.Text = "存储过程";
            this.mnSourceSP.Click += new System.EventHandler(this.mnSourceSP_Click);
            // 
            // mnSourceSharpClass
            // 
            this.mnSourceSharpClass.Name = "mnSourceSharpClass";
            this.mnSourceSharpClass.Size = new System.Drawing.Size(180, 22);
            this.mnSourceSharpClass.Text = "实体类(C#)";
            this.mnSourceSharpClass.Click += new System.EventHandler(this.mnSourceSharpClass_Click);
            // 
            // mnSourceASPX
            // 
            this.mnSourceASPX.Name = "mnSourceASPX";
            this.mnSourceASPX.Size = new System.Drawing.Size(180, 22);
            this.mnSourceASPX.Text = "ASPX页面(C#)";
            this.mnSourceASPX.Click += new System.EventHandler(this.mnSourceASPX_Click);
            // 
            // mnSourcePageVB
            // 
            this.mnSourcePageVB.Name = "mnSourcePageVB";
            this.mnSourcePageVB.Size = new System.Drawing.Size(180, 22);
            this.mnSourcePageVB.Text = "ASPX页面(VB)";
            this.mnSourcePageVB.Click += new System.EventHandler(this.mnSourcePageVB_Click);
            // 
            // mnSourceSQL
            // 
            this.mnSourceSQL.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnSourceSP,
            this.mnSourceSharpClass,
            this.mnSourceASPX,
            this.mnSourcePageVB});
            this.mnSourceSQL.Name = "mnSourceSQL";
            this.mnSourceSQL.Size = new System.Drawing.Size(180, 22);
            this.mnSourceSQL.Text = "数据表";
            // 
            // mnSourceFORTRAN77
            // 
            this.mnSourceFORTRAN77.Name = "mnSourceFORTRAN77";
            this.mnSourceFORTRAN77.Size = new System.Drawing.Size(180, 22);
            this.mnSourceFORTRAN77.Text = "Fortran77转C#";
            this.mnSourceFORTRAN77.Click += new System.EventHandler(this.mnSourceFORTRAN77_Click);
            // 
            // mnSourceClass
            // 
            this.mnSourceClass.Name = "mnSourceClass";
            this.mnSourceClass.Size = new System.Drawing.Size(180, 22);
            this.mnSourceClass.Text = "类生成器";
            this.mnSourceClass.Click += new System.EventHandler(this.mnSourceClass_Click);
            // 
            // mnSourceFlow
            // 
            this.mnSourceFlow.Name = "mnSourceFlow";
            this.mnSourceFlow.Size = new System.Drawing.Size(180, 22);
            this.mnSourceFlow.Text = "流程图";
            this.mnSourceFlow.Click += new System.EventHandler(this.mnSourceFlow_Click);
            // 
            // mnSourceProgram
            // 
            this.mnSourceProgram.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnSourceFORTRAN77,
            this.mnSourceClass,
            this.mnSourceFlow});
            this.mnSourceProgram.Name = "mnSourceProgram";
            this.mnSourceProgram.Size = new System.Drawing.Size(180, 22);
            this.mnSourceProgram.Text = "程序";
            // 
            // mnSourceFormat
            // 
            this.mnSourceFormat.Name = "mnSourceFormat";
            this.mnSourceFormat.Size = new System.Drawing.Size(180, 22);
            this.mnSourceFormat.Text = "结果";
            this.mnSourceFormat.Click += new System.EventHandler(this.mnSourceFormat_Click);
            // 
            // mnSourceMonitor
            // 
            this.mnSourceMonitor.Name = "mnSourceMonitor";
            this.mnSourceMonitor.Size = new System.Drawing.Size(180, 22);
            this.mnSourceMonitor.Text = "文件监视";
            this.mnSourceMonitor.Click += new System.EventHandler(this.mnSourceMonitor_Click);
            // 
            // mnSourceSearch
            // 
            this.mnSourceSearch.Name = "mnSourceSearch";
            this.mnSourceSearch.Size = new System.Drawing.Size(180, 22);
            this.mnSourceSearch.Text = "代码搜索";
            this.mnSourceSearch.Click += new System.EventHandler(this.mnSourceSearch_Click);
            // 
            // mnSourceTimer
            // 
            this.mnSourceTimer.Name = "mnSourceTimer";
            this.mnSourceTimer.Size = new System.Drawing.Size(180, 22);
            this.mnSourceTimer.Text = "记事提醒";
            this.mnSourceTimer.Click += new System.EventHandler(this.mnSourceTimer_Click);
            // 
            // mnSourceTools
            // 
            this.mnSourceTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnSourceFormat,
            this.mnSourceMonitor,
            this.mnSourceSearch,
            this.mnSourceTimer});
            this.mnSourceTools.Name = "mnSourceTools";
            this.mnSourceTools.Size = new System.Drawing.Size(180, 22);
            this.mnSourceTools.Text = "工具";
            // 
            // mnSourceHelp
            // 
            this.mnSourceHelp.Name = "mnSourceHelp";
            this.mnSourceHelp.Size = new System.Drawing.Size(180, 22);
            this.mnSourceHelp.Text = "首页";
            this.mnSourceHelp.Click += new System.EventHandler(this.mnSourceHelp_Click);
            // 
            // mnSourceDrareren
            // 
            this.mnSourceDrareren.Name = "mnSourceDrareren";
            this.mnSourceDrareren.Size = new System.Drawing.Size(180, 22);
            this.mnSourceDrareren.Text = "苦丁茶主页";
            this.mnSourceDrareren.Click += new System.EventHandler(this.mnSourceDrareren_Click);
            // 
            // mnSourceHome
            // 
            this.mnSourceHome.Name = "mnSourceHome";
            this.mnSourceHome.Size = new System.Drawing.Size(180, 22);
            this.mnSourceHome.Text = "工作室主页";
            this.mnSourceHome.Click += new System.EventHandler(this.mnSourceHome_Click);
            // 
            // mnSourceDoke
            // 
            this.mnSourceDoke.Name = "mnSourceDoke";
            this.mnSourceDoke.Size = new System.Drawing.Size(180, 22);
            this.mnSourceDoke.Text = "合作网站一";
            this.mnSourceDoke.Click += new System.EventHandler(this.mnSourceDoke_Click);
            // 
            // mnSource50018
            // 
            this.mnSource50018.Name = "mnSource50018";
            this.mnSource50018.Size = new System.Drawing.Size(180, 22);
            this.mnSource50018.Text = "合作网站二";
            this.mnSource50018.Click += new System.EventHandler(this.mnSource50018_Click);
            // 
            // mnSourceAbout
            // 
            this.mnSourceAbout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnSourceHelp,
            this.mnSourceDrareren,
            this.mnSourceHome,
            this.mnSourceDoke,
            this.mnSource50018});
            this.mnSourceAbout.Name = "mnSourceAbout";
            this.mnSourceAbout.Size = new System.Drawing.Size(180, 22);
            this.mnSourceAbout.Text = "帮助";
            // 
            // menuStrip2
            // 
            this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnSourceCode,
            this.mnSourceWeb,
            this.mnSourceTexts,
            this.mnSourceSQL,
            this.mnSourceProgram,
            this.mnSourceTools,
            this.mnSourceAbout});
            this.menuStrip2.Dock = System.Windows.Forms.DockStyle.Top;
            this.menuStrip2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.menuStrip2.Location = new System.Drawing.Point(0, 5);
            this.menuStrip2.Name = "menuStrip2";
            this.menuStrip2.Size = new System.Drawing.Size(625, 24);
            this.menuStrip2.TabIndex = 0;
            this.menuStrip2.Text = "menuStrip2";
            // 
            // mnTranslateSource
            // 
            this.mnTranslateSource.Name = "mnTranslateSource";
            this.mnTranslateSource.Size = new System.Drawing.Size(180, 22);
            this.mnTranslateSource.Text = "返回源代码";
            this.mnTranslateSource.Click += new System.EventHandler(this.mnResultSource_Click);
            // 
            // menuStrip3
            // 
            this.menuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnTranslateSource});
            this.menuStrip3.Dock = System.Windows.Forms.DockStyle.Top;
            this.menuStrip3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.menuStrip3.Location = new System.Drawing.Point(0, 5);
            this.menuStrip3.Name = "menuStrip3";
            this.menuStrip3.Size = new System.Drawing.Size(625, 24);
            this.menuStrip3.TabIndex = 0;
            this.menuStrip3.Text = "menuStrip3";
            // 
            // mnResultSaveAs
            // 
            this.mnResultSaveAs.Name = "mnResultSaveAs";
            this.mnResultSaveAs.Size = new System.Drawing.Size(180, 22);
            this.mnResultSaveAs.Text = "另存为...";
            this.mnResultSaveAs.Click += new System.EventHandler(this.mnResultSaveAs_Click);
            // 
            // mnResultSource
            // 
            this.mnResultSource.Name = "mnResultSource";
            this.mnResultSource.Size = new System.Drawing.Size(180, 22);
            this.mnResultSource.Text = "返回源代码";
            this.mnResultSource.Click += new System.EventHandler(this.mnResultSource_Click);
            // 
            // menuStrip4
            // 
            this.menuStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnResultSaveAs,
            this.mnResultSource});
            this.menuStrip4.Dock = System.Windows.Forms.DockStyle.Top;
            this.menuStrip4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.menuStrip4.Location = new System.Drawing.Point(0, 5);
            this.menuStrip4.Name = "menuStrip4";
            this.menuStrip4.Size = new System.Drawing.Size(625, 24);
            this.menuStrip4.TabIndex = 0;
            this.menuStrip4.Text = "menuStrip4";
            // 
            // mnFlowSaveAs
            // 
            this.mnFlowSaveAs.Name = "mnFlowSaveAs";
            this.mnFlowSaveAs.Size = new System.Drawing.Size(180, 22);
            this.mnFlowSaveAs.Text = "另存为...";
            this.mnFlowSaveAs.Click += new System.EventHandler(this.mnFlowSaveAs_Click);
            // 
            // mnFlowZoomIn
            // 
            this.mnFlowZoomIn.Name = "mnFlowZoomIn";
            this.mnFlowZoomIn.Size = new System.Drawing.Size(180, 22);
            this.mnFlowZoomIn.Text = "放大";
            this.mnFlowZoomIn.Click += new System.EventHandler(this.mnFlowZoomIn_Click);
            // 
            // mnFlowZoomOut
            // 
            this.mnFlowZoomOut.Name = "mnFlowZoomOut";
            this.mnFlowZoomOut.Size = new System.Drawing.Size(180, 22);
            this.mnFlowZoomOut.Text = "缩小";
            this.mnFlowZoomOut.Click += new System.EventHandler(this.mnFlowZoomOut_Click);
            // 
            // mnFlowZoomAll
            // 
            this.mnFlowZoomAll.Name = "mnFlowZoomAll";
            this.mnFlowZoomAll.Size = new System.Drawing.Size(180, 22);
            this.mnFlowZoomAll.Text = "原始大小";
            this.mnFlowZoomAll.Click += new System.EventHandler(this.mnFlowZoomAll_Click);
            // 
            // mnFlowSource
            // 
            this.mnFlowSource.Name = "mnFlowSource";
            this.mnFlowSource.Size = new System.Drawing.Size(180, 22);
            this.mnFlowSource.Text = "返回源代码";
            this.mnFlowSource.Click += new System.EventHandler(this.mnResultSource_Click);
            // 
            // menuStrip5
            // 
            this.menuStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnFlowSaveAs,
            this.mnFlowZoomIn,
            this.mnFlowZoomOut,
            this.mnFlowZoomAll,
            this.mnFlowSource});
            this.menuStrip5.Dock = System.Windows.Forms.DockStyle.Top;
            this.menuStrip5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.menuStrip5.Location = new System.Drawing.Point(0, 5);
            this.menuStrip5.Name = "menuStrip5";
            this.menuStrip5.Size = new System.Drawing.Size(625, 24);
            this.menuStrip5.TabIndex = 0;
            this.menuStrip5.Text = "menuStrip5";
            // 
            // mnMonitorTranslate
            // 
            this.mnMonitorTranslate.Name = "mnMonitorTranslate";
            this.mnMonitorTranslate.Size = new System.Drawing.Size(180, 22);
            this.mnMonitorTranslate.Text = "剪贴专家";
            this.mnMonitorTranslate.Click += new System.EventHandler(this.mnMonitorTranslate_Click);
            // 
            // menuStrip6
            // 
            this.menuStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnMonitorTranslate});
            this.menuStrip6.Dock = System.Windows.Forms.DockStyle.Top;
            this.menuStrip6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.menuStrip6.Location = new System.Drawing.Point(3, 3);
            this.menuStrip6.Name = "menuStrip6";
            this.menuStrip6.Size = new System.Drawing.Size(625, 24);
            this.menuStrip6.TabIndex = 0;
            this.menuStrip6.Text = "menuStrip6";
            // 
            // mnPageWelcome
            // 
            this.mnPageWelcome.Name = "mnPageWelcome";
            this.mnPageWelcome.Size = new System.Drawing.Size(180, 22);
            this.mnPageWelcome.Text = "首页";
            this.mnPageWelcome.Click += new System.EventHandler(this.mnSourceHelp_Click);
            // 
            // mnPageSource
            // 
            this.mnPageSource.Name = "mnPageSource";
            this.mnPageSource.Size = new System.Drawing.Size(180, 22);
            this.mnPageSource.Text = "剪贴专家";
            this.mnPageSource.Click += new System.EventHandler(this.mnResultSource_Click);
            // 
            // mnPageResult
            // 
            this.mnPageResult.Name = "mnPageResult";
            this.mnPageResult.Size = new System.Drawing.Size(180, 22);
            this.mnPageResult.Text = "结果";
            this.mnPageResult.Click += new System.EventHandler(this.mnSourceFormat_Click);
            // 
            // mnPageClass
            // 
            this.mnPageClass.Name = "mnPageClass";
            this.mnPageClass.Size = new System.Drawing.Size(180, 22);
            this.mnPageClass.Text = "类生成器";
            this.mnPageClass.Click += new System.EventHandler(this.mnSourceClass_Click);
            // 
            // mnPageMonitor
            // 
            this.mnPageMonitor.Name = "mnPageMonitor";
            this.mnPageMonitor.Size = new System.Drawing.Size(180, 22);
            this.mnPageMonitor.Text = "文件监视";
            this.mnPageMonitor.Click += new System.EventHandler(this.mnSourceMonitor_Click);
            // 
            // mnPageSearch
            // 
            this.mnPageSearch.Name = "mnPageSearch";
            this.mnPageSearch.Size = new System.Drawing.Size(180, 22);
            this.mnPageSearch.Text = "代码搜索";
            this.mnPageSearch.Click += new System.EventHandler(this.mnSourceSearch_Click);
            // 
            // mnPageTimer
            // 
            this.mnPageTimer.Name = "mnPageTimer";
            this.mnPageTimer.Size = new System.Drawing.Size(180, 22);
            this.mnPageTimer.Text = "记事提醒";
            this.mnPageTimer.Click += new System.EventHandler(this.mnSourceTimer_Click);
            // 
            // mnPagePassword
            // 
            this.mnPagePassword.Name = "mnPagePassword";
            this.mnPagePassword.Size = new System.Drawing.Size(180, 22);
            this.mnPagePassword.Text = "密码本";
            this.mnPagePassword.Click += new System.EventHandler(this.mnWelcomePasswordSafer_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnPageWelcome,
            this.mnPageSource,
            this.mnPageResult,
            this.mnPageClass,
            this.mnPageMonitor,
            this.mnPageSearch,
            this.mnPageTimer,
            this.mnPagePassword});
            this.contextMenuStrip1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 180);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.menuStrip1);
            this.tabPage1.Controls.Add(this.pictureBox2);
            this.tabPage1.Controls.Add(this.label24);
            this.tabPage1.Controls.Add(this.label25);
            this.tabPage1.Controls.Add(this.label26);
            this.tabPage1.Controls.Add(this.label27);
            this.tabPage1.Controls.Add(this.label28);
            this.tabPage1.Controls.Add(this.label29);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.lbNow);
            this.tabPage1.Controls.Add(this.slide00);
            this.tabPage1.Controls.Add(this.slide01);
            this.tabPage1.Controls.Add(this.slide02);
            this.tabPage1.Controls.Add(this.slide03);
            this.tabPage1.Controls.Add(this.slide04);
            this.tabPage1.Controls.Add(this.slide05);
            this.tabPage1.Controls.Add(this.slide06);
            this.tabPage1.Controls.Add(this.slide07);
            this.tabPage1.Controls.Add(this.slide08);
            this.tabPage1.Controls.Add(this.slide09);
            this.tabPage1.Controls.Add(this.slide10);
            this.tabPage1.Controls.Add(this.slide11);
            this.tabPage1.Controls.Add(this.slide12);
            this.tabPage1.Location = new System.Drawing.Point(4, 5);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(613, 459);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "首页";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.txtSource);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Location = new System.Drawing.Point(4, 5);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(613, 459);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "剪贴专家";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.txtTranslate);
            this.tabPage3.Controls.Add(this.panel5);
            this.tabPage3.Location = new System.Drawing.Point(4, 5);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(613, 459);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "翻译";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.txtResult);
            this.tabPage4.Controls.Add(this.panel7);
            this.tabPage4.Location = new System.Drawing.Point(4, 5);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(613, 459);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "结果";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.panel10);
            this.tabPage5.Controls.Add(this.panel9);
            this.tabPage5.Location = new System.Drawing.Point(4, 5);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(613, 459);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "流程图";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.label2);
            this.tabPage6.Controls.Add(this.txtClassName);
            this.tabPage6.Controls.Add(this.label3);
            this.tabPage6.Controls.Add(this.txtClassParent);
            this.tabPage6.Controls.Add(this.label4);
            this.tabPage6.Controls.Add(this.cbClassDatatype);
            this.tabPage6.Controls.Add(this.label5);
            this.tabPage6.Controls.Add(this.cbClassArray);
            this.tabPage6.Controls.Add(this.label6);
            this.tabPage6.Controls.Add(this.txtFieldName);
            this.tabPage6.Controls.Add(this.label7);
            this.tabPage6.Controls.Add(this.txtFieldSummary);
            this.tabPage6.Controls.Add(this.checkBox1);
            this.tabPage6.Controls.Add(this.checkBox2);
            this.tabPage6.Controls.Add(this.checkBox3);
            this.tabPage6.Controls.Add(this.checkBox4);
            this.tabPage6.Controls.Add(this.btClassFieldAdd);
            this.tabPage6.Controls.Add(this.btClassCreate);
            this.tabPage6.Controls.Add(this.btClassImport);
            this.tabPage6.Controls.Add(this.vwFields);
            this.tabPage6.ContextMenuStrip = this.contextMenuStrip1;
            this.tabPage6.Location = new System.Drawing.Point(4, 5);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(613, 459);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "类生成器";
            this.tabPage6.UseVisualStyleBackColor = true;
            this.tabPage6.Enter += new System.EventHandler(this.tabPage6_Enter);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.menuStrip6);
            this.tabPage7.Controls.Add(this.label8);
            this.tabPage7.Controls.Add(this.dateTimePicker1);
            this.tabPage7.Controls.Add(this.label9);
            this.tabPage7.Controls.Add(this.dateTimePicker2);
            this.tabPage7.Controls.Add(this.txtSearch);
            this.tabPage7.Controls.Add(this.btSearch);
            this.tabPage7.Controls.Add(this.vwLogs);
            this.tabPage7.Controls.Add(this.label13);
            this.tabPage7.ContextMenuStrip = this.contextMenuStrip1;
            this.tabPage7.Location = new System.Drawing.Point(4, 5);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(613, 459);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "文件监视";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.pictureBox3);
            this.tabPage8.Controls.Add(this.txtQuery);
            this.tabPage8.Controls.Add(this.button2);
            this.tabPage8.Controls.Add(this.rdSearchLocal);
            this.tabPage8.Controls.Add(this.rdSearchIntranet);
            this.tabPage8.Controls.Add(this.rdSearchGoogle);
            this.tabPage8.Controls.Add(this.rdSearchBaidu);
            this.tabPage8.Controls.Add(this.linkLabel3);
            this.tabPage8.Controls.Add(this.lbPath);
            this.tabPage8.Controls.Add(this.lbLucene);
            this.tabPage8.Controls.Add(this.listBox1);
            this.tabPage8.ContextMenuStrip = this.contextMenuStrip1;
            this.tabPage8.Location = new System.Drawing.Point(4, 5);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(613, 459);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "代码搜索";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.label10);
            this.tabPage9.Controls.Add(this.txtEvent);
            this.tabPage9.Controls.Add(this.label11);
            this.tabPage9.Controls.Add(this.dateTimePicker3);
            this.tabPage9.Controls.Add(this.cbTimerHour);
            this.tabPage9.Controls.Add(this.label12);
            this.tabPage9.Controls.Add(this.cbTimerMinute);
            this.tabPage9.Controls.Add(this.label14);
            this.tabPage9.Controls.Add(this.rdTimerYear);
            this.tabPage9.Controls.Add(this.rdTimerSeason);
            this.tabPage9.Controls.Add(this.rdTimerMonth);
            this.tabPage9.Controls.Add(this.rdTimerWeek);
            this.tabPage9.Controls.Add(this.rdTimerDay);
            this.tabPage9.Controls.Add(this.rdTimerHour);
            this.tabPage9.Controls.Add(this.rdTimerOne);
            this.tabPage9.Controls.Add(this.button1);
            this.tabPage9.Controls.Add(this.button3);
            this.tabPage9.Controls.Add(this.vwTimer);
            this.tabPage9.ContextMenuStrip = this.contextMenuStrip1;
            this.tabPage9.Location = new System.Drawing.Point(4, 5);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(613, 459);
            this.tabPage9.TabIndex = 8;
            this.tabPage9.Text = "记事提醒";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.vwPasswords);
            this.tabPage10.ContextMenuStrip = this.contextMenuStrip1;
            this.tabPage10.Location = new System.Drawing.Point(4, 5);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(613, 459);
            this.tabPage10.TabIndex = 9;
            this.tabPage10.Text = "密码本";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage10);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(18, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(621, 468);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(18, 468);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Location = new System.Drawing.Point(20, 40);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(400, 300);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label24.Location = new System.Drawing.Point(450, 60);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(44, 12);
            this.label24.TabIndex = 2;
            this.label24.Text = "剪贴专家";
            this.label24.MouseHover += new System.EventHandler(this.label24_MouseHover);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label25.Location = new System.Drawing.Point(450, 90);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(34, 12);
            this.label25.TabIndex = 3;
            this.label25.Text = "流程图";
            this.label25.MouseHover += new System.EventHandler(this.label25_MouseHover);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label26.Location = new System.Drawing.Point(450, 120);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(44, 12);
            this.label26.TabIndex = 4;
            this.label26.Text = "类生成器";
            this.label26.MouseHover += new System.EventHandler(this.label26_MouseHover);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label27.Location = new System.Drawing.Point(450, 150);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(44, 12);
            this.label27.TabIndex = 5;
            this.label27.Text = "文件监视";
            this.label27.MouseHover += new System.EventHandler(this.label27_MouseHover);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label28.Location = new System.Drawing.Point(450, 180);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(44, 12);
            this.label28.TabIndex = 6;
            this.label28.Text = "代码搜索";
            this.label28.MouseHover += new System.EventHandler(this.label28_MouseHover);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label29.Location = new System.Drawing.Point(450, 210);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(44, 12);
            this.label29.TabIndex = 7;
            this.label29.Text = "记事提醒";
            this.label29.MouseHover += new System.EventHandler(this.label29_MouseHover);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Location = new System.Drawing.Point(450, 260);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "开机自动启动";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // lbNow
            // 
            this.lbNow.AutoSize = true;
            this.lbNow.Location = new System.Drawing.Point(20, 360);
            this.lbNow.Name = "lbNow";
            this.lbNow.Size = new System.Drawing.Size(200, 12);
            this.lbNow.TabIndex = 9;
            this.lbNow.Text = "";
            // 
            // slide00
            // 
            this.slide00.Image = ((System.Drawing.Image)(resources.GetObject("slide00.Image")));
            this.slide00.Location = new System.Drawing.Point(450, 300);
            this.slide00.Name = "slide00";
            this.slide00.Size = new System.Drawing.Size(40, 30);
            this.slide00.TabIndex = 10;
            this.slide00.TabStop = false;
            this.slide00.Visible = false;
            // 
            // slide01
            // 
            this.slide01.Image = ((System.Drawing.Image)(resources.GetObject("slide01.Image")));
            this.slide01.Location = new System.Drawing.Point(450, 300);
            this.slide01.Name = "slide01";
            this.slide01.Size = new System.Drawing.Size(40, 30);
            this.slide01.TabIndex = 11;
            this.slide01.TabStop = false;
            this.slide01.Visible = false;
            // 
            // slide02
            // 
            this.slide02.Image = ((System.Drawing.Image)(resources.GetObject("slide02.Image")));
            this.slide02.Location = new System.Drawing.Point(450, 300);
            this.slide02.Name = "slide02";
            this.slide02.Size = new System.Drawing.Size(40, 30);
            this.slide02.TabIndex = 12;
            this.slide02.TabStop = false;
            this.slide02.Visible = false;
            // 
            // slide03
            // 
            this.slide03.Image = ((System.Drawing.Image)(resources.GetObject("slide03.Image")));
            this.slide03.Location = new System.Drawing.Point(450, 300);
            this.slide03.Name = "slide03";
            this.slide03.Size = new System.Drawing.Size(40, 30);
            this.slide03.TabIndex = 13;
            this.slide03.TabStop = false;
            this.slide03.Visible = false;
            // 
            // slide04
            // 
            this.slide04.Image = ((System.Drawing.Image)(resources.GetObject("slide04.Image")));
            this.slide04.Location = new System.Drawing.Point(450, 300);
            this.slide04.Name = "slide04";
            this.slide04.Size = new System.Drawing.Size(40, 30);
            this.slide04.TabIndex = 14;
            this.slide04.TabStop = false;
            this.slide04.Visible = false;
            // 
            // slide05
            // 
            this.slide05.Image = ((System.Drawing.Image)(resources.GetObject("slide05.Image")));
            this.slide05.Location = new System.Drawing.Point(450, 300);
            this.slide05.Name = "slide05";
            this.slide05.Size = new System.Drawing.Size(40, 30);
            this.slide05.TabIndex = 15;
            this.slide05.TabStop = false;
            this.slide05.Visible = false;
            // 
            // slide06
            // 
            this.slide06.Image = ((System.Drawing.Image)(resources.GetObject("slide06.Image")));
            this.slide06.Location = new System.Drawing.Point(450, 300);
            this.slide06.Name = "slide06";
            this.slide06.Size = new System.Drawing.Size(40, 30);
            this.slide06.TabIndex = 16;
            this.slide06.TabStop = false;
            this.slide06.Visible = false;
            // 
            // slide07
            // 
            this.slide07.Image = ((System.Drawing.Image)(resources.GetObject("slide07.Image")));
            this.slide07.Location = new System.Drawing.Point(450, 300);
            this.slide07.Name = "slide07";
            this.slide07.Size = new System.Drawing.Size(40, 30);
            this.slide07.TabIndex = 17;
            this.slide07.TabStop = false;
            this.slide07.Visible = false;
            // 
            // slide08
            // 
            this.slide08.Image = ((System.Drawing.Image)(resources.GetObject("slide08.Image")));
            this.slide08.Location = new System.Drawing.Point(450, 300);
            this.slide08.Name = "slide08";
            this.slide08.Size = new System.Drawing.Size(40, 30);
            this.slide08.TabIndex = 18;
            this.slide08.TabStop = false;
            this.slide08.Visible = false;
            // 
            // slide09
            // 
            this.slide09.Image = ((System.Drawing.Image)(resources.GetObject("slide09.Image")));
            this.slide09.Location = new System.Drawing.Point(450, 300);
            this.slide09.Name = "slide09";
            this.slide09.Size = new System.Drawing.Size(40, 30);
            this.slide09.TabIndex = 19;
            this.slide09.TabStop = false;
            this.slide09.Visible = false;
            // 
            // slide10
            // 
            this.slide10.Image = ((System.Drawing.Image)(resources.GetObject("slide10.Image")));
            this.slide10.Location = new System.Drawing.Point(450, 300);
            this.slide10.Name = "slide10";
            this.slide10.Size = new System.Drawing.Size(40, 30);
            this.slide10.TabIndex = 20;
            this.slide10.TabStop = false;
            this.slide10.Visible = false;
            // 
            // slide11
            // 
            this.slide11.Image = ((System.Drawing.Image)(resources.GetObject("slide11.Image")));
            this.slide11.Location = new System.Drawing.Point(450, 300);
            this.slide11.Name = "slide11";
            this.slide11.Size = new System.Drawing.Size(40, 30);
            this.slide11.TabIndex = 21;
            this.slide11.TabStop = false;
            this.slide11.Visible = false;
            // 
            // slide12
            // 
            this.slide12.Image = ((System.Drawing.Image)(resources.GetObject("slide12.Image")));
            this.slide12.Location = new System.Drawing.Point(450, 300);
            this.slide12.Name = "slide12";
            this.slide12.Size = new System.Drawing.Size(40, 30);
            this.slide12.TabIndex = 22;
            this.slide12.TabStop = false;
            this.slide12.Visible = false;
            // 
            // txtSource
            // 
            this.txtSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSource.Location = new System.Drawing.Point(3, 32);
            this.txtSource.MaxLength = 0;
            this.txtSource.Multiline = true;
            this.txtSource.Name = "txtSource";
            this.txtSource.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtSource.Size = new System.Drawing.Size(607, 424);
            this.txtSource.TabIndex = 0;
            this.txtSource.WordWrap = false;
            this.txtSource.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtSource_MouseClick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.menuStrip2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.panel2.Size = new System.Drawing.Size(607, 29);
            this.panel2.TabIndex = 1;
            this.panel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseMove);
            // 
            // txtTranslate
            // 
            this.txtTranslate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTranslate.Location = new System.Drawing.Point(3, 32);
            this.txtTranslate.MaxLength = 0;
            this.txtTranslate.Multiline = true;
            this.txtTranslate.Name = "txtTranslate";
            this.txtTranslate.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtTranslate.Size = new System.Drawing.Size(607, 424);
            this.txtTranslate.TabIndex = 0;
            this.txtTranslate.WordWrap = false;
            this.txtTranslate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtTranslate_MouseClick);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.menuStrip3);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.panel5.Size = new System.Drawing.Size(607, 29);
            this.panel5.TabIndex = 1;
            this.panel5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel5_MouseMove);
            // 
            // txtResult
            // 
            this.txtResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtResult.Location = new System.Drawing.Point(3, 32);
            this.txtResult.MaxLength = 0;
            this.txtResult.Multiline = true;
            this.txtResult.Name = "txtResult";
            this.txtResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtResult.Size = new System.Drawing.Size(607, 424);
            this.txtResult.TabIndex = 0;
            this.txtResult.WordWrap = false;
            this.txtResult.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtResult_MouseClick);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.menuStrip4);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(3, 3);
            this.panel7.Name = "panel7";
            this.panel7.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.panel7.Size = new System.Drawing.Size(607, 29);
            this.panel7.TabIndex = 1;
            this.panel7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel7_MouseMove);
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.grfFlow);
            this.panel10.AutoScroll = true;
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(3, 32);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(607, 424);
            this.panel10.TabIndex = 0;
            // 
            // grfFlow
            // 
            this.grfFlow.Location = new System.Drawing.Point(0, 0);
            this.grfFlow.Name = "grfFlow";
            this.grfFlow.Size = new System.Drawing.Size(400, 300);
            this.grfFlow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.grfFlow.TabIndex = 0;
            this.grfFlow.TabStop = false;
            this.grfFlow.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grfFlow_MouseClick);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.menuStrip5);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(3, 3);
            this.panel9.Name = "panel9";
            this.panel9.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.panel9.Size = new System.Drawing.Size(607, 29);
            this.panel9.TabIndex = 1;
            this.panel9.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel9_MouseMove);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "类名:";
            // 
            // txtClassName
            // 
            this.txtClassName.Location = new System.Drawing.Point(70, 15);
            this.txtClassName.Name = "txtClassName";
            this.txtClassName.Size = new System.Drawing.Size(180, 21);
            this.txtClassName.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(270, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "父类:";
            // 
            // txtClassParent
            // 
            this.txtClassParent.Location = new System.Drawing.Point(325, 15);
            this.txtClassParent.Name = "txtClassParent";
            this.txtClassParent.Size = new System.Drawing.Size(180, 21);
            this.txtClassParent.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "类型:";
            // 
            // cbClassDatatype
            // 
            this.cbClassDatatype.Items.AddRange(new object[] {
            "bool",
            "byte",
            "sbyte",
            "char",
            "decimal",
            "double",
            "float",
            "int",
            "uint",
            "long",
            "ulong",
            "short",
            "ushort",
            "object",
            "string"});
            this.cbClassDatatype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClassDatatype.FormattingEnabled = true;
            this.cbClassDatatype.Location = new System.Drawing.Point(70, 45);
            this.cbClassDatatype.Name = "cbClassDatatype";
            this.cbClassDatatype.Size = new System.Drawing.Size(180, 20);
            this.cbClassDatatype.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(270, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "数组:";
            // 
            // cbClassArray
            // 
            this.cbClassArray.Items.AddRange(new object[] {
            "无",
            "一维数组",
            "二维数组",
            "三维数组",
            "四维数组",
            "List",
            "ArrayList",
            "Stack"});
            this.cbClassArray.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClassArray.FormattingEnabled = true;
            this.cbClassArray.Location = new System.Drawing.Point(325, 45);
            this.cbClassArray.Name = "cbClassArray";
            this.cbClassArray.Size = new System.Drawing.Size(180, 20);
            this.cbClassArray.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 78);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 8;
            this.label6.Text = "属性:";
            // 
            // txtFieldName
            // 
            this.txtFieldName.Location = new System.Drawing.Point(70, 75);
            this.txtFieldName.Name = "txtFieldName";
            this.txtFieldName.Size = new System.Drawing.Size(180, 21);
            this.txtFieldName.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(270, 78);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 10;
            this.label7.Text = "注释:";
            // 
            // txtFieldSummary
            // 
            this.txtFieldSummary.Location = new System.Drawing.Point(325, 75);
            this.txtFieldSummary.Name = "txtFieldSummary";
            this.txtFieldSummary.Size = new System.Drawing.Size(180, 21);
            this.txtFieldSummary.TabIndex = 11;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Checked = true;
            this.checkBox1.Location = new System.Drawing.Point(70, 105);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(64, 16);
            this.checkBox1.TabIndex = 12;
            this.checkBox1.Text = "get";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Checked = true;
            this.checkBox2.Location = new System.Drawing.Point(140, 105);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(64, 16);
            this.checkBox2.TabIndex = 13;
            this.checkBox2.Text = "set";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(210, 105);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(64, 16);
            this.checkBox3.TabIndex = 14;
            this.checkBox3.Text = "索引";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(280, 105);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(64, 16);
            this.checkBox4.TabIndex = 15;
            this.checkBox4.Text = "static";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // btClassFieldAdd
            // 
            this.btClassFieldAdd.Location = new System.Drawing.Point(525, 13);
            this.btClassFieldAdd.Name = "btClassFieldAdd";
            this.btClassFieldAdd.Size = new System.Drawing.Size(80, 23);
            this.btClassFieldAdd.TabIndex = 16;
            this.btClassFieldAdd.Text = "添加属性";
            this.btClassFieldAdd.UseVisualStyleBackColor = true;
            this.btClassFieldAdd.Click += new System.EventHandler(this.btClassFieldAdd_Click);
            // 
            // btClassCreate
            // 
            this.btClassCreate.Location = new System.Drawing.Point(525, 43);
            this.btClassCreate.Name = "btClassCreate";
            this.btClassCreate.Size = new System.Drawing.Size(80, 23);
            this.btClassCreate.TabIndex = 17;
            this.btClassCreate.Text = "生成类";
            this.btClassCreate.UseVisualStyleBackColor = true;
            this.btClassCreate.Click += new System.EventHandler(this.btClassCreate_Click);
            // 
            // btClassImport
            // 
            this.btClassImport.Location = new System.Drawing.Point(525, 73);
            this.btClassImport.Name = "btClassImport";
            this.btClassImport.Size = new System.Drawing.Size(80, 23);
            this.btClassImport.TabIndex = 18;
            this.btClassImport.Text = "导入...";
            this.btClassImport.UseVisualStyleBackColor = true;
            this.btClassImport.Click += new System.EventHandler(this.btClassImport_Click);
            // 
            // vwFields
            // 
            this.vwFields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.vwFieldsColumn1,
            this.vwFieldsColumn2,
            this.vwFieldsColumn3,
            this.vwFieldsColumn4,
            this.vwFieldsColumn5,
            this.vwFieldsColumn6,
            this.vwFieldsColumn7,
            this.vwFieldsColumn8});
            this.vwFields.FullRowSelect = true;
            this.vwFields.GridLines = true;
            this.vwFields.HideSelection = false;
            this.vwFields.Location = new System.Drawing.Point(15, 135);
            this.vwFields.Name = "vwFields";
            this.vwFields.Size = new System.Drawing.Size(590, 312);
            this.vwFields.TabIndex = 19;
            this.vwFields.UseCompatibleStateImageBehavior = false;
            this.vwFields.View = System.Windows.Forms.View.Details;
            // 
            // vwFieldsColumn1
            // 
            this.vwFieldsColumn1.Text = "注释";
            this.vwFieldsColumn1.Width = 120;
            // 
            // vwFieldsColumn2
            // 
            this.vwFieldsColumn2.Text = "类型";
            this.vwFieldsColumn2.Width = 90;
            // 
            // vwFieldsColumn3
            // 
            this.vwFieldsColumn3.Text = "名称";
            this.vwFieldsColumn3.Width = 100;
            // 
            // vwFieldsColumn4
            // 
            this.vwFieldsColumn4.Text = "数组";
            this.vwFieldsColumn4.Width = 70;
            // 
            // vwFieldsColumn5
            // 
            this.vwFieldsColumn5.Text = "get";
            this.vwFieldsColumn5.Width = 45;
            // 
            // vwFieldsColumn6
            // 
            this.vwFieldsColumn6.Text = "set";
            this.vwFieldsColumn6.Width = 45;
            // 
            // vwFieldsColumn7
            // 
            this.vwFieldsColumn7.Text = "索引";
            this.vwFieldsColumn7.Width = 45;
            // 
            // vwFieldsColumn8
            // 
            this.vwFieldsColumn8.Text = "static";
            this.vwFieldsColumn8.Width = 50;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 36);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(14, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "从";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(24, 32);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(150, 21);
            this.dateTimePicker1.TabIndex = 2;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(180, 36);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(14, 12);
            this.label9.TabIndex = 3;
            this.label9.Text = "到";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(198, 32);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(150, 21);
            this.dateTimePicker2.TabIndex = 4;
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(360, 32);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(160, 21);
            this.txtSearch.TabIndex = 5;
            // 
            // btSearch
            // 
            this.btSearch.Location = new System.Drawing.Point(530, 31);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(75, 23);
            this.btSearch.TabIndex = 6;
            this.btSearch.Text = "查询";
            this.btSearch.UseVisualStyleBackColor = true;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // vwLogs
            // 
            this.vwLogs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.vwLogsColumn1,
            this.vwLogsColumn2,
            this.vwLogsColumn3});
            this.vwLogs.FullRowSelect = true;
            this.vwLogs.GridLines = true;
            this.vwLogs.HideSelection = false;
            this.vwLogs.Location = new System.Drawing.Point(6, 60);
            this.vwLogs.Name = "vwLogs";
            this.vwLogs.Size = new System.Drawing.Size(600, 365);
            this.vwLogs.TabIndex = 7;
            this.vwLogs.UseCompatibleStateImageBehavior = false;
            this.vwLogs.View = System.Windows.Forms.View.Details;
            this.vwLogs.SelectedIndexChanged += new System.EventHandler(this.vwLogs_SelectedIndexChanged);
            // 
            // vwLogsColumn1
            // 
            this.vwLogsColumn1.Text = "时间";
            this.vwLogsColumn1.Width = 130;
            // 
            // vwLogsColumn2
            // 
            this.vwLogsColumn2.Text = "动作";
            this.vwLogsColumn2.Width = 60;
            // 
            // vwLogsColumn3
            // 
            this.vwLogsColumn3.Text = "文件";
            this.vwLogsColumn3.Width = 400;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 432);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(600, 15);
            this.label13.TabIndex = 8;
            this.label13.Text = "";
            this.label13.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.label13_MouseDoubleClick);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(164, 118);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(230, 72);
            this.pictureBox3.TabIndex = 0;
            this.pictureBox3.TabStop = false;
            // 
            // txtQuery
            // 
            this.txtQuery.Location = new System.Drawing.Point(104, 195);
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.Size = new System.Drawing.Size(365, 21);
            this.txtQuery.TabIndex = 1;
            this.txtQuery.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtQuery_KeyUp);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(469, 194);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(60, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "搜索";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // rdSearchLocal
            // 
            this.rdSearchLocal.AutoSize = true;
            this.rdSearchLocal.Checked = true;
            this.rdSearchLocal.Location = new System.Drawing.Point(104, 227);
            this.rdSearchLocal.Name = "rdSearchLocal";
            this.rdSearchLocal.Size = new System.Drawing.Size(70, 16);
            this.rdSearchLocal.TabIndex = 3;
            this.rdSearchLocal.TabStop = true;
            this.rdSearchLocal.Text = "本地代码";
            this.rdSearchLocal.UseVisualStyleBackColor = true;
            // 
            // rdSearchIntranet
            // 
            this.rdSearchIntranet.AutoSize = true;
            this.rdSearchIntranet.Location = new System.Drawing.Point(184, 227);
            this.rdSearchIntranet.Name = "rdSearchIntranet";
            this.rdSearchIntranet.Size = new System.Drawing.Size(70, 16);
            this.rdSearchIntranet.TabIndex = 4;
            this.rdSearchIntranet.TabStop = true;
            this.rdSearchIntranet.Text = "内网";
            this.rdSearchIntranet.UseVisualStyleBackColor = true;
            // 
            // rdSearchGoogle
            // 
            this.rdSearchGoogle.AutoSize = true;
            this.rdSearchGoogle.Location = new System.Drawing.Point(261, 227);
            this.rdSearchGoogle.Name = "rdSearchGoogle";
            this.rdSearchGoogle.Size = new System.Drawing.Size(70, 16);
            this.rdSearchGoogle.TabIndex = 5;
            this.rdSearchGoogle.TabStop = true;
            this.rdSearchGoogle.Text = "Google";
            this.rdSearchGoogle.UseVisualStyleBackColor = true;
            // 
            // rdSearchBaidu
            // 
            this.rdSearchBaidu.AutoSize = true;
            this.rdSearchBaidu.Location = new System.Drawing.Point(326, 227);
            this.rdSearchBaidu.Name = "rdSearchBaidu";
            this.rdSearchBaidu.Size = new System.Drawing.Size(70, 16);
            this.rdSearchBaidu.TabIndex = 6;
            this.rdSearchBaidu.TabStop = true;
            this.rdSearchBaidu.Text = "百度";
            this.rdSearchBaidu.UseVisualStyleBackColor = true;
            // 
            // linkLabel3
            // 
            this.linkLabel3.AutoSize = true;
            this.linkLabel3.Location = new System.Drawing.Point(102, 257);
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.Size = new System.Drawing.Size(300, 12);
            this.linkLabel3.TabIndex = 7;
            this.linkLabel3.Text = "多个词用空格分开,-排除,*和?为通配符";
            // 
            // lbPath
            // 
            this.lbPath.AutoSize = true;
            this.lbPath.Location = new System.Drawing.Point(104, 300);
            this.lbPath.Name = "lbPath";
            this.lbPath.Size = new System.Drawing.Size(450, 15);
            this.lbPath.TabIndex = 8;
            this.lbPath.Text = "";
            // 
            // lbLucene
            // 
            this.lbLucene.AutoSize = true;
            this.lbLucene.Location = new System.Drawing.Point(104, 320);
            this.lbLucene.Name = "lbLucene";
            this.lbLucene.Size = new System.Drawing.Size(450, 15);
            this.lbLucene.TabIndex = 9;
            this.lbLucene.Text = "";
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(8, 75);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(598, 378);
            this.listBox1.TabIndex = 10;
            this.listBox1.Visible = false;
            this.listBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseDoubleClick);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 18);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "事件:";
            // 
            // txtEvent
            // 
            this.txtEvent.Location = new System.Drawing.Point(50, 15);
            this.txtEvent.Name = "txtEvent";
            this.txtEvent.Size = new System.Drawing.Size(410, 21);
            this.txtEvent.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 48);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 2;
            this.label11.Text = "时间:";
            // 
            // dateTimePicker3
            // 
            this.dateTimePicker3.Location = new System.Drawing.Point(50, 45);
            this.dateTimePicker3.Name = "dateTimePicker3";
            this.dateTimePicker3.Size = new System.Drawing.Size(150, 21);
            this.dateTimePicker3.TabIndex = 3;
            // 
            // cbTimerHour
            // 
            this.cbTimerHour.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23"});
            this.cbTimerHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTimerHour.FormattingEnabled = true;
            this.cbTimerHour.Location = new System.Drawing.Point(210, 45);
            this.cbTimerHour.Name = "cbTimerHour";
            this.cbTimerHour.Size = new System.Drawing.Size(50, 20);
            this.cbTimerHour.TabIndex = 4;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(262, 48);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(14, 12);
            this.label12.TabIndex = 5;
            this.label12.Text = "时";
            // 
            // cbTimerMinute
            // 
            this.cbTimerMinute.Items.AddRange(new object[] {
            "0",
            "5",
            "10",
            "15",
            "20",
            "25",
            "30",
            "35",
            "40",
            "45",
            "50",
            "55"});
            this.cbTimerMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTimerMinute.FormattingEnabled = true;
            this.cbTimerMinute.Location = new System.Drawing.Point(280, 45);
            this.cbTimerMinute.Name = "cbTimerMinute";
            this.cbTimerMinute.Size = new System.Drawing.Size(50, 20);
            this.cbTimerMinute.TabIndex = 6;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(332, 48);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(14, 12);
            this.label14.TabIndex = 7;
            this.label14.Text = "分";
            // 
            // rdTimerYear
            // 
            this.rdTimerYear.AutoSize = true;
            this.rdTimerYear.Location = new System.Drawing.Point(50, 78);
            this.rdTimerYear.Name = "rdTimerYear";
            this.rdTimerYear.Size = new System.Drawing.Size(64, 16);
            this.rdTimerYear.TabIndex = 8;
            this.rdTimerYear.TabStop = true;
            this.rdTimerYear.Text = "每年";
            this.rdTimerYear.UseVisualStyleBackColor = true;
            // 
            // rdTimerSeason
            // 
            this.rdTimerSeason.AutoSize = true;
            this.rdTimerSeason.Location = new System.Drawing.Point(120, 78);
            this.rdTimerSeason.Name = "rdTimerSeason";
            this.rdTimerSeason.Size = new System.Drawing.Size(64, 16);
            this.rdTimerSeason.TabIndex = 9;
            this.rdTimerSeason.TabStop = true;
            this.rdTimerSeason.Text = "每季";
            this.rdTimerSeason.UseVisualStyleBackColor = true;
            // 
            // rdTimerMonth
            // 
            this.rdTimerMonth.AutoSize = true;
            this.rdTimerMonth.Location = new System.Drawing.Point(190, 78);
            this.rdTimerMonth.Name = "rdTimerMonth";
            this.rdTimerMonth.Size = new System.Drawing.Size(64, 16);
            this.rdTimerMonth.TabIndex = 10;
            this.rdTimerMonth.TabStop = true;
            this.rdTimerMonth.Text = "每月";
            this.rdTimerMonth.UseVisualStyleBackColor = true;
            // 
            // rdTimerWeek
            // 
            this.rdTimerWeek.AutoSize = true;
            this.rdTimerWeek.Location = new System.Drawing.Point(260, 78);
            this.rdTimerWeek.Name = "rdTimerWeek";
            this.rdTimerWeek.Size = new System.Drawing.Size(64, 16);
            this.rdTimerWeek.TabIndex = 11;
            this.rdTimerWeek.TabStop = true;
            this.rdTimerWeek.Text = "每周";
            this.rdTimerWeek.UseVisualStyleBackColor = true;
            // 
            // rdTimerDay
            // 
            this.rdTimerDay.AutoSize = true;
            this.rdTimerDay.Location = new System.Drawing.Point(330, 78);
            this.rdTimerDay.Name = "rdTimerDay";
            this.rdTimerDay.Size = new System.Drawing.Size(64, 16);
            this.rdTimerDay.TabIndex = 12;
            this.rdTimerDay.TabStop = true;
            this.rdTimerDay.Text = "每天";
            this.rdTimerDay.UseVisualStyleBackColor = true;
            // 
            // rdTimerHour
            // 
            this.rdTimerHour.AutoSize = true;
            this.rdTimerHour.Location = new System.Drawing.Point(400, 78);
            this.rdTimerHour.Name = "rdTimerHour";
            this.rdTimerHour.Size = new System.Drawing.Size(64, 16);
            this.rdTimerHour.TabIndex = 13;
            this.rdTimerHour.TabStop = true;
            this.rdTimerHour.Text = "每小时";
            this.rdTimerHour.UseVisualStyleBackColor = true;
            // 
            // rdTimerOne
            // 
            this.rdTimerOne.AutoSize = true;
            this.rdTimerOne.Checked = true;
            this.rdTimerOne.Location = new System.Drawing.Point(470, 78);
            this.rdTimerOne.Name = "rdTimerOne";
            this.rdTimerOne.Size = new System.Drawing.Size(64, 16);
            this.rdTimerOne.TabIndex = 14;
            this.rdTimerOne.TabStop = true;
            this.rdTimerOne.Text = "一次";
            this.rdTimerOne.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(480, 13);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 15;
            this.button1.Text = "添加";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(480, 43);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 16;
            this.button3.Text = "删除";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // vwTimer
            // 
            this.vwTimer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.vwTimerColumn1,
            this.vwTimerColumn2,
            this.vwTimerColumn3});
            this.vwTimer.FullRowSelect = true;
            this.vwTimer.GridLines = true;
            this.vwTimer.HideSelection = false;
            this.vwTimer.Location = new System.Drawing.Point(6, 105);
            this.vwTimer.Name = "vwTimer";
            this.vwTimer.Size = new System.Drawing.Size(600, 345);
            this.vwTimer.TabIndex = 17;
            this.vwTimer.UseCompatibleStateImageBehavior = false;
            this.vwTimer.View = System.Windows.Forms.View.Details;
            // 
            // vwTimerColumn1
            // 
            this.vwTimerColumn1.Text = "时间";
            this.vwTimerColumn1.Width = 130;
            // 
            // vwTimerColumn2
            // 
            this.vwTimerColumn2.Text = "方式";
            this.vwTimerColumn2.Width = 60;
            // 
            // vwTimerColumn3
            // 
            this.vwTimerColumn3.Text = "事件";
            this.vwTimerColumn3.Width = 400;
            // 
            // vwPasswords
            // 
            this.vwPasswords.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.vwPasswordsColumn1,
            this.vwPasswordsColumn2});
            this.vwPasswords.FullRowSelect = true;
            this.vwPasswords.GridLines = true;
            this.vwPasswords.HideSelection = false;
            this.vwPasswords.Location = new System.Drawing.Point(6, 6);
            this.vwPasswords.Name = "vwPasswords";
            this.vwPasswords.Size = new System.Drawing.Size(600, 444);
            this.vwPasswords.TabIndex = 0;
            this.vwPasswords.UseCompatibleStateImageBehavior = false;
            this.vwPasswords.View = System.Windows.Forms.View.Details;
            // 
            // vwPasswordsColumn1
            // 
            this.vwPasswordsColumn1.Text = "密码";
            this.vwPasswordsColumn1.Width = 250;
            // 
            // vwPasswordsColumn2
            // 
            this.vwPasswordsColumn2.Text = "XMD5";
            this.vwPasswordsColumn2.Width = 320;
            // 
            // tmForm
            // 
            this.tmForm.Interval = 50;
            this.tmForm.Tick += new System.EventHandler(this.tmForm_Tick);
            // 
            // tmMonitor
            // 
            this.tmMonitor.Interval = 60000;
            this.tmMonitor.Tick += new System.EventHandler(this.tmMonitor_Tick);
            // 
            // tmFlow
            // 
            this.tmFlow.Enabled = true;
            this.tmFlow.Interval = 500;
            this.tmFlow.Tick += new System.EventHandler(this.tmFlow_Tick);
            // 
            // tmShow
            // 
            this.tmShow.Enabled = true;
            this.tmShow.Interval = 1000;
            this.tmShow.Tick += new System.EventHandler(this.tmShow_Tick);
            // 
            // tmLucene
            // 
            this.tmLucene.Enabled = true;
            this.tmLucene.Interval = 2000;
            this.tmLucene.Tick += new System.EventHandler(this.tmLucene_Tick);
            // 
            // tmHistory
            // 
            this.tmHistory.Enabled = true;
            this.tmHistory.Interval = 3000;
            this.tmHistory.Tick += new System.EventHandler(this.tmHistory_Tick);
            // 
            // tmDemo
            // 
            this.tmDemo.Enabled = true;
            this.tmDemo.Interval = 3000;
            this.tmDemo.Tick += new System.EventHandler(this.tmDemo_Tick);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "文本文件(*.txt;*.cs)|*.txt;*.cs|所有文件(*.*)|*.*";
            // 
            // saveFileDialog1
            // 
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(639, 468);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pictureBox1);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DRAREREN";
            this.Deactivate += new System.EventHandler(this.Form1_Deactivate);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.ResizeEnd += new System.EventHandler(this.Form1_ResizeEnd);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            this.menuStrip3.ResumeLayout(false);
            this.menuStrip3.PerformLayout();
            this.menuStrip4.ResumeLayout(false);
            this.menuStrip4.PerformLayout();
            this.menuStrip5.ResumeLayout(false);
            this.menuStrip5.PerformLayout();
            this.menuStrip6.ResumeLayout(false);
            this.menuStrip6.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip1.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slide00)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slide01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slide02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slide03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slide04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slide05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slide06)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slide07)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slide08)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slide09)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slide10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slide11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slide12)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grfFlow)).EndInit();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem mnWelcomeSource;
        private System.Windows.Forms.ToolStripMenuItem mnWelcomeResult;
        private System.Windows.Forms.ToolStripMenuItem mnWelcomeFlow;
        private System.Windows.Forms.ToolStripMenuItem mnWelcomeClass;
        private System.Windows.Forms.ToolStripMenuItem mnWelcomeMonitor;
        private System.Windows.Forms.ToolStripMenuItem mnWelcomeSearch;
        private System.Windows.Forms.ToolStripMenuItem mnWelcomeTimer;
        private System.Windows.Forms.ToolStripMenuItem mnWelcomePasswordSafer;
        private System.Windows.Forms.ToolStripMenuItem mnWelcomeHalf;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnSourceSharp;
        private System.Windows.Forms.ToolStripMenuItem mnSourceJavascript;
        private System.Windows.Forms.ToolStripMenuItem mnSourceASP;
        private System.Windows.Forms.ToolStripMenuItem mnSourceASPXNET;
        private System.Windows.Forms.ToolStripMenuItem mnSourceJSP;
        private System.Windows.Forms.ToolStripMenuItem mnSourcePHP;
        private System.Windows.Forms.ToolStripMenuItem mnSourcePerl;
        private System.Windows.Forms.ToolStripMenuItem mnSourceVBNET;
        private System.Windows.Forms.ToolStripMenuItem mnSourceSWS;
        private System.Windows.Forms.ToolStripMenuItem mnSourceCode;
        private System.Windows.Forms.ToolStripMenuItem mnSourceHTML;
        private System.Windows.Forms.ToolStripMenuItem mnSourceHTMLTABLE;
        private System.Windows.Forms.ToolStripMenuItem mnSourceUBB;
        private System.Windows.Forms.ToolStripMenuItem mnSourceHtml2Text;
        private System.Windows.Forms.ToolStripMenuItem mnSourceWeb;
        private System.Windows.Forms.ToolStripMenuItem mnSourceText;
        private System.Windows.Forms.ToolStripMenuItem mnSourceRemoveSpace;
        private System.Windows.Forms.ToolStripMenuItem mnSourceKeywords;
        private System.Windows.Forms.ToolStripMenuItem mnSourcePinyin;
        private System.Windows.Forms.ToolStripMenuItem mnSourceMD5;
        private System.Windows.Forms.ToolStripMenuItem mnSourceBASE64;
        private System.Windows.Forms.ToolStripMenuItem mnSourceTexts;
        private System.Windows.Forms.ToolStripMenuItem mnSourceSP;
        private System.Windows.Forms.ToolStripMenuItem mnSourceSharpClass;
        private System.Windows.Forms.ToolStripMenuItem mnSourceASPX;
        private System.Windows.Forms.ToolStripMenuItem mnSourcePageVB;
        private System.Windows.Forms.ToolStripMenuItem mnSourceSQL;
        private System.Windows.Forms.ToolStripMenuItem mnSourceFORTRAN77;
        private System.Windows.Forms.ToolStripMenuItem mnSourceClass;
        private System.Windows.Forms.ToolStripMenuItem mnSourceFlow;
        private System.Windows.Forms.ToolStripMenuItem mnSourceProgram;
        private System.Windows.Forms.ToolStripMenuItem mnSourceFormat;
        private System.Windows.Forms.ToolStripMenuItem mnSourceMonitor;
        private System.Windows.Forms.ToolStripMenuItem mnSourceSearch;
        private System.Windows.Forms.ToolStripMenuItem mnSourceTimer;
        private System.Windows.Forms.ToolStripMenuItem mnSourceTools;
        private System.Windows.Forms.ToolStripMenuItem mnSourceHelp;
        private System.Windows.Forms.ToolStripMenuItem mnSourceDrareren;
        private System.Windows.Forms.ToolStripMenuItem mnSourceHome;
        private System.Windows.Forms.ToolStripMenuItem mnSourceDoke;
        private System.Windows.Forms.ToolStripMenuItem mnSource50018;
        private System.Windows.Forms.ToolStripMenuItem mnSourceAbout;
        private System.Windows.Forms.MenuStrip menuStrip2;
        private System.Windows.Forms.ToolStripMenuItem mnTranslateSource;
        private System.Windows.Forms.MenuStrip menuStrip3;
        private System.Windows.Forms.ToolStripMenuItem mnResultSaveAs;
        private System.Windows.Forms.ToolStripMenuItem mnResultSource;
        private System.Windows.Forms.MenuStrip menuStrip4;
        private System.Windows.Forms.ToolStripMenuItem mnFlowSaveAs;
        private System.Windows.Forms.ToolStripMenuItem mnFlowZoomIn;
        private System.Windows.Forms.ToolStripMenuItem mnFlowZoomOut;
        private System.Windows.Forms.ToolStripMenuItem mnFlowZoomAll;
        private System.Windows.Forms.ToolStripMenuItem mnFlowSource;
        private System.Windows.Forms.MenuStrip menuStrip5;
        private System.Windows.Forms.ToolStripMenuItem mnMonitorTranslate;
        private System.Windows.Forms.MenuStrip menuStrip6;
        private System.Windows.Forms.ToolStripMenuItem mnPageWelcome;
        private System.Windows.Forms.ToolStripMenuItem mnPageSource;
        private System.Windows.Forms.ToolStripMenuItem mnPageResult;
        private System.Windows.Forms.ToolStripMenuItem mnPageClass;
        private System.Windows.Forms.ToolStripMenuItem mnPageMonitor;
        private System.Windows.Forms.ToolStripMenuItem mnPageSearch;
        private System.Windows.Forms.ToolStripMenuItem mnPageTimer;
        private System.Windows.Forms.ToolStripMenuItem mnPagePassword;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbNow;
        private System.Windows.Forms.PictureBox slide00;
        private System.Windows.Forms.PictureBox slide01;
        private System.Windows.Forms.PictureBox slide02;
        private System.Windows.Forms.PictureBox slide03;
        private System.Windows.Forms.PictureBox slide04;
        private System.Windows.Forms.PictureBox slide05;
        private System.Windows.Forms.PictureBox slide06;
        private System.Windows.Forms.PictureBox slide07;
        private System.Windows.Forms.PictureBox slide08;
        private System.Windows.Forms.PictureBox slide09;
        private System.Windows.Forms.PictureBox slide10;
        private System.Windows.Forms.PictureBox slide11;
        private System.Windows.Forms.PictureBox slide12;
        private System.Windows.Forms.TextBox txtSource;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtTranslate;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox txtResult;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.PictureBox grfFlow;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtClassName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtClassParent;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbClassDatatype;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbClassArray;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtFieldName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtFieldSummary;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.Button btClassFieldAdd;
        private System.Windows.Forms.Button btClassCreate;
        private System.Windows.Forms.Button btClassImport;
        private System.Windows.Forms.ListView vwFields;
        private System.Windows.Forms.ColumnHeader vwFieldsColumn1;
        private System.Windows.Forms.ColumnHeader vwFieldsColumn2;
        private System.Windows.Forms.ColumnHeader vwFieldsColumn3;
        private System.Windows.Forms.ColumnHeader vwFieldsColumn4;
        private System.Windows.Forms.ColumnHeader vwFieldsColumn5;
        private System.Windows.Forms.ColumnHeader vwFieldsColumn6;
        private System.Windows.Forms.ColumnHeader vwFieldsColumn7;
        private System.Windows.Forms.ColumnHeader vwFieldsColumn8;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Button btSearch;
        private System.Windows.Forms.ListView vwLogs;
        private System.Windows.Forms.ColumnHeader vwLogsColumn1;
        private System.Windows.Forms.ColumnHeader vwLogsColumn2;
        private System.Windows.Forms.ColumnHeader vwLogsColumn3;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.TextBox txtQuery;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.RadioButton rdSearchLocal;
        private System.Windows.Forms.RadioButton rdSearchIntranet;
        private System.Windows.Forms.RadioButton rdSearchGoogle;
        private System.Windows.Forms.RadioButton rdSearchBaidu;
        private System.Windows.Forms.LinkLabel linkLabel3;
        private System.Windows.Forms.Label lbPath;
        private System.Windows.Forms.Label lbLucene;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtEvent;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DateTimePicker dateTimePicker3;
        private System.Windows.Forms.ComboBox cbTimerHour;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbTimerMinute;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.RadioButton rdTimerYear;
        private System.Windows.Forms.RadioButton rdTimerSeason;
        private System.Windows.Forms.RadioButton rdTimerMonth;
        private System.Windows.Forms.RadioButton rdTimerWeek;
        private System.Windows.Forms.RadioButton rdTimerDay;
        private System.Windows.Forms.RadioButton rdTimerHour;
        private System.Windows.Forms.RadioButton rdTimerOne;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.ListView vwTimer;
        private System.Windows.Forms.ColumnHeader vwTimerColumn1;
        private System.Windows.Forms.ColumnHeader vwTimerColumn2;
        private System.Windows.Forms.ColumnHeader vwTimerColumn3;
        private System.Windows.Forms.ListView vwPasswords;
        private System.Windows.Forms.ColumnHeader vwPasswordsColumn1;
        private System.Windows.Forms.ColumnHeader vwPasswordsColumn2;
        private System.Windows.Forms.Timer tmForm;
        private System.Windows.Forms.Timer tmMonitor;
        private System.Windows.Forms.Timer tmFlow;
        private System.Windows.Forms.Timer tmShow;
        private System.Windows.Forms.Timer tmLucene;
        private System.Windows.Forms.Timer tmHistory;
        private System.Windows.Forms.Timer tmDemo;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
