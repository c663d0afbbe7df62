/*
 * Wraps one statement: setting Statement re-tokenizes it through LineTokener, and First, Second
 * and Last read that token list on demand.
 */
using System;
using System.Collections;

namespace DRAREREN
{
    /// <summary>
    /// 一行语句的词法视图: First, Second, Last 为小写的首、次、末单词(没有时为""),
    /// Pure 为去掉空格、制表符、回车的小写语句.
    /// </summary>
    public class LineCompiler : IDisposable
    {
        private string _Statement = "";
        private ArrayList _Tokens = new ArrayList();

        public string Statement
        {
            get { return _Statement; }
            set
            {
                // Null becomes empty, so Pure and the tokenizer never receive null.
                _Statement = value == null ? "" : value;
                _Tokens = LineTokener.Token(_Statement);
            }
        }

        private string _Token(int index)
        {
            // Out-of-range positions yield ""; Last on an empty list asks for index -1 and so also
            // gets "".
            if (index < 0 || index >= _Tokens.Count) return "";
            return _Tokens[index].ToString().ToLower();
        }

        public string First { get { return _Token(0); } }
        public string Second { get { return _Token(1); } }
        public string Last { get { return _Token(_Tokens.Count - 1); } }

        public string Pure
        {
            get { return _Statement.Replace(" ", "").Replace("\t", "").Replace("\r", "").ToLower(); }
        }

        public void Dispose()
        {
            _Tokens.Clear();
        }
    }
}
