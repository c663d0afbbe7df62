/*
 * Holds one column parsed from a CREATE TABLE statement and sorts its type into groups by exact
 * match against fixed lists of SQL Server type names.
 */
using System;

namespace DRAREREN
{
  // 数据库表的一个字段
  public class SQLField {
    public string Name="";
    // 数据类型,小写,如 nvarchar
    public string Type="";
    // 类型后括号内的长度,如 50 或 18,2,没有时为空
    public string Length="";
    // 字段后--注释的内容,没有注释时为字段名
    public string Title="";
    public bool Identity=false;
    // 页面编辑的字段为"true",主键或IDENTITY字段为"false"
    public string Operated="true";
    /// <summary>
    /// Is compares case-sensitively, so each Is* test relies on Type being lower case, as
    /// SQLTable.Execute stores it; a type such as uniqueidentifier falls in none of the groups.
    /// </summary>
    public bool IsDigital { get { return Is("int,bigint,smallint,tinyint,bit"); } }
    public bool IsFloat { get { return Is("float,real,decimal,numeric,money,smallmoney"); } }
    public bool IsString { get { return Is("char,varchar,nchar,nvarchar"); } }
    public bool IsText { get { return Is("text,ntext"); } }
    public bool IsDateTime { get { return Is("datetime,smalldatetime,date"); } }
    // 带长度的类型,如 nvarchar(50)
    public string DataType {
      get {
        if(Length!="") {
          return Type+"("+Length+")";
        }
        return Type;
      }
    }
    private bool Is(string types) {
      return Array.IndexOf(types.Split(','),Type)>=0;
    }
  }
}
