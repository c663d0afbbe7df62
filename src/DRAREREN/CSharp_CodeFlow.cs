/*
 * Turns C# source text into a flat list of flow-chart blocks through a chain of text passes.
 * RemoveMarks moves trailing comments onto their own lines. RemoveStrings wraps the code in
 * start_diagram/stop_diagram, swaps literals for numbered placeholders and braces one-line control
 * bodies. Publish re-indents each statement by the depth of open control statements, three spaces
 * a level, and records which input lines hold code. BlocksBuilding reads that indentation to emit
 * indented "#BLOCK TYPE begin end" lines, Blocks2Treeview nests them into a TreeView, and
 * BlocksConstruct restores the literals and turns each node into a CodeFlow_Block in Blocks. State
 * carries between calls: RemoveStrings fills the placeholder list that BlocksConstruct reads, and
 * Publish fills the code-line list that BlocksBuilding and BlocksConstruct read, so those calls
 * must come after the ones that fill them.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace DRAREREN
{
    /// <summary>
    /// CSharp_CodeFlow 的摘要说明。
    /// </summary>
    public class CSharp_CodeFlow
    {
        /// <summary>
        /// The comment markers are tested only at the start of a trimmed or space-stripped line, or
        /// at its end, so a block comment is recognized only when it opens a line, and it runs to
        /// the first later line that ends with the closing marker.
        /// </summary>
        private static string _Blockmark_Begin = "/*";
        private static string _Blockmark_End = "*/";
        private static string _Linemark = "//";

        /// <summary>
        /// Any line that starts with "#" after trimming, such as #region, is copied through every
        /// pass as a muted line and never becomes a block.
        /// </summary>
        private static string _Regionmark = "#";

        /// <summary>
        /// Each literal runs from its quote to the next quote that no backslash escapes, so two
        /// literals on one line stay two, with the code between them left as code.
        /// </summary>
        private static string _Regstr_String = "\"(\\\\.|[^\"\\\\])*\"";
        /// <summary>
        /// Same shape as the string pattern, for single-quoted literals; it runs after string
        /// literals are already replaced, so a quote inside a string is no longer seen here.
        /// </summary>
        private static string _Regstr_Char = "'(\\\\.|[^'\\\\])*'";

        /// <summary>
        /// Each list begins and ends with a comma and is searched for "," + word + ",", so only a
        /// whole entry matches: "if" finds ",if," while "i" finds nothing. BlocksBuilding uses this
        /// list to name a block, and a first word outside it makes an ASSIGN block.
        /// </summary>
        private static string _Keywords = ",start_diagram,end_diagram,if,else,elseif,for,foreach,do,while,switch,case,default,try,catch,finally,break,continue,return,{,},using,";
        /// <summary>
        /// Only tokens in this list are lowercased by _String_Keywords_Lower, so a source "IF" or
        /// "Return" token becomes "if" or "return" and later exact comparisons match.
        /// </summary>
        private static string _Keywords_CSharp = ",if,else,elseif,for,foreach,do,while,switch,case,default,try,catch,finally,break,continue,return,{,},using,";
        /// <summary>
        /// _Block_EndLine tests first words against this list: a starting line whose first word is
        /// here is a control line, and a same-level line starting with one of these ends the
        /// current block before it.
        /// </summary>
        private static string _Keywords_Block = ",start_diagram,end_diagram,if,else,elseif,for,foreach,do,while,switch,case,default,try,catch,finally,using,break,continue,return,{,},";

        /// <summary>
        /// Literal texts in the order found; entry n is the text behind placeholder
        /// _string_index_n_ with n padded to three digits. Nothing here clears it, so a second
        /// RemoveStrings call continues the numbering from the last entry.
        /// </summary>
        private ArrayList _strReplaces;
        /// <summary>
        /// Positions, in the text split by Publish, of lines that hold code; rebuilt on each
        /// Publish call and read by _Block_EndLine and _Line_IsValid, which compare them with line
        /// positions in the texts given to BlocksBuilding and BlocksConstruct.
        /// </summary>
        private ArrayList _validLines;
        /// <summary>
        /// Filled by _BlockNodes and only appended to, so a second BlocksConstruct call adds to the
        /// earlier results.
        /// </summary>
        private List<CodeFlow_Block> _blockInfos;

        /// <summary>
        /// Lines of the text given to BlocksConstruct with literals restored; _BlockNodes takes
        /// block text from them by the zero-based positions held in each node.
        /// </summary>
        private string[] _SourceLines;

        /// <summary>
        /// One indent level. _Publish_Space_Length must equal its length, because _Line_Space and
        /// Blocks2Treeview divide whitespace counts by it to get levels.
        /// </summary>
        private string _Publish_Space = "   ";
        private int _Publish_Space_Length = 3;

        public CSharp_CodeFlow()
        {
            this._strReplaces = new ArrayList();
            this._validLines = new ArrayList();
            this._blockInfos = new List<CodeFlow_Block>();
        }

        /// <summary>
        /// Returns the list field itself, so callers see later additions and can change it.
        /// </summary>
        public List<CodeFlow_Block> Blocks
        {
            get
            {
                return this._blockInfos;
            }
        }

        /// <summary>
        /// Moves trailing comments onto their own line, ahead of the code.
        /// </summary>
        public string RemoveMarks(string src)
        {
            // Splitting on '\n' leaves '\r' on CRLF input, which is removed from the working copy;
            // muted lines are copied from dotline untouched, while split lines are written from
            // the trimmed text and lose their indentation.
            string[] lines = src.Split('\n');
            bool inBlock = false;

            StringBuilder bld = new StringBuilder();

            for (int i = 0; i < lines.Length; i++)
            {
                string dotline = lines[i];

                // trim
                string text = lines[i].Trim();
                text = text.Replace("\t", " ");
                text = text.Replace("\r", "");

                // space and trim
                string spaces = text.Replace(" ", "").ToLower();

                // spaces drops every space after tabs became spaces, so a line of only spaces or
                // tabs counts as blank and is written as an empty line.
                if (spaces.Length < 1)
                {
                    // empty line
                    bld.AppendLine("");
                    continue;
                }

                if (text.StartsWith(_Linemark))
                {
                    // muted line
                    bld.AppendLine(dotline);
                    continue;
                }

                if (text.StartsWith(_Regionmark))
                {
                    // muted line
                    bld.AppendLine(dotline);
                    continue;
                }

                // inblock detected.		
                if (spaces.StartsWith(_Blockmark_Begin))
                {
                    inBlock = true;
                }

                // remove ignore
                if (inBlock)
                {
                    if (spaces.EndsWith(_Blockmark_End))
                    {
                        inBlock = false;
                    }
                    // muted line
                    bld.AppendLine(dotline);
                    continue;
                }
                else
                {
                    if (text.Contains(_Blockmark_Begin) && text.EndsWith(_Blockmark_End))
                    {
                        // 1. /* xxx */
                        string end = text.Substring(text.LastIndexOf(_Blockmark_Begin));
                        string code = text.Substring(0, text.LastIndexOf(_Blockmark_Begin));

                        bld.AppendLine(end);
                        bld.AppendLine(code);
                        continue;
                    }

                    // The comment starts at the first "//" outside string and char literals, so
                    // an address in a literal stays in the code.
                    int mark = Regex.Replace(text, _Regstr_String + "|" + _Regstr_Char, m => new string(' ', m.Length)).IndexOf(_Linemark);
                    // Literals were blanked with spaces of equal length, so mark is a valid
                    // position in text too: for s = "a//b"; // c the mark is 12, giving "// c" and
                    // then s = "a//b"; as the code line.
                    if (mark >= 0)
                    {
                        // 2. xxx // xxxxx
                        string end = text.Substring(mark);
                        string code = text.Substring(0, mark);

                        bld.AppendLine(end);
                        bld.AppendLine(code);
                        continue;
                    }

                    // set block
                    bld.AppendLine(dotline);
                    continue;
                }
            }
            return bld.ToString();
        }

        /// <summary>
        /// Matches are collected before any replacement. Each match is stored and every occurrence
        /// of its text replaced, so a literal written twice is covered everywhere by the
        /// placeholder of its first match. With three entries already stored, the next literal
        /// becomes _string_index_003_.
        /// </summary>
        private string _String_Replace(string src)
        {
            // string mark
            Regex regex = new Regex(_Regstr_String, RegexOptions.IgnoreCase);
            MatchCollection mc = regex.Matches(src);

            foreach (Match match in mc)
            {
                string marked = match.Groups[0].Value;

                this._strReplaces.Add(marked);
                // The closing underscore keeps placeholders distinct once indexes pass three
                // digits: _string_index_100_ is not part of _string_index_1000_.
                src = src.Replace(marked, "_string_index_" + string.Format("{0:D3}", this._strReplaces.Count - 1) + "_");
            }
            return src;
        }

        /// <summary>
        /// Runs after _String_Replace and shares its list and numbering, so _String_Rebuild
        /// restores string and char literals in one pass.
        /// </summary>
        private string _String_Char_Replace(string src)
        {
            Regex regex = new Regex(_Regstr_Char, RegexOptions.IgnoreCase);
            MatchCollection mc = regex.Matches(src);

            foreach (Match match in mc)
            {
                string marked = match.Groups[0].Value;

                this._strReplaces.Add(marked);
                src = src.Replace(marked, "_string_index_" + string.Format("{0:D3}", this._strReplaces.Count - 1) + "_");
            }
            return src;
        }

        /// <summary>
        /// Replaces placeholders in index order with the stored literal text; a placeholder whose
        /// number is beyond the list is left as it is.
        /// </summary>
        private string _String_Rebuild(string src)
        {
            for (int i = 0; i < this._strReplaces.Count; i++)
            {
                string marked = (string)this._strReplaces[i];
                src = src.Replace("_string_index_" + string.Format("{0:D3}", i) + "_", marked);
            }
            return src;
        }

        /// <summary>
        /// Splitting on single spaces yields empty tokens for runs of spaces; these are dropped, so
        /// runs collapse to one space and each kept token is followed by a space. Only a whole
        /// token is matched: "IF (a)" becomes "if (a) " but "IF(a)" stays as written.
        /// </summary>
        private string _String_Keywords_Lower(string src)
        {
            string[] tokens = src.Split(' ');
            StringBuilder rslt = new StringBuilder();
            foreach (string t in tokens)
            {
                string lwr = t.ToLower();
                if (lwr.Length > 0)
                {
                    if (_Keywords_CSharp.Contains("," + lwr + ","))
                    {
                        rslt.Append(lwr + " ");
                    }
                    else
                    {
                        rslt.Append(t + " ");
                    }
                }
            }
            return rslt.ToString();
        }

        /// <summary>
        /// Wraps the source in start_diagram/stop_diagram, replaces string literals by placeholders,
        /// lowers keywords and splits single-line control statements into braced blocks.
        /// </summary>
        public string RemoveStrings(string src)
        {
            string[] lines = src.Split('\n');

            StringBuilder bld = new StringBuilder();
            // These two lines open the diagram and its outer brace; the matching "}" and
            // "stop_diagram" are added after the loop.
            bld.AppendLine("start_diagram");
            bld.AppendLine("{");

            bool inBlock = false;

            for (int i = 0; i < lines.Length; i++)
            {
                // trim line
                string line = lines[i].Trim();
                line = line.Replace("\t", " ");
                line = line.Replace("\r", "");
                // One pass only halves runs of spaces; for code lines _String_Keywords_Lower
                // collapses what remains.
                line = line.Replace("  ", " ");

                // removed line
                string removed = line.Replace(" ", "");

                if (removed.Length < 1)
                {
                    // empty line
                    bld.AppendLine("");
                    continue;
                }

                if (line.StartsWith(_Linemark))
                {
                    // muted line
                    bld.AppendLine(line);
                    continue;
                }

                if (line.StartsWith(_Regionmark))
                {
                    // muted line
                    bld.AppendLine(line);
                    continue;
                }

                // inblock detected.		
                if (removed.StartsWith(_Blockmark_Begin))
                {
                    //C/C++ code comment
                    inBlock = true;
                }

                // Lines inside a block comment are copied without literal or keyword changes.
                if (inBlock)
                {
                    if (removed.EndsWith(_Blockmark_End))
                    {
                        inBlock = false;
                    }
                    // muted line
                    bld.AppendLine(line);
                }
                else
                {
                    // String radical
                    line = this._String_Replace(line);
                    line = this._String_Char_Replace(line);

                    line = this._String_Keywords_Lower(line);

                    // Joined after lowering, so "Else If" also becomes "elseif"; the join needs
                    // exactly one space between the words, which _String_Keywords_Lower provides.
                    line = line.Replace("else if", "elseif");

                    // Lines ending in ";" whose CSharp_LineBlock style is not ASSIGN get a brace
                    // block inserted after their first balanced parentheses by _Line_NoneEnter.
                    if (removed.EndsWith(";"))
                    {
                        // statement
                        CSharp_LineBlock xLine = new CSharp_LineBlock();
                        xLine.Statement = line;
                        if (xLine.Style != CSharp_LineStyle.ASSIGN) {
                            line = this._Line_NoneEnter(line);
                        }
                    }
                    bld.AppendLine(line);
                }
            }

            bld.AppendLine("}");

            bld.AppendLine("stop_diagram");

            // Splitting again turns the "\n" inserted by _Line_NoneEnter into separate lines; each
            // line is trimmed and blank ones dropped, so the output holds one trimmed statement,
            // brace or comment per line.
            lines = bld.ToString().Split('\n');
            bld.Remove(0, bld.Length);
            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i].Trim() != "") bld.AppendLine(lines[i].Trim());
            }

            return bld.ToString();
        }

        /// <summary>
        /// Detects the closing line of a do-while by a first token "while" and a last token ";";
        /// _Line_NoneEnter returns such lines unchanged so they are not given a body.
        /// </summary>
        private bool _Line_IsDoWhile(string src)
        {
            ArrayList arr = LineTokener.Token(src);
            if (arr[0].ToString().ToLower() == "while" && arr[arr.Count - 1].ToString() == ";") return true;
            return false;
        }

        private string _Line_NoneEnter(string src)
        {
            if (_Line_IsDoWhile(src))
            {
                return src;
            }

            // bracket_mark starts at -1 so it returns to -1 exactly when the first parenthesis
            // group closes, and kbracket_mark then keeps later groups from adding braces. For if
            // (a) x = f(b); the "(" gives 0, the ")" gives -1 and appends ")\n{\n", the f(b) pair
            // goes 0 and -1 with no insert, and "\n}" is appended at the end.
            int kbracket_mark = 0;
            int bracket_mark = -1;

            StringBuilder result = new StringBuilder();

            for (int i = 0; i < src.Length; i++)
            {
                string cs = src.Substring(i, 1);

                if (cs == "(")
                {
                    bracket_mark++;
                    result.Append(cs);
                    continue;
                }

                if (cs == ")")
                {
                    bracket_mark--;

                    // i > 0 ignores a ")" in the first position.
                    if (i > 0 && bracket_mark < 0 && kbracket_mark == 0)
                    {
                        result.Append(cs);
                        result.Append("\n{\n");
                        kbracket_mark++;
                        continue;
                    }
                }

                result.Append(cs);
            }

            // The closing brace is added only when an opening one was inserted, so a line with no
            // parentheses comes back unchanged.
            if (kbracket_mark > 0)
            {
                result.Append("\n}");
            }

            return result.ToString();
        }

        /// <summary>
        /// Builds len indent units: 2 gives six spaces, and zero or a negative count gives an empty
        /// string.
        /// </summary>
        private string _Line_SpaceIt(int len)
        {
            string spc = "";
            for (int i = 0; i < len; i++)
            {
                spc += _Publish_Space;
            }
            return spc;
        }

        /// <returns>space count</returns>
        private int _Line_Space(string src)
        {
            // Counts whitespace trimmed from both ends, not just leading, and divides by the unit
            // length with integer division: seven leading spaces give level 2.
            return (src.Length - src.Trim().Length) / this._Publish_Space_Length;
        }

        /// <summary>
        /// 去除空格，制表符
        /// </summary>
        private string _Line_Pured(string src)
        {
            string pure = src.Replace("\r", "").Replace("\t", " ").Trim().ToLower();
            return pure;
        }

        /// <summary>
        /// Indent depth for Publish is the number of stack entries whose style is IF or later;
        /// other entries on the stack add nothing.
        /// </summary>
        private int _Line_StackSpace(Stack<CSharp_LineBlock> stack)
        {
            int len = 0;
            System.Collections.IEnumerator arr = stack.GetEnumerator();
            while (arr.MoveNext())
            {
                CSharp_LineBlock o = (CSharp_LineBlock)arr.Current;
                // Styles from IF on mark control statements; only these add one indent level,
                // plain lines on the stack add none.
                if (o.Style >= CSharp_LineStyle.IF) // control statement
                {
                    len++;
                }
            }

            return len;
        }

        /// <summary>
        /// ToArray lists the stack from the top down, so this returns the style of the nearest IF,
        /// ELSEIF, CASE or SWITCH entry, or NONE when there is none.
        /// </summary>
        private CSharp_LineStyle _Line_LastOfElse(Stack<CSharp_LineBlock> stack)
        {
            foreach (CSharp_LineBlock xLine in stack.ToArray())
            {
                if (xLine.Style == CSharp_LineStyle.IF || xLine.Style == CSharp_LineStyle.ELSEIF || xLine.Style == CSharp_LineStyle.CASE || xLine.Style == CSharp_LineStyle.SWITCH) return xLine.Style;
            }
            return CSharp_LineStyle.NONE;
        }

        public string Publish(string src)
        {
            string[] lines = src.Split('\n');

            // The stack holds open constructs: control statements, "{" lines and recent plain
            // statements. Depth is read from it before each line is classified, so a line is
            // indented by what was opened above it.
            Stack<CSharp_LineBlock> stack = new Stack<CSharp_LineBlock>();
            this._validLines.Clear();

            StringBuilder xResult = new StringBuilder();

            bool inBlock = false;
            int xLineNumber = 0;

            for (int i = 0; i < lines.Length; i++)
            {
                // trim line
                string line = lines[i].Trim();
                line = line.Replace("\r", "");

                // removed line
                string removed = line.Replace(" ", "");

                int stackSpaces = _Line_StackSpace(stack);

                // Comment and directive lines are indented to the current depth but never touch
                // the stack or the line counters.
                if (line.StartsWith(_Linemark))
                {
                    // muted line
                    xResult.AppendLine(_Line_SpaceIt(stackSpaces) + line);
                    continue;
                }

                if (line.StartsWith(_Regionmark))
                {
                    // muted line
                    xResult.AppendLine(_Line_SpaceIt(stackSpaces) + line);
                    continue;
                }

                // inblock detected.		
                if (removed.StartsWith(_Blockmark_Begin))
                {
                    //C/C++ code comment
                    inBlock = true;
                }

                if (inBlock)
                {
                    if (removed.EndsWith(_Blockmark_End))
                    {
                        inBlock = false;
                    }
                    // muted line
                    xResult.AppendLine(_Line_SpaceIt(stackSpaces) + line);
                    continue;
                }

                // Blank lines are left out of the output and of _validLines.
                if (removed.Length < 1)
                {
                    // empty line
                    continue;
                }

                // Stores the input position i, while xLineNumber counts code lines only, so two
                // code lines with comments between them still count as consecutive.
                this._validLines.Add(i); //has code.
                CSharp_LineBlock xLine = new CSharp_LineBlock();
                xLine.Statement = line;
                xLine.LineNumber = xLineNumber;

                // Update Space. Just for Publish

                // pop last line when {
                if (xLine.Style == CSharp_LineStyle.BEGIN)
                {
                    if (stack.Count > 0)
                    {
                        CSharp_LineBlock opeek = stack.Peek();
                        if (opeek.Style >= CSharp_LineStyle.IF) // control statement
                        {
                            opeek.LinesFollowed = 0;
                            stackSpaces--;
                        }
                    }
                }

                // case and default pop back to the nearest switch, dropping the previous label and
                // anything opened under it, so each label is indented by the depth down to its
                // switch whatever the previous case opened.
                if ((xLine.Style == CSharp_LineStyle.CASE) || (xLine.Style == CSharp_LineStyle.DEFAULT))
                {
                    // case align
                    while (stack.Count > 0)
                    {
                        CSharp_LineBlock opeek = stack.Peek();
                        if (opeek.Style == CSharp_LineStyle.SWITCH) break;
                        stack.Pop();
                    }
                    stackSpaces = _Line_StackSpace(stack);
                }

                // A "}" pops entries down to and including the nearest "{", then pops one more,
                // the statement that owned the brace, and prints at the remaining depth; for a
                // stack of for, "{" and a plain line all three go. The loop stops early, keeping
                // entries, at one whose ExpectFirst is END.
                if (xLine.Style == CSharp_LineStyle.END)
                {
                    // fetch
                    while (stack.Count > 0)
                    {
                        CSharp_LineBlock xLine_ = stack.Peek();
                        if (xLine_.Style == CSharp_LineStyle.BEGIN)
                        {
                            stack.Pop();
                            break;
                        }
                        else if (xLine_.ExpectFirst == CSharp_LineStyle.END)
                        {
                            // } remove break
                            break;
                        }
                        else
                        {
                            stack.Pop();
                        }
                    }

                    // }
                    if (stack.Count > 0)
                    {
                        stack.Pop();
                    }

                    stackSpaces = _Line_StackSpace(stack);
                }

                lines[i] = _Line_SpaceIt(stackSpaces) + line;

                // publish
                xResult.AppendLine(_Line_SpaceIt(stackSpaces) + line);

                // Control statements always go on the stack; other lines go on when the stack is
                // empty or by the rules below.
                if (xLine.Style >= CSharp_LineStyle.IF) // control statement
                {
                    stack.Push(xLine);
                }
                else if (stack.Count == 0)
                {
                    stack.Push(xLine);
                }
                else
                {
                    CSharp_LineBlock xOld = stack.Peek();

                    // set followed
                    if (xLine.LineNumber == xOld.LineNumber + 1 && xLine.Style != CSharp_LineStyle.BEGIN)
                    {
                        if (xOld.Style == CSharp_LineStyle.IF ||
                            xOld.Style == CSharp_LineStyle.ELSEIF ||
                            xOld.Style == CSharp_LineStyle.ELSE ||
                            xOld.Style == CSharp_LineStyle.FOR ||
                            xOld.Style == CSharp_LineStyle.FOREACH ||
                            xOld.Style == CSharp_LineStyle.WHILE
                            )
                        {
                            xOld.LinesFollowed = 1;
                        }
                    }

                    // Pops consecutive top entries marked 1; the first unmarked entry stops the
                    // loop.
                    if (xOld.LinesFollowed == 1)
                    {
                        // silent pop if needed.
                        while (stack.Count > 0)
                        {
                            CSharp_LineBlock opeek = stack.Peek();
                            if (opeek.LinesFollowed != 1)
                            {
                                break;
                            }
                            stack.Pop();
                        }
                    }

                    // Two assignments in a row keep only the first on the stack, so a run of
                    // assignments is one entry; xOld was read before any pop, so this tests the
                    // line that was on top.
                    if (xLine.Style != CSharp_LineStyle.ASSIGN || xOld.Style != CSharp_LineStyle.ASSIGN)
                    {
                        stack.Push(xLine);
                    }
                }

                xLineNumber++;

            }

            return xResult.ToString();
        }

        /// <summary>
        /// Returns the last line index of the block starting at start, judged by Publish
        /// indentation: deeper lines and "{" lines belong to the block, and the first later code
        /// line at the same or a lower level decides the end. Lines are visited in the order
        /// Publish recorded them, which is ascending.
        /// </summary>
        private int _Block_EndLine(string[] plines, int start)
        {
            int currentSpace = _Line_Space(plines[start]);

            using (LineCompiler compiler = new LineCompiler())
            {
                compiler.Statement = plines[start];
                string firstword = compiler.First;
                // A plain starting line can absorb following same-level plain lines, while a
                // control line ends at its first same-level follower.
                string target = "set line";

                if (_Keywords_Block.Contains("," + firstword + ","))
                {
                    target = "control line";
                }

                for (int i = 0; i < this._validLines.Count; i++)
                {
                    int lineIndex = (int)this._validLines[i];
                    // A recorded position beyond this text ends the search with -1, as does
                    // running out of recorded lines.
                    if (lineIndex >= plines.Length) return -1;

                    if (lineIndex > start)
                    {
                        // filter
                        compiler.Statement = _Line_Pured(plines[lineIndex]);
                        if (compiler.First != "{" && _Line_Space(plines[lineIndex]) <= currentSpace)
                        {
                            // A shallower line means the block closed on the line before it.
                            if (_Line_Space(plines[lineIndex]) < currentSpace)
                            {
                                return lineIndex - 1;
                            }
                            else
                            {
                                // A same-level closing while ...; of a do loop or a "}" belongs to
                                // the block and ends it on that very line.
                                if (compiler.First == "while" && compiler.Last == ";")
                                {
                                    return lineIndex;
                                }

                                if (compiler.Pure == "}")
                                {
                                    return lineIndex;
                                }

                                // A same-level line starting with a block keyword begins a new
                                // block, so the current one ends just before it; a plain line
                                // after a plain start falls through and the search goes on,
                                // merging the two.
                                if (_Keywords_Block.Contains("," + compiler.First + ",")) // switch ~ case statement
                                {
                                    return lineIndex - 1;
                                }

                                if (target == "control line")
                                {
                                    return lineIndex - 1;
                                }
                            }
                        }
                    }
                }
                return -1;
            }
        }

        public string BlocksBuilding(string src)
        {
            using (LineCompiler compiler = new LineCompiler())
            {
                // Each code line that starts a block yields "#BLOCK TYPE begin end", indented like
                // the source line, with one-based positions padded to four digits: an if at index
                // 3 ending at index 6 gives "#BLOCK IF 0004 0007".
                string[] lines = src.Split('\n');

                StringBuilder bld = new StringBuilder();

                bool inBlock = false;

                for (int i = 0; i < lines.Length; i++)
                {
                    // trim line
                    string line = lines[i].Trim();
                    line = line.Replace("\r", "");

                    // removed line
                    string removed = line.Replace(" ", "");

                    if (line.StartsWith(_Linemark))
                    {
                        continue;
                    }

                    if (line.StartsWith(_Regionmark))
                    {
                        continue;
                    }

                    // inblock detected.		
                    if (removed.StartsWith(_Blockmark_Begin))
                    {
                        //C/C++ code comment
                        inBlock = true;
                    }

                    if (inBlock)
                    {
                        if (removed.EndsWith(_Blockmark_End))
                        {
                            inBlock = false;
                        }
                        continue;
                    }


                    if (removed.Length < 1)
                    {
                        // empty line
                        continue;
                    }

                    if (removed == "{")
                    {
                        continue;
                    }

                    if (removed == "}")
                    {
                        continue;
                    }

                    // A do loop's closing while ...; belongs to the block starting with do, so it
                    // never starts a block of its own.
                    if (removed.StartsWith("while") && removed.EndsWith(";"))
                    {
                        continue;
                    }

                    // endline
                    int endline = this._Block_EndLine(lines, i);

                    if (endline >= 0)
                    {
                        // block found
                        compiler.Statement = line;
                        string kType = compiler.First;

                        // A first word outside _Keywords names an ASSIGN block; start_diagram and
                        // stop_diagram are then renamed START and STOP.
                        if (!_Keywords.Contains("," + compiler.First + ","))
                        {
                            kType = "assign";
                        }

                        if (compiler.First == "start_diagram")
                        {
                            kType = "start";
                        }

                        if (compiler.First == "stop_diagram")
                        {
                            kType = "stop";
                        }

                        // slotting
                        bld.Append(_Line_SpaceIt(_Line_Space(lines[i])));
                        bld.Append("#BLOCK ");
                        bld.Append(kType.ToUpper() + " ");
                        bld.Append(string.Format("{0:D4}", (i + 1)) + " ");
                        bld.AppendLine(string.Format("{0:D4}", (endline + 1)));

                        // Plain blocks skip to their end line, so a merged run of statements is
                        // one block; keyword blocks do not skip, so lines inside them become their
                        // own deeper-indented blocks and nest under them in the tree.
                        if (!_Keywords.Contains("," + compiler.First + ","))
                        {
                            // step to endline
                            i = endline;
                        }
                    }
                    else
                    {
                        // With no end found, the block is closed past the last line (lines.Length
                        // + 1) and building stops, so no later line becomes a block.
                        compiler.Statement = line;
                        string kType = compiler.First;

                        if (!_Keywords.Contains("," + compiler.First + ","))
                        {
                            kType = "assign";
                        }

                        if (compiler.First == "start_diagram")
                        {
                            kType = "start";
                        }

                        if (compiler.First == "stop_diagram")
                        {
                            kType = "stop";
                        }

                        // slotting
                        bld.Append(_Line_SpaceIt(_Line_Space(lines[i])));
                        bld.Append("#BLOCK ");
                        bld.Append(kType.ToUpper() + " ");
                        bld.Append(string.Format("{0:D4}", (i + 1)) + " ");
                        bld.AppendLine(string.Format("{0:D4}", (lines.Length + 1)));
                        break;
                    }

                }
                return bld.ToString();
            }
        }

        #region mask off

        /// <summary>
        /// A null parent adds a top-level node to the view.
        /// </summary>
        private TreeNode _Node_Add(TreeView view, TreeNode parent, string text)
        {
            if (parent != null)
            {
                TreeNode node = parent.Nodes.Add(text);
                return node;
            }
            else
            {
                TreeNode node = view.Nodes.Add(text);
                return node;
            }
        }

        public TreeView Blocks2Treeview(string src)
        {
            TreeView tree = new TreeView();

            if (src.Trim().Length < 1) return tree;

            string[] lines = src.Split('\n');
            int lastSpaces = 0;

            TreeNode currentnode = null;
            TreeNode lastnode = null;

            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Replace("\r", "");

                if (line.Trim() == "") continue;

                // spaces counts whitespace trimmed from both ends, in characters rather than
                // levels.
                int spaces = line.Length - line.Trim().Length;
                // children
                if (spaces > lastSpaces)
                {
                    // A deeper line becomes a child of the last node; a first line with no node
                    // yet goes to the top level.
                    lastnode = this._Node_Add(tree, currentnode, line.Trim());
                    currentnode = lastnode;
                }
                else if (spaces < lastSpaces)
                {
                    // new parent
                    int offspace = spaces / this._Publish_Space_Length;
                    // Moving back out, the level is the indent divided by three and compared with
                    // TreeNode.Level, 0 for top-level nodes; the new node becomes a sibling of the
                    // ancestor at that level. Lines at 0, 3, 6 and 3 spaces: the fourth has level
                    // 1, the walk from the level-2 node finds the level-1 node, and the new node
                    // goes under the top one.
                    TreeNode ptr = lastnode;
                    while (ptr != null)
                    {
                        if (ptr.Level == offspace)
                        {
                            currentnode = ptr.Parent;
                            break;
                        }
                        ptr = ptr.Parent;
                    }
                    lastnode = this._Node_Add(tree, currentnode, line.Trim());
                    currentnode = lastnode;
                }
                else
                {
                    // siblings
                    if (lastnode != null) currentnode = lastnode.Parent;
                    lastnode = this._Node_Add(tree, currentnode, line.Trim());
                    currentnode = lastnode;
                }
                lastSpaces = spaces;
            }
            return tree;
        }

        #endregion

        #region Blocks Construct

        public void BlocksConstruct(string src, TreeView vt)
        {
            // Literals come back here from the placeholders RemoveStrings recorded, so block texts
            // show the source literals; this text must share line positions with the numbers in
            // the #BLOCK nodes.
            src = this._String_Rebuild(src);
            this._SourceLines = src.Split('\n');
            this._BlockNodes(vt.Nodes);
        }

        private bool _Line_IsValid(int index)
        {
            // Linear scan of _validLines, so each test costs one pass over the recorded lines.
            for (int i = 0; i < this._validLines.Count; i++)
            {
                int lineIndex = (int)this._validLines[i];
                if (lineIndex == index) return true;
            }
            return false;
        }

        private void _BlockNodes(TreeNodeCollection node)
        {
            foreach (TreeNode nd in node)
            {
                // Node text has the form "#BLOCK TYPE begin end", so items hold the marker, the
                // type and two one-based positions; nodes with fewer than four parts are skipped
                // but their children are still visited.
                string[] items = nd.Text.Split(' ');
                if (items.Length >= 4)
                {
                    CodeFlow_Block blockClass = new CodeFlow_Block();
                    // The ID is the node text without "#", such as "BLOCK IF 0004 0007"; Index is
                    // the position among siblings and Level the tree depth.
                    blockClass.ID = nd.Text.Replace("#", "");

                    blockClass.Name = items[1];
                    blockClass.Index = nd.Index;
                    blockClass.Level = nd.Level;

                    // Converted back to zero-based positions in _SourceLines.
                    int nbegin = int.Parse(items[2]) - 1;
                    int nend = int.Parse(items[3]) - 1;

                    blockClass.Begin = nbegin;
                    blockClass.End = nend;

                    // An ASSIGN block takes every code line in its range, one per line; other
                    // blocks except DO take only their first code line, the header.
                    if (blockClass.Name == "ASSIGN")
                    {
                        StringBuilder bld = new StringBuilder();
                        for (int j = nbegin; j <= nend; j++)
                        {
                            if (this._Line_IsValid(j))
                            {
                                bld.AppendLine(this._SourceLines[j].Trim());
                            }
                        }
                        blockClass.Text = bld.ToString();
                    }
                    else if (blockClass.Name != "DO")
                    {
                        for (int j = nbegin; j <= nend; j++)
                        {
                            if (this._Line_IsValid(j))
                            {
                                blockClass.Text = this._SourceLines[j].Trim();
                                break;
                            }
                        }
                    }
                    else
                    {
                        // The range goes one line past the end, because a do block's closing while
                        // line can sit just after the recorded end. The search runs from the end and
                        // takes a while line ending in ";", so a while loop in the body is passed over.
                        for (int j = nend + 1; j >= nbegin; j--)
                        {
                            if (this._Line_IsValid(j))
                            {
                                if (this._SourceLines[j].Trim().ToLower().StartsWith("while") && this._SourceLines[j].Trim().EndsWith(";"))
                                {
                                    blockClass.Text = "do " + this._SourceLines[j].Trim();
                                    break;
                                }
                            }
                        }
                    }
                    // Each block is added before its children are visited, so the list runs parent
                    // before child.
                    this._blockInfos.Add(blockClass);
                }
                this._BlockNodes(nd.Nodes);
            }
        }
        #endregion
    }
}
