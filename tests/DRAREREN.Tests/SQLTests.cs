/*
 * Checks the generators that turn a CREATE TABLE script into stored procedures (SQLProcedure), a
 * C# entity class (SQLEntity) and ASP.NET pages in C# and VB (SQLPage). Each generator reads the
 * script in Execute, and ToString or ToVB returns the generated text. The News script has an
 * IDENTITY key, a length-typed nvarchar column and trailing "--" comments that become labels. The
 * entity and the C# page are compiled together, so the page may only use members the entity has.
 * The compiled types are then inspected and exercised through reflection.
 */
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Text.RegularExpressions;
using DRAREREN;
using Xunit;

namespace DRAREREN.Tests
{
    public class SQLTests
    {
        // SQL Server 2000 script style, comments after the columns
        private const string News =
            "CREATE TABLE [dbo].[News] (\r\n" +
            "\t[ID] [int] IDENTITY (1, 1) NOT NULL ,\r\n" +
            "\t[Title] [nvarchar] (50) COLLATE Chinese_PRC_CI_AS NULL , -- 标题\r\n" +
            "\t[Hits] [int] NULL ,\r\n" +
            "\t[Price] [money] NULL ,\r\n" +
            "\t[Body] [ntext] NULL ,\r\n" +
            "\t[Posted] [datetime] NULL -- 发布时间\r\n" +
            ") ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]\r\nGO\r\n";

        [Fact]
        public void ProceduresTakeOneTypedParameterPerColumn()
        {
            SQLProcedure sp = new SQLProcedure();
            sp.Execute(News);
            string sql = sp.ToString().Replace("\r\n", "\n");

            // ID, the IDENTITY column, is an OUTPUT parameter of Insert, is left out of the column
            // list, and is set from SCOPE_IDENTITY() afterwards; the other parameters keep their
            // declared types, nvarchar with its length.
            Assert.Contains("CREATE PROCEDURE [News_Insert]\n   @ID int OUTPUT,\n   @Title nvarchar(50),\n" +
                "   @Hits int,\n   @Price money,\n   @Body ntext,\n   @Posted datetime\nAS\n" +
                "INSERT INTO [News] ([Title],[Hits],[Price],[Body],[Posted]) VALUES (@Title,@Hits,@Price,@Body,@Posted)\n" +
                "SET @ID = SCOPE_IDENTITY()\nGO", sql);
            Assert.Contains("CREATE PROCEDURE [News_Update]\n   @ID int,\n   @Title nvarchar(50),", sql);
            // Update sets every column except the key and selects the row by the key.
            Assert.Contains("UPDATE [News] SET [Title]=@Title,[Hits]=@Hits,[Price]=@Price,[Body]=@Body,[Posted]=@Posted WHERE [ID]=@ID\n", sql);
            Assert.Contains("CREATE PROCEDURE [News_Delete]\n   @ID int\nAS\nDELETE FROM [News] WHERE [ID]=@ID\n", sql);
            Assert.Contains("CREATE PROCEDURE [News_Load]\n   @ID int\nAS\nSELECT * FROM [News] WHERE [ID]=@ID\n", sql);
            // Top takes the row count as a parameter and orders by the key, descending.
            Assert.Contains("CREATE PROCEDURE [News_Top]\n   @Count int\nAS\nSELECT TOP (@Count) * FROM [News] ORDER BY [ID] DESC\n", sql);
        }

        [Fact]
        public void EntityCompilesWithTheCSharpPageThatCallsIt()
        {
            SQLEntity entity = new SQLEntity();
            entity.Execute(News);
            SQLPage page = new SQLPage();
            page.Execute(News);
            string aspx = page.ToString();
            // the page's server script and its <% = %> expressions, as ASP.NET would compile them
            string script = Regex.Match(aspx, "runat=\"server\">(.*?)</script>", RegexOptions.Singleline).Groups[1].Value;
            // The script block is taken with Singleline so that "." spans lines; every <% =expr %>
            // is gathered into Shown and those inside value attributes into Values, so the
            // compiler checks each expression.
            string shown = string.Join(", ", Regex.Matches(aspx, "<% =(.*?) %>").Cast<Match>().Select(m => m.Groups[1].Value));
            string values = string.Join(", ", Regex.Matches(aspx, "value=\"<% =(.*?) %>\"").Cast<Match>().Select(m => m.Groups[1].Value));
            string pageClass = "using System;\nusing System.Web;\nusing MySpace.Entity;\npublic class NewsPage : System.Web.UI.Page {\n" + script +
                "\npublic object[] Shown() { return new object[] { " + shown + " }; }\n" +
                "public object[] Values() { return new object[] { " + values + " }; }\n}\n";

            // References for the entity's data access and for the page's System.Web.UI.Page base
            // class.
            CompilerParameters cp = new CompilerParameters(new[] { "System.dll", "System.Data.dll", "System.Configuration.dll", "System.Web.dll" });
            // Entity and page go into one assembly, so a member the page uses but the entity lacks
            // is a compile error.
            CompilerResults cr = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(cp, entity.ToString(), pageClass);
            Assert.Empty(cr.Errors.Cast<CompilerError>().Where(e => !e.IsWarning).Select(e => e.ToString()));

            Type t = cr.CompiledAssembly.GetType("MySpace.Entity.Class_News");
            Assert.Equal(typeof(int), t.GetProperty("ID").PropertyType);
            Assert.Equal(typeof(string), t.GetProperty("Title").PropertyType);
            // money maps to double.
            Assert.Equal(typeof(double), t.GetProperty("Price").PropertyType);
            Assert.Equal(typeof(DateTime), t.GetProperty("Posted").PropertyType);
            // Top takes an int and returns a string, while Load, Insert, Update and Delete take no
            // arguments.
            Assert.Equal(typeof(string), t.GetMethod("Top", new[] { typeof(int) }).ReturnType);
            foreach (string m in new[] { "Load", "Insert", "Update", "Delete" })
                Assert.NotNull(t.GetMethod(m, Type.EmptyTypes));
            // the page shows entity.Title.ToString() before anything is loaded
            Assert.Equal("", t.GetProperty("Title").GetValue(Activator.CreateInstance(t)));
            // a stored title with markup goes back into the form's value attribute encoded
            object newsPage = Activator.CreateInstance(cr.CompiledAssembly.GetType("NewsPage"));
            object news = Activator.CreateInstance(t);
            t.GetProperty("Title").SetValue(news, "<b>\"x\"</b>");
            // Replaces the page's public entity field by reflection, so that Values reads this
            // instance.
            newsPage.GetType().GetField("entity").SetValue(newsPage, news);
            // The encoded title must be one of the returned values; Assert.Contains searches the
            // array.
            Assert.Contains("&lt;b&gt;&quot;x&quot;&lt;/b&gt;", (object[])newsPage.GetType().GetMethod("Values").Invoke(newsPage, null));
            string code = entity.ToString();
            foreach (string p in new[] { "Insert", "Update", "Delete", "Load", "Top" })
                Assert.Contains("Procedure(\"News_" + p + "\")", code);
            // The key is passed as InputOutput, so Insert can read back the new identity.
            Assert.Contains("cmd.Parameters.AddWithValue(\"@ID\", _ID).Direction = ParameterDirection.InputOutput;", code);
            Assert.Contains("cmd.Parameters.AddWithValue(\"@Posted\", _Posted);", code);
            // The delete link in generated markup writes the & as &amp;.
            Assert.Contains("News.aspx?ID=\" + dr[\"ID\"] + \"&amp;opr=delete", code);
        }

        [Fact]
        public void PagesHaveOneRowPerOperatedColumn()
        {
            SQLPage page = new SQLPage();
            page.Execute(News);
            // The C# page and the VB page must give the same form.
            foreach (string aspx in new[] { page.ToString(), page.ToVB() })
            {
                // ID, the IDENTITY key, gets no input, leaving the five operated columns in
                // declaration order.
                Assert.Equal(new[] { "Title", "Hits", "Price", "Body", "Posted" },
                    Regex.Matches(aspx, "<input type=\"text\" id=\"(\\w+)\"").Cast<Match>().Select(m => m.Groups[1].Value));
                // A column's "--" comment becomes its label, while Hits, which has no comment,
                // shows its name.
                Assert.Contains("<td align=\"right\" valign=\"top\" >标题：</td>", aspx);
                Assert.Contains("<td align=\"right\" valign=\"top\" >Hits：</td>", aspx);
                Assert.Contains("<td align=\"right\" valign=\"top\" >发布时间：</td>", aspx);
                Assert.Contains("Class_News", aspx);
                // the form posts back to the record it shows, with the operation the script reads
                Assert.Contains("action=\"News.aspx?ID=<% =entity.ID %>\"", aspx);
                Assert.Contains("name=\"Operation\"", aspx);
                Assert.Contains("<input type=\"submit\"", aspx);
            }
            // The C# page loads the record whose ID comes from the query string.
            Assert.Contains("entity.ID = Int32.Parse(Request.QueryString[\"ID\"].ToString());", page.ToString());
            Assert.Contains("Request.Form[\"Operation\"]", page.ToString());
            // a number left empty is not parsed; an emptied text is saved
            Assert.Contains("if(Request.Form[\"Hits\"] != null && Request.Form[\"Hits\"] != \"\") {", page.ToString());
            Assert.Contains("if(Request.Form[\"Title\"] != null) {", page.ToString());
            Assert.Contains("entity.ID = CInt(Request.QueryString(\"ID\"))", page.ToVB());
            Assert.Contains("Request.Form(\"Operation\")", page.ToVB());
            Assert.DoesNotContain("''", page.ToVB());
            // The VB page converts the title with CStr and encodes it with HttpUtility.HtmlEncode
            // inside the value attribute.
            Assert.Contains("value=\"<% =HttpUtility.HtmlEncode(CStr(entity.Title)) %>\"", page.ToVB());
        }

        [Fact]
        public void PrimaryKeyConstraintAndCommentsAreRead()
        {
            // SQL Server 2005 script style: key in a CONSTRAINT, no IDENTITY
            SQLTable table = new SQLTable();
            // The key is declared by a PRIMARY KEY CONSTRAINT, a comment stands on its own line
            // after Code, and Price is unbracketed decimal(18, 2).
            table.Execute("CREATE TABLE [dbo].[Book](\n\t[Code] [int] NOT NULL,\n\t-- 书名\n\t[Name] [varchar](20) NULL,\n" +
                "\tPrice decimal(18, 2) NULL, -- 定价\n CONSTRAINT [PK_Book] PRIMARY KEY CLUSTERED \n(\n\t[Code] ASC\n)" +
                "WITH (PAD_INDEX  = OFF) ON [PRIMARY]\n) ON [PRIMARY]");

            Assert.Equal("Book", table.Name);
            // The key comes from the constraint, since no column has IDENTITY.
            Assert.Equal("Code", table.Primary);
            Assert.Equal(3, table.Count);
            // Operated is a string: "false" for the key column and "true" for the rest.
            Assert.Equal(new[] { "false", "true", "true" }, table.Fields.Select(f => f.Operated));
            // The comment on its own line goes to the column before it, Code; Name has no comment,
            // so its title is its own name, and Price takes its trailing comment.
            Assert.Equal(new[] { "书名", "Name", "定价" }, table.Fields.Select(f => f.Title));
            Assert.Equal("decimal(18, 2)", table.Fields[2].DataType);
            // decimal counts as a floating-point type.
            Assert.True(table.Fields[2].IsFloat);
        }

        [Fact]
        public void NoTableOrNoColumnAnswersWithSQLPageMessages()
        {
            // A script without CREATE TABLE, and a table without columns; every generator must
            // answer with the same message.
            foreach (string sql in new[] { "SELECT * FROM News", "CREATE TABLE [dbo].[Empty] ( ) ON [PRIMARY]" })
            {
                SQLPage page = new SQLPage();
                SQLProcedure sp = new SQLProcedure();
                SQLEntity entity = new SQLEntity();
                page.Execute(sql);
                sp.Execute(sql);
                entity.Execute(sql);
                // An empty page.Name selects the first message and a named table the second, so
                // both cases are checked against the right text.
                string message = page.Name == "" ? "没有定义数据库表！" : "数据库表没有字段！";
                Assert.Equal(message, page.ToString());
                Assert.Equal(message, page.ToVB());
                Assert.Equal(message, sp.ToString());
                Assert.Equal(message, entity.ToString());
            }
        }
    }
}
