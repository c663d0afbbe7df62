/*
 * Checks Create_Class, which reads a text description of a class and writes C# for it. The first
 * line, "#Name : Parent", names the class and its base, and "//" lines are skipped. Each later
 * line is "type[dims] Name" with an optional trailing comment. After Text2Class, fields can be
 * changed through the indexer before CodeOfSharp generates the code. Two tests compile that output
 * with CSharpCodeProvider.
 */
using System.CodeDom.Compiler;
using System.Linq;
using System.Windows.Forms;
using DRAREREN;
using Xunit;

namespace DRAREREN.Tests
{
    public class CreateClassTests
    {
        /// <summary>
        /// string[2,3] makes a two-dimensional array; its bounds become MAX_OF_NAMES_1 and
        /// MAX_OF_NAMES_2 in the generated constructor.
        /// </summary>
        private const string Text =
            "#Person : Base\r\n" +
            "// comment lines are skipped\r\n" +
            "int Age // age in years\r\n" +
            "string[2,3] Names\r\n";

        [Fact]
        public void TextBecomesClassWithFieldsAndProperties()
        {
            Create_Class cc = new Create_Class();
            cc.Text2Class(Text);
            string code = cc.CodeOfSharp();

            Assert.Equal("Person", cc.Name);
            Assert.Equal("Base", cc.Parent);
            Assert.Contains("class Person : Base", code);
            Assert.Contains("// age in years", code);
            // Each field becomes a private underscore-prefixed field plus a public property;
            // arrays start as null and are created in the constructor.
            Assert.Contains("private int _Age;", code);
            Assert.Contains("private string[,] _Names = null;", code);
            Assert.Contains("public Person()", code);
            Assert.Contains("_Names = new string[MAX_OF_NAMES_1,MAX_OF_NAMES_2];", code);
            Assert.Contains("public int Age", code);
            Assert.Contains("set { _Age = (int)value; }", code);
            Assert.Contains("get { return _Age; }", code);
            Assert.Contains("/// GET,SET of Age", code);
            Assert.Contains("public string[,] Names", code);
        }

        [Fact]
        public void IndexerOfAnIntArrayCompiles()
        {
            Create_Class cc = new Create_Class();
            cc.Text2Class("#Scores\r\nint[10] Points\r\n");
            // cc[0] is the first field read, Points; setting MethodIndex asks for an indexer over
            // it.
            cc[0].MethodIndex = true;
            string code = cc.CodeOfSharp();

            Assert.Contains("public int this[int Index]", code);
            CompilerResults cr = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters(), code);
            // Warnings are filtered out, so only real errors fail the check.
            Assert.Empty(cr.Errors.Cast<CompilerError>().Where(e => !e.IsWarning).Select(e => e.ToString()));
        }

        [Fact]
        public void StaticCharBoolAndListFieldsCompile()
        {
            Create_Class cc = new Create_Class();
            cc.Text2Class("#Flags\r\nchar Mark\r\nbool Ready\r\nList<int> Items\r\n");
            // All three fields are made static; char is initialised to '\0', as the next assertion
            // shows.
            for (int i = 0; i < 3; i++) cc[i].TypeOfStatic = true;
            string code = cc.CodeOfSharp();

            Assert.Contains("private static char Mark =  '\\0';", code);
            CompilerResults cr = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters(), code);
            Assert.Empty(cr.Errors.Cast<CompilerError>().Where(e => !e.IsWarning).Select(e => e.ToString()));
        }

        [Fact]
        public void ShowInListviewGivesOneRowPerField()
        {
            Create_Class cc = new Create_Class();
            cc.Text2Class(Text);
            ListView vw = new ListView();
            cc.ShowInListview(vw);

            // The comment line gives no row, so two fields give two rows; column 0 shows the
            // field's trailing comment and column 2 its name.
            Assert.Equal(2, vw.Items.Count);
            Assert.Equal("age in years", vw.Items[0].Text);
            Assert.Equal("Age", vw.Items[0].SubItems[2].Text);
            // For Names, column 3 holds the dimension text, column 4 holds "Yes" and column 7
            // holds "No".
            Assert.Equal("2维数组", vw.Items[1].SubItems[3].Text);
            Assert.Equal("Yes", vw.Items[1].SubItems[4].Text);
            Assert.Equal("No", vw.Items[1].SubItems[7].Text);
        }
    }
}
