/*
 * Turns plain text into source code that rebuilds it in several languages, into HTML or an HTML
 * table, or into an MD5 hex digest or a Base64 string of its GB2312 bytes. Each code generator
 * passes Build a head, a per-line format, a foot and an escaping mode. Build splits the text with
 * Lines, escapes each line and formats it. The HTML outputs share Escape.
 */
using System;
using System.Text;

namespace DRAREREN {
  // 文本转换: 文本转为各语言输出字符串的代码, HTML, 表格, MD5, BASE64
  // 参数 wrap 为 true 时, 转换后的各行放入它们所属的函数或页面代码块中; false 时只给出各行语句.
  // 各语言每行一句, 输出该行及换行:
  //   C#, VB.NET, JavaScript, Perl, SWS: 拼接成字符串, wrap 时放入返回该字符串的函数
  //   ASP, ASPX, JSP, PHP: 写到页面, wrap 时放入 <% %> 或 <?php ?> 代码块
  // SWS 按名字最直白的读法取为 Windows Script (WSH) 的 VBScript 脚本 (.vbs).
  public class TextTransfer {
    /// <summary>
    /// Characters GB2312 cannot encode are replaced by '?' before hashing or Base64, so texts
    /// differing only in such characters give the same result.
    /// </summary>
    private static Encoding gb=Encoding.GetEncoding("GB2312");

    // 文本的各行, 末尾的换行不另算一行
    private static string[] Lines(string src) {
      // \r\n, a lone \r and \n all count as breaks; e.g. "a\r\nb\n" gives {"a","b"}, and "" gives
      // no lines at all.
      string[] lines=src.Replace("\r\n","\n").Replace('\r','\n').Split('\n');
      if(lines[lines.Length-1]=="") {
        Array.Resize(ref lines,lines.Length-1);
      }
      return lines;
    }

    // 每行按 line 格式({0}为转义后的行)生成一句, wrap 时前后加 head 和 foot.
    // esc 为 null 时引号双写(VB 类语言), 否则反斜杠转义 \ " 及 esc 中的字符
    private static string Build(bool wrap,string src,string head,string line,string foot,string esc) {
      StringBuilder s=new StringBuilder();
      if(wrap) s.Append(head);
      foreach(string l in Lines(src)) {
        string t=l;
        if(esc!=null) {
          // Backslashes are doubled first, so the backslashes added before quotes and esc
          // characters are not doubled again; e.g. for PHP, say "$x" becomes say \"\$x\".
          t=t.Replace("\\","\\\\").Replace("\"","\\\"");
          foreach(char c in esc) t=t.Replace(c.ToString(),"\\"+c);
        } else {
          // VB-style strings have no backslash escapes, so only the quote is doubled: say "hi"
          // becomes say ""hi"".
          t=t.Replace("\"","\"\"");
        }
        // Only the line format is parsed by string.Format; the escaped text goes in as the
        // argument, so braces in the text are copied as they are.
        s.Append(string.Format(line,t)+"\r\n");
      }
      if(wrap) s.Append(foot);
      return s.ToString();
    }

    public static string Text2Function(bool wrap,string src) {
      return Build(wrap,src,"public static string GetText()\r\n{\r\n    System.Text.StringBuilder sb = new System.Text.StringBuilder();\r\n",
        "    sb.AppendLine(\"{0}\");","    return sb.ToString();\r\n}\r\n","");
    }

    public static string Text2Javascript(bool wrap,string src) {
      return Build(wrap,src,"function getText()\r\n{\r\n    var s = \"\";\r\n","    s += \"{0}\\n\";","    return s;\r\n}\r\n","");
    }

    public static string Text2ASP(bool wrap,string src) {
      return Build(wrap,src,"<%\r\n","Response.Write \"{0}\" & vbCrLf","%>\r\n",null);
    }

    public static string Text2ASPX(bool wrap,string src) {
      return Build(wrap,src,"<%\r\n","Response.Write(\"{0}\\r\\n\");","%>\r\n","");
    }

    public static string Text2JSP(bool wrap,string src) {
      return Build(wrap,src,"<%\r\n","out.println(\"{0}\");","%>\r\n","");
    }

    public static string Text2PHP(bool wrap,string src) {
      return Build(wrap,src,"<?php\r\n","echo \"{0}\\n\";","?>\r\n","$");
    }

    public static string Text2Perl(bool wrap,string src) {
      return Build(wrap,src,"sub GetText {\r\n    my $s = \"\";\r\n","    $s .= \"{0}\\n\";","    return $s;\r\n}\r\n","$@");
    }

    public static string Text2VBNET(bool wrap,string src) {
      return Build(wrap,src,"Public Function GetText() As String\r\n    Dim sb As New System.Text.StringBuilder()\r\n",
        "    sb.AppendLine(\"{0}\")","    Return sb.ToString()\r\nEnd Function\r\n",null);
    }

    public static string Text2SWS(bool wrap,string src) {
      return Build(wrap,src,"Function GetText()\r\n    Dim s\r\n    s = \"\"\r\n","    s = s & \"{0}\" & vbCrLf","    GetText = s\r\nEnd Function\r\n",null);
    }

    // & < > " 转义, 连续空格保留
    private static string Escape(string src) {
      // & is replaced first so the entities added after it are not escaped again; two spaces
      // become a space plus &nbsp;, so three spaces give " &nbsp; ".
      return src.Replace("&","&amp;").Replace("<","&lt;").Replace(">","&gt;").Replace("\"","&quot;").Replace("  "," &nbsp;");
    }

    public static string Text2Html(bool wrap,string src) {
      // Escaping before splitting leaves the line breaks intact because Escape does not touch
      // them; Join puts <br> between lines, so none follows the last.
      string s=string.Join("<br>\r\n",Lines(Escape(src)));
      return wrap?"<html>\r\n<body>\r\n"+s+"\r\n</body>\r\n</html>\r\n":s;
    }

    // 每行一个 <tr>, 以 Tab 分隔单元格
    public static string Text2Table(bool wrap,string src) {
      StringBuilder s=new StringBuilder();
      if(wrap) s.Append("<table>\r\n");
      foreach(string l in Lines(src)) {
        s.Append("<tr><td>"+string.Join("</td><td>",Escape(l).Split('\t'))+"</td></tr>\r\n");
      }
      if(wrap) s.Append("</table>\r\n");
      return s.ToString();
    }

    public static string Text2MD5(string src) {
      byte[] hash=System.Security.Cryptography.MD5.Create().ComputeHash(gb.GetBytes(src));
      // Gives 32 lower-case hex digits with no dashes.
      return BitConverter.ToString(hash).Replace("-","").ToLower();
    }

    public static string Text2BASE64(string src) {
      return Convert.ToBase64String(gb.GetBytes(src));
    }

    // 换行统一为 \r\n
    public static string Text2Text(string src) {
      return src.Replace("\r\n","\n").Replace('\r','\n').Replace("\n","\r\n");
    }
  }
}
