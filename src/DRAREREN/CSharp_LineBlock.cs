/*
 * Classifies one line of C# text by its leading token into a CSharp_LineStyle, with every control
 * keyword numbered from 210 so one comparison separates control lines from plain ones. Assigning
 * Statement reparses the text and passes the result through the Style setter, which also sets
 * ExpectFirst to END for a switch line. LinesFollowed and LineNumber are only carried for callers.
 */
using System;

namespace DRAREREN
{
    /// <summary>
    /// C#语句的类型. 从IF(210)起为控制语句(CSharp_CodeFlow以 Style >= IF 判断).
    /// </summary>
    public enum CSharp_LineStyle
    {
        NONE, ASSIGN, BEGIN, END, BREAK, CONTINUE, RETURN,
        /// <summary>
        /// IF is pinned to 210 and the rest follow as 211, 212 and so on in declaration order, so a
        /// new control kind must go after IF and a new plain kind before it to keep the Style &gt;=
        /// IF test right.
        /// </summary>
        IF = 210, ELSEIF, ELSE, FOR, FOREACH, WHILE, DO, SWITCH, CASE, DEFAULT,
        TRY, CATCH, FINALLY, USING, START, STOP
    }

    /// <summary>
    /// 一行C#语句及其类型, Publish 用它计算缩进.
    /// </summary>
    public class CSharp_LineBlock
    {
        private CSharp_LineStyle _Style;
        public CSharp_LineStyle Style
        {
            get { return _Style; }
            set
            {
                _Style = value;
                // Only SWITCH writes ExpectFirst; any other style leaves whatever value was there
                // before.
                if (_Style == CSharp_LineStyle.SWITCH) ExpectFirst = CSharp_LineStyle.END;
            }
        }
        private string _Statement = "";
        public string Statement
        {
            get { return _Statement; }
            set
            {
                _Statement = value;
                // Every assignment reclassifies, so a Style set by hand is overwritten the next
                // time Statement changes.
                Style = GetStyle();
            }
        }
        public CSharp_LineStyle ExpectFirst;
        public int LinesFollowed;
        public int LineNumber;

        private CSharp_LineStyle GetStyle()
        {
            using (LineCompiler line = new LineCompiler())
            {
                line.Statement = _Statement;
                switch (line.First)
                {
                    case "{": return CSharp_LineStyle.BEGIN;
                    case "}": return CSharp_LineStyle.END;
                    case "break": return CSharp_LineStyle.BREAK;
                    case "continue": return CSharp_LineStyle.CONTINUE;
                    case "return": return CSharp_LineStyle.RETURN;
                    case "if": return CSharp_LineStyle.IF;
                    case "elseif": return CSharp_LineStyle.ELSEIF;
                    case "else": return CSharp_LineStyle.ELSE;
                    case "for": return CSharp_LineStyle.FOR;
                    case "foreach": return CSharp_LineStyle.FOREACH;
                    // "while (...);" closes a do loop: no control statement
                    case "while": return line.Last == ";" ? CSharp_LineStyle.NONE : CSharp_LineStyle.WHILE;
                    case "do": return CSharp_LineStyle.DO;
                    case "switch": return CSharp_LineStyle.SWITCH;
                    case "case": return CSharp_LineStyle.CASE;
                    case "default": return CSharp_LineStyle.DEFAULT;
                    case "try": return CSharp_LineStyle.TRY;
                    case "catch": return CSharp_LineStyle.CATCH;
                    case "finally": return CSharp_LineStyle.FINALLY;
                    case "using": return CSharp_LineStyle.USING;
                    case "start_diagram": return CSharp_LineStyle.START;
                    case "stop_diagram": return CSharp_LineStyle.STOP;
                    // Any first token not listed above, such as the start of an assignment or a
                    // method call, falls through to ASSIGN.
                    default: return CSharp_LineStyle.ASSIGN;
                }
            }
        }
    }
}
