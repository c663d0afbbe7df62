/*
 * Turns Pascal source into a tree of flow-chart blocks in passes that share state in one instance.
 * RemoveStrings hides literals behind indexed placeholders kept in _strReplaces, breaks lines at
 * keywords and wraps the code in start_diagram, begin, end; and stop_diagram. Publish re-indents
 * text of that shape from a stack of Pascal_LineBlock entries and records statement lines in
 * _validLines. BlocksBuilding reads the indents and _validLines to emit '#BLOCK NAME first last'
 * lines, and Blocks2Treeview nests them by indent. BlocksConstruct restores the literals and fills
 * Blocks from the tree. RemoveMarks separately moves trailing comments onto their own line.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DRAREREN
{
	/// <summary>
	/// One classified line on the Publish stack: setting Statement derives Style, and setting Style
	/// fills ExpectFirst for styles closed by a particular keyword.
	/// </summary>
	public class Pascal_LineBlock
	{
		/* properties */
		private Pascal_LineStyle _Style;
		public Pascal_LineStyle Style
		{
			get{return _Style;}
			set
			{
				_Style = value;
				// Only these five styles set ExpectFirst; any other style leaves the field's
				// previous value.
				switch(_Style)
				{
						case Pascal_LineStyle.REPEAT:
							ExpectFirst = Pascal_LineStyle.UNTIL;					break;
						case Pascal_LineStyle.SWITCH:
							ExpectFirst = Pascal_LineStyle.END;						break;
						case Pascal_LineStyle.TRY:
							ExpectFirst = Pascal_LineStyle.END;						break;
						case Pascal_LineStyle.EXCEPT:
							ExpectFirst = Pascal_LineStyle.END;						break;
						case Pascal_LineStyle.FINALLY:
							ExpectFirst = Pascal_LineStyle.END;						break;
				}
			}
		}
		private string _Statement = "";
		public string Statement
		{
			get{return _Statement;}
			set
			{
				_Statement = value;
				Style = GetStyle();
			}
		}
		/// <summary>
		/// The style that closes this entry; Publish's end handling stops unwinding at an entry
		/// whose value here is END.
		/// </summary>
		public Pascal_LineStyle ExpectFirst;
		/// <summary>
		/// 1 marks a header whose single-line body has been written, and Publish pops such entries;
		/// a following begin resets it to 0.
		/// </summary>
		public int LinesFollowed;
		/// <summary>
		/// Count of statement lines before this one in Publish, not counting blank and comment
		/// lines.
		/// </summary>
		public int LineNumber;
		/* local methods */
		/* parser styles */
		private Pascal_LineStyle GetStyle()
		{
			using(LineCompiler line = new LineCompiler())
			{
				line.Statement = _Statement;
				// An unknown first word means ASSIGN; "end" is END only when the next token is
				// ";", otherwise the switch falls through and a bare end, as before an else, is
				// END_IF.
				switch(line.First)
				{
						case "begin":			return(Pascal_LineStyle.BEGIN);
						case "break":			return(Pascal_LineStyle.BREAK);
						case "case":			return(Pascal_LineStyle.CASE);
						case "continue":		return(Pascal_LineStyle.CONTINUE);
						case "default":			return(Pascal_LineStyle.DEFAULT);
						case "else":			return(Pascal_LineStyle.ELSE);
						case "elseif":			return(Pascal_LineStyle.ELSEIF);
						case "end":				if(line.Second == ";"){return(Pascal_LineStyle.END);}break;
						case "except":			return(Pascal_LineStyle.EXCEPT);
						case "exit":			return(Pascal_LineStyle.EXIT);
						case "finally":			return(Pascal_LineStyle.FINALLY);
						case "for":				return(Pascal_LineStyle.FOR);
						case "if":				return(Pascal_LineStyle.IF);
						case "on":				return(Pascal_LineStyle.ON);
						case "repeat":			return(Pascal_LineStyle.REPEAT);
						case "switch":			return(Pascal_LineStyle.SWITCH);
						case "try":				return(Pascal_LineStyle.TRY);
						case "until":			return(Pascal_LineStyle.UNTIL);
						case "while":			return(Pascal_LineStyle.WHILE);
						case "with":			return(Pascal_LineStyle.WITH);
						case "start_diagram":	return(Pascal_LineStyle.START);
						case "stop_diagram":	return(Pascal_LineStyle.STOP);
						default:				return(Pascal_LineStyle.ASSIGN);
				}
				return(Pascal_LineStyle.END_IF);
			}
		}
	}
	public class Pascal_CodeFlow
	{
		/* publisher statics */
		private static string		_Blockmark_Begin	=	"{";
		private static string		_Blockmark_End		=	"}";
		private static string		_Linemark			=	"//";
		/// <summary>
		/// One indent level is three spaces; _Publish_Space_Length must equal the length of
		/// _Publish_Space for _Line_Space and Blocks2Treeview to read levels back.
		/// </summary>
		private string				_Publish_Space		=	"   ";
		private int					_Publish_Space_Length	=	3;
		/* control statics */
		// Lazy: a literal ends at its next quote, so two literals on one line stay two, and
		// a doubled quote ('it''s') gives two literals side by side.
		private static string		_Regstr_String		=	"\"(.*?)\"";
		private static string		_Regstr_Char		=	"'(.*?)'";
		/// <summary>
		/// Each list starts and ends with a comma, so Contains("," + word + ",") matches whole
		/// words only: "do" matches, "dow" does not.
		/// </summary>
		private static string		_Keywords			=
		",start_diagram,end_diagram,if,else,elseif,for,do,while,repeat,until,case,of,switch,try,except,finally,on,break,continue,exit,then,begin,end,abort,with,default,";
		/// <summary>
		/// Words are split on spaces with punctuation still attached, so forms such as "break;" and
		/// "end;" are listed beside the bare words.
		/// </summary>
		private static string		_Keywords_Pascal	=
		",if,else,for,do,while,repeat,until,case,of,try,except,finally,on,with,break;,continue;,exit;,abort;,then,begin,end,end;,default,";
		/// <summary>
		/// First words that make _Block_EndLine treat a line as a control line, and that end a
		/// running group of plain statements.
		/// </summary>
		private static string		_Keywords_Block		=
		",start_diagram,end_diagram,if,else,elseif,for,while,repeat,case,switch,try,except,finally,end,end;,on,with,default,";
		/* locales */
		private ArrayList			_strReplaces;
		/// <summary>
		/// Indexes of the statement lines seen by the last Publish call, in ascending order;
		/// _Block_EndLine and _Line_IsValid read them.
		/// </summary>
		private ArrayList			_validLines;
		private List<CodeFlow_Block>	_blockInfos;
		/// <summary>
		/// The begin, case and try blocks open at the current word, innermost on top.
		/// </summary>
		private Stack<string>		_openBlocks			=	new Stack<string>();
		
		/// <summary>
		/// Lines with literals restored, set by BlocksConstruct for _BlockNodes.
		/// </summary>
		private string[]			_SourceLines;
		/* constructor */
		public Pascal_CodeFlow()
		{
			_strReplaces = new ArrayList();
			_validLines = new ArrayList();
			_blockInfos = new List<CodeFlow_Block>();
		}
		public List<CodeFlow_Block> Blocks
		{
			get{return _blockInfos;}
		}
		// helper
		private string _Pascal_CSharp(string statement)
		{
			statement = statement.ToLower();
			switch(statement)
			{
				case "start_diagram":	return "start";
				case "stop_diagram":	return "stop";
				case "case":			return "switch";
				case "else if":			return "elseif";
				case "else":			return "default:";
				case "except":			return "catch";
				case "on":				return "using";
				case "with":			return "using";
				case "do":				return "";
				case "then":			return "";
			}
			// ccc:
			if(statement.EndsWith(":"))
			{
				return "case "+statement;
			}
			return statement;
		}
		private string _Pascal_UnCSharp(string statement)
		{
			// "case " is replaced before "switch " becomes "case ", otherwise the new "case " text
			// would be rewritten as well. Only the keyword that starts the line is replaced, so
			// identifiers and strings further on keep these letters.
			statement = Regex.Replace(statement,"^case ","when\n");
			statement = Regex.Replace(statement,"^switch ","case ");
			statement = Regex.Replace(statement,"^catch","except");
			statement = Regex.Replace(statement,"^default:","else");
			return statement;
		}
		/// <summary>
		/// Puts a trailing comment on its own line ahead of the code it followed. Blank lines,
		/// whole-line comments, lines inside a brace comment and lines without a trailing comment
		/// pass with their original indent; split lines come out trimmed.
		/// </summary>
		public string RemoveMarks(string src)
		{
			string[] lines	= src.Split(new Char[] { '\n' });
			bool bRunOffComment	= false;
			StringBuilder sb = new StringBuilder();
			for (int x = 0; x < lines.Length; x++)
			{
				string line1 = lines[x];
				string line = lines[x].Trim();
				line = line.Replace("\t", " ");
				line = line.Replace("\r", "");
				string line2 = line.Replace(" ", "").ToLower();
				// The line with its literals blanked: a comment starts at the first "//" outside
				// them, so an address in a literal stays in the code.
				string bare = Regex.Replace(line, _Regstr_String + "|" + _Regstr_Char, m => new string(' ', m.Length));
				if (line2.Length < 1)
				{
					sb.AppendLine("");
				}
				else if (line.StartsWith(_Linemark))
				{
					sb.AppendLine(line1);
				}
				else
				{
					if (line2.StartsWith(_Blockmark_Begin))
					{
						bRunOffComment = true;
					}
					if (bRunOffComment)
					{
						if (line2.EndsWith(_Blockmark_End))
						{
							bRunOffComment = false;
						}
						sb.AppendLine(line1);
					}
					else if (line.Contains(_Blockmark_Begin) && line.EndsWith(_Blockmark_End))
					{
						sb.AppendLine(line.Substring(line.LastIndexOf(_Blockmark_Begin)));
						sb.AppendLine(line.Substring(0,line.LastIndexOf(_Blockmark_Begin)));
					}
					else if (bare.Contains(_Linemark))
					{
						sb.AppendLine(line.Substring(bare.IndexOf(_Linemark)));
						sb.AppendLine(line.Substring(0, bare.IndexOf(_Linemark)));
					}
					else
					{
						sb.AppendLine(line1);
					}
				}
			}
			return (sb.ToString());
		}
		/* specification */
		private string _String_Replace(string src)
		{
			// convert strings 2 replacement indexes
			Regex reg = new Regex(_Regstr_String,RegexOptions.IgnoreCase);
			MatchCollection mc = reg.Matches(src);
			string strTemp;
			foreach(Match m in mc)
			{
				strTemp = m.Groups[0].Value;
				_strReplaces.Add(strTemp);
				src = src.Replace(strTemp,"_string_index_"+string.Format("{0:D3}",_strReplaces.Count-1)+"_");
			}
			return src;
		}
		private string _String_Char_Replace(string src)
		{
			// convert chars 2 replacement indexes
			Regex reg = new Regex(_Regstr_Char,RegexOptions.IgnoreCase);
			MatchCollection mc = reg.Matches(src);
			string strTemp;
			foreach(Match m in mc)
			{
				strTemp = m.Groups[0].Value;
				_strReplaces.Add(strTemp);
				src = src.Replace(strTemp,"_string_index_"+string.Format("{0:D3}",_strReplaces.Count-1)+"_");
			}
			return src;
		}
		private string _String_Rebuild(string src)
		{
			// convert replacement indexes 2 strings
			for(int i = 0;i < _strReplaces.Count;i ++)
			{
				string strTemp = (string)_strReplaces[i];
				src = src.Replace("_string_index_"+string.Format("{0:D3}",i)+"_",strTemp);
			}
			return src;
		}
		private string _String_Keywords_Lower(string src)
		{
			// convert keywords 2 lowercases and line break
			string[] words = src.Split(new Char[] { ' ' });
			StringBuilder str = new StringBuilder();
			// i is the word position; an if after the first word, as in else if, stays on the same
			// line.
			int i = 0;
			foreach(string s in words)
			{
				string w = s.ToLower();
				if (w.Length > 0)
				{
					// _openBlocks is a field, so nesting carries from one line to the next; end,
					// end; or end. closes the innermost begin, case or try.
					if (w == "begin" || w == "case" || w == "try")
					{
						_openBlocks.Push(w);
					}
					if (w.TrimEnd(';', '.') == "end" && _openBlocks.Count > 0)
					{
						_openBlocks.Pop();
					}
					if (_Keywords_Pascal.Contains("," + w + ","))
					{
						if (w != "of" && w != "do" && w != "then")
						{
							if (w != "if" || i == 0)
							{
								str.AppendLine("");
							}
						}
						// case becomes switch here, so a later line starting with case is a label
						// this method wrote.
						if (w == "case")
						{
							w = "switch";
						}
						str.Append(w + " ");
						if(w == "of" || w == "do" || w == "then")
						{
							str.AppendLine("");
						}
						// else gets its own line unless the line holds "else if" anywhere;
						// RemoveStrings then joins that pair into elseif.
						if (w == "else" && !src.ToLower().Contains("else if"))
						{
							str.AppendLine("");
						}
					}
					// A word ending in ":" is a case label only directly inside a case ... of; in a
					// parameter list, a var section or a result type the colon names a type.
					else if(s.EndsWith(":") && _openBlocks.Count > 0 && _openBlocks.Peek() == "case")
					{
						str.AppendLine("");
						str.AppendLine("case "+s);
					}
					else
					{
						str.Append(s + " ");
					}
				}
				i ++;
			}
			return str.ToString();
		}
		//* preparations
		public string RemoveStrings(string src)
		{
			// sources line spliting;
			string[] lines	= src.Split(new Char[] { '\n' });
			StringBuilder sb = new StringBuilder();
			// cmds segment:
			sb.AppendLine("start_diagram");
			sb.AppendLine("begin");
			// common statements replacing..
			bool bRunOffComment	= false;
			for(int i = 0;i < lines.Length;i++)
			{
				string line = lines[i].Trim();
				line = line.Replace("\t", " ");
				line = line.Replace("\r", "");
				// A single pass over double spaces: three spaces still leave two, and the empty
				// word this yields is skipped by _String_Keywords_Lower.
				line = line.Replace("  ", " ");
				string line2 = line.Replace(" ","");
				if(line2.Length < 1)
				{
					sb.AppendLine("");
				}
				else if(line.StartsWith(_Linemark))
				{
					sb.AppendLine(line);
				}
				else
				{
					if(line2.StartsWith(_Blockmark_Begin))
					{
						bRunOffComment = true;
					}
					if(bRunOffComment)
					{
						if(line2.EndsWith(_Blockmark_End))
						{
							bRunOffComment = false;
						}
						sb.AppendLine(line);
					}
					else
					{
						// Double-quoted literals go first, so an apostrophe inside one is hidden
						// before the single-quote pass could pair it.
						line = _String_Replace(line);
						line = _String_Char_Replace(line);
						line = _String_Keywords_Lower(line);
						line = line.Replace("else if","elseif");
						sb.AppendLine(line);
					}
				}
			}
			sb.AppendLine("end;");
			sb.AppendLine("stop_diagram");
			// A second pass trims every line and drops blank ones, including those the keyword
			// breaks leave, so the result has one statement, header or comment per line.
			lines = sb.ToString().Split(new Char[] { '\n' });
			sb.Remove(0,sb.Length);
			for(int i = 0;i < lines.Length;i ++)
			{
				if(lines[i].Trim() != "")
				{
					sb.AppendLine(lines[i].Trim());
				}
			}
			return sb.ToString();
		}
		/* publishers */
		private string _Line_SpaceIt(int len)
		{
			string result = "";
			for (int i = 0; i < len; i++)
			{
				result = result + _Publish_Space;
			}
			return result;
		}
		private int _Line_Space(string src)
		{
			// Whitespace trimmed from both ends, divided by three with truncation, so a trailing
			// "\r" does not change the level: six spaces, text and "\r" give 7 / 3 = 2.
			return((src.Length-src.Trim().Length)/_Publish_Space_Length);
		}
		private string _Line_Pured(string src)
		{
			return src.Replace("\r","").Replace("\t"," ").Trim().ToLower();
		}
		private int _Line_StackSpace(Stack<Pascal_LineBlock> stack)
		{
			int band = 0;
			IEnumerator ie = stack.GetEnumerator();
			while(ie.MoveNext())
			{
				Pascal_LineBlock lb = (Pascal_LineBlock)ie.Current;
				// Depends on enum order: styles after BEGIN count as block openers and add one
				// indent level; a begin adds none, like C#'s "{".
				if(lb.Style > Pascal_LineStyle.BEGIN)
				{
					band ++ ;
				}
			}
			return band;
		}
		/// <summary>
		/// Stack.ToArray lists entries top first, so this returns the style of the nearest open if,
		/// elseif, case or switch, or NONE.
		/// </summary>
		private Pascal_LineStyle _Line_LastOfElse(Stack<Pascal_LineBlock> stack)
		{
			foreach(Pascal_LineBlock lb in stack.ToArray())
			{
				if(lb.Style == Pascal_LineStyle.IF)
				{
					return lb.Style;
				}
				if(lb.Style == Pascal_LineStyle.ELSEIF)
				{
					return lb.Style;
				}
				if(lb.Style == Pascal_LineStyle.CASE)
				{
					return lb.Style;
				}
				if(lb.Style == Pascal_LineStyle.SWITCH)
				{
					return lb.Style;
				}
			}
			return Pascal_LineStyle.NONE;
		}
		/// <summary>
		/// Re-indents each statement line by the number of stack entries that open a level, after
		/// the line's own keyword has closed what it ends. Comment lines take the indent current at
		/// that point. The index i of every statement line goes into _validLines.
		/// </summary>
		public string Publish(string src)
		{
			string[] llines = src.Split(new Char[] { '\n' });
			// clears
			Stack<Pascal_LineBlock> stack = new Stack<Pascal_LineBlock>();
			_validLines.Clear();
			StringBuilder sb = new StringBuilder();
			bool bRunOffComment	= false;
			// Counts statement lines only, so LineNumber + 1 is the next statement even with
			// comments between.
			int lineNumber = 0;
			for(int i = 0;i < llines.Length;i ++)
			{
				string line = llines[i].Trim();
				line = line.Replace("\r","");
				string line2 = line.Replace(" ", "");
				int band = _Line_StackSpace(stack);
				if (line.StartsWith(_Linemark))
				{
					sb.AppendLine(_Line_SpaceIt(band) + line);
				}
				else
				{
					if(line2.StartsWith(_Blockmark_Begin))
					{
						bRunOffComment = true;
					}
					if(bRunOffComment)
					{
						if(line2.EndsWith(_Blockmark_End))
						{
							bRunOffComment = false;
						}
						sb.AppendLine(_Line_SpaceIt(band) + line);
					}
					// statements
					else if (line2.Length >= 1)
					{
						// enabled lines
						_validLines.Add(i);
						// line buffer
						Pascal_LineBlock lb = new Pascal_LineBlock();
						lb.Statement = line;
						lb.LineNumber = lineNumber;
						// A begin moves one level out when the top entry is BEGIN or a later
						// style, lining it up with its header; clearing LinesFollowed keeps the
						// single-line-body unwinding below from popping that header.
						if(lb.Style == Pascal_LineStyle.BEGIN)
						{
							if(stack.Count > 0)
							{
								Pascal_LineBlock last =  stack.Peek();
								if(last.Style >= Pascal_LineStyle.BEGIN)
								{
									last.LinesFollowed = 0;
									band --;
								}
							}
						}
						// except and finally pop everything down to and including the nearest try
						// and print at its indent; with no try open the stack is emptied.
						if (lb.Style == Pascal_LineStyle.FINALLY || lb.Style == Pascal_LineStyle.EXCEPT)
						{
							Pascal_LineBlock top;
							while(stack.Count > 0)
							{
								top = stack.Peek();
								if(top.Style != Pascal_LineStyle.TRY)
								{
									stack.Pop();
								}
								else
								{
									break;
								}
							}
							if(stack.Count > 0)
							{
								stack.Pop();
							}
							band = _Line_StackSpace(stack);
						}
						if(lb.Style == Pascal_LineStyle.ELSE)
						{
							// An else under a case or switch is its default branch: the text
							// becomes default:, and assigning Statement classifies the line anew.
							Pascal_LineStyle n = _Line_LastOfElse(stack);
							if(n == Pascal_LineStyle.SWITCH || n == Pascal_LineStyle.CASE)
							{
								line = "default:";
								lb.Statement = line;
							}
						}
						// normal
						if (lb.Style == Pascal_LineStyle.CASE|| lb.Style == Pascal_LineStyle.DEFAULT)
						{
							Pascal_LineBlock top;
							while(stack.Count > 0)
							{
								top = stack.Peek();
								if(top.Style != Pascal_LineStyle.SWITCH)
								{
									stack.Pop();
								}
								else
								{
									break;
								}
							}
							band = _Line_StackSpace(stack);
						}
						// until pops entries whose style comes before BEGIN until it meets an
						// opener; only when that opener is REPEAT is it popped too, so the until
						// prints at the repeat's indent.
						if (lb.Style == Pascal_LineStyle.UNTIL)
						{
							Pascal_LineBlock top;
							bool b = false;
							while(stack.Count > 0)
							{
								top = stack.Peek();
								if(top.Style >= Pascal_LineStyle.BEGIN)
								{
									if(top.Style == Pascal_LineStyle.REPEAT)
									{
										b = true;
									}
									break;
								}
								else
								{
									stack.Pop();
								}
							}
							if(b)
							{
								if(stack.Count > 0)
								{
									stack.Pop();
								}
							}
							band = _Line_StackSpace(stack);
						}
						// end; pops up to and including the nearest BEGIN, or stops at an entry
						// expecting END, such as a try, switch, except or finally; the extra pop
						// then removes the entry under the begin or that stopping entry.
						if (lb.Style == Pascal_LineStyle.END)
						{
							Pascal_LineBlock top;
							while(stack.Count > 0)
							{
								top = stack.Peek();
								if(top.Style == Pascal_LineStyle.BEGIN)
								{
									stack.Pop();
									break;
								}
								else if(top.ExpectFirst == Pascal_LineStyle.END)
								{
									break;
								}
								else
								{
									stack.Pop();
								}
							}
							if(stack.Count > 0)
							{
								stack.Pop();
							}
							band = _Line_StackSpace(stack);
						}
						// A bare end pops down to the nearest BEGIN without removing it, then pops
						// twice: the begin and the entry beneath it.
						if (lb.Style == Pascal_LineStyle.END_IF)
						{
							Pascal_LineBlock top;
							while(stack.Count > 0)
							{
								top = stack.Peek();
								if(top.Style == Pascal_LineStyle.BEGIN)
								{
									break;
								}
								else
								{
									stack.Pop();
								}
							}
							if(stack.Count > 0)
							{
								stack.Pop();
							}
							if(stack.Count > 0)
							{
								stack.Pop();
							}
							band = _Line_StackSpace(stack);
						}
						llines[i] = _Line_SpaceIt(band) + line;
						sb.AppendLine(_Line_SpaceIt(band) + line);
						// Block openers are always pushed; other lines go through the
						// single-line-body check below.
						if(lb.Style >= Pascal_LineStyle.BEGIN)
						{
							stack.Push(lb);
						}
						else
						{
							if(stack.Count == 0)
							{
								stack.Push(lb);
							}
							else
							{
								Pascal_LineBlock last =  stack.Peek();
								// A statement on the very next line after an if, else, for, while
								// or with without begin is that header's single-line body; marking
								// LinesFollowed = 1 lets the stack unwind past it.
								if(lb.LineNumber == last.LineNumber+1 && lb.Style != Pascal_LineStyle.BEGIN)
								{
									if(last.Style == Pascal_LineStyle.IF || last.Style == Pascal_LineStyle.ELSEIF || last.Style == Pascal_LineStyle.ELSE || last.Style == Pascal_LineStyle.FOR || last.Style == Pascal_LineStyle.WHILE || last.Style == Pascal_LineStyle.WITH)
									{
										last.LinesFollowed = 1;
									}
								}
								// Pops every entry marked 1 from the top down, closing headers
								// whose one-line body is now written; last still refers to the
								// entry that was on top before this.
								if(last.LinesFollowed == 1)
								{
									while(stack.Count > 0)
									{
										Pascal_LineBlock lnk = stack.Peek();
										if(lnk.LinesFollowed != 1)
										{
											break;
										}
										else
										{
											stack.Pop();
										}
									}
								}
								// A run of plain statements shares one ASSIGN entry: a statement
								// is not pushed when an ASSIGN was on top.
								if(!(lb.Style == Pascal_LineStyle.ASSIGN && last.Style == Pascal_LineStyle.ASSIGN))
								{
									stack.Push(lb);
								}
							}
						}
						lineNumber ++;
					}
				}
			}

			return sb.ToString();
		}
		/// <summary>
		/// Finds the last line of the block starting at start by walking later statement lines from
		/// _validLines and comparing indent levels. A shallower line ends the block on the line
		/// before it. At the same level, "until ...;" or an end closes it on that line, and the
		/// next block keyword ends it on the line before. A plain statement lets following
		/// same-level plain statements join its block. Returns -1 when nothing ends it or a
		/// recorded index lies past plines.
		/// </summary>
		private int _Block_EndLine(string[] plines,int start)
		{
			int l = _Line_Space(plines[start]);
			using(LineCompiler line = new LineCompiler())
			{
				line.Statement = plines[start];
				string f = line.First;
				// A control line ends at the first same-level statement after it; a set line runs
				// on through same-level plain statements.
				string type = "set line";
				if(_Keywords_Block.Contains(","+f+","))
				{
					type = "control line";
				}
				// control first word only..
				for(int i = 0;i < _validLines.Count;i ++)
				{
					int m = (int)_validLines[i];
					if(m >= plines.Length)
					{
						return -1;
					}
					if(m > start)
					{
						line.Statement = _Line_Pured(plines[m]);
						// begin lines never end a block, whatever their indent.
						if(line.First != "begin")
						{
							if(_Line_Space(plines[m]) <= l)
							{
								if(_Line_Space(plines[m]) < l)
								{
									return m-1;
								}
								else if(line.First == "until" && line.Last == ";")
								{
									return m;
								}
								else if(line.Pure == "end;" || line.Pure == "end")
								{
									if(f == "repeat")
									{
										return m+1;
									}
									else
									{
										return m;
									}
								}
								else if(_Keywords_Block.Contains(","+line.First+","))
								{
									return m-1;
								}
								else if(type == "control line")
								{
									return m-1;
								}
							}
						}
					}
				}
				return -1;
			}
		}
		/// <summary>
		/// Emits one line per block, indented like the block's first line. Each line holds
		/// "#BLOCK", the kind in capitals, and the first and last line as 1-based four-digit
		/// numbers. Example: an if at index 4 ending at index 7 gives "#BLOCK IF 0005 0008".
		/// </summary>
		public string BlocksBuilding(string src)
		{
			using (LineCompiler line = new LineCompiler())
			{
				// splitting..
				string[] llines = src.Split(new Char[] { '\n' });
				StringBuilder sb = new StringBuilder();
				// methods
				bool bRunOffComment = false;
				for (int i = 0; i < llines.Length; i++)
				{
					string l1 = llines[i].Trim();
					l1 = l1.Replace("\r", "");
					string l2 = l1.Replace(" ", "");
					if (!l1.StartsWith(_Linemark))
					{
						if (l2.StartsWith(_Blockmark_Begin))
						{
							bRunOffComment = true;
						}
						if (bRunOffComment)
						{
							if (l2.EndsWith(_Blockmark_End))
							{
								bRunOffComment = false;
							}
						}
						else if (l2.Length >= 1 && l2 != "begin" && l2 != "end" && l2 != "end;" && l2.StartsWith("until") == false)
						{
							// common statement with block..
							int m = _Block_EndLine(llines, i);
							if (m >= 0)
							{
								line.Statement = l1;
								string f = line.First;
								// A first word outside _Keywords names a plain statement group,
								// ASSIGN; the renamings below give the kinds used later, such as
								// repeat to DOWHILE, which _BlockNodes looks for.
								if (_Keywords.Contains("," + line.First + ",") == false)
								{
									f = "assign";
								}
								if (line.First == "start_diagram")
								{
									f = "start";
								}
								if (line.First == "stop_diagram")
								{
									f = "stop";
								}
								if (line.First == "exit")
								{
									f = "stop";
								}
								if (f == "repeat")
								{
									f = "dowhile";
								}
								if (f == "except")
								{
									f = "catch";
								}
								if (f == "on")
								{
									f = "using";
								}
								if (f == "with")
								{
									f = "using";
								}
								sb.Append(_Line_SpaceIt(_Line_Space(llines[i])));
								sb.Append("#");
								sb.Append("BLOCK ");
								sb.Append(f.ToUpper() + " ");
								sb.Append(string.Format("{0:D4}", i + 1) + " ");
								sb.AppendLine(string.Format("{0:D4}", m + 1));
								// anormal:
								if (_Keywords.Contains("," + line.First + ",") == false)
								{
									i = m;
								}
							}
							// anormal:
							else
							{
								// With no end found, the block runs to llines.Length + 1, one past
								// the last line in 1-based terms, and the scan stops after it.
								line.Statement = l1;
								string f = line.First;
								if (_Keywords.Contains("," + line.First + ",") == false)
								{
									f = "assign";
								}
								if (line.First == "start_diagram")
								{
									f = "start";
								}
								if (line.First == "stop_diagram")
								{
									f = "stop";
								}
								if (line.First == "exit")
								{
									f = "stop";
								}
								if (f == "except")
								{
									f = "catch";
								}
								if (f == "repeat")
								{
									f = "dowhile";
								}
								if (f == "on")
								{
									f = "using";
								}
								if (f == "with")
								{
									f = "using";
								}
								sb.Append(_Line_SpaceIt(_Line_Space(llines[i])));
								sb.Append("#");
								sb.Append("BLOCK ");
								sb.Append(f.ToUpper() + " ");
								sb.Append(string.Format("{0:D4}", i + 1) + " ");
								sb.AppendLine(string.Format("{0:D4}", llines.Length + 1));
								break;
							}
						}
					}
				}
				return sb.ToString();
			}
		}
		private TreeNode _Node_Add(TreeView view,TreeNode parent,string text)
		{
			if(parent != null)
			{
				TreeNode child = parent.Nodes.Add(text);
				return child;
			}
			else
			{
				TreeNode node = view.Nodes.Add(text);
				return node;
			}
		}
		/// <summary>
		/// Nests the block lines by leading spaces. A deeper line becomes a child of the previous
		/// node, however much deeper; an equal one becomes its sibling. A shallower one becomes a
		/// sibling of the ancestor at tree level band / 3. Example: after a line indented 9, a line
		/// indented 3 goes under the parent of the level-1 ancestor. Blank input gives an empty
		/// TreeView.
		/// </summary>
		public TreeView Blocks2Treeview(string src)
		{
			TreeView dest = new TreeView();
			if(src.Trim().Length < 1)
			{
				return dest;
			}
			string[] lines = src.Split(new Char[] { '\n' });
			int oldBand = 0;
			TreeNode parent = null;
			TreeNode curChild = null;
			for(int i = 0;i < lines.Length;i ++)
			{
				string line = lines[i].Replace("\r","");
				if(line.Trim() != "")
				{
					int band = line.Length - line.Trim().Length;
					if(band > oldBand)
					{
						curChild = _Node_Add(dest,parent,line.Trim());
						parent = curChild;
					}
					else if(band < oldBand)
					{
						int len = band/_Publish_Space_Length;
						TreeNode child = curChild;
						while(child != null)
						{
							if(child.Level == len)
							{
								parent = child.Parent;
								break;
							}
							child = child.Parent;
						}
						curChild = _Node_Add(dest,parent,line.Trim());
						parent = curChild;
					}
					else
					{
						// The first line has no previous node and goes to the root collection.
						if(curChild != null)
						{
							parent = curChild.Parent;
						}
						curChild = _Node_Add(dest,parent,line.Trim());
						parent = curChild;
					}
					oldBand = band;
				}
			}
			return dest;
		}
		/// <summary>
		/// Restores the literals hidden by RemoveStrings and keeps the lines for _BlockNodes, whose
		/// node line numbers index them.
		/// </summary>
		public void BlocksConstruct(string src,TreeView vt)
		{
			src = _String_Rebuild(src);
			_SourceLines = src.Split(new Char[] { '\n' });
			_BlockNodes(vt.Nodes);
		}
		/// <summary>
		/// Linear search: a line counts only when the last Publish call recorded its index as a
		/// statement.
		/// </summary>
		private bool _Line_IsValid(int index)
		{
			for(int i = 0;i < _validLines.Count;i ++)
			{
				int m = (int)_validLines[i];
				if(m == index)
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Depth first, each node before its children, so Blocks lists blocks in tree order.
		/// </summary>
		private void _BlockNodes(TreeNodeCollection node)
		{
			foreach (TreeNode n in node)
			{
				string[] s = n.Text.Split(new Char[] { ' '});
				if(s.Length >= 4)
				{
					CodeFlow_Block cf = new CodeFlow_Block();
					cf.ID = n.Text.Replace("#","");
					cf.Name = s[1];
					cf.Index = n.Index;
					cf.Level = n.Level;
					int a = int.Parse(s[2])-1;
					int b = int.Parse(s[3])-1;
					cf.Begin = a;
					cf.End = b;
					// lines..
					if(cf.Name == "ASSIGN")
					{
						StringBuilder sb = new StringBuilder();
						for(int i = a;i <= b;i ++)
						{
							if(_Line_IsValid(i))
							{
								sb.AppendLine(_SourceLines[i].Trim());
							}
						}
						cf.Text = sb.ToString();
					}
					else if(cf.Name != "DOWHILE")
					{
						for(int i = a;i <= b;i++)
						{
							if(_Line_IsValid(i))
							{
								cf.Text = _SourceLines[i].Trim();
								break;
							}
						}
						// Removes the "do" or "then" that ends a header line; the same letters
						// inside identifiers or strings stay.
						cf.Text= Regex.Replace(cf.Text,"\\bdo$","");
						cf.Text= Regex.Replace(cf.Text,"\\bthen$","");
						// Maps the converted keywords at the start of the text back to Pascal
						// words; a case label gains a leading when line.
						cf.Text = _Pascal_UnCSharp(cf.Text);
					}
					else
					{
						for(int i = b;i >= a;i--)
						{
							// Repeat blocks are labelled from their until line, as the condition
							// lives there; the search runs from the end, so the repeat's own until
							// is found before that of a repeat in its body.
							if(_Line_IsValid(i) && _SourceLines[i].Trim().ToLower().StartsWith("until"))
							{
								cf.Text = "repeat "+_SourceLines[i].Trim();
								break;
							}
						}
					}
					_blockInfos.Add(cf);
				}
				_BlockNodes(n.Nodes);
			}
		}
	}
}
