/*
 * Checks how C# and Pascal method bodies become a list of flow-chart blocks. Parse applies
 * RemoveMarks, RemoveStrings and Publish to the source in that order. It then builds a textual
 * block description, turns that into a TreeView, and lets BlocksConstruct fill Blocks from the
 * published text and the tree. The tests compare an outline of level-prefixed block names and the
 * texts of chosen blocks. The samples' literals hold keywords such as if, begin and end, so
 * parsing has to pass over them.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DRAREREN;
using Xunit;

namespace DRAREREN.Tests
{
    public class CodeFlowParseTests
    {
        /// <summary>
        /// Uses each C# control statement once; the msg literal holds braces and keywords that must
        /// not open blocks.
        /// </summary>
        internal const string CSharpSource =
            "int total = 0;\n" +
            "string msg = \"if { while } done\";\n" +
            "if (n > 10)\n{\n    total = n * 2;\n}\nelse\n{\n    total = n;\n}\n" +
            "for (int i = 0; i < n; i++)\n{\n    total += i;\n}\n" +
            "while (total > 100)\n{\n    total -= 7;\n}\n" +
            "do\n{\n    n--;\n}\nwhile (n > 0);\n" +
            "switch (total)\n{\n    case 1:\n        msg = \"one\";\n        break;\n" +
            "    case 2:\n        msg = \"two\";\n        break;\n" +
            "    default:\n        msg = \"many\";\n        break;\n}\n" +
            "try\n{\n    total = total / n;\n}\ncatch (Exception e)\n{\n    total = -1;\n}\n" +
            "finally\n{\n    Console.WriteLine(msg);\n}\n" +
            "return total;\n";

        /// <summary>
        /// The Pascal counterpart: repeat..until, case..of with an else branch, try..except, and a
        /// Writeln literal holding begin, end, if and then.
        /// </summary>
        internal const string PascalSource =
            "procedure Demo;\nbegin\n  total := 0;\n" +
            "  if n > 10 then\n    total := n * 2\n  else\n    total := n;\n" +
            "  for i := 1 to n do\n  begin\n    total := total + i;\n  end;\n" +
            "  while total > 100 do\n  begin\n    total := total - 7;\n  end;\n" +
            "  repeat\n    n := n - 1;\n  until n <= 0;\n" +
            "  case total of\n    1: total := 5;\n    2: total := 6;\n  else\n    total := 0;\n  end;\n" +
            "  try\n    total := total div n;\n  except\n    total := -1;\n  end;\n" +
            "  Writeln('begin end; if then');\nend;\n";

        // the steps of Form1.mnSourceFlow_Click after its licence check
        internal static List<CodeFlow_Block> Parse(string language, string src, out string published, out TreeView tree)
        {
            string build;
            if (language == "pascal")
            {
                Pascal_CodeFlow PCF = new Pascal_CodeFlow();
                // Each step takes the previous step's output, so the order is fixed; the published
                // result is what both BlocksBuilding and BlocksConstruct read.
                src = PCF.Publish(PCF.RemoveStrings(PCF.RemoveMarks(src)));
                // The description is a string that Blocks2Treeview turns into nodes, with texts
                // such as "#BLOCK SWITCH 0026 0037" as the C# test shows.
                build = PCF.BlocksBuilding(src);
                tree = PCF.Blocks2Treeview(build);
                PCF.BlocksConstruct(src, tree);
                // Carriage returns are dropped so that assertions can use plain \n.
                published = src.Replace("\r", "");
                return PCF.Blocks;
            }
            CSharp_CodeFlow CCF = new CSharp_CodeFlow();
            src = CCF.Publish(CCF.RemoveStrings(CCF.RemoveMarks(src)));
            build = CCF.BlocksBuilding(src);
            tree = CCF.Blocks2Treeview(build);
            CCF.BlocksConstruct(src, tree);
            published = src.Replace("\r", "");
            return CCF.Blocks;
        }

        /// <summary>
        /// Joins each block's Level and Name with spaces; for example a level-0 START then a
        /// level-1 ASSIGN gives "0START 1ASSIGN".
        /// </summary>
        private static string Outline(List<CodeFlow_Block> blocks)
        {
            List<string> items = new List<string>();
            foreach (CodeFlow_Block b in blocks) items.Add(b.Level + b.Name);
            return string.Join(" ", items);
        }

        /// <summary>
        /// nth counts from zero among blocks of this name; indexing the FindAll list throws if
        /// there are fewer.
        /// </summary>
        private static CodeFlow_Block Named(List<CodeFlow_Block> blocks, string name, int nth = 0)
        {
            return blocks.FindAll(b => b.Name == name)[nth];
        }

        [Fact]
        public void CSharpMethodBodyBecomesBlockTree()
        {
            string published;
            TreeView tree;
            List<CodeFlow_Block> blocks = Parse("c#", CSharpSource, out published, out tree);

            // Publish indents by three spaces per nesting level, as the expected text shows.
            Assert.Contains("\n   if (n > 10)\n   {\n      total = n * 2;\n   }\n   else\n", published);
            Assert.Contains("\n   }\n   while (n > 0);\n   switch (total)\n   {\n      case 1:\n         msg = ", published);
            // There are two root nodes, and the seventh child of the first describes the switch.
            Assert.Equal(2, tree.Nodes.Count);
            Assert.Equal("#BLOCK SWITCH 0026 0037", tree.Nodes[0].Nodes[6].Text);
            // The first two statements merge into one ASSIGN, each break and the default label
            // become blocks of their own, and START and STOP at level 0 frame the body.
            Assert.Equal("0START 1ASSIGN 1IF 2ASSIGN 1ELSE 2ASSIGN 1FOR 2ASSIGN 1WHILE 2ASSIGN 1DO 2ASSIGN " +
                "1SWITCH 2CASE 3ASSIGN 3BREAK 2CASE 3ASSIGN 3BREAK 2DEFAULT 3ASSIGN 3BREAK " +
                "1TRY 2ASSIGN 1CATCH 2ASSIGN 1FINALLY 2ASSIGN 1RETURN 0STOP", Outline(blocks));
            // The literal comes back as written, braces and keywords included, even though
            // RemoveStrings ran before parsing.
            Assert.Equal("int total = 0;\nstring msg = \"if { while } done\";\n", blocks[1].Text.Replace("\r", ""));
            Assert.Equal("for (int i = 0; i < n; i++)", Named(blocks, "FOR").Text);
            // A do block's text joins "do" with its closing while condition.
            Assert.Equal("do while (n > 0);", Named(blocks, "DO").Text);
            Assert.Equal("catch (Exception e)", Named(blocks, "CATCH").Text);
            // Index 7 is the eighth ASSIGN: the body of case 2, after the ASSIGNs for the opening
            // lines, if, else, for, while, do and case 1.
            Assert.Equal("msg = \"two\";\n", Named(blocks, "ASSIGN", 7).Text.Replace("\r", ""));
            Assert.Equal(Codeflow_BlockStyle.LOOP, Named(blocks, "DO").Style);
        }

        [Fact]
        public void CSharpLiteralsAndInnerLoopsKeepTheirPlace()
        {
            string published;
            TreeView tree;
            // The "//" inside the URL literal must not start a comment, and the while inside the
            // do must close its own loop, not the do.
            List<CodeFlow_Block> blocks = Parse("c#",
                "string url = \"http://example.com/a\";\nif (s == \"a\") msg = \"b\";\n" +
                "do\n{\n    while (n > 5)\n        n--;\n    total++;\n}\nwhile (total < 10);\nreturn url;\n",
                out published, out tree);

            // The inner while's one-line body sits at level 3, and total++ returns to level 2
            // inside the DO.
            Assert.Equal("0START 1ASSIGN 1IF 2ASSIGN 1DO 2WHILE 3ASSIGN 2ASSIGN 1RETURN 0STOP", Outline(blocks));
            Assert.Equal("string url = \"http://example.com/a\";\n", blocks[1].Text.Replace("\r", ""));
            // A one-line if keeps only its header as text; its statement becomes the level-2
            // ASSIGN child.
            Assert.Equal("if (s == \"a\")", Named(blocks, "IF").Text);
            Assert.Equal("do while (total < 10);", Named(blocks, "DO").Text);
        }

        [Fact]
        public void PascalProcedureBecomesBlockTree()
        {
            string published;
            TreeView tree;
            List<CodeFlow_Block> blocks = Parse("pascal", PascalSource, out published, out tree);

            // Pascal keeps begin and end in the published text and indents the body one step
            // deeper.
            Assert.Contains("\n   for i := 1 to n do\n   begin\n      total := total + i;\n   end;\n", published);
            // "case total of" is published as "switch total of", and its labels become "case 1:"
            // lines.
            Assert.Contains("\n   switch total of\n      case 1:\n         total := 5;\n", published);
            // repeat becomes DOWHILE and except becomes CATCH; case labels get no BREAK blocks,
            // and the Writeln line is an ASSIGN just before STOP.
            Assert.Equal("0START 1ASSIGN 1IF 2ASSIGN 1ELSE 2ASSIGN 1FOR 2ASSIGN 1WHILE 2ASSIGN 1DOWHILE 2ASSIGN " +
                "1SWITCH 2CASE 3ASSIGN 2CASE 3ASSIGN 2DEFAULT 3ASSIGN 1TRY 2ASSIGN 1CATCH 2ASSIGN 1ASSIGN 0STOP",
                Outline(blocks));
            // The header text stops before "do" and keeps the trailing space.
            Assert.Equal("for i := 1 to n ", Named(blocks, "FOR").Text);
            Assert.Equal("repeat until n <= 0;", Named(blocks, "DOWHILE").Text);
            Assert.Equal("except", Named(blocks, "CATCH").Text);
            // The second-to-last block, the one before STOP, is the Writeln statement with its
            // literal intact.
            Assert.StartsWith("Writeln('begin end; if then');", blocks[blocks.Count - 2].Text);
        }

        [Fact]
        public void PascalLiteralsWordsAndInnerLoopsKeepTheirPlace()
        {
            string published;
            TreeView tree;
            // "catched" contains the word catch, and the nested repeat..until pairs must match
            // innermost first.
            List<CodeFlow_Block> blocks = Parse("pascal",
                "url := 'http://example.com/a';\nif s = 'a' then msg := 'b';\n" +
                "while not (done or catched) do\n  done := true;\n" +
                "repeat\n  repeat\n    a := a + 1;\n  until a > 2;\nuntil a > 5;\n",
                out published, out tree);

            // The inner repeat is a level-2 DOWHILE inside the level-1 one, and the outer until
            // closes the outer loop.
            Assert.Equal("0START 1ASSIGN 1IF 2ASSIGN 1WHILE 2ASSIGN 1DOWHILE 2DOWHILE 3ASSIGN 0STOP", Outline(blocks));
            Assert.Equal("url := 'http://example.com/a';\n", blocks[1].Text.Replace("\r", ""));
            Assert.Equal("if s = 'a' ", Named(blocks, "IF").Text);
            Assert.Equal("while not (done or catched) ", Named(blocks, "WHILE").Text);
            // Named picks the first DOWHILE, the outer one, whose text pairs its repeat with the
            // last until.
            Assert.Equal("repeat until a > 5;", Named(blocks, "DOWHILE").Text);
        }

        [Fact]
        public void PascalBeginBodyIsOneLevelUnderItsHeader()
        {
            string published;
            TreeView tree;
            List<CodeFlow_Block> blocks = Parse("pascal",
                "for i := 1 to 10 do\nbegin\n  if i > 5 then x := 1 else x := 2;\nend;\nwhile x > 0 do x := x - 1;\n",
                out published, out tree);

            Assert.Contains("\n   begin\n      if i > 5 then\n", published);
            // The if inside begin..end is at level 2 under FOR; begin adds no level of its own.
            Assert.Equal("0START 1FOR 2IF 3ASSIGN 2ELSE 3ASSIGN 1WHILE 2ASSIGN 0STOP", Outline(blocks));
        }
    }
}
