/*
 * Execute parses one HTML string and overwrites all three public results: cTitle, the Links list
 * of href values, and cMemo, the visible text with one line per block.
 */
using System;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace DRAREREN {
  // 从 HTML 中取出标题, 可见文本和链接
  public class HtmlFetcher {
    public string cTitle="";
    public string cMemo="";
    public ArrayList Links=new ArrayList();

    public void Execute(string html) {
      RegexOptions o=RegexOptions.IgnoreCase|RegexOptions.Singleline;
      // Comments are stripped first, so titles, links and text inside them are ignored.
      html=Regex.Replace(html,"<!--.*?-->","",o);
      Match m=Regex.Match(html,"<title[^>]*>(.*?)</title>",o);
      cTitle=m.Success?Regex.Replace(HttpUtility.HtmlDecode(m.Groups[1].Value),@"\s+"," ").Trim():"";
      Links.Clear();
      foreach(Match h in Regex.Matches(html,@"href\s*=\s*(""([^""]*)""|'([^']*)'|([^\s>]+))",o)) {
        // For each href only one of groups 2-4 matches (double-quoted, single-quoted or unquoted),
        // so joining them yields that one value.
        Links.Add(HttpUtility.HtmlDecode(h.Groups[2].Value+h.Groups[3].Value+h.Groups[4].Value));
      }
      // 去掉脚本, 样式和标题, 块级标记换行, 其余标记删去
      string text=Regex.Replace(html,@"<(script|style|title)\b.*?</\1\s*>","",o);
      text=Regex.Replace(text,@"<(/?)(br|p|div|tr|td|th|li|h\d|table)\b[^>]*>","\n",o);
      text=HttpUtility.HtmlDecode(Regex.Replace(text,"<[^>]*>",""));
      // 空白压缩为一个空格, 去掉空行
      StringBuilder s=new StringBuilder();
      foreach(string l in text.Split('\n')) {
        string t=Regex.Replace(l,@"\s+"," ").Trim();
        if(t!="") s.Append(t+"\r\n");
      }
      cMemo=s.ToString().TrimEnd();
    }
  }
}
