/*
 * Lists the distinct words of a text in the order they first appear.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace DRAREREN {
  // 提取文本的关键字
  public class Keywords {
    // 文本中不重复的词(字母数字下划线串, 汉字串), 按首次出现的顺序, 逗号分隔, 以换行结尾
    public static string PureKeywords(string src) {
      List<string> words=new List<string>();
      // The second pattern takes runs of word characters outside the Chinese range, so "abc中文"
      // yields abc and 中文 as two separate words.
      foreach(Match m in Regex.Matches(src,@"[\u4e00-\u9fa5]+|[^\W\u4e00-\u9fa5]+")) {
        if(!words.Contains(m.Value)) words.Add(m.Value);
      }
      return string.Join(",",words.ToArray())+"\r\n";
    }
  }
}
