using System;
using System.Collections;

namespace DRAREREN
{
    /// <summary>
    /// String의 타입을 찾아낸다.
    /// </summary>
    public static class LineTokener
    {
        /// <summary>
        /// 문자가 스페이스 인가?
        /// </summary>
        public static bool Char_IsSpliter(char v)
        {
            // Only the ASCII space splits here. A tab falls to the final else branch and is then
            // dropped by Line_TokenAdd, because it trims to empty.
            if (v == ' ')
            {
                return true;
            } // if
            return false;
        } // Char_IsSpliter

        /// <summary>
        /// 문자가 알파벳 인가?
        /// </summary>
        public static bool Char_IsAlpha(char v)
        {
            // "_"도 인식한다.

            if (v >= 'a' && v <= 'z')
            {
                return true;
            }
            if (v >= 'A' && v <= 'Z')
            {
                return true;
            }
            if (v == '_')
            {
                return true;
            }
            // Non-ASCII letters are not alpha. Each one becomes its own token.
            return false;
        } // Char_IsAlpha

       /// <summary>
        /// 문자가 숫자 인가?
       /// </summary>
        public static bool Char_IsDigital(char v)
        {
            // if "0" <= v <= "9"

            if (v >= '0' && v <= '9')
            {
                return true;
            }
            return false;
        } // Char_IsDigital

        /// <summary>
        /// Escape문자 인가?
        /// </summary>
        public static bool Char_IsAlter(char v)
        {
            if (v == '\\')
            {
                return true;
            }
            return false;
        } // Char_IsAlter

        /// <summary>
        /// 따옴표 문자 인가? (' 또는 ")
        /// </summary>
        public static bool Char_IsString(char v)
        {
            // String은 '(single quotation)이나, "(double quotation)으로 시작된다.
            if (v == '\'')
            {
                return true;
            }
            if (v =='"')
            {
                return true;
            }
            return false;
        } // Char_IsString

        /// <summary>
        /// 공백이 아닌 토큰을 추가하고 빈 문자열을 돌려준다.
        /// </summary>
        private static string Line_TokenAdd(ref ArrayList tk, string str)
        {
            // Whitespace-only text is never added. The return value is always empty, so callers
            // reset word by assigning it.
            if (str.Trim() != "")
            {
                tk.Add(str);
            }
            return "";
        } // Line_TokenAdd

        /// <summary>
        /// 한 줄의 토큰을 추출한다. Tokenizing
        /// </summary>
        public static ArrayList Token(string v)
        {
            // Example: x = a.b("hi") gives the tokens x, =, a.b, (, "hi", ). Each token is a
            // string.
            char[] src = v.ToCharArray();
            ArrayList dest = new ArrayList();
            char quoter = ' ';
            string word = "";
            int i = 0;

            while(i < src.Length )
            {
                if (LineTokener.Char_IsSpliter(src[i]))
                {
                    word = Line_TokenAdd(ref dest, word);
                    quoter = ' ';
                }

                else if (LineTokener.Char_IsAlpha(src[i]))
                {
                    word = String.Concat(word, src[i].ToString());
                }

                else if (LineTokener.Char_IsDigital(src[i]))
                {
                    word = String.Concat(word, src[i].ToString());
                }

                else if (LineTokener.Char_IsString(src[i]))
                { 
                    word = Line_TokenAdd(ref dest, word);
                    // A quoted run keeps a backslash and the character after it as a pair, so an
                    // escaped quote does not end the run. An unterminated quote runs to the end of
                    // the line and is still added after the loop.
                    word = src[i].ToString();
                    quoter = src[i];
                    i++;
                    for (; i < src.Length; i++ )
                    {
                        if (LineTokener.Char_IsAlter(src[i]) && i + 1 < src.Length)
                        {
                            word = String.Concat(word, src[i].ToString(), src[i + 1].ToString());
                            i++;
                            continue;
                        } // if
                        if (src[i] == quoter)
                        {
                            word = String.Concat(word, src[i].ToString());
                            word = Line_TokenAdd(ref dest, word);
                            break;
                        } // if
                        word = String.Concat(word, src[i].ToString());
                    } // for
                    word = Line_TokenAdd(ref dest, word);
                    quoter = ' ';
                } // else

                else if (src[i] == '.')
                {
                    // A dot joins the current word, so 3.14 and a.b stay as one token each.
                    word = String.Concat(word, src[i].ToString());
                } 
                else
                {
                    word = Line_TokenAdd(ref dest, word);
                    word = src[i].ToString();
                    word = Line_TokenAdd(ref dest, word);
                    quoter = ' ';
                } // else

                // After the quote loop breaks, i sits on the closing quote, and this step moves
                // past it.
                i++;


            } // while
            word = Line_TokenAdd(ref dest, word);
            return dest;
        } // Token
    }

    
}
