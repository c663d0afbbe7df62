/*
 * Applies a fixed table of regex rewrites repeatedly until the text stops changing, then turns
 * line breaks into <br>.
 */
using System;
using System.Text.RegularExpressions;

namespace DRAREREN {
  // UBB 代码转为 HTML, 不认识的标记原样保留
  public class UBBTransfer {
    private static string[,] rules={
      {@"\[([biu])\](.*?)\[/\1\]","<$1>$2</$1>"},
      {@"\[url\](.*?)\[/url\]","<a href=\"$1\">$1</a>"},
      {@"\[url=([^\]]*)\](.*?)\[/url\]","<a href=\"$1\">$2</a>"},
      {@"\[img\](.*?)\[/img\]","<img src=\"$1\">"},
      {@"\[email\](.*?)\[/email\]","<a href=\"mailto:$1\">$1</a>"},
      {@"\[color=([^\]]*)\](.*?)\[/color\]","<font color=\"$1\">$2</font>"},
      {@"\[size=([^\]]*)\](.*?)\[/size\]","<font size=\"$1\">$2</font>"},
      {@"\[quote\](.*?)\[/quote\]","<blockquote>$1</blockquote>"},
      {@"\[code\](.*?)\[/code\]","<code>$1</code>"}
    };

    public static string ToHtml(string src) {
      string html=src,last;
      // 嵌套的标记逐层替换, 直到不再变化
      do {
        last=html;
        for(int i=0;i<rules.GetLength(0);i++) {
          html=Regex.Replace(html,rules[i,0],rules[i,1],RegexOptions.IgnoreCase|RegexOptions.Singleline);
        }
      } while(html!=last);
      return html.Replace("\r\n","\n").Replace("\n","<br>\r\n");
    }
  }
}
