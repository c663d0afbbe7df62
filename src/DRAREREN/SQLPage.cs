/*
 * Generates one ASP.NET maintenance page for a database table, in C# through ToString or in VB
 * through ToVB, from the table name, primary key and fields inherited from SQLTable. Each page
 * creates a Class_<Name> entity, reads the key from the query string, deletes when opr is
 * "delete", loads the record when the key is above zero, copies posted form values into the entity
 * and then calls Update or Insert depending on a hidden Operation field. The markup shows one text
 * input per field whose Operated is "true", a save button and the output of entity.Top(20).
 */
using System;
using System.Web;
using System.Text;

namespace DRAREREN {
  /// <summary>
  /// Adds no state; Name, Primary, Count and Fields all come from SQLTable.
  /// </summary>
  public class SQLPage:SQLTable {
    public SQLPage() : base() {
    }
    /// <summary>
    /// C# version. When Name is empty or there are no fields, it returns a message string instead
    /// of page markup.
    /// </summary>
    public override string ToString() {
      int i;
      SQLField f;
      StringBuilder s=new StringBuilder();
      if(Name=="") {
        return "没有定义数据库表！";
      }
      if(Count==0) {
        return "数据库表没有字段！";
      }
      s.AppendLine("<!--数据库表"+Name+"的数据输入,删除,修改页面"+Name+".aspx-->");
      s.AppendLine("<%@ Page Language=\"C#\" AutoEventWireup=\"true\" %>");
      s.AppendLine("<%@ Import Namespace=\"MySpace.Entity\" %>");
      s.AppendLine("<script language=\"C#\" runat=\"server\">");
      s.AppendLine("");
      s.AppendLine("public string operation = \"\";");
      s.AppendLine("// 下面一行的基类存储于/App_Code/"+Name+".cs文件中");
      s.AppendLine("public Class_"+Name+" entity;");
      s.AppendLine("protected void Page_Load(object sender, EventArgs e)");
      s.AppendLine("{");
      s.AppendLine("   entity = new Class_"+Name+"();");
      // 读取ID
      s.AppendLine("   int "+Primary+" = 0;");
      // The key is read from the query string; the form action writes it back into the URL, so a
      // post-back addresses the same record.
      s.AppendLine("   if(Request.QueryString[\""+Primary+"\"] != null) {");
      s.AppendLine("      entity."+Primary+" = Int32.Parse(Request.QueryString[\""+Primary+"\"].ToString());");
      s.AppendLine("   }");
      s.AppendLine("   // 删除信息");
      // Delete runs before Load, and Load still follows when the key is above zero.
      s.AppendLine("   if(Request.QueryString[\"opr\"] != null) {");
      s.AppendLine("      if(Request.QueryString[\"opr\"].ToString() == \"delete\") {");
      s.AppendLine("         entity.Delete();");
      s.AppendLine("      }");
      s.AppendLine("   }");
      s.AppendLine("   // 调入数据");
      // operation is set to "update" only for an existing record and goes into the hidden field,
      // so the next submit calls Update; a blank new form leaves it empty and leads to Insert.
      s.AppendLine("   if(entity."+Primary+" > 0) { entity.Load(); operation=\"update\"; } ");
      s.AppendLine("   // 读取提交数据");
      // Form values are copied after Load, so posted values overwrite loaded ones.
      for(i=0;i<Count;i++) {
        // Operated is compared as the exact string "true"; any other value drops the field from
        // both form copying and the input rows.
        if(Fields[i].Operated=="true") {
          f=Fields[i];
          // 数字和日期字段空着提交时不转换
          s.AppendLine("   if(Request.Form[\""+Fields[i].Name+"\"] != null"+(f.IsString||f.IsText ? "" : " && Request.Form[\""+Fields[i].Name+"\"] != \"\"")+") {");
          // The type flags are independent ifs: a field matching none gets an empty block, and one
          // matching several gets several assignments.
          if(f.IsDigital) {
            s.AppendLine("      entity."+Fields[i].Name+" = Int32.Parse(Request.Form[\""+Fields[i].Name+"\"].ToString());");
          }
          if(f.IsFloat) {
            s.AppendLine("      entity."+Fields[i].Name+" = Double.Parse(Request.Form[\""+Fields[i].Name+"\"].ToString());");
          }
          if(f.IsString||f.IsText) {
            s.AppendLine("      entity."+f.Name+" = Request.Form[\""+f.Name+"\"].ToString();");
          }
          if(f.IsDateTime) {
            s.AppendLine("      entity."+Fields[i].Name+" = DateTime.Parse(Request.Form[\""+Fields[i].Name+"\"].ToString());");
          }
          s.AppendLine("   }");
        }
      }
      s.AppendLine("   // 执行修改或添加操作");
      // Operation is present only when the form was posted, so a plain GET never writes to the
      // table.
      s.AppendLine("   if(Request.Form[\"Operation\"] != null) {");
      s.AppendLine("      if(Request.Form[\"Operation\"].ToString() == \"update\") entity.Update();");
      s.AppendLine("      else entity.Insert();");
      s.AppendLine("   }");
      s.AppendLine("}");
      s.AppendLine("");
      s.AppendLine("</script>");
      s.AppendLine("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">");
      s.AppendLine("<html>");
      s.AppendLine("<head>");
      s.AppendLine("<title>"+Name+"数据维护</title>");
      s.AppendLine("<meta name=\"description\" content=\"示范科技\" />");
      s.AppendLine("<meta name=\"keywords\" content=\"示范科技\" />");
      s.AppendLine("<meta http-equiv=\"content-type\" content=\"text/html; charset=gb2312\" />");
      s.AppendLine("<meta http-equiv=\"content-language\" content=\"zh-cn\" />");
      s.AppendLine("</head>");
      s.AppendLine("<body topmargin=\"0\" style=\"background-color:#C7C39D;\">");
      s.AppendLine("<center>");
      s.AppendLine("");
      s.AppendLine("<div style=\"width:918px;padding:20px;padding-top:10px;text-align:left;font-size:12px;font-family:verdana,宋体;color:#000033;background-color:#FFFFFF;\">");
      s.AppendLine("<table width=\"918\" cellpadding=\"0\" cellspacing=\"0\" border=\"1\" bordercolor=\"#666666\" style=\"border-collapse:collapse;padding:4px;\">");
      // The action embeds the current key, e.g. Orders.aspx?ID=5 for a loaded record, or 0 for a
      // new one.
      s.AppendLine("<form id=\"form1\" name=\"form1\" action=\""+Name+".aspx?"+Primary+"=<% =entity."+Primary+" %>\" method=\"post\">");
      s.AppendLine("<tr><td></td><td><a href=\""+Name+".aspx\">新建</a><input type=\"hidden\" id=\"TableOperation\" name=\"Operation\" value=\"<% =operation %>\"></td></tr>");
      // Inputs use the same Operated filter, and their names equal the field names, which is what
      // Request.Form reads above.
      for(i=0;i<Count;i++) {
        if(Fields[i].Operated=="true") {
          s.AppendLine("<tr>");
          s.AppendLine("<td align=\"right\" valign=\"top\" >"+Fields[i].Title+"：</td>");
          // Current values are HTML-encoded before being placed in the value attribute.
          s.AppendLine("<td><input type=\"text\" id=\""+Fields[i].Name+"\" name=\""+Fields[i].Name+"\" value=\"<% =HttpUtility.HtmlEncode(entity."+Fields[i].Name+".ToString()) %>\"></td>");
          s.AppendLine("</tr>");
        }
      }
      s.AppendLine("<tr><td></td><td><input type=\"submit\" value=\"保存\"></td></tr>");
      s.AppendLine("</form>");
      s.AppendLine("</table>");
      s.AppendLine("<br>");
      s.AppendLine("<% =entity.Top(20) %>");
      s.AppendLine("</div>");
      s.AppendLine("");
      s.AppendLine("</center>");
      s.AppendLine("</body>");
      s.AppendLine("</html>");
      return s.ToString();
    }

    /// <summary>
    /// VB version with the same page flow and markup; it differs only in how empty input is
    /// handled.
    /// </summary>
    public string ToVB() {
      int i;
      SQLField f;
      StringBuilder s=new StringBuilder();
      if(Name=="") {
        return "没有定义数据库表！";
      }
      if(Count==0) {
        return "数据库表没有字段！";
      }
      s.AppendLine("<!--数据库表"+Name+"的数据输入,删除,修改页面"+Name+".aspx-->");
      s.AppendLine("<%@ Page Language=\"VB\" AutoEventWireup=\"true\" %>");
      s.AppendLine("<%@ Import Namespace=\"MySpace.Entity\" %>");
      s.AppendLine("<script language=\"VB\" runat=\"server\">");
      s.AppendLine("");
      s.AppendLine("Dim operation As String");
      // entity is created at declaration and created again in Page_Load, so each request starts
      // from a fresh object.
      s.AppendLine("Dim entity As New Class_"+Name+"()");
      s.AppendLine("Private Sub Page_Load(ByVal sender As System.Object, ByVal e As System.EventArgs)");
      s.AppendLine("   operation = \"\"");
      s.AppendLine("   entity = new Class_"+Name+"()");
      // 读取ID
      s.AppendLine("   Dim "+Primary+" As Integer");
      s.AppendLine("   "+Primary+" = 0");
      // VB string comparison treats Nothing as equal to "", so this test skips both a missing and
      // an empty parameter.
      s.AppendLine("   If (Request.QueryString(\""+Primary+"\") <> \"\") then");
      s.AppendLine("      entity."+Primary+" = CInt(Request.QueryString(\""+Primary+"\"))");
      s.AppendLine("   End If");
      s.AppendLine("   ' 删除信息");
      s.AppendLine("   If(Request.QueryString(\"opr\") <> \"\") Then");
      s.AppendLine("      If(Request.QueryString(\"opr\") = \"delete\") Then");
      s.AppendLine("         entity.Delete()");
      s.AppendLine("      End If");
      s.AppendLine("   End If");
      s.AppendLine("   ' 调入数据");
      s.AppendLine("   If(entity."+Primary+" > 0) Then");
      s.AppendLine("      entity.Load()");
      s.AppendLine("      operation=\"update\"");
      s.AppendLine("   End If");
      s.AppendLine("   ' 读取提交数据");
      for(i=0;i<Count;i++) {
        if(Fields[i].Operated=="true") {
          f=Fields[i];
          // Every field, text included, is guarded by <> "", so an empty text submission leaves
          // the loaded value unchanged, unlike the C# version.
          s.AppendLine("   If(Request.Form(\""+Fields[i].Name+"\") <> \"\") Then");
          if(f.IsDigital) {
            s.AppendLine("      entity."+Fields[i].Name+" = CInt(Request.Form(\""+Fields[i].Name+"\"))");
          }
          if(f.IsFloat) {
            s.AppendLine("      entity."+Fields[i].Name+" = CDbl(Request.Form(\""+Fields[i].Name+"\"))");
          }
          if(f.IsString||f.IsText) {
            s.AppendLine("      entity."+f.Name+" = Request.Form(\""+f.Name+"\")");
          }
          if(f.IsDateTime) {
            s.AppendLine("      entity."+Fields[i].Name+" = CDate(Request.Form(\""+Fields[i].Name+"\"))");
          }
          s.AppendLine("   End If");
        }
      }
      s.AppendLine("   ' 执行修改或添加操作");
      // Missing Operation is tested with Is Nothing, so the branch runs only on a post-back.
      s.AppendLine("   If Not Request.Form(\"Operation\") Is Nothing Then");
      s.AppendLine("      If Request.Form(\"Operation\") = \"update\" Then ");
      s.AppendLine("         entity.Update()");
      s.AppendLine("      Else");
      s.AppendLine("         entity.Insert()");
      s.AppendLine("      End If");
      s.AppendLine("   End If");
      s.AppendLine("End Sub");
      s.AppendLine("");
      s.AppendLine("</script>");
      s.AppendLine("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">");
      s.AppendLine("<html>");
      s.AppendLine("<head>");
      s.AppendLine("<title>"+Name+"数据维护</title>");
      s.AppendLine("<meta name=\"description\" content=\"示范科技\" />");
      s.AppendLine("<meta name=\"keywords\" content=\"示范科技\" />");
      s.AppendLine("<meta http-equiv=\"content-type\" content=\"text/html; charset=gb2312\" />");
      s.AppendLine("<meta http-equiv=\"content-language\" content=\"zh-cn\" />");
      s.AppendLine("</head>");
      s.AppendLine("<body topmargin=\"0\" style=\"background-color:#C7C39D;\">");
      s.AppendLine("<center>");
      s.AppendLine("");
      s.AppendLine("<div style=\"width:918px;padding:20px;padding-top:10px;text-align:left;font-size:12px;font-family:verdana,宋体;color:#000033;background-color:#FFFFFF;\">");
      s.AppendLine("<table width=\"918\" cellpadding=\"0\" cellspacing=\"0\" border=\"1\" bordercolor=\"#666666\" style=\"border-collapse:collapse;padding:4px;\">");
      s.AppendLine("<form id=\"form1\" name=\"form1\" action=\""+Name+".aspx?"+Primary+"=<% =entity."+Primary+" %>\" method=\"post\">");
      s.AppendLine("<tr><td></td><td><a href=\""+Name+".aspx\">新建</a><input type=\"hidden\" id=\"TableOperation\" name=\"Operation\" value=\"<% =operation %>\"></td></tr>");
      for(i=0;i<Count;i++) {
        if(Fields[i].Operated=="true") {
          s.AppendLine("<tr>");
          s.AppendLine("<td align=\"right\" valign=\"top\" >"+Fields[i].Title+"：</td>");
          // CStr converts the value before encoding, in place of ToString in the C# version.
          s.AppendLine("<td><input type=\"text\" id=\""+Fields[i].Name+"\" name=\""+Fields[i].Name+"\" value=\"<% =HttpUtility.HtmlEncode(CStr(entity."+Fields[i].Name+")) %>\"></td>");
          s.AppendLine("</tr>");
        }
      }
      s.AppendLine("<tr><td></td><td><input type=\"submit\" value=\"保存\"></td></tr>");
      s.AppendLine("</form>");
      s.AppendLine("</table>");
      s.AppendLine("<br>");
      s.AppendLine("<% =entity.Top(20) %>");
      s.AppendLine("</div>");
      s.AppendLine("");
      s.AppendLine("</center>");
      s.AppendLine("</body>");
      s.AppendLine("</html>");
      return s.ToString();
    }
  }
}
