/*
 * Renders five stored procedures of a parsed table as one T-SQL script, with the batches separated
 * by GO. ToString needs SQLTable.Execute to have filled Name, Fields and Primary first. It makes
 * one pass over the fields to build the column, value and SET lists, then writes each procedure
 * around them. Parameters supplies the full parameter lists and Key supplies the key column's
 * type.
 */
using System;
using System.Text;

namespace DRAREREN
{
  // 数据库表的存储过程: 添加,修改,删除,按主键调入,前N条
  // 存储过程名为 表名_Insert,表名_Update,表名_Delete,表名_Load,表名_Top,SQLEntity的实体类调用它们
  public class SQLProcedure:SQLTable {
    public SQLProcedure() : base() {
    }
    public override string ToString() {
      int i;
      string identity="";
      StringBuilder s=new StringBuilder();
      StringBuilder columns=new StringBuilder();
      StringBuilder values=new StringBuilder();
      StringBuilder sets=new StringBuilder();
      if(Name=="") {
        return "没有定义数据库表！";
      }
      if(Count==0) {
        return "数据库表没有字段！";
      }
      // IDENTITY columns stay out of the INSERT column and value lists because the server fills
      // them; if several fields are IDENTITY, the last one's name is the one kept for
      // SCOPE_IDENTITY.
      for(i=0;i<Count;i++) {
        if(Fields[i].Identity) {
          identity=Fields[i].Name;
          continue;
        }
        columns.Append((columns.Length>0?",":"")+"["+Fields[i].Name+"]");
        values.Append((values.Length>0?",":"")+"@"+Fields[i].Name);
        // Operated is "false" for the key and IDENTITY fields, so the UPDATE sets only the rest;
        // e.g. Id IDENTITY, Name, Age gives [Name]=@Name,[Age]=@Age.
        if(Fields[i].Operated=="true") {
          sets.Append((sets.Length>0?",":"")+"["+Fields[i].Name+"]=@"+Fields[i].Name);
        }
      }
      s.AppendLine("-- 数据库表"+Name+"的存储过程");
      // 添加,IDENTITY字段由OUTPUT参数带回新值
      s.AppendLine("CREATE PROCEDURE ["+Name+"_Insert]");
      Parameters(s,true);
      s.AppendLine("AS");
      s.AppendLine("INSERT INTO ["+Name+"] ("+columns+") VALUES ("+values+")");
      if(identity!="") {
        s.AppendLine("SET @"+identity+" = SCOPE_IDENTITY()");
      }
      s.AppendLine("GO");
      s.AppendLine("");
      s.AppendLine("CREATE PROCEDURE ["+Name+"_Update]");
      Parameters(s,false);
      s.AppendLine("AS");
      s.AppendLine("UPDATE ["+Name+"] SET "+sets+" WHERE ["+Primary+"]=@"+Primary);
      s.AppendLine("GO");
      s.AppendLine("");
      s.AppendLine("CREATE PROCEDURE ["+Name+"_Delete]");
      s.AppendLine("   @"+Primary+" "+Key().DataType);
      s.AppendLine("AS");
      s.AppendLine("DELETE FROM ["+Name+"] WHERE ["+Primary+"]=@"+Primary);
      s.AppendLine("GO");
      s.AppendLine("");
      s.AppendLine("CREATE PROCEDURE ["+Name+"_Load]");
      s.AppendLine("   @"+Primary+" "+Key().DataType);
      s.AppendLine("AS");
      s.AppendLine("SELECT * FROM ["+Name+"] WHERE ["+Primary+"]=@"+Primary);
      s.AppendLine("GO");
      s.AppendLine("");
      s.AppendLine("CREATE PROCEDURE ["+Name+"_Top]");
      s.AppendLine("   @Count int");
      s.AppendLine("AS");
      s.AppendLine("SELECT TOP (@Count) * FROM ["+Name+"] ORDER BY ["+Primary+"] DESC");
      s.AppendLine("GO");
      return s.ToString();
    }
    // 每个字段一个参数,类型同表中的定义
    private void Parameters(StringBuilder s,bool output) {
      for(int i=0;i<Count;i++) {
        // The last parameter gets no trailing comma, and OUTPUT is added only when output is true,
        // so in Update the identity parameter is a plain input used by the WHERE.
        s.AppendLine("   @"+Fields[i].Name+" "+Fields[i].DataType+(output&&Fields[i].Identity?" OUTPUT":"")+(i<Count-1?",":""));
      }
    }
    private SQLField Key() {
      return Fields.Find(f => f.Name==Primary);
    }
  }
}
