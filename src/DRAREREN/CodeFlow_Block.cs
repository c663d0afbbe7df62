using System;

namespace DRAREREN
{
    /// <summary>
    /// 流程图块的种类, 由块名得出.
    /// </summary>
    public enum Codeflow_BlockStyle
    {
        NONE, LOOP, FOREACH, IF, ELSE, CASE, DEFAULT, CATCH, FINALLY, BREAK, CONTINUE, RETURN, STOP
    }

    /// <summary>
    /// 流程图的一个块: "#BLOCK 名 开始行 结束行" 及其代码文本.
    /// </summary>
    public class CodeFlow_Block
    {
        private string _ID = "";
        public string ID
        {
            get { return _ID; }
            set { _ID = value.Replace("#", "").Trim().ToUpper(); }
        }
        public string Name = "";
        public int Index;
        public int Level;
        public int Begin;
        public int End;
        public string Text = "";

        public Codeflow_BlockStyle Style
        {
            get
            {
                switch (Name)
                {
                    case "FOR":
                    case "WHILE":
                    case "DO":
                    case "DOWHILE": return Codeflow_BlockStyle.LOOP;
                    case "FOREACH": return Codeflow_BlockStyle.FOREACH;
                    case "IF":
                    case "ELSEIF": return Codeflow_BlockStyle.IF;
                    case "ELSE": return Codeflow_BlockStyle.ELSE;
                    case "CASE": return Codeflow_BlockStyle.CASE;
                    case "DEFAULT": return Codeflow_BlockStyle.DEFAULT;
                    case "CATCH": return Codeflow_BlockStyle.CATCH;
                    case "FINALLY": return Codeflow_BlockStyle.FINALLY;
                    case "BREAK": return Codeflow_BlockStyle.BREAK;
                    case "CONTINUE": return Codeflow_BlockStyle.CONTINUE;
                    case "RETURN": return Codeflow_BlockStyle.RETURN;
                    case "STOP": return Codeflow_BlockStyle.STOP;
                    default: return Codeflow_BlockStyle.NONE;
                }
            }
        }
    }
}
