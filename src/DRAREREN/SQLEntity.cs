/*
 * Generates the C# source of an entity class for the table described by the inherited Name, Fields
 * and Primary. ToString writes the class text line by line. It emits one backing field and
 * property per column, then Load, Insert, Update and Delete methods that call stored procedures
 * named after the table, and Top, which renders rows as an HTML table. Datatype fixes each
 * column's C# type, and Initial and Read derive the default value and the conversion expression
 * from that same type, so declarations and reads agree.
 */
using System;
using System.Text;

namespace DRAREREN
{
  // 数据库表的实体类Class_表名(命名空间MySpace.Entity),存于/App_Code/表名.cs,SQLPage的页面调用它
  // 每个字段一个属性,Load,Insert,Update,Delete,Top(n)调用SQLProcedure的存储过程
  public class SQLEntity:SQLTable {
    public SQLEntity() : base() {
    }
    public override string ToString() {
      int i;
      SQLField f;
      StringBuilder s=new StringBuilder();
      // When the table has no name or no fields, a message is returned instead of code, so the
      // caller still gets a string.
      if(Name=="") {
        return "没有定义数据库表！";
      }
      if(Count==0) {
        return "数据库表没有字段！";
      }
      s.AppendLine("using System;");
      s.AppendLine("using System.Data;");
      s.AppendLine("using System.Data.SqlClient;");
      s.AppendLine("using System.Configuration;");
      s.AppendLine("using System.Text;");
      s.AppendLine("using System.Web;");
      s.AppendLine("");
      s.AppendLine("namespace MySpace.Entity");
      s.AppendLine("{");
      s.AppendLine("    // 数据库表"+Name+"的实体类,调用存储过程"+Name+"_Insert,_Update,_Delete,_Load,_Top");
      s.AppendLine("    public class Class_"+Name);
      s.AppendLine("    {");
      for(i=0;i<Count;i++) {
        f=Fields[i];
        s.AppendLine("        // "+f.Title);
        // For an int column Age this emits "private int _Age = 0;", followed by the matching
        // property on the next line.
        s.AppendLine("        private "+Datatype(f)+" _"+f.Name+" = "+Initial(f)+";");
        s.AppendLine("        public "+Datatype(f)+" "+f.Name+" { get { return _"+f.Name+"; } set { _"+f.Name+" = value; } }");
      }
      s.AppendLine("");
      s.AppendLine("        // 连接字符串取自web.config中<connectionStrings>名为ConnectionString的一项");
      s.AppendLine("        private static SqlCommand Procedure(string name)");
      s.AppendLine("        {");
      // Each command gets its own connection, which Load, Run and Top dispose through using
      // (cmd.Connection).
      s.AppendLine("            SqlCommand cmd = new SqlCommand(name, new SqlConnection(ConfigurationManager.ConnectionStrings[\"ConnectionString\"].ConnectionString));");
      s.AppendLine("            cmd.CommandType = CommandType.StoredProcedure;");
      s.AppendLine("            return cmd;");
      s.AppendLine("        }");
      s.AppendLine("");
      s.AppendLine("        // 按"+Primary+"调入一条记录");
      s.AppendLine("        public void Load()");
      s.AppendLine("        {");
      s.AppendLine("            SqlCommand cmd = Procedure(\""+Name+"_Load\");");
      // Load sends only the primary key value; the other fields are filled from the first row
      // returned.
      s.AppendLine("            cmd.Parameters.AddWithValue(\"@"+Primary+"\", _"+Primary+");");
      s.AppendLine("            using (cmd.Connection)");
      s.AppendLine("            {");
      s.AppendLine("                cmd.Connection.Open();");
      s.AppendLine("                SqlDataReader dr = cmd.ExecuteReader();");
      s.AppendLine("                if (dr.Read())");
      s.AppendLine("                {");
      for(i=0;i<Count;i++) {
        f=Fields[i];
        // Null columns are skipped, so the field keeps its current value, which is initially the
        // one from Initial.
        s.AppendLine("                    if (dr[\""+f.Name+"\"] != DBNull.Value) _"+f.Name+" = "+Read(f,"dr[\""+f.Name+"\"]")+";");
      }
      s.AppendLine("                }");
      s.AppendLine("                dr.Close();");
      s.AppendLine("            }");
      s.AppendLine("        }");
      s.AppendLine("");
      s.AppendLine("        public void Insert()");
      s.AppendLine("        {");
      s.AppendLine("            SqlCommand cmd = Procedure(\""+Name+"_Insert\");");
      for(i=0;i<Count;i++) {
        f=Fields[i];
        if(f.Identity) {
          // Identity columns are sent as InputOutput so the Insert procedure can return the
          // generated value; the loop after Run copies it back into the field through Read.
          s.AppendLine("            cmd.Parameters.AddWithValue(\"@"+f.Name+"\", _"+f.Name+").Direction = ParameterDirection.InputOutput;");
        }
        else {
          s.AppendLine("            cmd.Parameters.AddWithValue(\"@"+f.Name+"\", _"+f.Name+");");
        }
      }
      s.AppendLine("            Run(cmd);");
      for(i=0;i<Count;i++) {
        f=Fields[i];
        if(f.Identity) {
          s.AppendLine("            _"+f.Name+" = "+Read(f,"cmd.Parameters[\"@"+f.Name+"\"].Value")+";");
        }
      }
      s.AppendLine("        }");
      s.AppendLine("");
      s.AppendLine("        public void Update()");
      s.AppendLine("        {");
      s.AppendLine("            SqlCommand cmd = Procedure(\""+Name+"_Update\");");
      for(i=0;i<Count;i++) {
        // Update sends every column, the key included, each as a parameter named after the column.
        s.AppendLine("            cmd.Parameters.AddWithValue(\"@"+Fields[i].Name+"\", _"+Fields[i].Name+");");
      }
      s.AppendLine("            Run(cmd);");
      s.AppendLine("        }");
      s.AppendLine("");
      s.AppendLine("        public void Delete()");
      s.AppendLine("        {");
      s.AppendLine("            SqlCommand cmd = Procedure(\""+Name+"_Delete\");");
      s.AppendLine("            cmd.Parameters.AddWithValue(\"@"+Primary+"\", _"+Primary+");");
      s.AppendLine("            Run(cmd);");
      s.AppendLine("        }");
      s.AppendLine("");
      s.AppendLine("        private static void Run(SqlCommand cmd)");
      s.AppendLine("        {");
      s.AppendLine("            using (cmd.Connection)");
      s.AppendLine("            {");
      s.AppendLine("                cmd.Connection.Open();");
      s.AppendLine("                cmd.ExecuteNonQuery();");
      s.AppendLine("            }");
      s.AppendLine("        }");
      s.AppendLine("");
      s.AppendLine("        // 前n条记录的HTML表格,每行带修改和删除的链接");
      s.AppendLine("        public string Top(int n)");
      s.AppendLine("        {");
      s.AppendLine("            StringBuilder s = new StringBuilder();");
      s.AppendLine("            SqlCommand cmd = Procedure(\""+Name+"_Top\");");
      s.AppendLine("            cmd.Parameters.AddWithValue(\"@Count\", n);");
      s.AppendLine("            s.AppendLine(\"<table width=\\\"918\\\" border=\\\"1\\\" style=\\\"border-collapse:collapse;\\\">\");");
      // In the generated code the header row is a single AppendLine call, so Append keeps every th
      // cell on this one source line until the closing text is added.
      s.Append("            s.AppendLine(\"<tr>");
      for(i=0;i<Count;i++) {
        // Titles end up inside a C# string literal, so backslashes are doubled before quotes are
        // escaped: a title a"b becomes a\"b, while the reverse order would also double the
        // backslash just added for the quote.
        s.Append("<th>"+Fields[i].Title.Replace("\\","\\\\").Replace("\"","\\\"")+"</th>");
      }
      s.AppendLine("<th></th></tr>\");");
      s.AppendLine("            using (cmd.Connection)");
      s.AppendLine("            {");
      s.AppendLine("                cmd.Connection.Open();");
      s.AppendLine("                SqlDataReader dr = cmd.ExecuteReader();");
      s.AppendLine("                while (dr.Read())");
      s.AppendLine("                {");
      s.AppendLine("                    s.Append(\"<tr>\");");
      for(i=0;i<Count;i++) {
        // Cell values are HTML-encoded when the generated code runs, and Convert.ToString turns
        // DBNull into an empty string.
        s.AppendLine("                    s.Append(\"<td>\" + HttpUtility.HtmlEncode(Convert.ToString(dr[\""+Fields[i].Name+"\"])) + \"</td>\");");
      }
      // Each row ends with edit and delete links to the table's .aspx page, both carrying the key
      // value; &amp; is the HTML-escaped separator before opr=delete.
      s.AppendLine("                    s.Append(\"<td><a href=\\\""+Name+".aspx?"+Primary+"=\" + dr[\""+Primary+"\"] + \"\\\">修改</a> <a href=\\\""+Name+".aspx?"+Primary+"=\" + dr[\""+Primary+"\"] + \"&amp;opr=delete\\\">删除</a></td>\");");
      s.AppendLine("                    s.AppendLine(\"</tr>\");");
      s.AppendLine("                }");
      s.AppendLine("                dr.Close();");
      s.AppendLine("            }");
      s.AppendLine("            s.AppendLine(\"</table>\");");
      s.AppendLine("            return s.ToString();");
      s.AppendLine("        }");
      s.AppendLine("    }");
      s.AppendLine("}");
      return s.ToString();
    }
    // 属性的C#类型,与SQLPage读取提交数据的方法一致
    private string Datatype(SQLField f) {
      // Flags are tested in order and the first match wins: bigint gives long, any other IsDigital
      // type gives int, then IsFloat gives double, IsString or IsText gives string, IsDateTime
      // gives DateTime, and anything else gives object.
      if(f.IsDigital) {
        return f.Type=="bigint"?"long":"int";
      }
      if(f.IsFloat) {
        return "double";
      }
      if(f.IsString||f.IsText) {
        return "string";
      }
      if(f.IsDateTime) {
        return "DateTime";
      }
      return "object";
    }
    /// <summary>
    /// Default initializer text for the backing field: long, int and double fall to the default
    /// branch and get 0, and DateTime.Now is evaluated each time an instance is created.
    /// </summary>
    private string Initial(SQLField f) {
      switch(Datatype(f)) {
      case "string": return "\"\"";
      case "DateTime": return "DateTime.Now";
      case "object": return "DBNull.Value";
      default: return "0";
      }
    }
    /// <summary>
    /// Wraps a value expression in the Convert call for the field's type, so an int field and
    /// dr["Id"] give Convert.ToInt32(dr["Id"]); object fields get the expression unchanged.
    /// </summary>
    private string Read(SQLField f,string value) {
      switch(Datatype(f)) {
      case "long": return "Convert.ToInt64("+value+")";
      case "int": return "Convert.ToInt32("+value+")";
      case "double": return "Convert.ToDouble("+value+")";
      case "string": return "Convert.ToString("+value+")";
      case "DateTime": return "Convert.ToDateTime("+value+")";
      default: return value;
      }
    }
  }
}
