/*
 * Menu handlers pick a pair of format names, run the text from SourceString through TransferIt and
 * put the result in txtTranslate. button2_Click either searches a local Lucene index or opens a
 * web search in the browser. tmLucene_Tick feeds that index in two alternating steps: IndexCatalog
 * walks directories popped from dumpPaths and queues matching files on dumpFiles, and IndexMaker
 * adds queued files to the index in batches. The sets indexPaths, indexFiles and luceneFiles
 * record what has been seen and indexed, and are saved to and loaded from config files under
 * PathConfig. IndexFileExtLoad has to fill indexExtensions before any crawl, or no file passes the
 * extension check. The rest draws a code flow chart into a bitmap, zooms and saves it, folds and
 * unfolds panels, and runs a slide show.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.IO;
using System.Drawing.Imaging;
using System.Management;
using Microsoft.Win32;

namespace DRAREREN
{
    public partial class Form1 : Form
    {
        private void mnSourceFORTRAN77_Click(object sender, EventArgs e)
        {
            // TransferIt takes no format arguments and reads both fields, so each handler sets the
            // pair before calling it.
            TransferSource = "fortran77";
            TransferDestination = "c#";
            // For fortran77 the text passed in is not used: TransferIt reads SourceString again
            // itself.
            txtTranslate.Text = TransferIt(SourceString());
            tabControl1.SelectedIndex = 2;
        }

        private void mnSourceKeywords_Click(object sender, EventArgs e)
        {
            TransferSource = "text";
            // The keyword output is the PureKeywords result followed by the Text2Text result of
            // the same input.
            TransferDestination = "keyword";
            txtTranslate.Text = TransferIt(SourceString());
            tabControl1.SelectedIndex = 2;
        }

        private void mnSourceSP_Click(object sender, EventArgs e)
        {
            TransferSource      = "sql";
            // The sql branch parses SourceString afresh, so the argument built here only comes
            // back if an exception is caught.
            TransferDestination = "sp";
            txtTranslate.Text   = TransferIt(SourceString());
            tabControl1.SelectedIndex = 2;
        }

        private void mnSourceASPX_Click(object sender, EventArgs e)
        {
            TransferSource = "sql";
            TransferDestination = "aspx";
            txtTranslate.Text = TransferIt(SourceString());
            tabControl1.SelectedIndex = 2;
        }

        private void mnSourcePageVB_Click(object sender, EventArgs e)
        {
            TransferSource = "sql";
            TransferDestination = "vb.net";
            txtTranslate.Text = TransferIt(SourceString());
            tabControl1.SelectedIndex = 2;
        }

        private void mnSourceSharpClass_Click(object sender, EventArgs e)
        {
            TransferSource = "sql";
            TransferDestination = "c#";
            txtTranslate.Text = TransferIt(SourceString());
            tabControl1.SelectedIndex = 2;
        }

        private void mnSourceHtml2Text_Click(object sender, EventArgs e)
        {
            // TransferIt writes the title, the body and every link, each after a label line.
            TransferSource      = "html";
            TransferDestination = "text";
            txtTranslate.Text   = TransferIt(SourceString());
            tabControl1.SelectedIndex = 2;
            
        }

        private void mnSourceRemoveSpace_Click(object sender, EventArgs e)
        {
            TransferSource = "text";
            // The "space" case is worked inline in TransferIt and needs no helper object.
            TransferDestination = "space";
            txtTranslate.Text = TransferIt(SourceString());
            tabControl1.SelectedIndex = 2;
        }

        /// <summary>
        /// Chooses a converter from TransferSource and TransferDestination and returns its output.
        /// A pair that matches no case, such as "sql" with "keyword", falls through every test and
        /// returns src unchanged. Any exception is shown in a message box and also returns src, so
        /// the caller always gets a string to display.
        /// </summary>
        private string TransferIt(string src)
        {
            try
            {
                // An unknown destination here leaves the switch, fails every later test and ends
                // at the final return of src.
                if (TransferSource == "text")
                {
                    switch (TransferDestination)
                    {
                        case "html": return TextTransfer.Text2Html(true, src);
                        case "c#": return TextTransfer.Text2Function(true, src);
                        case "javascript": return TextTransfer.Text2Javascript(true, src);
                        case "asp": return TextTransfer.Text2ASP(true, src);
                        case "aspx": return TextTransfer.Text2ASPX(true, src);
                        case "jsp": return TextTransfer.Text2JSP(true, src);
                        case "php": return TextTransfer.Text2PHP(true, src);
                        case "perl": return TextTransfer.Text2Perl(true, src);
                        case "sws": return TextTransfer.Text2SWS(true, src);
                        case "html.table": return TextTransfer.Text2Table(true, src);
                        case "vb.net": return TextTransfer.Text2VBNET(true, src);
                        // Unlike the cases above, the hash and encoding cases take no flag
                        // argument.
                        case "md5": return TextTransfer.Text2MD5(src);
                        case "base64": return TextTransfer.Text2BASE64(src);
                        case "keyword": return Keywords.PureKeywords(src) + TextTransfer.Text2Text(src);
                        case "pinyin": return Pinyin.Convert(src);
                        case "text": return TextTransfer.Text2Text(src);
                        // Reformats text line by line. For example "\tif{x}" becomes "      if{",
                        // "x}" and a final empty line, and the empty line is dropped when the text
                        // is rebuilt.
                        case "space":
                            // Tabs are turned into spaces before the split on spaces, so a line
                            // with a leading tab gets an empty first token and keeps its indent.
                            src = src.Replace("\t", "      ");
                            // Putting a newline after every brace gives each brace the end of its
                            // own line.
                            src = src.Replace("{", "{\n");
                            src = src.Replace("}", "}\n");

                            string[] sst = src.Split('\n');
                            for (int i = 0; i < sst.Length; i++)
                            {
                                if (sst[i].Length > 0)
                                {
                                    string[] sub = sst[i].Split(' ');
                                    // num keeps only the digits and '@' characters of the first
                                    // token, so it equals the token only when the token holds
                                    // nothing else.
                                    string num = System.Text.RegularExpressions.Regex.Replace(sub[0], @"[^\d@]", "");
                                    // Strips a leading line number. When the first space-separated
                                    // token holds only digits or '@', that token and the one
                                    // character after it are removed, so "10 x = 1" becomes "x =
                                    // 1". A line that starts with a space has an empty first
                                    // token, which is no number, so it keeps its indent. A line
                                    // that is nothing but the number becomes empty.
                                    if (num != "" && num == sub[0]) sst[i] = num.Length < sst[i].Length ? sst[i].Substring(num.Length + 1) : "";
                                }
                            }
                            // The lines are joined again, and any line that is empty or all
                            // whitespace after stripping is left out.
                            StringBuilder sb = new StringBuilder();
                            for (int i = 0; i < sst.Length; i++)
                            {
                                if (sst[i].Trim() != "") sb.AppendLine(sst[i]);
                            }
                            return sb.ToString();
                    }
                }

                if (TransferSource == "sql")
                {
                    switch (TransferDestination)
                    {
                        // Each SQL output is made by a new object: Execute parses the SQL text,
                        // then ToString or ToVB renders the result.
                        case "sp":
                            { 
                                SQLProcedure SP = new SQLProcedure();
                                SP.Execute(SourceString());
                                return SP.ToString();
                            }
                        case "c#":
                            {
                                SQLEntity entity = new SQLEntity();
                                entity.Execute(SourceString());
                                return entity.ToString();
                            }
                        case "vb.net":
                            {
                                // The vb.net and aspx outputs both come from SQLPage and differ
                                // only in the rendering call.
                                SQLPage page = new SQLPage();
                                page.Execute(SourceString());
                                return page.ToVB();
                            }
                        case "aspx":
                            {
                                SQLPage page = new SQLPage();
                                page.Execute(SourceString());
                                return page.ToString();
                            }
                    }
                }

                if ((TransferSource == "ubb") && (TransferDestination == "html"))
                {
                      // This converter and the text converters are the only ones that work on src
                      // itself.
                      return UBBTransfer.ToHtml(src); 
                }

                if ((TransferSource == "fortran77") && (TransferDestination == "c#"))
                {
                    // The number passed to Execute is used as it stands; the Fortran text is read
                    // from SourceString.
                    Fortran77_C F = new Fortran77_C();
                    return F.Execute(100, SourceString());
                }

                if ((TransferSource == "html") && (TransferDestination == "text"))
                    {
                        HtmlFetcher HF = new HtmlFetcher();
                        HF.Execute(SourceString());
                        StringBuilder text = new StringBuilder(); 
                        text.AppendLine("标题:" + HF.cTitle);
                        text.AppendLine("文本:");
                        text.AppendLine(HF.cMemo);
                        text.AppendLine("链接:");
                        // Each link is cast to string, so an element of another type throws, and
                        // the catch then shows the message and returns src.
                        System.Collections.ArrayList links = HF.Links;
                        for (int i = 0; i < links.Count; i++)
                        {
                            text.AppendLine((string)links[i]);
                        }
                        return text.ToString();
                    }
                
            }
            catch (Exception exc)
            { MessageBox.Show(exc.Message); return src; }

            // Reached only when no branch matched the format pair.
            return src;
        }


        /// <summary>
        /// Places the search controls. Mode 0 gives the larger layout with the path and index
        /// status labels shown and the result list hidden. Any other value moves the controls into
        /// a compact row at the top and shows listBox1 below it.
        /// </summary>
        private void SearchPosition(int mode)
        {
            if (mode == 0)
            {
                // 配置模式
                pictureBox3.Left = 164;
                pictureBox3.Top = 118;
                txtQuery.Left = 104;
                txtQuery.Top = 195;
                txtQuery.Width = 365;
                button2.Left = 469;
                button2.Top = 194;
                rdSearchLocal.Left = 104;
                rdSearchLocal.Top = 227;
                rdSearchIntranet.Left = 184;
                rdSearchIntranet.Top = 227;
                rdSearchGoogle.Left = 261;
                rdSearchGoogle.Top = 227;
                rdSearchBaidu.Left = 326;
                rdSearchBaidu.Top = 227;
                linkLabel3.Left = 102;
                linkLabel3.Top = 257;
                lbPath.Visible = true;
                lbLucene.Visible = true;
                listBox1.Visible = false;
            }
            else
            {
                // 搜索模式
                pictureBox3.Left = 6;
                pictureBox3.Top = 6;
                txtQuery.Left = 248;
                txtQuery.Top = 27;
                txtQuery.Width = 280;
                button2.Left = 528;
                button2.Top = 26;
                rdSearchLocal.Left = 250;
                rdSearchLocal.Top = 11;
                rdSearchIntranet.Left = 310;
                rdSearchIntranet.Top = 11;
                rdSearchGoogle.Left = 387;
                rdSearchGoogle.Top = 11;
                rdSearchBaidu.Left = 453;
                rdSearchBaidu.Top = 11;
                linkLabel3.Left = 6;
                linkLabel3.Top = 56;
                lbPath.Visible = false;
                lbLucene.Visible = false;

                // 搜索结果放这里
                listBox1.Visible = true;
                listBox1.Left = 8;
                listBox1.Top = 75;
                listBox1.ItemHeight = 22;
            }
        }


        /// <summary>
        /// Runs the search for the option chosen in the radio buttons. It is also called from
        /// txtQuery_KeyUp when Enter is pressed.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (rdSearchLocal.Checked)
            {
                // The layout changes before the index is checked, so the compact layout also shows
                // when there is no index yet.
                SearchPosition(1);

                // PathLucene is joined to the file name with no separator, so it must already end
                // with one for the segments file to be found.
                if (System.IO.Directory.Exists(PathLucene) && System.IO.File.Exists(PathLucene + "segments"))
                    {
                        #region 本地

                        Lucene.Net.Search.IndexSearcher searcher = null;
                        try
                        {
                            DateTime dt1 = DateTime.Now;

                            searcher = new Lucene.Net.Search.IndexSearcher(PathLucene);
                            Lucene.Net.Analysis.Analyzer analyzer = new Lucene.Net.Analysis.Standard.StandardAnalyzer();
                            Lucene.Net.Search.Hits hits = null;
                            // Splitting on single spaces decides the path. "class -lucene" gives
                            // two tokens and a boolean query, while "window*" gives one token and
                            // goes through the query parser.
                            string[] sst=txtQuery.Text.Split(' ');

                            if (sst.Length>1)
                            {
                                // Each token becomes an exact lowercase term on the contents
                                // field. Tokens are not analysed, and the empty tokens made by
                                // doubled spaces are skipped.
                                Lucene.Net.Search.BooleanQuery bQuery = new Lucene.Net.Search.BooleanQuery();
                                foreach (string t in sst)
                                    if (t.Trim() != "")
                                    {
                                        // Replace removes every hyphen, not only the leading one,
                                        // so "-foo-bar" excludes the term "foobar".
                                        if (t.StartsWith("-"))
                                        {
                                            Lucene.Net.Search.TermQuery tQuery = new Lucene.Net.Search.TermQuery(new Lucene.Net.Index.Term("contents", t.Replace("-", "").ToLower()));
                                            bQuery.Add(tQuery, Lucene.Net.Search.BooleanClause.Occur.MUST_NOT);
                                        }
                                        else
                                        {
                                            Lucene.Net.Search.TermQuery tQuery = new Lucene.Net.Search.TermQuery(new Lucene.Net.Index.Term("contents", t.ToLower()));
                                            bQuery.Add(tQuery, Lucene.Net.Search.BooleanClause.Occur.MUST);
                                        }
                                    }
                                hits = searcher.Search(bQuery);
                            }
                            else
                            {
                                // A single token is parsed by QueryParser with the same
                                // StandardAnalyzer IndexMaker uses, so the query syntax and
                                // wildcards apply.
                                Lucene.Net.QueryParsers.QueryParser queryParser = new Lucene.Net.QueryParsers.QueryParser("contents", analyzer);
                                Lucene.Net.Search.Query query = queryParser.Parse(txtQuery.Text.ToLower());
                                hits = searcher.Search(query);
                            }

                            // The time covers opening the searcher, building the query and
                            // searching, not filling the list.
                            TimeSpan ts = DateTime.Now - dt1;

                            listBox1.Items.Clear();

                            // The first item is always a summary line, which is why the
                            // double-click handler ignores index 0.
                            if (hits.Length() > 0)
                            {
                                listBox1.Items.Add("搜索到" + hits.Length().ToString() + "个代码,共用时：" + ((int)ts.TotalMilliseconds).ToString() + "毫秒, 双击可打开文件所在目录.");
                                if (hits.Length() > 100) listBox1.Items.Add("如您觉得搜索结果太多，可增加过滤项比如：class -> class -lucene 即可减少搜索结果.");

                                // Every hit is listed, however many there are, by the stored
                                // filename field.
                                for (int i = 0; i < hits.Length(); i++)
                                {
                                    Lucene.Net.Documents.Document doc = hits.Doc(i);
                                    listBox1.Items.Add(doc.Get("filename"));
                                }
                            }
                            else
                            {
                                listBox1.Items.Add("没有[" + txtQuery.Text + "]搜索结果!");
                                listBox1.Items.Add("1.您可以在" + txtQuery.Text + "之后输入*，再次搜索...");
                                listBox1.Items.Add("2.您可以缩短" + txtQuery.Text + "并加上*，比如windows -> window*，再次搜索...");
                            }

                            // Closing the searcher here on success frees the index files before
                            // the next search or indexing batch.
                            searcher.Close();
                        }
                        catch (Exception exc)
                        {
                            // A query the parser rejects lands here: the index files are let go.
                            if (searcher != null) searcher.Close();
                            MessageBox.Show(exc.Message);
                        }
                        #endregion
                    }
                    else
                    {
                        // Shown when no index has been built yet, with the list cleared first.
                        listBox1.Items.Clear();
                        listBox1.Items.Add("没有代码供您搜索,苦丁茶还没有搜集任何代码呢，请稍候...");
                        return;
                    }
            }
            else
            {
                string src = txtQuery.Text;
                // Two encodings are made because the Google URL takes the UTF-8 form and the Baidu
                // URL takes the GB2312 form.
                string keyurl=System.Web.HttpUtility.UrlEncode(src);
                string keyurl2 = System.Web.HttpUtility.UrlEncode(src, Encoding.GetEncoding("GB2312"));

                if (rdSearchGoogle.Checked)
                {
                    string url = "http://www.google.com.hk/search?hl=zh-CN&source=hp&q=" + keyurl + "&meta=&aq=f&aqi=&aql=&oq=&gs_rfai=";
                    // Process.Start with a URL opens it in the default browser.
                    System.Diagnostics.Process.Start(url);
                }
                if (rdSearchBaidu.Checked)
                {
                    string url = "http://www.baidu.com/s?wd=" + keyurl2;
                    System.Diagnostics.Process.Start(url);
                }
                if (rdSearchIntranet.Checked)
                {
                    // This option opens a fixed address and does not pass the query text.
                    string url = "http://www.codesearch.example";
                    System.Diagnostics.Process.Start(url);
                }
            }
        }

        // 说明：索引FileExt.config文件，放允许被编制的文件后缀名
        //       索引FileIndex.config文件，放被编制索引的文件名
        //       索引PathIndex.config文件，放代码监视和收藏的目录

        #region 编制索引
        private void IndexFileExtLoad()
        {
            // Writes a default extension list when the file is missing, then reads the file back,
            // so the first run and later runs load it the same way. Lines that are blank, start
            // with "//" or don't start with "*." are ignored.
            string s = PathConfig + "/FileExt.config";

            if (!System.IO.File.Exists(s))
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("//允许被编制到索引的文件后缀名列表");
                sb.AppendLine("*.txt");
                sb.AppendLine("*.cs");
                sb.AppendLine("*.c");
                sb.AppendLine("*.cpp");
                sb.AppendLine("*.hpp");
                sb.AppendLine("*.h");
                sb.AppendLine("*.pas");
                sb.AppendLine("*.inc");
                sb.AppendLine("*.php");
                sb.AppendLine("*.js");
                sb.AppendLine("*.java");
                sb.AppendLine("*.jsp");
                sb.AppendLine("*.asp");
                sb.AppendLine("*.vb");
                sb.AppendLine("*.aspx");
                sb.AppendLine("*.for");
                sb.AppendLine("*.perl");
                System.IO.File.WriteAllText(s, sb.ToString(), encoder);
            }

            if (System.IO.File.Exists(s))
                try
                {
                    string[] lines = System.IO.File.ReadAllLines(s, encoder);

                    foreach (string line in lines)
                        if (line.Trim() != "")
                            if (!(line.StartsWith("//")))
                                if (line.StartsWith("*."))
                                {
                                    // Lowercasing comes before the replace, so "*.CS" is stored as
                                    // the key ".cs".
                                    string ext = line.ToLower().Replace("*.", ".");
                                    indexExtensions.Add(ext, ext);
                                }
                }
                catch (Exception exc)
                { MessageBox.Show(exc.Message); }
        }

        /// <summary>
        /// Keys are stored lowercase with a leading dot, so a caller must pass a lowercased
        /// extension such as F.Extension.ToLower().
        /// </summary>
        private bool IndexFileExtOk(string ext)
        {
            if (indexExtensions[ext] != null) return true;
            return false;
        }

        /// <summary>
        /// Adds at most 100 queued files to the Lucene index per call and records each one in
        /// luceneFiles. It returns at once when nothing is queued, so the timer may call it on
        /// every index tick.
        /// </summary>
        private void IndexMaker()
        {
            if (dumpFiles.Count == 0) return;

            Lucene.Net.Index.IndexWriter writer = null;
            string F = null;
            try
            {
                Lucene.Net.Analysis.Analyzer analyzer = new Lucene.Net.Analysis.Standard.StandardAnalyzer();
                bool create = true;
                // A new index is created only when the segments file is missing. Otherwise
                // documents are appended to the existing index.
                if (System.IO.File.Exists(PathLucene + "segments")) create = false;
                writer = new Lucene.Net.Index.IndexWriter(PathLucene, analyzer, create);

                int count = 0;
                // Only added documents count toward the 100. Files that are gone or already
                // indexed are popped without counting, so one call can drain many of them. For
                // example, 250 new files take three index ticks.
                while (count < 100 && dumpFiles.Count > 0)
                {
                    F = dumpFiles.Pop();
                    if(System.IO.File.Exists(F))
                    if (luceneFiles[F] == null)
                    {
                        Lucene.Net.Documents.Document doc = new Lucene.Net.Documents.Document();
                        // The file name is stored so search results can show it. Contents are
                        // indexed lowercase but not stored, which keeps the index small.
                        doc.Add(new Lucene.Net.Documents.Field("filename", F, Lucene.Net.Documents.Field.Store.YES, Lucene.Net.Documents.Field.Index.TOKENIZED));
                        string content = System.IO.File.ReadAllText(F, encoder).ToLower();

                        doc.Add(new Lucene.Net.Documents.Field("contents", content, Lucene.Net.Documents.Field.Store.NO, Lucene.Net.Documents.Field.Index.TOKENIZED));
                        writer.AddDocument(doc);
                        // luceneFiles is saved to FileLucene.config after the batch, so files
                        // indexed in this session are skipped after a restart.
                        luceneFiles.Add(F, F);
                        count++;
                    }
                }
                writer.Optimize();
                writer.Close();
                // The list is rewritten only when the batch added something.
                if (count > 0) IndexFileLuceneSave();
            }
            catch (Exception exc)
            {
                // A file that cannot be read ends the batch: the writer is still closed, so the
                // index keeps what was added and its lock is free for the next batch, and the file
                // is taken off the crawled list, so the next crawl of its folder queues it again.
                if (writer != null) try { writer.Close(); } catch { }
                if (F != null && luceneFiles[F] == null) { indexFiles.Remove(F); IndexFileSave(); }
                IndexFileLuceneSave();
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Scans one directory level. It queues subdirectories for later ticks and queues new files
        /// with allowed extensions. Returns false for a missing, empty or unreadable directory so
        /// the caller moves on to the next path.
        /// </summary>
        private bool IndexCatalog(string path)
        {
            if (!(System.IO.Directory.Exists(path))) return false;

            System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(path);
            int count = 0;
            // A directory that can't be listed throws UnauthorizedAccessException, which leaves
            // count at 0 and makes the method return false.
            try { count = dir.GetDirectories().Length + dir.GetFiles("*.*").Length; }
            catch (UnauthorizedAccessException) { }
            if (count == 0) return false;

            foreach (System.IO.DirectoryInfo D in dir.GetDirectories())
            { 
                // Paths are compared in lowercase by substring, so "c:\templates\x" is skipped as
                // well as "c:\template". Folders whose own name starts with '{' are skipped too.
                string X=D.FullName.ToLower();
                if (X.Contains("\\template")) X = "";
                if (X.Contains("\\system volume information")) X = "";
                if (X.Contains("\\temporary internet files")) X = "";
                if (D.Name.StartsWith("{")) X = "";
                if (X.Contains("\\recycler")) X = "";
                if (X!="")
                {
                    // A directory already in indexPaths is still pushed onto dumpPaths, so it is
                    // scanned again. Its files are not queued again, because indexFiles already
                    // holds them.
                    if (indexPaths[X] == null) indexPaths.Add(X, X);
                    dumpPaths.Push(X);
                }
            }
            
            // Full paths are stored in lowercase, so FileIndex.config and the queue hold lowercase
            // paths, and later lookups have to lowercase as well.
            foreach (System.IO.FileInfo F in dir.GetFiles("*.*"))
            {
                if (IndexFileExtOk(F.Extension.ToLower()))
                if (indexFiles[F.FullName.ToLower()]==null)
                {
                    indexFiles.Add(F.FullName.ToLower(), F.FullName.ToLower());
                    dumpFiles.Push(F.FullName.ToLower());
                }
            }
            return true;
        }

        /// <summary>
        /// Rewrites FileIndex.config with every entry of indexFiles, one path per line.
        /// </summary>
        private void IndexFileSave()
        {
            string s = PathConfig + "/FileIndex.config";

            try
            {
                StringBuilder sb = new StringBuilder();

                foreach (System.Collections.DictionaryEntry de in indexFiles)
                {
                    string V = (string)de.Value;
                    sb.AppendLine(V);
                }
                System.IO.File.WriteAllText(s, sb.ToString(), encoder);
            }
            catch (Exception exc)
            { MessageBox.Show(exc.Message); }
        }

        /// <summary>
        /// Loads the saved file list into indexFiles as written. The file holds the lowercase paths
        /// that IndexFileSave wrote, so the lines match IndexCatalog's lookups. Nothing is queued
        /// here: these files count as already seen.
        /// </summary>
        private void IndexFileLoad()
        {
            string s = PathConfig + "/FileIndex.config";
            if (System.IO.File.Exists(s))
                try
                {
                    string[] lines = System.IO.File.ReadAllLines(s, encoder);

                    foreach (string line in lines)
                        if (line.Trim() != "")
                            if (!(line.StartsWith("//")))
                            {
                                indexFiles.Add(line, line);
                            }
                }
                catch (Exception exc)
                { MessageBox.Show(exc.Message); }
        }

        /// <summary>
        /// Rewrites FileLucene.config with every path in luceneFiles. IndexMaker uses this set to
        /// skip files it has already added.
        /// </summary>
        private void IndexFileLuceneSave()
        {
            string s = PathConfig + "/FileLucene.config";
            StringBuilder sb = new StringBuilder();

            try
            {
                foreach (System.Collections.DictionaryEntry de in luceneFiles)
                {
                    string V = (string)de.Value;
                    sb.AppendLine(V);
                }
                System.IO.File.WriteAllText(s, sb.ToString(), encoder);
            }
            catch (Exception exc)
            { MessageBox.Show(exc.Message); }
        }

        /// <summary>
        /// Loads FileLucene.config into luceneFiles. A path listed twice is added only once.
        /// </summary>
        private void IndexFileLuceneLoad()
        {
            string s = PathConfig + "/FileLucene.config";
            if (System.IO.File.Exists(s))
                try
                {
                    string[] lines = System.IO.File.ReadAllLines(s, encoder);

                    foreach (string line in lines)
                        if (line.Trim() != "")
                            if (!(line.StartsWith("//")))
                                if (luceneFiles[line] == null)
                                {
                                    luceneFiles.Add(line, line);
                                }
                }
                catch (Exception exc)
                { MessageBox.Show(exc.Message); }
        }

        /// <summary>
        /// Rewrites PathIndex.config with every directory in indexPaths.
        /// </summary>
        private void IndexPathSave()
        {
            string s = PathConfig + "/PathIndex.config";

            try
            {
                StringBuilder sb = new StringBuilder();

                foreach (System.Collections.DictionaryEntry de in indexPaths)
                {
                    string V = (string)de.Value;
                    sb.AppendLine(V);
                }
                System.IO.File.WriteAllText(s, sb.ToString(), encoder);
            }
            catch (Exception exc)
            { MessageBox.Show(exc.Message); }
        }

        /// <summary>
        /// Loads the saved directories. Each line is also pushed onto dumpPaths, so every stored
        /// directory is crawled again after a restart and new files in it get queued.
        /// </summary>
        private void IndexPathLoad()
        {
            string s = PathConfig + "/PathIndex.config";
            if (System.IO.File.Exists(s))
                try
                {
                    string[] lines = System.IO.File.ReadAllLines(s, encoder);

                    foreach (string line in lines)
                        if (line.Trim() != "")
                            if (!(line.StartsWith("//")))
                            {
                                if (indexPaths[line] == null) indexPaths.Add(line, line);
                                dumpPaths.Push(line);
                            }
                }
                catch (Exception exc)
                { MessageBox.Show(exc.Message); }
        }

        private void tmLucene_Tick(object sender, EventArgs e)
        {
            // rand.Next() is never negative, so the remainder is 0 or 1, and each tick picks
            // crawling or indexing with even odds.
            int index = rand.Next() % 2;
            switch (index)
            {
                case 0:
                    // Pops directories until one scans with a result, then saves both lists and
                    // stops for this tick. Directories that return false are dropped without a
                    // save, and an empty stack does nothing.
                    while (dumpPaths.Count > 0)
                    {
                        string PATH = dumpPaths.Pop();
                        lbPath.Text = "Browsing " + PATH + " ...";
                        if (IndexCatalog(PATH))
                        {
                            IndexPathSave();
                            IndexFileSave();
                            break;
                        }
                    }
                    break;
                case 1:
                    lbPath.Text = "Building index of sourcecodes ...";
                    IndexMaker();
                    break;
            }
            // The status line is refreshed on every tick, whichever branch ran.
            lbLucene.Text = "苦丁茶搜集" + indexPaths.Count.ToString() + "目录"
                                          + indexFiles.Count.ToString() + "文件("
                                          + luceneFiles.Count.ToString() + "可搜索)";
        }
        #endregion

        private void listBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Opens an Explorer window with the double-clicked file selected.
            if (listBox1.SelectedItems.Count > 0)
            {
                // Index 0 holds the summary line, not a file name. Other message lines fail the
                // file check below and get the not-found message.
                if (listBox1.SelectedIndex == 0) return; // 说明文本

                string F = listBox1.Items[listBox1.SelectedIndex].ToString();
                if (System.IO.File.Exists(F))
                {
                    System.Diagnostics.Process process = new System.Diagnostics.Process();
                    process.StartInfo.FileName = "explorer.exe";
                    // The path is quoted so that spaces in it survive as a single argument.
                    process.StartInfo.Arguments = "/select,\"" + F + "\"";
                    process.Start();
                    return;
                }
                MessageBox.Show("文件不存在! " + F);
            }

        }

        private void txtQuery_KeyUp(object sender, KeyEventArgs e)
        {
            // Key value 13 is Enter, which runs the same search as the button.
            if (e.KeyValue == 13)
            { button2_Click(sender, e); return; }
        }

        /// <summary>
        /// Draws a flow chart of the source text on the tab page at index 4. The run ends silently
        /// when the value derived from LicenseString doesn't match the fixed string, when the text
        /// is blank, or when the language is neither pascal nor c#.
        /// </summary>
        private void mnSourceFlow_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 4;
            // 判断使用权限
            Timer_Password timerpswd = new Timer_Password();
            timerpswd.Password = LicenseString;
            if (timerpswd.XMD5 != "a0399cfca8ba7273c73c1b72c87c6051") return;

            string src = SourceString();
            if (src.Trim() == "") return;

            // 绘制图面.
            try
            {
                TreeView tvu = null;
                List<CodeFlow_Block> BLOCKS = null;


                WindowFinder WF = new WindowFinder();
                // WindowFilename picks the language pipeline. Any value other than "pascal" or
                // "c#" leaves tvu null, and the run ends at the null check below.
                string filter = WF.WindowFilename();

                if (filter == "pascal")
                {
                    // Both language pipelines call the same five methods in the same order. The
                    // text after Publish is shown in txtResult, and the tree built from
                    // BlocksBuilding is passed to BlocksConstruct, which fills Blocks.
                    Pascal_CodeFlow PCF = new Pascal_CodeFlow();
                    src = PCF.RemoveMarks(src);
                    src = PCF.RemoveStrings(src);
                    src = PCF.Publish(src);
                    txtResult.Text = src;
                    string build = PCF.BlocksBuilding(src);
                    tvu = PCF.Blocks2Treeview(build);
                    PCF.BlocksConstruct(src, tvu);
                    BLOCKS = PCF.Blocks;
                }

                if (filter == "c#")
                {
                    CSharp_CodeFlow CCF = new CSharp_CodeFlow();
                    src = CCF.RemoveMarks(src);
                    src = CCF.RemoveStrings(src);
                    src = CCF.Publish(src);
                    txtResult.Text = src;
                    string build = CCF.BlocksBuilding(src);
                    tvu = CCF.Blocks2Treeview(build);
                    CCF.BlocksConstruct(src, tvu);
                    BLOCKS = CCF.Blocks;
                }

                // The licence test is made again before any drawing happens.
                timerpswd.Password = LicenseString;
                if (timerpswd.XMD5 != "a0399cfca8ba7273c73c1b72c87c6051") return;

                if (tvu == null) return;
                if (BLOCKS == null) return;

                CodeFlow_Diagram cfdia = new CodeFlow_Diagram();
                // rect is the chart's bounding box. Its X can be nonzero, so Paint is later
                // shifted by Lf minus rect.X to put the left edge at Lf.
                Rectangle rect = cfdia.PanelsBuilding(tvu, BLOCKS);

                int Lf = 40;
                int Tp = 20;
                // The width is at least 360 so the caption line below has room. For example, a 200
                // by 300 box gives a 440 by 360 picture.
                if (rect.Width < 360) rect.Width = 360; 

                // The picture gets a 40-pixel margin on each side, 40 at the bottom for the
                // caption, and 20 at the top.
                grfFlow.Width = rect.Width + Lf + Lf;
                grfFlow.Height = rect.Height + Lf + Tp;

                // 填充背景
                Bitmap bitmap = new Bitmap(grfFlow.Width, grfFlow.Height);
                Graphics g = Graphics.FromImage(bitmap);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                g.FillRectangle(new SolidBrush(Color.White), 0, 0, grfFlow.Width - 1, grfFlow.Height - 1);

                // One background stamp is drawn per 2000 square pixels. A 440 by 360 picture gets
                // 79 of them.
                int cnt=(grfFlow.Width*grfFlow.Height)/2000;

                for (int i = 0; i < cnt; i++)
                {
                    int x = rand.Next() % grfFlow.Width;
                    // y stays at least 20 pixels above the caption area. The stamp is drawn at y,
                    // because adding Tp and taking 20 cancel out, and x starts 60 pixels to the
                    // left so stamps can run off the left edge.
                    int y = rand.Next() % (grfFlow.Height-Tp-20);

                    int green = rand.Next() % 48;
                    int blue = rand.Next() % 48;
                    // Each channel is 255 minus at most 47, which keeps the stamps pale on the
                    // white background.
                    int red = rand.Next() % 48;

                    using (Font font = new Font("Arial", 9))
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(255 - red, 255 - green, 255 - blue)))
                        g.DrawString(LicenseString, font, brush, x - 60, y + Tp - 20);
                }

                g.DrawRectangle(new Pen(Color.Gray, 1), 0, 0, grfFlow.Width - 1, grfFlow.Height - 1);
                // The rule sits 40 pixels above the bottom, and the timestamp caption is written
                // just under it.
                g.DrawLine(new Pen(Color.Black, 1), new Point(Lf, grfFlow.Height - Lf), new Point(grfFlow.Width - Lf, grfFlow.Height - Lf));
                g.DrawString("示例代码工作室 " + DateTime.Now.ToString("yyyy年MM月dd日HH点mm分"), new Font("Arial", 7), new SolidBrush(Color.FromArgb(128, 128, 128)), Lf, grfFlow.Height - Lf + 2);
                cfdia.Paint(g, Lf + -rect.X, Tp);
                g.Dispose();

                // The picture drawn before is let go once the new one is shown.
                Image before = grfFlow.Image;
                grfFlow.Image = bitmap;
                // Assigning the new image first means the picture box never points at a disposed
                // image.
                if (before != null) before.Dispose();

                // OriginalSize stores the drawn size so Zoom All can restore it.
                OriginalSize.Width = bitmap.Width;
                OriginalSize.Height = bitmap.Height;
            }
            catch (Exception exc)
            { MessageBox.Show(exc.Message); }
        }

        /// <summary>
        /// Shows a save dialog for the current chart. Nothing happens when no chart has been drawn.
        /// </summary>
        private void mnFlowSaveAs_Click(object sender, EventArgs e)
        {
            if (grfFlow.Image == null) return;
            string ST = "Gif图片(*.gif)|*.gif|JPEG文件(*.jpg)|*.jpg|Windows图像文件(*.bmp)|*.bmp|PNG文件(*.png)|*.png";
            saveFileDialog1.Filter = ST;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The picture is written in the format its file name's extension names, PNG else.
                string ext = Path.GetExtension(saveFileDialog1.FileName).ToLower();
                grfFlow.Image.Save(saveFileDialog1.FileName, ext == ".gif" ? ImageFormat.Gif : ext == ".jpg" ? ImageFormat.Jpeg : ext == ".bmp" ? ImageFormat.Bmp : ImageFormat.Png);
            }
        }

        /// <summary>
        /// Shrinks by a fifth with integer division, and only while the picture is larger than
        /// panel10 in width or height. For example, a width of 440 becomes 352.
        /// </summary>
        private void mnFlowZoomOut_Click(object sender, EventArgs e)
        {
            if ((grfFlow.Width > panel10.Width) || (grfFlow.Height > panel10.Height))
            {
                grfFlow.Width -= grfFlow.Width/5;
                grfFlow.Height -= grfFlow.Height/5;
            }
        }

        private void mnFlowZoomIn_Click(object sender, EventArgs e)
        {
            // Grows by a fifth with integer division, so zooming is not exactly reversible: 440
            // becomes 528, and zooming out then gives 423.
            grfFlow.Width += grfFlow.Width/5;
            grfFlow.Height += grfFlow.Height/5;
        }

        private void mnFlowZoomAll_Click(object sender, EventArgs e)
        {
            // Restores the size recorded when the chart was last drawn.
            grfFlow.Width = OriginalSize.Width;
            grfFlow.Height = OriginalSize.Height;
        }

        /// <summary>
        /// Registers the running executable under the machine-wide Run key so it starts with
        /// Windows. The key is created when it is missing, and the handle is closed in the finally
        /// block whether or not the write succeeded.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            #region 将Windows自启动
            string exePath = Application.ExecutablePath;
            RegistryKey reg = null;
            try
            {
                if (!File.Exists(exePath))
                {
                    throw new Exception("该文件不存在!");
                }
                String name = "Elvitra Drareren"; //key名,可用软件名称命名
                // Opening the key with true asks for write access, which SetValue needs.
                reg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
                if (reg == null)
                    reg = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
                reg.SetValue(name, exePath);
                MessageBox.Show("苦丁茶软件自动启动设置成功!");
            }
            catch (Exception e1)
            {
                // A user without administrative rights may not open the key: the failure is shown,
                // as the other handlers show theirs, and the program goes on.
                MessageBox.Show(e1.Message);
            }
            finally
            {
                if (reg != null)
                    reg.Close();
            }
            #endregion
        }

        /// <summary>
        /// Moving the mouse over a folded panel unfolds it to 29 pixels. Clicking the matching
        /// control below folds it back to 6.
        /// </summary>
        private void panel2_MouseMove(object sender, MouseEventArgs e)
        {
            if (panel2.Height < 29) panel2.Height = 29;
        }

        private void panel5_MouseMove(object sender, MouseEventArgs e)
        {
            if (panel5.Height < 29) panel5.Height = 29;
        }

        private void panel7_MouseMove(object sender, MouseEventArgs e)
        {
            if (panel7.Height < 29) panel7.Height = 29;
        }

        private void panel9_MouseMove(object sender, MouseEventArgs e)
        {
            if (panel9.Height < 29) panel9.Height = 29;
        }

        private void grfFlow_MouseClick(object sender, MouseEventArgs e)
        {
            // panel9 belongs to the chart, and folding it on a click gives the picture more room.
            if (panel9.Height > 6) panel9.Height = 6;
        }

        private void txtResult_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking txtResult folds panel7.
            if (panel7.Height > 6) panel7.Height = 6;
        }

        private void txtTranslate_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking txtTranslate folds panel5.
            if (panel5.Height > 6) panel5.Height = 6;
        }

        private void txtSource_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking txtSource folds panel2.
            if (panel2.Height > 6) panel2.Height = 6;
        }

        /// <summary>
        /// Shows the slide for index modulo 13 and then points SlideIndex at the next slide. Index
        /// 0 shows slide12 and index n shows the slide numbered n-1, so Slide(3) shows slide02 and
        /// leaves SlideIndex at 4 for the next tick.
        /// </summary>
        private void Slide(int index)
        {
            SlideIndex = index % 13;
            if (SlideIndex == 0) pictureBox2.Image = slide12.Image;
            if (SlideIndex == 1) pictureBox2.Image = slide00.Image;
            if (SlideIndex == 2) pictureBox2.Image = slide01.Image;
            if (SlideIndex == 3) pictureBox2.Image = slide02.Image;
            if (SlideIndex == 4) pictureBox2.Image = slide03.Image;
            if (SlideIndex == 5) pictureBox2.Image = slide04.Image;
            if (SlideIndex == 6) pictureBox2.Image = slide05.Image;
            if (SlideIndex == 7) pictureBox2.Image = slide06.Image;
            if (SlideIndex == 8) pictureBox2.Image = slide07.Image;
            if (SlideIndex == 9) pictureBox2.Image = slide08.Image;
            if (SlideIndex == 10) pictureBox2.Image = slide09.Image;
            if (SlideIndex == 11) pictureBox2.Image = slide10.Image;
            if (SlideIndex == 12) pictureBox2.Image = slide11.Image;
            SlideIndex += 1;
            SlideIndex %= 13;
        }


        private void tmDemo_Tick(object sender, EventArgs e)
        {
            // Each tick shows the slide SlideIndex points to and moves it on by one, wrapping from
            // 12 back to 0.
            Slide(SlideIndex);
        }

        /// <summary>
        /// Hovering jumps the slide show. The timer then goes on from the slide after the one
        /// shown.
        /// </summary>
        private void label24_MouseHover(object sender, EventArgs e) { Slide(0); }

        private void label25_MouseHover(object sender, EventArgs e) { Slide(3); }

        private void label26_MouseHover(object sender, EventArgs e) { Slide(6); }

        private void label27_MouseHover(object sender, EventArgs e) { Slide(5); }

        private void label28_MouseHover(object sender, EventArgs e) { Slide(2); }

        private void label29_MouseHover(object sender, EventArgs e) { Slide(4); }
    
    }
}
