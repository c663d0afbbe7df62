/*
 * Parses the text of a CREATE TABLE statement into a table name, a list of fields and one key
 * column. Execute clears all three, finds the table name by regex, then scans the body character
 * by character. It splits column definitions at top-level commas and attaches -- comments as field
 * titles. Subclasses read Name, Fields and Primary afterwards.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace DRAREREN
{
  // 分析SQL Server写出的CREATE TABLE语句,SQLPage,SQLProcedure,SQLEntity的基类
  public class SQLTable {
    // 表名,没有找到表时为空
    public string Name="";
    // 主键: IDENTITY字段,否则PRIMARY KEY字段,否则第一个字段
    public string Primary="";
    public List<SQLField> Fields=new List<SQLField>();
    public SQLTable() {
    }
    public int Count {
      get {
        return Fields.Count;
      }
    }
    public void Execute(string sql) {
      int i,depth=1;
      string key="",comment="";
      SQLField last=null;
      StringBuilder item=new StringBuilder();
      Name="";
      Primary="";
      Fields.Clear();
      // Schema prefixes such as [dbo]. are skipped; group 1 is the last name part, and the scan
      // below starts just after the opening parenthesis the match ends on.
      Match m=Regex.Match(sql,@"CREATE\s+TABLE\s+(?:(?:\[[^\]]+\]|\w+)\s*\.\s*)*(\[[^\]]+\]|\w+)\s*\(",RegexOptions.IgnoreCase);
      if(!m.Success) {
        return;
      }
      Name=m.Groups[1].Value.Trim('[',']');
      // 按顶层的逗号分开各字段,--注释属于它所在行的字段,行首的注释属于上一个字段
      for(i=m.Index+m.Length;i<sql.Length&&depth>0;i++) {
        if(sql[i]=='-'&&i+1<sql.Length&&sql[i+1]=='-') {
          int end=sql.IndexOf('\n',i);
          if(end<0) {
            end=sql.Length;
          }
          string text=sql.Substring(i+2,end-i-2).Trim();
          if(item.ToString().Trim()!="") {
            comment=text;
          }
          else if(last!=null&&text!="") {
            last.Title=text;
          }
          // Setting i to end-1 makes the loop's i++ land on the newline, which is then added to
          // item as whitespace.
          i=end-1;
          continue;
        }
        if(sql[i]=='(') {
          depth++;
        }
        if(sql[i]==')') {
          depth--;
        }
        if((sql[i]==','&&depth==1)||depth==0) {
          string s=item.ToString().Trim();
          if(Regex.IsMatch(s,@"^(CONSTRAINT|PRIMARY|UNIQUE|FOREIGN|CHECK|INDEX)\b",RegexOptions.IgnoreCase)) {
            Match k=Regex.Match(s,@"PRIMARY\s+KEY[^(]*\(\s*(\[[^\]]+\]|\w+)",RegexOptions.IgnoreCase);
            if(k.Success) {
              key=k.Groups[1].Value.Trim('[',']');
            }
          }
          else {
            // Group 3 takes the bracketed length, e.g. "Price decimal(18,2) NOT NULL" gives Name
            // Price, Type decimal, Length 18,2; the inner comma does not split the item because
            // depth is 2 there.
            Match c=Regex.Match(s,@"^(\[[^\]]+\]|\w+)\s*(\[[^\]]+\]|\w+)\s*(?:\(([^)]*)\))?");
            if(c.Success) {
              last=new SQLField();
              last.Name=c.Groups[1].Value.Trim('[',']');
              last.Type=c.Groups[2].Value.Trim('[',']').ToLower();
              last.Length=c.Groups[3].Value.Trim();
              last.Title=comment!=""?comment:last.Name;
              last.Identity=Regex.IsMatch(s,@"\bIDENTITY\b",RegexOptions.IgnoreCase);
              if(Regex.IsMatch(s,@"\bPRIMARY\s+KEY\b",RegexOptions.IgnoreCase)) {
                key=last.Name;
              }
              Fields.Add(last);
            }
          }
          item.Length=0;
          comment="";
          continue;
        }
        item.Append(sql[i]);
      }
      // The last IDENTITY field wins over any PRIMARY KEY.
      foreach(SQLField f in Fields) {
        if(f.Identity) {
          Primary=f.Name;
        }
      }
      if(Primary=="") {
        Primary=key!=""?key:(Count>0?Fields[0].Name:"");
      }
      foreach(SQLField f in Fields) {
        f.Operated=(f.Name==Primary||f.Identity)?"false":"true";
      }
    }
  }
}
