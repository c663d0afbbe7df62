/*
 * Translates a fixed-form Fortran 77 SUBROUTINE or FUNCTION into C# source text. Execute
 * uppercases the input, joins continuation lines, stores each statement as a CodeInfo in
 * CodeBuffer and records its label. It then scans every statement once to collect variables, types
 * and array shapes, and translates each statement with Transfer. Later passes insert local
 * declarations, split multi-line results into single lines, add semicolons, rewrite subscripts and
 * intrinsic calls, turn loop-ending GOTOs into continue, tidy lines and indent the result in
 * ToString. All passes share CodeBuffer, CodeLines and the variable and label tables, so they must
 * run in Execute's order, and problems collect in Err and are listed at the end of the output.
 */
using System;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;

namespace DRAREREN
{
    /// <summary>
    /// Each instance holds the tables and line buffer of a translation. No method here clears
    /// hashOfvars, hashOflabels or Err, so a further Execute on the same object starts with the
    /// variables, labels and messages of the earlier one.
    /// </summary>
    public class Fortran77_C
    {
        //私有变量声明
        private Hashtable hashOfkeys;
        /// <summary>
        /// Maps a Fortran intrinsic name to a FunctionInfo whose ReplaceName is the C# text
        /// WordsCheck writes in its place before the "(".
        /// </summary>
        private Hashtable hashOffunctions;
        /// <summary>
        /// Every identifier found in the statements, keyed by its uppercase name. Each VarsInfo
        /// holds the type, array rank and bounds, whether the name is an argument, and whether a
        /// declaration has been emitted; LINES_VARS declares the ones still undeclared.
        /// </summary>
        private Hashtable hashOfvars;
        private Hashtable hashOfloops;
        /// <summary>
        /// Statement label number, stored as a boxed int, mapped to a LabelInfo with the label's
        /// CodeBuffer position before LINES_SPLIT and its statement text. Lookups with int.Parse
        /// results find entries because boxed ints compare by value.
        /// </summary>
        private Hashtable hashOflabels;
        /// <summary>
        /// Gathers error and hint lines during translation; ToString appends them in a region at
        /// the end of the output, and Execute's early rejections also write here.
        /// </summary>
        public StringBuilder Err;
        /// <summary>
        /// One CodeInfo per statement, slots 0 to CodeLines-1 in use. LINES_SPLIT copies through a
        /// 2000-slot buffer, so after splitting the program must fit in 2000 lines.
        /// </summary>
        private CodeInfo[] CodeBuffer;
        private int CodeLines;
        /// <summary>
        /// Transfer sets this to the position after each declaration-like statement, so after the
        /// Transfer pass it points just past the last one, where LINES_VARS inserts local
        /// declarations.
        /// </summary>
        private int FirstValidLine = -1;
        /// <summary>
        /// The statement Transfer is working on, quoted in the buffer error messages.
        /// </summary>
        private string CodeCurrent = "";

        #region 类构造函数

        /// <summary>
        /// Builds the keyword and intrinsic tables; the variable and label tables start empty and
        /// are filled by Execute.
        /// </summary>
        public Fortran77_C()
        {
            Err = new StringBuilder();
            InitKeys();
            InitFunctions();
            InitVars();
            hashOfloops = new Hashtable();
            hashOflabels = new Hashtable();
            CodeBuffer = new CodeInfo[10000];
        }

        #endregion

        // 判断保留字及函数
        #region 关键字和函数和变量管理

        private void InitKeys()
        {
            // Words that never become variables or rewritten calls: Execute's variable scan skips
            // them and WordsCheck leaves a keyword followed by "(" as written. BLOCK_DATA matches
            // the form Execute gives "BLOCK DATA".
            StringBuilder keysWords = new StringBuilder();
            keysWords.Append("ASSIGN,");
            keysWords.Append("BACKSPACE,");
            keysWords.Append("COMMON,");
            keysWords.Append("BLANK,");
            keysWords.Append("BLOCK_DATA,");
            keysWords.Append("BN,");
            keysWords.Append("CALL,");
            keysWords.Append("CHARACTER,");
            keysWords.Append("CLOSE,");
            keysWords.Append("COMPLEX,");
            keysWords.Append("CONTINUE,");
            keysWords.Append("DATA,");
            keysWords.Append("DIMENSION,");
            keysWords.Append("DIRECT,");
            keysWords.Append("DO,");
            keysWords.Append("DOUBLE_PRECISION,");
            keysWords.Append("ELSE,");
            keysWords.Append("ELSEIF,");
            keysWords.Append("END,");
            keysWords.Append("ENDFILE,");
            keysWords.Append("ENTRY,");
            keysWords.Append("EQUIVALENCE,");
            keysWords.Append("ERR,");
            keysWords.Append("EXTERNAL,");
            keysWords.Append("FORMAT,");
            keysWords.Append("FUNCTION,");
            keysWords.Append("GOTO,");
            keysWords.Append("IF,");
            keysWords.Append("IMPLICIT,");
            keysWords.Append("INQUIRE,");
            keysWords.Append("INTEGER,");
            keysWords.Append("LOGICAL,");
            keysWords.Append("OPEN,");
            keysWords.Append("PARAMETER,");
            keysWords.Append("PRINT,");
            keysWords.Append("PROGRAM,");
            keysWords.Append("READ,");
            keysWords.Append("REAL,");
            keysWords.Append("RETURN,");
            keysWords.Append("REWIND,");
            keysWords.Append("SAVE,");
            keysWords.Append("STOP,");
            keysWords.Append("SUBROUTINE,");
            keysWords.Append("THEN,");
            keysWords.Append("WHILE,");
            keysWords.Append("UNTIL,");
            keysWords.Append("WRITE,");
            string keys = keysWords.ToString();

            //开始初始化键值对的hash表
            hashOfkeys = new Hashtable();
            //开始遍历
            string[] mykeys = keys.Split(new char[] { ',' });
            // The list ends with a comma, so Split yields a final empty entry, which the check
            // below drops. Hashtable.Add throws on a repeated key, so each word may appear only
            // once in the list.
            foreach (string key in mykeys)
            {
                if (key != "")
                {
                    hashOfkeys.Add(key, key);
                }
            }

        }

        /// <summary>
        /// The lookup is case-sensitive. Because Execute uppercases the source, Fortran words
        /// match, while lowercase C# text inserted by the translation never does. The Hashtable
        /// indexer returns null for a missing key.
        /// </summary>
        private bool IsKey(string v)
        {
            if (hashOfkeys[v] != null)
            {
                return true;
            }
            return false;
        }

        private void InitFunctions()
        {
            // Each entry is "NAME,replacement;". WordsCheck pastes the replacement in front of the
            // "(", so "INT(X)" becomes "(int)(X)" and "DSQRT(X)" becomes "Math.Sqrt(X)". REAL is
            // also a keyword, and WordsCheck tests keywords first, so "REAL(" is left as written.
            StringBuilder functionWords = new StringBuilder();
            functionWords.Append("ABS,Math.Abs;");
            functionWords.Append("IABS,Math.Abs;");
            functionWords.Append("DABS,Math.Abs;");
            functionWords.Append("CABS,Math.Abs;");

            functionWords.Append("AINT,Math.Truncate;");
            functionWords.Append("DINT,Math.Truncate;");
            functionWords.Append("ANINT,Int32.Parse;");
            functionWords.Append("DNINT,Int32.Parse;");
            functionWords.Append("NINT,Int32.Parse;");
            functionWords.Append("IDNINT,Int32.Parse;");
            functionWords.Append("MOD,XMath.Mod;");
            functionWords.Append("AMOD,XMath.Mod;");
            functionWords.Append("DMOD,XMath.Mod;");
            functionWords.Append("SIGN,XMath.Sign;");
            functionWords.Append("ISIGN,XMath.Sign;");
            functionWords.Append("DSIGN,XMath.Sign;");
            functionWords.Append("DIM,XMath.Dim;");
            functionWords.Append("IDIM,XMath.Dim;");
            functionWords.Append("DDIM,XMath.Dim;");
            functionWords.Append("DPROD,XMath.Prod;");
            functionWords.Append("MAX,Math.Max;");
            functionWords.Append("MAX0,Math.Max;");
            functionWords.Append("AMAX1,Math.Max;");
            functionWords.Append("DMAX1,Math.Max;");
            functionWords.Append("AMAX0,Math.Max;");
            functionWords.Append("MAX1,Math.Max;");
            functionWords.Append("MIN,Math.Min;");
            functionWords.Append("MIN0,Math.Min;");
            functionWords.Append("AMIN1,Math.Min;");
            functionWords.Append("DMIN1,Math.Min;");
            functionWords.Append("AMIN0,Math.Min;");
            functionWords.Append("MIN1,Math.Min;");
            functionWords.Append("INT,(int);");
            functionWords.Append("IFIX,(int);");
            functionWords.Append("IDINT,(int);");
            functionWords.Append("REAL,Complex.Real;");
            functionWords.Append("FLOAT,(double);");
            functionWords.Append("SNGL,(double);");
            functionWords.Append("DBLE,(double);");
            functionWords.Append("DFLOAT,(double);");
            functionWords.Append("DFLOATK,(double);");
            functionWords.Append("CMPLX,Complex;");
            functionWords.Append("DCMPLX,Complex;");
            functionWords.Append("QCMPLX,Complex;");
            functionWords.Append("SIN,Math.Sin;");
            functionWords.Append("DSIN,Math.Sin;");
            functionWords.Append("CSIN,Math.Sin;");
            functionWords.Append("COS,Math.Cos;");
            functionWords.Append("DCOS,Math.Cos;");
            functionWords.Append("CCOS,Math.Cos;");
            functionWords.Append("TAN,Math.Tan;");
            functionWords.Append("DTAN,Math.Tan;");
            functionWords.Append("ASIN,Math.Asin;");
            functionWords.Append("DASIN,Math.Asin;");
            functionWords.Append("ACOS,Math.Acos;");
            functionWords.Append("DACOS,Math.Acos;");
            functionWords.Append("ATAN,Math.Atan;");
            functionWords.Append("DATAN,Math.Atan;");
            functionWords.Append("ATAN2,Math.Atan2;");
            functionWords.Append("DATAN2,Math.Atan2;");
            functionWords.Append("SINH,Math.Sinh;");
            functionWords.Append("DSINH,Math.Sinh;");
            functionWords.Append("COSH,Math.Cosh;");
            functionWords.Append("DCOSH,Math.Cosh;");
            functionWords.Append("TANH,Math.Tanh;");
            functionWords.Append("DTANH,Math.Tanh;");
            functionWords.Append("IMAG,Complex.Image;");
            functionWords.Append("AIMAG,Complex.Image;");
            functionWords.Append("CONJG,Complex.Conjg;");
            functionWords.Append("SQRT,Math.Sqrt;");
            functionWords.Append("DSQRT,Math.Sqrt;");
            functionWords.Append("CSQRT,Math.Sqrt;");
            functionWords.Append("CBRT,XMath.Cbrt;");
            functionWords.Append("EXP,Math.Exp;");
            functionWords.Append("DEXP,Math.Exp;");
            functionWords.Append("CEXP,Math.Exp;");
            functionWords.Append("LOG,Math.Log;");
            functionWords.Append("DLOG,Math.Log;");
            functionWords.Append("ALOG,Math.Log;");
            functionWords.Append("CLOG,Math.Log;");
            functionWords.Append("LOG10,Math.Log10;");
            functionWords.Append("ALOG10,Math.Log10;");
            functionWords.Append("DLOG10,Math.Log10;");

            string functions = functionWords.ToString();

            //开始初始化键值对的hash表
            hashOffunctions = new Hashtable();
            //开始遍历
            string[] myfunctions = functions.Split(new char[] { ';' });
            // Splitting on ';' leaves an empty last item, which is skipped; each other item splits
            // on its comma into name and replacement, and none of the replacements contains a
            // comma. A repeated name would make Hashtable.Add throw.
            foreach (string item in myfunctions)
            {
                if (item != "")
                {
                    string[] fs = item.Split(new char[] { ',' });
                    FunctionInfo info = new FunctionInfo();
                    info.Name = fs[0];
                    info.ReplaceName = fs[1];
                    hashOffunctions.Add(info.Name, info);
                }
            }

        }

        /// <summary>
        /// True when the name has an entry in the intrinsic table; names must be uppercase to
        /// match.
        /// </summary>
        private bool IsFunction(string v)
        {
            if (hashOffunctions[v] != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when Execute's variable scan or a declaration has stored the name.
        /// </summary>
        private bool IsVar(string v)
        {
            if (hashOfvars[v] != null)
            {
                return true;
            }
            return false;
        }

        private void InitVars()
        {
            hashOfvars = new Hashtable();
        }

        /// <summary>
        /// Records or updates a variable from "NAME dims" text. stored is true when the name is
        /// already stored, so only a new entry is added. For "A 0:9,5" the bounds become [0,9] and
        /// [0,5].
        /// </summary>
        private void VarAttributes(string defaultType, string dim)
        {
            string varName = "";
            string[] lcols = dim.Split(new char[] { ' ' });

            varName = lcols[0];
            VarsInfo var = (VarsInfo)hashOfvars[varName];
            bool stored = true;
            if (var == null)
            {
                stored = false;
                var = new VarsInfo();
                var.Name = varName;
            }
            // An empty defaultType, as DIMENSION passes, keeps a type set by another statement, so
            // "REAL A" and "DIMENSION A(10)" combine into one double array in either order.
            if (defaultType != "")
                var.Type = defaultType;

            if (lcols.Length > 1)
            {
                string[] nums = lcols[1].Split(new char[] { ',' });
                if (nums.Length > 0)
                {
                    var.Array = "yes";
                    var.ArrayLength = nums.Length;
                }
                int k = 0;
                foreach (string item in nums)
                {
                    // The rank is the number of comma-separated bounds; each bound without ':'
                    // gets lower bound "0", e.g. "5" is stored as [0,5] and "1:N" as [1,N].
                    if (item.Trim() != "")
                    {
                        string[] length = item.Split(new char[] { ':' });
                        if (length.Length > 1)
                        {
                            var.ArrayNumbers[k, 0] = length[0];
                            var.ArrayNumbers[k, 1] = length[1];
                            k++;
                        }
                        else
                        {
                            var.ArrayNumbers[k, 0] = "0";
                            var.ArrayNumbers[k, 1] = length[0];
                            k++;
                        }
                    }
                }
            }
            if (!stored)
                hashOfvars.Add(var.Name, var);
        }

        /// <summary>
        /// Builds a C# declaration. Each bound is the upper bound plus one, e.g. upper bound 9
        /// gives size 10 and "N" gives "N+1", so Fortran 1-based indices stay in range; the lower
        /// bound is ignored. An argument is declared in the signature only, so it gets none here.
        /// </summary>
        private string VarDeclare(string dim)
        {
            // Only stored names that are not arguments get a declaration, and Declared is set so
            // that LINES_VARS does not declare them again.
            string rs = "";
            string name = "";
            string[] lcols = dim.Split(new char[] { ' ' });
            name = lcols[0];
            VarsInfo var = (VarsInfo)hashOfvars[name];
            if ((var != null) && (!var.IsParams))
            {
                // Trace for "B 0:N,5" typed double: the first loop adds one comma for rank 2,
                // giving "double[,] B = new double["; "N" is not all digits so it becomes "N+1", 5
                // becomes 6, and the trailing ",*]" is cut to "]", giving "double[,] B = new
                // double[N+1,6];".
                if (var.Array == "yes")
                {
                    var.Declared = true;
                    if (var.Type == "int") rs += "int[";
                    if (var.Type == "double") rs += "double[";
                    if (var.Type == "complex") rs += "Complex[";
                    if (var.Type == "string") rs += "String[";
                    if (var.Type == "boolean") rs += "bool[";

                    for (int i = 0; i < var.ArrayLength - 1; i++)
                    {
                        rs += ",";
                    }
                    rs += "] " + name + " = new ";

                    if (var.Type == "int") rs += "int[";
                    if (var.Type == "double") rs += "double[";
                    if (var.Type == "complex") rs += "Complex[";
                    if (var.Type == "string") rs += "String[";
                    if (var.Type == "boolean") rs += "bool[";

                    for (int i = 0; i < var.ArrayLength; i++)
                    {
                        // PureNumber returns its input unchanged only when it holds nothing but
                        // digits or '@', so this picks bounds that int.Parse can read as literals.
                        if (PureNumber(var.ArrayNumbers[i, 1]) == var.ArrayNumbers[i, 1])
                        {
                            rs += (int.Parse(var.ArrayNumbers[i, 1]) + 1) + ",";
                        }
                        else
                        {
                            rs += var.ArrayNumbers[i, 1] + "+1,";
                        }
                    }
                    // The "*" marks the end of the size list so the last comma can be removed by
                    // one Replace.
                    rs += "*];\r\n";
                    rs = rs.Replace(",*]", "]");

                }
                else
                {
                    // A scalar gets a zero value of its type; a type of "" or "function" matches
                    // no branch, so no text is produced for it.
                    var.Declared = true;
                    if (var.Type == "int")
                        rs += "int " + name + " = 0;\r\n";
                    if (var.Type == "double")
                        rs += "double " + name + " = 0.0;\r\n";
                    if (var.Type == "complex")
                        rs += "Complex " + name + " = new Complex(0.0,0.0);\r\n";
                    if (var.Type == "string")
                        rs += "String " + name + " = String.Empty;\r\n";
                    if (var.Type == "boolean")
                        rs += "bool " + name + " = false;\r\n";

                }
            }
            return rs;
        }

        /// <summary>
        /// Splits a declaration list on commas outside parentheses, step counting the open ones, so
        /// "A(10,20),B" yields "A(10,20)" and "B". Each piece, with "(" turned into a blank and ")"
        /// removed, goes to VarAttributes. LINE_DIMENSION later splits the same text the same way
        /// to emit the declarations.
        /// </summary>
        private void VarDimension(string inputString, string defaultType)
        {
            string rs = inputString;
            string ret = "";
            int step = 0;
            for (int i = 0; i < rs.Length; i++)
            {
                if (rs.Substring(i, 1) == ",")
                {
                    if (step == 0)
                    {
                        ret = ret.Replace("(", " ").Replace(")", "").Trim();
                        VarAttributes(defaultType, ret);
                        ret = "";
                    }
                    else
                    {
                        ret += ",";
                    }
                }
                else
                {
                    if (rs.Substring(i, 1) == "(")
                    {
                        step++;
                    }
                    if (rs.Substring(i, 1) == ")")
                    {
                        step--;
                    }
                    ret += rs.Substring(i, 1);
                }
            }
            // The last piece is not followed by a comma, so it is handled after the loop.
            if (ret != "")
            {
                ret = ret.Replace("(", " ").Replace(")", "").Trim();
                VarAttributes(defaultType, ret);
            }
        }

        /// <summary>
        /// "IMPLICIT REAL (A-H,O-Z)" types each variable still without a type whose first letter
        /// is in one of the ranges; an explicit type statement keeps its type.
        /// </summary>
        private void LINE_IMPLICIT(string inputString)
        {
            // Transfer has removed the blank before "(", and Execute turned "DOUBLE PRECISION"
            // into "REAL", so "IMPLICIT REAL(A-H,O-Z)" becomes "REAL (A-H,O-Z)" and splits into
            // "REAL" and "(A-H,O-Z)". A statement with one word after IMPLICIT, as "IMPLICIT
            // NONE", returns at once.
            string rs = inputString.Replace("IMPLICIT ", "").Replace("(", " (");
            string[] lcols = rs.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (lcols.Length < 2)
                return;
            rs = lcols[1].Replace("(", "").Replace(")", "");
            string[] rows = rs.Split(new char[] { ',' });
            foreach (string row in rows)
            {
                if (row.Trim() != "")
                {
                    foreach (DictionaryEntry item in hashOfvars)
                    {
                        VarsInfo var = (VarsInfo)item.Value;
                        // The first and last characters of a range such as "A-H" are its ends, so
                        // a single letter covers only itself; only the first letter of each name
                        // is compared.
                        if (var.Type == "")
                            if ((var.Name[0] >= row[0]) && (var.Name[0] <= row[row.Length - 1]))
                            {
                                if (lcols[0] == "REAL" || lcols[0] == "DOUBLE" || lcols[0] == "DOUBLE_PRECISION")
                                {
                                    var.Type = "double";
                                }
                                if (lcols[0] == "INTEGER")
                                {
                                    var.Type = "int";
                                }
                                if (lcols[0] == "LOGICAL")
                                {
                                    var.Type = "boolean";
                                }
                                if (lcols[0] == "COMPLEX")
                                {
                                    var.Type = "complex";
                                }
                            }
                    }

                }
            }
        }

        private string LINE_DIMENSION(string inputString, string defaultType)
        {
            // The type is already on each VarsInfo from Execute's variable pass; this emits one
            // declaration per name through VarDeclare and drops the final line break so the result
            // does not end in an empty line.
            string rs = "";
            string sl = inputString;
            string ret = "";
            int step = 0;
            for (int i = 0; i < sl.Length; i++)
            {
                if (sl.Substring(i, 1) == ",")
                {
                    if (step == 0)
                    {
                        ret = ret.Replace("(", " ").Replace(")", "").Trim();
                        rs += VarDeclare(ret);
                        ret = "";
                    }
                    else
                    {
                        ret += ",";
                    }
                }
                else
                {
                    if (sl.Substring(i, 1) == "(")
                    {
                        step++;
                    }
                    if (sl.Substring(i, 1) == ")")
                    {
                        step--;
                    }
                    ret += sl.Substring(i, 1);
                }
            }
            if (ret != "")
            {
                ret = ret.Replace("(", " ").Replace(")", "").Trim();
                rs += VarDeclare(ret);
            }
            if (rs.Length >= 2)
            {
                if (rs.Substring(rs.Length - 2) == "\r\n")
                {
                    rs = rs.Substring(0, rs.Length - 2);
                }
            }
            return rs;
        }

        #endregion

        // 代码缓冲区状态处理
        #region 代码缓冲区

        private void BufferSet(int idx, string value)
        {
            // A missing slot is reported in Err with the current statement instead of throwing.
            CodeInfo codeInfo = CodeBuffer[idx];
            if (codeInfo != null)
            {
                codeInfo.Buffer = value;
            }
            else
            {
                Err.AppendLine("// 错误:SET没有对应的" + idx + "行代码(" + CodeCurrent + ")");
            }
        }

        private string BufferGet(int idx)
        {
            // A missing slot gives "" after the error is recorded, so callers see empty text and
            // their StartsWith tests fail.
            CodeInfo codeInfo = CodeBuffer[idx];
            if (codeInfo != null)
            {
                return codeInfo.Buffer;
            }
            Err.AppendLine("// 错误:GET没有对应的" + idx + "行代码(" + CodeCurrent + ")");
            return "";
        }

        private void BufferGoto(int idx, int number)
        {
            // Records on a DO line the label number that ends its loop; LINES_SPLIT copies it to
            // each piece and LINES_GOTO_OPTIMIZATION compares it with GOTO targets.
            CodeInfo codeInfo = CodeBuffer[idx];
            if (codeInfo != null)
            {
                codeInfo.Goto = number;
            }
            else
            {
                Err.AppendLine("// 错误:GOTO没有对应的" + idx + "行代码(" + CodeCurrent + ")");
            }
        }

        #endregion

        // 处理状态分析
        #region 处理行分析
        private string FormatLogical(string inputString)
        {
            // Each operator gets blanks on both sides so it stays apart from its operands, e.g.
            // "X.GT.0" becomes "X > 0". ".EQV." and ".NEQV." do not contain ".EQ." or ".NE.", so
            // the order of replacements leaves them intact.
            string rs = inputString;
            rs = rs.Replace(".LT.", " < ");
            rs = rs.Replace(".LE.", " <= ");
            rs = rs.Replace(".EQ.", " == ");
            rs = rs.Replace(".NE.", " != ");
            rs = rs.Replace(".GT.", " > ");
            rs = rs.Replace(".GE.", " >= ");
            rs = rs.Replace(".EQV.", " == ");
            rs = rs.Replace(".NEQV.", " != ");
            rs = rs.Replace(".AND.", " && ");
            rs = rs.Replace(".NOT.", " ! ");
            rs = rs.Replace(".OR.", " || ");
            rs = rs.Replace(".TRUE.", " true ");
            rs = rs.Replace(".FALSE.", " false ");
            return rs;
        }


        public string PureWords(string inputString)
        {
            // Every character other than a letter, digit or '@' becomes a blank, keeping the
            // length. WordsCheck calls it on single characters to test whether they belong to a
            // name, and Execute splits its result on blanks to find identifiers.
            Regex re = new Regex("[^0-9A-Z@]", RegexOptions.IgnoreCase);
            string s = re.Replace(inputString, " ");
            return s;
        }

        public string PureNumber(string inputString)
        {
            // Keeps only digits and '@'; comparing the result with the input tests whether a
            // string has no other characters, which also holds for an empty string.
            Regex re = new Regex("[^0-9@]", RegexOptions.IgnoreCase);
            string s = re.Replace(inputString, " ");
            return s;
        }

        /// <summary>
        /// Trace for "SUBROUTINE SOLVE(A,N,X)" with "DIMENSION A(N)" and no type statements: the
        /// replacements give "SOLVE A N X )", A becomes "double[] A", N "int N", X "double X", and
        /// the final ",)" is fixed, giving "public void SOLVE(double[] A,int N,double X)" with "{"
        /// on the next line and a summary and param comments above.
        /// </summary>
        private string LINE_SUBROUTINE(string inputString)
        {
            string rs = "/// <summary>\r\n";
            string rr = "public void ";

            if (inputString.StartsWith("FUNCTION"))
            {
                rr = "public double ";
                this.Err.AppendLine("// 提示：您翻译的是函数FUNCTION，系统默认其返回值类型为double，如不是，请修改。");
            }

            string sl = inputString.Replace("(", " ");
            sl = sl.Replace("SUBROUTINE ", "");
            sl = sl.Replace("FUNCTION ", "");
            sl = sl.Replace(")", " )");
            sl = sl.Replace(",", " ");
            string[] ln = sl.Split(new char[] { ' ' });
            rr += ln[0] + "(";
            if (inputString.StartsWith("SUBROUTINE"))
            {
                rs += "/// 子程序" + ln[0] + "\r\n";
            }
            if (inputString.StartsWith("FUNCTION"))
            {
                rs += "/// 函数" + ln[0] + "\r\n";
            }
            rs += "/// </summary>\r\n";

            // The routine name was stored as a variable by Execute's variable pass; marking it
            // declared with type "function" keeps VarDeclare and LINES_VARS from declaring it as a
            // local.
            VarsInfo v = (VarsInfo)hashOfvars[ln[0]];
            v.Declared = true;
            v.Type = "function";
            for (int i = 1; i < ln.Length; i++)
            {
                if (ln[i] != "")
                {
                    // The ")" token comes from the closing parenthesis turned into " )", so the
                    // loop stops at the end of the argument list.
                    if (ln[i] == ")")
                    {
                        break;
                    }
                    else
                    {
                        VarsInfo mv = (VarsInfo)hashOfvars[ln[i]];
                        if (mv != null)
                        {
                            mv.IsParams = true;
                            mv.Declared = true;
                            // No type statement: Fortran's own rule, I to N integer, others real.
                            if (mv.Type == "")
                                mv.Type = ("IJKLMN".IndexOf(mv.Name[0]) >= 0) ? "int" : "double";
                            // VarsInfo uses its own type words; boolean and complex are renamed to
                            // C# types here, while int and double already match.
                            string type = (mv.Type == "boolean") ? "bool" : ((mv.Type == "complex") ? "Complex" : mv.Type);
                            if (mv.Array == "yes")
                            {
                                if (mv.Name != "*")
                                {
                                    if (mv.ArrayLength == 1)
                                    {
                                        rr += type + "[] " + mv.Name + ",";
                                    }
                                    if (mv.ArrayLength == 2)
                                    {
                                        rr += type + "[,] " + mv.Name + ",";
                                    }
                                    if (mv.ArrayLength == 3)
                                    {
                                        rr += type + "[,,] " + mv.Name + ",";
                                    }
                                    if (mv.ArrayLength == 4)
                                    {
                                        rr += type + "[,,,] " + mv.Name + ",";
                                    }
                                    if (mv.ArrayLength == 5)
                                    {
                                        rr += type + "[,,,,] " + mv.Name + ",";
                                    }
                                    rs = rs + "/// <param name=\"" + ln[i] + "\">" + mv.Type + "型数组</param>\r\n";
                                }
                            }
                            else
                            {
                                rr = rr + type + " " + mv.Name + ",";
                                rs = rs + "/// <param name=\"" + ln[i] + "\">" + mv.Type + "型</param>\r\n";

                            }
                        }
                        else
                        {
                            // A name the variable pass did not store has no type, so it is written
                            // as void and its param comment says the type must be fixed by hand.
                            rr = rr + "void " + ln[i] + ",";
                            rs = rs + "/// <param name=\"" + ln[i] + "\">无法确定类型，请修改!</param>\r\n";
                        }
                    }
                }
            }
            rr += ")\r\n{";
            return rs + rr.Replace(",)", ")");

        }

        /// <summary>
        /// Translates "DO label var=start,end[,step]" into a C# for loop. The closing brace is
        /// placed at the labelled statement: a CONTINUE there is replaced by "}", otherwise "}" is
        /// added before or after it. Tokens are split on runs of blanks after "=" and "," become
        /// blanks, so ln[1] is the label and ln[2..5] are var, start, end, step.
        /// </summary>
        private string LINE_DO(string inputString,int index)
        {
            string sl = inputString.Replace("=", " ");
            sl = sl.Replace(",", " ");
            string[] ln = sl.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            VarsInfo vi = (VarsInfo)hashOfvars[ln[2]];
            string step = "1";
            // Exactly six tokens means an explicit step; any other count keeps step 1, so blanks
            // inside a bound expression shift the tokens.
            if (ln.Length == 6)
            {
                step = ln[5];
            }

            // int.Parse needs the label token to be a number, as "10" in "DO 10 I=1,N", and throws
            // otherwise. A label at position 0 is not patched, since endLine must be greater than
            // 0.
            LabelInfo label = (LabelInfo)hashOflabels[int.Parse(ln[1])];
            if (label != null)
            {
                int endLine = label.Line;
                this.BufferGoto(index, label.Index);
                if (endLine > 0)
                {
                    // A forward ending statement has not been through Transfer yet, so it still
                    // reads CONTINUE. When two DO loops share the label, the first turns CONTINUE
                    // into "}" and the second sees "}" and adds another, so both loops close
                    // there; any other ending statement keeps its text with "}" after it.
                    if (this.BufferGet(endLine).StartsWith("CONTINUE"))
                    {
                        this.BufferSet(endLine, "}\r\n");
                    }
                    else if (this.BufferGet(endLine).StartsWith("}"))
                    {
                        this.BufferSet(endLine, "}\r\n" + this.BufferGet(endLine));
                    }
                    else
                    {
                        this.BufferSet(endLine, this.BufferGet(endLine) + "\r\n}\r\n");
                    }
                }
            }
            else
            {
                Err.AppendLine("// 错误:没有找到第" + index + "行DO循环对应的标号 " + ln[1] + "");
            }

            // vi is null only when the variable pass did not store the counter; the loop then
            // declares its own int counter.
            if (vi == null)
            {
                string ret = "";
                if (step == "1")
                {
                    ret = "for(int " + ln[2] + "=" + ln[3] + "; " + ln[2] + "<=" + ln[4] + "; " + ln[2] + "++) {";
                }
                else
                {
                    ret = "for(int " + ln[2] + "=" + ln[3] + "; " + ln[2] + "<=" + ln[4] + "; " + ln[2] + "+=" + step + ") {";
                }
                return ret;
            }
            else
            {
                // A counter declared in the method signature or by a type statement keeps that
                // declaration, so no "int" is emitted for it; any other counter gets a local
                // "int" in each of its loops.
                bool declared = vi.Declared && !vi.LoopDeclared;
                // Declared is set for every counter so that LINES_VARS, which runs after the
                // Transfer pass, does not also declare it as a local.
                vi.LoopDeclared = !declared;
                vi.Declared = true;
                if (declared)
                {
                    string ret = "";
                    if (step == "1")
                    {
                        ret = "for(" + ln[2] + "=" + ln[3] + "; " + ln[2] + "<=" + ln[4] + "; " + ln[2] + "++) {";
                    }
                    else
                    {
                        ret = "for(" + ln[2] + "=" + ln[3] + "; " + ln[2] + "<=" + ln[4] + "; " + ln[2] + "+=" + step + ") {";
                    }
                    return ret;
                }
                else
                {
                    string ret = "";
                    if (step == "1")
                    {
                        ret = "for(int " + ln[2] + "=" + ln[3] + "; " + ln[2] + "<=" + ln[4] + "; " + ln[2] + "++) {";
                    }
                    else
                    {
                        ret = "for(int " + ln[2] + "=" + ln[3] + "; " + ln[2] + "<=" + ln[4] + "; " + ln[2] + "+=" + step + ") {";
                    }
                    return ret;
                }

            }
        }

        private string LINE_DO_WHILE(string inputString , int index)
        {
            string sl = inputString;
            string[] ln = sl.Split(new char[] { ' ' });


            // Splitting on single blanks works because PureLine has collapsed runs of blanks;
            // ln[1] is the label.
            LabelInfo label = (LabelInfo)hashOflabels[int.Parse(ln[1])];
            if (label != null)
            {
                int endLine = label.Line;
                this.BufferGoto(index, label.Index);
                if (endLine > 0)
                {
                    if (this.BufferGet(endLine).StartsWith("CONTINUE"))
                    {
                        this.BufferSet(endLine, "}\r\n");
                    }
                    else if (this.BufferGet(endLine).StartsWith("}"))
                    {
                        this.BufferSet(endLine, "}\r\n" + this.BufferGet(endLine));
                    }
                    else
                    {
                        this.BufferSet(endLine, this.BufferGet(endLine) + "\r\n}\r\n");
                    }
                }
            }
            else
            {
                Err.AppendLine("// 错误:没有找到第" + index + "行DO循环对应的标号 " + ln[1] + "");
            }

            // Trace for "DO 10 WHILE(X > 0)": ln[1] is "10", Substring(5) drops "DO 10" and leaves
            // " WHILE(X > 0)", which becomes " while(X > 0) {"; LINES_SPLIT later trims the
            // leading blank. The label's statement is closed as in LINE_DO.
            sl = sl.Substring(ln[1].Length + 3);
            sl += " {";
            return sl.Replace("WHILE(", "while(");
        }

        private string LINE_DO_UNTIL(string inputString, int index)
        {
            string sl = inputString;
            string[] ln = sl.Split(new char[] { ' ' });

            LabelInfo label = (LabelInfo)hashOflabels[int.Parse(ln[1])];
            if (label != null)
            {
                int endLine = label.Line;
                this.BufferGoto(index, label.Index);
                if (endLine > 0)
                {
                    if (this.BufferGet(endLine).StartsWith("CONTINUE"))
                    {
                        this.BufferSet(endLine, "}\r\n");
                    }
                    else if (this.BufferGet(endLine).StartsWith("}"))
                    {
                        this.BufferSet(endLine, "}\r\n" + this.BufferGet(endLine));
                    }
                    else
                    {
                        this.BufferSet(endLine, this.BufferGet(endLine) + "\r\n}\r\n");
                    }
                }
            }
            else
            {
                Err.AppendLine("// 错误:没有找到第" + index + "行DO循环对应的标号 " + ln[1] + "");
            }

            sl = sl.Substring(ln[1].Length + 3);
            // Trace for "DO 20 UNTIL(K > N)": the text after the label becomes " while(!(K > N))
            // {", so the body runs while the condition is false and it is tested before each pass.
            return sl.Replace("UNTIL(", "while(!(")+ ") {";
        }

        /// <summary>
        /// Substring(3) skips "IF(", which returns as "if(". "IF(X &gt; 0) THEN" becomes "if(X &gt;
        /// 0)  {" and "IF(X) RETURN" becomes "if(X)  return;"; any other statement after the
        /// condition, such as a GOTO, stays as written for the later passes.
        /// </summary>
        private string LINE_IF(string inputString, int index)
        {
            string sl = "if(" + inputString.Trim().Substring(3);
            sl = sl.Replace("THEN", " {");
            sl = sl.Replace("RETURN", " return;");
            return sl;
        }
        /// <summary>
        /// Closes the IF block before opening the ELSE block; LINES_SPLIT breaks the result into
        /// "}" and "else {" so ToString can indent each.
        /// </summary>
        private string LINE_IF_ELSE(string inputString, int index)
        {
            string sl = inputString.Replace("ELSE", "}\r\nelse {");
            return sl;
        }

        /// <summary>
        /// Transfer tests "ELSE IF(" before "ELSE" since both start alike, and it has removed the
        /// blank before "(", so "ELSE IF (X)" arrives as "ELSE IF(X)".
        /// </summary>
        private string LINE_IF_ELSE_IF(string inputString, int index)
        {
            string sl = inputString.Replace("ELSE IF", "}\r\nelse if");
            sl = sl.Replace("THEN", " {");
            return sl;
        }

        /// <summary>
        /// Execute has already turned "END IF" into "ENDIF", so one spelling covers both.
        /// </summary>
        private string LINE_IF_END_IF(string inputString, int index)
        {
            string sl = inputString.Replace("ENDIF", "}");
            return sl;
        }

        /// <summary>
        /// Computed GOTO "GOTO (l1,l2,...) expr" becomes a switch on expr. Each target line gets
        /// "case k:" in front, k being its label's place in the list (from 1); the last GOTO before
        /// the last target marks the common exit, which gets "break;" for the last case and "}",
        /// and that GOTO becomes break in all lines between.
        /// </summary>
        private string LINE_GOTO(string inputString, int index)
        {
            string ret = "";
            string[] ln = inputString.Split(new char[] { ' ' });
            if (ln.Length != 3)
            {
                return inputString;
            }
            // Trace for "GOTO (10,20,30) K": the tokens are "GOTO", "(10,20,30)" and "K", giving
            // "switch(K) {", and the statements labelled 10, 20 and 30 get "case 1:", "case 2:"
            // and "case 3:" in front. PureLine removed blanks after commas, so the list stays one
            // token.
            ret = "switch(" + ln[2] + ") {";
            string[] nums = ln[1].Replace("(", "").Replace(")", "").Split(new char[] { ',' });
            for (int k = 0; k < nums.Length; k++)
            {
                string num = nums[k];
                LabelInfo number = (LabelInfo)hashOflabels[int.Parse(num)];
                if (number != null)
                {
                    this.BufferSet(number.Line, "case " + (k + 1) + ":\r\n   " + this.BufferGet(number.Line));
                }
                else
                {
                    Err.AppendLine("// 错误：无法找到 " + inputString + " 行对应的标号");
                }
            }

            int endnumber = int.Parse(nums[nums.Length - 1]);
            LabelInfo endLabelInfo = (LabelInfo)hashOflabels[endnumber];
            if (endLabelInfo != null)
            {
                int endLine = 0;
                // Searches upward from the statement before the last case down to the one after
                // the switch; the first "GOTO n" found is taken as the jump to the common exit at
                // label n.
                for (int i = endLabelInfo.Line - 1; i > index; i--)
                {
                    string sl = this.BufferGet(i);
                    if ((sl.Length > 5) && (!sl.StartsWith("//")) && (sl.StartsWith("GOTO ")))
                    {
                        endLine = i;
                        break;
                    }
                }
                if (endLine > 0)
                {
                    string[] gotoLine = this.BufferGet(endLine).Trim().Split(new char[] { ' ' });
                    LabelInfo gotoLabel = (LabelInfo)hashOflabels[int.Parse(gotoLine[1])];
                    if (gotoLabel != null)
                    {
                        // The statement at label n is replaced by "break;" and "}", closing the
                        // switch, and each "GOTO n" from the switch to that label becomes
                        // "break;". Those statements come after the switch, so Transfer later
                        // receives the replaced text.
                        this.BufferSet(gotoLabel.Line, "break;\r\n}");
                        for (int i = index; i < gotoLabel.Line; i++)
                        {
                            this.BufferSet(i, this.BufferGet(i).Replace("GOTO " + gotoLine[1], "break;"));
                        }
                    }
                }
                else
                {
                    Err.AppendLine("// 错误:没有找到最后一个分支标号上面的第一个GOTO");
                }
            }
            else
            {
                Err.AppendLine("// 错误:没有找到最后一个分支标号对应的行");
            }
            return ret;
        }

        /// <summary>
        /// Translates "DATA a,b/1,2/" into one assignment per name, typed where the name is not
        /// declared yet. Implied DO lists (starting "(") and repeat counts ("*") are left as
        /// comments.
        /// </summary>
        private string LINE_DATA(string inputString, int index)
        {
            string rs = inputString.Replace("DATA ", "");
            if (rs.Substring(0, 1) == "(")
            {
                return "// 本行未翻译 " + inputString;
            }
            if (rs.IndexOf("*") > 0)
            {
                return "// 本行未翻译 " + inputString;
            }

            string ret = "";
            // Trace for "DATA A,B/1.0,2.0/" with A and B typed double: splitting on '/' gives
            // "A,B", "1.0,2.0" and "". Stored names fill varNames, counted by j; each value that
            // is not a stored name is paired with the next name, counted by k, giving "double A =
            // 1.0;" and "double B = 2.0;". Up to 100 names fit.
            string[] sl = rs.Split(new char[] { '/' });

            string[] varNames = new string[100];
            int i;
            for (i = 0; i < 100; i++)
            {
                varNames[i] = "";
            }
            int j = 0;
            int k = 0;
            foreach (string ls in sl)
            {
                if (ls.Trim() != "")
                {
                    string[] lr = ls.Split(new char[] { ',' });
                    foreach (string lt in lr)
                    {
                        if (lt.Trim() != "")
                        {
                            VarsInfo var = (VarsInfo)hashOfvars[lt.Trim()];
                            if (var != null)
                            {
                                varNames[j] = var.Name;
                                j++;
                            }
                            else
                            {
                                if (varNames[k].Trim() != "")
                                {
                                    VarsInfo vark = (VarsInfo)hashOfvars[varNames[k]];
                                    if (vark != null)
                                    {
                                        // A name already declared is only assigned.
                                        ret += (vark.Declared ? "" : vark.Type + " ") + varNames[k] + " = " + lt + ";\r\n";
                                        vark.Declared = true;

                                    }
                                    k++;
                                }
                            }
                        }
                    }
                }
            }

            if (ret != "")
            {
                return ret;
            }
            // When no assignment was produced, the statement without "DATA " is returned.
            return rs;

        }

        /// <summary>
        /// Dispatches on the statement's first word; where prefixes overlap the order matters: DO
        /// WHILE and DO UNTIL come before plain DO, and ELSE IF before ELSE. Declaration-like
        /// statements set FirstValidLine. A statement matching no case is returned unchanged, for
        /// LINES_ARRAY and WordsCheck to finish.
        /// </summary>
        private string Transfer(string inputString, int index)
        {
            // Removes the blank before "(" so tests like "IF(" and "GOTO(" match, e.g. "IF (X)"
            // becomes "IF(X)".
            inputString = inputString.Replace(" (", "(");
            if (inputString.StartsWith("SUBROUTINE "))
            {
                FirstValidLine = index + 1;
                return LINE_SUBROUTINE(inputString);
            }
            if (inputString.StartsWith("FUNCTION "))
            {
                FirstValidLine = index + 1;
                return LINE_SUBROUTINE(inputString);
            }
            if (inputString.StartsWith("DIMENSION "))
            {
                FirstValidLine = index + 1;
                return LINE_DIMENSION(inputString.Replace("DIMENSION ", ""), "");
            }
            if (inputString.StartsWith("IMPLICIT "))
            {
                FirstValidLine = index + 1;
                LINE_IMPLICIT(inputString);
                return "";
            }

            if (inputString.StartsWith("REAL "))
            {
                FirstValidLine = index + 1;
                return LINE_DIMENSION(inputString.Replace("REAL ", ""), "double");
            }
            if (inputString.StartsWith("INTEGER "))
            {
                FirstValidLine = index + 1;
                return LINE_DIMENSION(inputString.Replace("INTEGER ", ""), "int");
            }
            // Trace for "CHARACTER*20 NAME,CODE": removing "CHARACTER" and "*" leaves "20
            // NAME,CODE", the text after the first blank is "NAME,CODE", and both names become
            // strings; the length is dropped.
            if (inputString.StartsWith("CHARACTER") && inputString.Contains("*"))
            {
                FirstValidLine = index + 1;
                string va = inputString.Replace("CHARACTER", "");
                va = va.Replace("*", "").Trim();
                int nv = va.IndexOf(" ");
                va = va.Substring(nv);
                return LINE_DIMENSION(va.Trim(), "string");
            }
            if (inputString.StartsWith("LOGICAL "))
            {
                FirstValidLine = index + 1;
                return LINE_DIMENSION(inputString.Replace("LOGICAL ", ""), "boolean");
            }
            if (inputString.StartsWith("COMPLEX "))
            {
                FirstValidLine = index + 1;
                return LINE_DIMENSION(inputString.Replace("COMPLEX ", ""), "complex");
            }

            if ((inputString.StartsWith("DO ")) && inputString.IndexOf("WHILE(") > 0)
            {
                return LINE_DO_WHILE(inputString,index);
            }
            if ((inputString.StartsWith("DO ")) && inputString.IndexOf("UNTIL(") > 0)
            {
                return LINE_DO_UNTIL(inputString, index);
            }

            if (inputString.StartsWith("DO "))
            {
                return LINE_DO(inputString, index);
            }

            if (inputString.StartsWith("IF("))
            {
                return LINE_IF(inputString, index);
            }
            if (inputString.StartsWith("ELSE IF("))
            {
                return LINE_IF_ELSE_IF(inputString, index);
            }
            if (inputString.StartsWith("ELSE"))
            {
                return LINE_IF_ELSE(inputString, index);
            }
            if (inputString.StartsWith("ENDIF"))
            {
                return LINE_IF_END_IF(inputString, index);
            }
            // "CALL FOO(A,B)" becomes "FOO(A,B)();", which ToString turns into "FOO(A,B);"; "CALL
            // FOO" becomes "FOO();".
            if (inputString.StartsWith("CALL "))
            {
                string sl = inputString.Replace("CALL ", "");
                sl += "();";
                return sl;
            }

            if (inputString.StartsWith("DATA "))
            {
                FirstValidLine = index + 1;
                return LINE_DATA(inputString, index);
            }

            if (inputString.StartsWith("GOTO("))
            {
                // LINE_GOTO splits "GOTO (l1,l2) expr" on its blanks.
                return LINE_GOTO(inputString.Replace("GOTO(", "GOTO ("), index);
            }

            // Only a whole END or RETURN statement matches; END closes the method body opened
            // after the signature, and a RETURN inside a logical IF is handled by LINE_IF.
            if (inputString == "END")
            {
                return "}";
            }

            if (inputString == "RETURN")
            {
                return "return;";
            }

            return inputString;
        }

        private string WordsCheck(string inputString)
        {
            string rs = inputString;
            // The signature line, and lines holding "new " after their start such as array
            // declarations from VarDeclare, are returned as they are, so their brackets and
            // constructor calls stay untouched.
            if (inputString.StartsWith("public "))
            {
                return rs;
            }

            if (inputString.Trim().Length < 2)
            {
                return rs;
            }

            if (inputString.Length > 4)
            {
                if (inputString.IndexOf("new ") > 0)
                    return rs;
            }

            // s collects the name being read. A blank, or any character other than "(" after a
            // name, clears it unchanged, so only a name written directly before "(" is examined.
            string s = "";
            for (int i = 0; i < rs.Length; i++)
            {
                string w = rs.Substring(i, 1);
                if (w == " ")
                {
                    s = "";
                    continue;
                }
                if (this.PureWords(w) == w)
                {
                    s += w;
                    continue;
                }
                if (s == "")
                    continue;

                if (w != "(")
                {
                    s = "";
                    continue;
                }

                if (this.PureNumber(s) == s)
                {
                    s = "";
                    continue;
                }

                // The source was uppercased, so a name without an uppercase letter is text the
                // translation wrote, such as "if", "for" or "while"; digits-only names were
                // skipped just above.
                if (s.ToLower() == s)//尽量不要将小写转换的借口
                {
                    s = "";
                    continue;
                }

                if (this.IsKey(s))
                {
                    s = "";
                    continue;
                }

                if (this.IsFunction(s.Trim()))
                {
                    FunctionInfo funcInfo = (FunctionInfo)hashOffunctions[s];
                    if (funcInfo != null)
                    {
                        // The replacement is the mapped ReplaceName, e.g. "DSQRT(" becomes
                        // "Math.Sqrt("; rs changes length here while i keeps scanning the new string.
                        rs = rs.Substring(0, i - s.Length) + funcInfo.ReplaceName + "(" + rs.Substring(i + 1);
                    }
                    s = "";
                    continue;
                }


                if (!this.IsVar(s))
                {
                    s = "";
                    continue;
                }

                VarsInfo varInfo = (VarsInfo)hashOfvars[s];
                if (varInfo == null)
                {
                    s = "";
                    continue;
                }
                // A stored name that is not an array but is followed by "(" is taken as a function
                // call and gets type "function" and Declared.
                if (varInfo.Array != "yes")
                {
                    varInfo.Type = "function";
                    varInfo.Declared = true;
                    s = "";
                    continue;
                }


                //处理数组
                //遇到数组 "(" 变成 "["
                int s1 = i;
                // Trace for "A(I,B(J)) = 0;" with A and B arrays: the "(" after A becomes "[", the
                // depth counter passes over the inner pair, and the matching ")" becomes "]"; the
                // outer scan then reaches B, giving "A[I,B[J]] = 0;".
                rs = rs.Substring(0, s1) + "[" + rs.Substring(s1 + 1);

                int stack = 0;
                for (int j = s1 + 1; j < rs.Length; j++)
                {

                    //遇到匹配的")"转成 "]"
                    if (rs.Substring(j, 1) == ")")
                    {
                        if (stack == 0)
                        {
                            rs = rs.Substring(0, j) + "]" + rs.Substring(j + 1);
                            break;
                        }
                        else
                        {
                            stack--;
                        }
                    }

                    if (rs.Substring(j, 1) == "(")
                    {
                        stack++;
                    }


                }
                s = "";
                continue;
            }
            return rs;

        }

        /// <summary>
        /// Gives each physical line its own CodeInfo, since Transfer, LINES_VARS and the loop
        /// patches join several lines with "\r\n". Pieces are trimmed and blank ones dropped, so
        /// "}\r\n" yields only "}". Each piece keeps its source's Label, Type and Goto, so a for
        /// line still carries its loop's end label. Positions in hashOflabels are not renumbered;
        /// later passes use only label numbers and statement text.
        /// </summary>
        private void LINES_SPLIT()
        {
            CodeInfo[] tmpCodeBuffer = new CodeInfo[2000];
            int totalLines = 0;
            for (int i = 0; i < this.CodeLines; i++)
            {
                CodeInfo source = this.CodeBuffer[i];
                string[] rs = source.Buffer.Split(new char[] { '\r', '\n' });
                foreach (string item in rs)
                {
                    if (item.Trim() != "")
                    {
                        CodeInfo target = new CodeInfo();
                        target.Index = totalLines;
                        target.Label = source.Label;
                        target.Buffer = item.Trim();
                        target.Type = source.Type;
                        target.Goto = source.Goto;
                        tmpCodeBuffer[totalLines] = target;
                        totalLines++;
                    }
                }
            }
            CodeLines = 0;
            for (int i = 0; i < totalLines; i++)
            {
                CodeBuffer[i] = tmpCodeBuffer[i];
                CodeLines++;
            }
        }

        /// <summary>
        /// Ends each statement with ";" unless it already ends a C# line (ending in "{", "}", ":"
        /// or ";", or being the signature), then runs WordsCheck on it. Comments, lone ";" and lone
        /// "}" lines are left as they are.
        /// </summary>
        private void LINES_ARRAY()
        {
            for (int i = 0; i < this.CodeLines; i++)
            {
                string s = this.BufferGet(i);
                if (s.Trim() == "")
                    continue;
                if ((s.Trim().StartsWith("///")) || (s.Trim().StartsWith("//")) || (s.Trim() == ";") ||(s == "}"))
                {
                    continue;
                }

                bool isend = false;
                if (s.EndsWith("{"))
                {
                    isend = true;
                }
                if (s.EndsWith("}"))
                {
                    isend = true;
                }
                if (s.EndsWith(":"))
                {
                    isend = true;
                }
                if (s.EndsWith(";"))
                {
                    isend = true;
                }
                if (s.StartsWith("public "))
                {
                    isend = true;
                }
                if (!isend)
                {
                    s += ";";
                }


                s = WordsCheck(s);
                this.BufferSet(i, s);
            }

        }

        /// <summary>
        /// Each continue leaves its line as it is in the buffer; only lines that reach BufferSet
        /// are rewritten.
        /// </summary>
        private void LINES_PUBLISH()
        {
            string Tab = "";
            for (int i = 0; i < this.CodeLines; i++)
            {
                string rs = this.BufferGet(i);
                if (rs == "")
                    continue;
                if (rs.EndsWith("{"))
                {
                    Tab += "";
                    continue;
                }
                if ((rs == "}") && (i >= CodeLines - 1))
                {
                    continue;
                }
                if (rs == ";")
                {
                    continue;
                }
                if (rs.Trim() == ";")
                {
                    continue;
                }
                if (rs.StartsWith("///"))
                {
                    continue;
                }
                if (rs.StartsWith("public "))
                {
                    continue;
                }

                // A CONTINUE left here ends no loop, so it does nothing.
                if (rs == "CONTINUE;")
                {
                    rs = "// CONTINUE";
                }

                // A return; among the last two lines sits just before the method's closing brace,
                // where it changes nothing, so it is blanked and ToString skips the empty line.
                if (rs.StartsWith("return;"))
                {
                    //最后一行的返回值消去
                    if (i >= CodeLines - 2)
                    {
                        rs = "";
                        BufferSet(i, "");
                        continue;
                    }
                }

                if (rs == "")
                {
                    continue;
                }

                // A READ( or WRITE( statement that is not a comment gets a trailing comment saying
                // the line may need changes.
                if (rs.Length > 7)
                {
                    if (!rs.StartsWith("//"))
                    {
                        if (rs.Contains("WRITE("))
                        {
                            rs += " // 本行可能需要修改";
                        }
                        if (rs.Contains("READ("))
                        {
                            rs += " // 本行可能需要修改";
                        }
                    }
                }
                this.BufferSet(i, Tab + rs);
            }

        }

        /// <summary>
        /// A "GOTO n" is turned into continue when the nearest for loop above it ends at label n
        /// on a CONTINUE, i.e. the jump goes to that loop's end.
        /// </summary>
        private void LINES_GOTO_OPTIMIZATION()
        {
            for (int currentLine = 0; currentLine < this.CodeLines; currentLine++)
            {
                CodeInfo cinfo = this.CodeBuffer[currentLine];
                if (cinfo.Buffer.StartsWith("//"))
                    continue;

                if (cinfo.Buffer.Length < 6)
                    continue;

                int gotoAt = cinfo.Buffer.IndexOf("GOTO ");
                if (gotoAt >= 0)
                {
                    // Only a GOTO followed by digits alone, and the ";" that LINES_ARRAY added, is
                    // considered; anything else after the label stops the match.
                    if (cinfo.Buffer.Substring(gotoAt + 5).TrimEnd(';') == this.PureNumber(cinfo.Buffer.Substring(gotoAt + 5).TrimEnd(';')))
                    {
                        int gotonum = int.Parse(cinfo.Buffer.Substring(gotoAt + 5).Replace(";", ""));
                        for (int upr = currentLine - 1; upr > 0; upr--)
                        {
                            if (this.CodeBuffer[upr].Buffer.StartsWith("for("))
                            {
                                if ((gotonum == this.CodeBuffer[upr].Goto) && (((LabelInfo)hashOflabels[gotonum]).Statement == "CONTINUE"))
                                {
                                    cinfo.Buffer = cinfo.Buffer.Replace("GOTO " + gotonum, " continue; /* GOTO " + gotonum + " */");
                                }
                                break;
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Declares each stored name still undeclared, giving it a zero value of its type. Names
        /// that are "*", all digits, or the words true and false are skipped; those two words come
        /// from FormatLogical and were stored as names by the variable pass. A name typed "" or
        /// "function" matches no branch.
        /// </summary>
        private void LINES_VARS()
        {
            if (this.FirstValidLine == 0)
            {
                return;
            }

            string s = "";
            foreach (DictionaryEntry item in hashOfvars)
            {
                VarsInfo v = (VarsInfo)item.Value;
                if ((!v.Declared) && (v.Name != "*") && (this.PureNumber(v.Name) != v.Name))
                {
                    if (v.Name == "true")
                    {
                        continue;
                    }
                    if (v.Name == "false")
                    {
                        continue;
                    }
                    if (v.Type == "int")
                    {
                        s += "int " + v.Name + " = 0;\r\n";
                    }
                    if (v.Type == "double")
                    {
                        s += "double " + v.Name + " = 0.0;\r\n";
                    }
                    if (v.Type == "complex")
                    {
                        s += "Complex " + v.Name + " = new Complex(0.0,0.0);\r\n";
                    }
                    if (v.Type == "string")
                    {
                        s += "string " + v.Name + " = String.Empty;\r\n";
                    }
                    if (v.Type == "boolean")
                    {
                        s += "bool " + v.Name + " = false;\r\n";
                    }
                }
            }

            if (s != "")
            {
                string ss = "";
                ss += "\r\n#region 定义本程序内用到的局部变量\r\n";
                ss += s;
                ss += "#endregion 局部变量定义结束\r\n\r\n";
                // The block is put in front of that line's text, joined by line breaks;
                // LINES_SPLIT, which runs next, turns it into separate lines.
                this.BufferSet(FirstValidLine, ss + this.BufferGet(FirstValidLine));
            }

        }

        /// <summary>
        /// Collapses each run of blanks to one and drops the blank after each comma, e.g. "X = A,
        /// B" becomes "X = A,B"; later code relies on this when it splits on single blanks or reads
        /// a comma list as one token.
        /// </summary>
        private string PureLine(string inputString)
        {
            string retVal = inputString.Replace("  ", " ");
            while (retVal.IndexOf("  ") >= 0)
            {
                retVal = retVal.Replace("  ", " ");
            }
            retVal = retVal.Replace(", ", ",");
            return retVal.Trim();
        }

        /// <summary>
        /// Four blanks per level; zero or a negative count gives an empty string.
        /// </summary>
        private string TabSpace(int tab)
        {
            string ret = "";
            for (int i = 0; i < tab; i++)
            {
                ret += "    ";
            }
            return ret;
        }

        private string Publish_GOTO(string v)
        {
            string ret = v;
            if (!v.Contains("GOTO ") || v.Contains("/* GOTO "))
            {
                return ret;
            }
            ret = ret.Replace("GOTO ", "/* GOTO ");
            ret = ret.Replace(";", " */;");
            return ret;
        }


        /// <summary>
        /// Being private and new, it hides Object.ToString only inside this class: Execute's
        /// this.ToString() calls it, while code outside the class still gets the inherited method.
        /// </summary>
        private new string ToString()
        {
            StringBuilder sb = new StringBuilder();
            int tabs = 0;
            for (int i = 0; i < this.CodeLines; i++)
            {
                CodeInfo lineInfo = this.CodeBuffer[i];
                string line = lineInfo.Buffer.Trim();
                if (line == "")
                    continue;
                if (line.Contains("[] *"))
                    continue;

                // These patch the CALL form "FOO(A,B)();" into "FOO(A,B);", turn a remaining
                // "THEN;" into an opening brace, lower IF and remove a remaining CALL.
                line = line.Replace(")();", ");");
                line = line.Replace("THEN;", " {");
                line = line.Replace("IF(", "if(");
                line = line.Replace("IF (", "if(");
                line = line.Replace("CALL ", " ");

                if (line.StartsWith("///"))
                {
                    sb.AppendLine(line);
                    continue;
                }

                if (!line.StartsWith("//"))
                {
                    // Fortran character constants use single quotes, C# strings need double
                    // quotes, so they are swapped everywhere except in comments.
                    line = line.Replace("'", "\"");
                }

                // LINES_ARRAY added a semicolon to the region lines from LINES_VARS, and a C#
                // preprocessor line must not carry one.
                if (line.StartsWith("#"))
                {
                    line = line.Replace(";", "");
                }

                if (line.StartsWith("#region"))
                {
                    sb.AppendLine("");
                }

                // A line ending "{" is written at the current depth and raises it; a line ending
                // "}" lowers it first, so the brace lines up with its opener.
                if (line.EndsWith("{"))
                {
                    sb.AppendLine(this.TabSpace(tabs) + line);
                    tabs++;
                }
                else if (line.EndsWith("}"))
                {
                    tabs--;
                    sb.AppendLine(this.TabSpace(tabs) + line);
                }
                else
                {
                    sb.AppendLine(this.TabSpace(tabs) + Publish_GOTO(line));
                    if (line.StartsWith("#endregion"))
                    {
                        sb.AppendLine("");
                    }

                }


            }

            // Errors and hints from every pass are listed after the code in their own region.
            if (Err.ToString() != "")
            {
                sb.AppendLine("#region 翻译过程错误或提示");
                sb.AppendLine(this.Err.ToString());
                sb.AppendLine("#endregion");
            }

            return sb.ToString();


        }

        /// <summary>
        /// I/O, FORMAT, STOP and PAUSE statements are not translated; Execute keeps them as
        /// comments marked unprocessed. WRITE( is matched anywhere, so "IF(X) WRITE(6,*) X" is
        /// commented too.
        /// </summary>
        private bool UnTreated(string inputString)
        {
            if (inputString.Contains("WRITE("))
            {
                return true;
            }
            if (inputString.StartsWith("WRITE("))
            {
                return true;
            }
            if (inputString.StartsWith("READ("))
            {
                return true;
            }
            if (inputString.StartsWith("PRINT "))
            {
                return true;
            }
            if (inputString.StartsWith("FORMAT("))
            {
                return true;
            }
            if (inputString.Trim() == "STOP")
            {
                return true;
            }
            if (inputString.StartsWith("CLOSE "))
            {
                return true;
            }
            if (inputString.StartsWith("OPEN "))
            {
                return true;
            }
            if (inputString.StartsWith("REWIND "))
            {
                return true;
            }
            if (inputString.StartsWith("BACKSPACE "))
            {
                return true;
            }
            if (inputString.StartsWith("PAUSE "))
            {
                return true;
            }
            return false;
        }

        #endregion

        /// <summary>  
        /// 核心处理过程  
        /// </summary>  
        /// <param name="maxlines">允许的最大行数</param>
        /// <param name="inputString">Fortran程序</param>
        /// <returns>C#翻译后的程序</returns>
        public string Execute(int maxlines, string inputString)
        {
            // Uppercasing first lets every keyword, name and table lookup match in one case, and
            // later lets WordsCheck treat lowercase names as text the translation wrote.
            string[] rs = inputString.ToUpper().Split(new char[] { '\r', '\n' });
            StringBuilder sb = new StringBuilder();
            string comment = "";
            string title = "";
            int codelines = 0;
            // Reads fixed-form lines: "C" or "*" in column 1 marks a comment, and column 6 other
            // than blank or "0" marks a continuation whose text from column 7 is appended to the
            // pending statement. The pending statement, held in comment, is written out when the
            // next statement or comment starts, keeping source order. Lines whose trimmed text is
            // under 3 characters are dropped.
            foreach (string row in rs)
            {
                if (row.Trim() == "")
                    continue;
                if (row.Trim().Length < 3)
                    continue;

                if ((row.Substring(0, 1) == "C") || (row.Substring(0, 1) == "*"))
                {
                    if (comment != "")
                    {
                        sb.AppendLine(comment);
                        comment = "";
                    }
                    sb.AppendLine("// " + row.Substring(1).Trim());

                }
                else
                {
                    if (title == "")
                    {
                        // The first statement, from column 7, decides whether the input is
                        // accepted; it must start with SUBROUTINE or FUNCTION.
                        title = row.Substring(6).Trim();
                    }

                    if ((row.Substring(5, 1) != " ") && (row.Substring(5, 1) != "0"))
                    {
                        comment += row.Substring(6);
                    }
                    else
                    {
                        if (comment != "")
                        {
                            sb.AppendLine(comment);
                            comment = "";
                        }
                        comment = row;
                    }
                }

                // Comments, statements and continuation lines all count toward maxlines.
                codelines++;
            }



            if (comment != "")
            {
                sb.AppendLine(comment);
                comment = "";
            }

            // Rejected input stores no statements and returns a message starting with "!" instead
            // of code.
            if (codelines > maxlines)
            {
                Err.AppendLine("// 错误:您输入了太多行的程序,请不要超过" + maxlines + "行!");
                return "!您输入了太多行的程序,请不要超过" + maxlines + "行!";
            }

            if (title == "")
            {
                Err.AppendLine("// 错误:您没有输入任何有效程序!");
                return "!您没有输入任何有效程序!";
            }

            if (!title.StartsWith("SUBROUTINE ") && !title.StartsWith("FUNCTION "))
            {
                Err.AppendLine("// 错误:输入的程序必须是SUBROUTINE或FUNCTION开始!");
                return "!输入的程序必须是SUBROUTINE或FUNCTION开始!";
            }

            //开始分解
            CodeLines = 0;
            // Builds one CodeInfo per joined line: columns 1 to 6 hold the label and the text from
            // column 7 on is the statement, with blanks collapsed.
            string[] Rows = sb.ToString().Split(new char[] { '\r', '\n' });

            for (int i = 0; i < Rows.Length; i++)
            {
                if (Rows[i].Trim() != "")
                {
                    CodeInfo ci = new CodeInfo();
                    ci.Index = CodeLines;
                    if (Rows[i].StartsWith("//") || Rows[i].Trim().Length < 1)
                    {
                        ci.Type = 8;
                        ci.Buffer = Rows[i].Trim();
                    }
                    else
                    {
                        ci.Buffer = this.PureLine(Rows[i].Substring(6));

                        // Untreated statements stay as comments but still register their label.
                        // The others are normalised so Transfer sees one spelling, e.g. "GO TO 10"
                        // as "GOTO 10" and "DOUBLE PRECISION X" as "REAL X".
                        if (this.UnTreated(ci.Buffer))
                        {
                            ci.Buffer = "// 本行未处理 " + ci.Buffer;
                        }
                        else
                        {
                            //处理一些已知状况
                            ci.Buffer = ci.Buffer.Replace("GO TO ", "GOTO ");
                            ci.Buffer = ci.Buffer.Replace("END IF", "ENDIF");
                            ci.Buffer = ci.Buffer.Replace("BLOCK DATA ", "BLOCK_DATA ");
                            ci.Buffer = ci.Buffer.Replace("DOUBLE PRECISION", "REAL");
                            ci.Buffer = this.FormatLogical(ci.Buffer);
                        }
                        if (Rows[i].Substring(0, 6) != "      ")
                        {
                            // int.Parse throws if the label columns hold anything but a number.
                            // The label's Line is the statement's position here, used by the loop
                            // and computed-GOTO code to patch the labelled statement; a repeated
                            // label keeps its first entry.
                            ci.Label = int.Parse(Rows[i].Substring(0, 6).Trim());
                            LabelInfo label = new LabelInfo();
                            label.Index = ci.Label;
                            label.Line = CodeLines;
                            label.Loop = 0;
                            label.Statement = ci.Buffer;
                            if (this.hashOflabels[label.Index] == null)
                            {
                                this.hashOflabels.Add(label.Index, label);
                            }
                        }
                    }

                    this.CodeBuffer[CodeLines] = ci;
                    CodeLines++;
                }
            }

            //所有的变量类型先确定下来
            for (int i = 0; i < this.CodeLines; i++)
            {
                // Runs over every statement before any is translated, so LINE_SUBROUTINE, LINE_DO
                // and WordsCheck can rely on types and array shapes declared further down.
                string rr = BufferGet(i);
                if (rr.StartsWith("//"))
                {
                    continue;
                }
                rr = rr.Trim();
                if (rr.StartsWith("DIMENSION "))
                {
                    VarDimension(rr.Trim().Replace("DIMENSION ", ""), "");
                }
                else if (rr.StartsWith("REAL "))
                {
                    VarDimension(rr.Trim().Replace("REAL ", ""), "double");
                }
                else if (rr.StartsWith("INTEGER "))
                {
                    VarDimension(rr.Trim().Replace("INTEGER ", ""), "int");
                }
                else if (rr.StartsWith("LOGICAL "))
                {
                    VarDimension(rr.Trim().Replace("LOGICAL ", ""), "boolean");
                }
                else if (rr.StartsWith("COMPLEX "))
                {
                    VarDimension(rr.Trim().Replace("COMPLEX ", ""), "complex");
                }

                else if (rr.StartsWith("IMPLICIT "))
                {
                    // Types the arguments now, for the signature; Transfer types the rest.
                    LINE_IMPLICIT(rr);
                }
                else if (rr.StartsWith("CHARACTER") && rr.Contains("*"))
                {
                    string va = rr.Trim().Replace("CHARACTER", "");
                    va = va.Replace("*", "").Trim();
                    int nv = va.IndexOf(" ");
                    va = va.Substring(nv);
                    VarDimension(va.Trim(), "string");
                }
                else
                {
                    // Any other statement adds each new identifier it contains, with no type (a
                    // CALLed name "function"), skipping keys, known functions, known variables and
                    // tokens starting with a digit; types come later from IMPLICIT or declaration
                    // lines or stay empty.
                    string[] vars = this.PureWords(rr).Split(new char[] { ' ' });
                    foreach (string varname in vars)
                    {
                        if (varname.Trim() == "")
                            continue;

                        if (this.IsKey(varname.Trim()))
                            continue;

                        if (this.IsFunction(varname.Trim()))
                            continue;

                        if (this.IsVar(varname.Trim()))
                            continue;

                        // Tokens that are all digits or start with a digit, such as "10" or "2E5",
                        // are numbers, not names.
                        if (this.PureNumber(varname.Trim()) == varname.Trim())
                            continue;

                        if (this.PureNumber(varname.Trim().Substring(0, 1)) == varname.Trim().Substring(0, 1))
                            continue;

                        VarsInfo var = new VarsInfo();
                        var.Name = varname.Trim();
                        // The name after CALL is a subroutine, never a local that IMPLICIT types.
                        if (rr.StartsWith("CALL ") && (vars[1] == var.Name))
                            var.Type = "function";
                        // Hashtable.Add throws on a repeated key; the IsVar check above keeps each
                        // name to one entry, within a statement and across statements.
                        this.hashOfvars.Add(var.Name, var);
                    }
                }
            }

            //转化一些状态 
            for (int i = 0; i < CodeLines; i++)
            {
                // Comments are skipped, and CodeCurrent names the statement in any buffer error
                // the helpers report. A helper may rewrite a later statement, such as a loop end
                // or a computed-GOTO target, before this loop reaches it; Transfer then receives
                // the rewritten text.
                string line = this.BufferGet(i);
                if (line.StartsWith("//"))
                {
                    continue;
                }
                this.CodeCurrent = line;
                this.BufferSet(i, Transfer(line, i));
            }

            //后续处理
            this.LINES_VARS();
            // LINES_VARS has just inserted multi-line text that this split breaks up; LINES_ARRAY
            // needs single lines to add semicolons, and LINES_GOTO_OPTIMIZATION matches the "GOTO
            // n;" form LINES_ARRAY leaves.
            this.LINES_SPLIT();
            this.LINES_ARRAY();
            this.LINES_GOTO_OPTIMIZATION();
            this.LINES_PUBLISH();

            return this.ToString();
        }
    }

}
