/*
 * Checks the flow-chart layout and its hit testing. Draw parses a sample through
 * CodeFlowParseTests.Parse and asks CodeFlow_Diagram.PanelsBuilding for the chart's rectangle. It
 * then paints the chart onto a white bitmap padded by Lf at the sides and bottom and by Tp at the
 * top. OnPage turns each block's relative position into page coordinates, so tests can check
 * containment, overlap and where partner blocks sit. FindByMouse answers for the origin of the
 * latest Paint call, which the last test relies on.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DRAREREN;
using Xunit;

namespace DRAREREN.Tests
{
    public class CodeFlowDiagramTests
    {
        /// <summary>
        /// Margin in pixels added left and right of the chart's rectangle, and below it.
        /// </summary>
        private const int Lf = 40;
        /// <summary>
        /// Top margin; its middle row, Tp / 2, is scanned for anything painted there.
        /// </summary>
        private const int Tp = 20;

        // parse, then the drawing steps of Form1.mnSourceFlow_Click after its licence check
        private static CodeFlow_Diagram Draw(string language, string src, out List<CodeFlow_Block> blocks, out Rectangle rect)
        {
            // Callers of this overload do not need the darkest top-margin colour, so it goes into
            // a local.
            Color top;
            return Draw(language, src, out blocks, out rect, out top);
        }

        // top: the darkest pixel of the top margin, over which nothing is drawn
        private static CodeFlow_Diagram Draw(string language, string src, out List<CodeFlow_Block> blocks, out Rectangle rect, out Color top)
        {
            string published;
            TreeView tree;
            // Parse fills both the block list and the TreeView, and PanelsBuilding lays out the
            // two together.
            blocks = CodeFlowParseTests.Parse(language, src, out published, out tree);
            CodeFlow_Diagram cfdia = new CodeFlow_Diagram();
            // rect is the chart's extent in layout coordinates; its X need not be zero, hence the
            // Lf - rect.X shift when painting.
            rect = cfdia.PanelsBuilding(tree, blocks);
            // Example: a 300 x 500 chart gives a 380 x 560 bitmap, with 40 pixels on each side, 20
            // above and 40 below.
            using (Bitmap bitmap = new Bitmap(rect.Width + Lf + Lf, rect.Height + Lf + Tp))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // The fill comes first, so any pixel in the top margin darker than white can only
                // come from Paint.
                g.FillRectangle(Brushes.White, 0, 0, bitmap.Width, bitmap.Height);
                // Shifting x by Lf - rect.X puts the chart's left edge at pixel Lf; the y offset
                // Tp keeps the chart below the top margin.
                cfdia.Paint(g, Lf - rect.X, Tp);
                top = Color.White;
                // Walks row y = 10 across the full width and keeps the least bright pixel; top
                // stays White if Paint left that row untouched.
                for (int i = 0; i < bitmap.Width; i++)
                {
                    if (bitmap.GetPixel(i, Tp / 2).GetBrightness() < top.GetBrightness()) top = bitmap.GetPixel(i, Tp / 2);
                }
            }
            return cfdia;
        }

        /// <summary>
        /// Absolute(x, y) gives the origin that the block's X and Y are measured from for paint
        /// offset (x, y); adding them yields the block's rectangle on the page.
        /// </summary>
        private static Rectangle OnPage(CodeFlow_Block b, int x, int y)
        {
            PointF o = b.Absolute(x, y);
            return new Rectangle((int)o.X + b.X, (int)o.Y + b.Y, b.Width, b.Height);
        }

        /// <summary>
        /// Returns the first block with this name, or null when there is none, as List.Find does.
        /// </summary>
        private static CodeFlow_Block Named(List<CodeFlow_Block> blocks, string name)
        {
            return blocks.Find(b => b.Name == name);
        }

        /// <summary>
        /// Offset (0, 0) is used with both samples, and the containment check below relies on it
        /// being the frame rect is given in.
        /// </summary>
        [Theory]
        [InlineData("c#")]
        [InlineData("pascal")]
        public void SamplesAreLaidOutInsideTheirRectangleWithoutOverlap(string language)
        {
            List<CodeFlow_Block> blocks;
            Rectangle rect;
            Color top;
            Draw(language, language == "c#" ? CodeFlowParseTests.CSharpSource : CodeFlowParseTests.PascalSource, out blocks, out rect, out top);
            // Nothing may be painted into the top margin.
            Assert.Equal(Color.White.ToArgb(), top.ToArgb());

            // Every block must have a positive size, lie inside rect and overlap no other block; j
            // starts after i, so each pair is checked once.
            for (int i = 0; i < blocks.Count; i++)
            {
                Rectangle a = OnPage(blocks[i], 0, 0);
                Assert.True(a.Width > 0 && a.Height > 0, blocks[i].ID);
                Assert.True(rect.Contains(a), blocks[i].ID + " " + a + " outside " + rect);
                for (int j = i + 1; j < blocks.Count; j++)
                {
                    Assert.False(a.IntersectsWith(OnPage(blocks[j], 0, 0)), blocks[i].ID + " overlaps " + blocks[j].ID);
                }
            }
            // else, the second case and catch stand to the right of their partner, on its row
            Rectangle ifRect = OnPage(Named(blocks, "IF"), 0, 0), elseRect = OnPage(Named(blocks, "ELSE"), 0, 0);
            // ELSE begins right of IF's right edge, and its top lies above IF's bottom, so the two
            // share a row.
            Assert.True(elseRect.Left > ifRect.Right && elseRect.Top < ifRect.Bottom);
            List<CodeFlow_Block> cases = blocks.FindAll(b => b.Name == "CASE");
            Assert.Equal(OnPage(cases[0], 0, 0).Top, OnPage(cases[1], 0, 0).Top);
            Assert.True(OnPage(cases[1], 0, 0).Left > OnPage(cases[0], 0, 0).Right);
            Assert.True(OnPage(Named(blocks, "CATCH"), 0, 0).Left > OnPage(Named(blocks, "TRY"), 0, 0).Right);
        }

        /// <summary>
        /// The header's typed parameter and the var line "i, total: integer" both contain colons,
        /// and neither may produce a CASE block.
        /// </summary>
        [Fact]
        public void PascalTypedParametersAndVarSectionAreNoCaseLabels()
        {
            List<CodeFlow_Block> blocks;
            Rectangle rect;
            Draw("pascal", "procedure TForm1.Button1Click(Sender: TObject);\nvar\n  i, total: integer;\nbegin\n" +
                "  total := 0;\n  for i := 1 to 10 do\n    total := total + i;\n  if total > 50 then\n" +
                "    ShowMessage('big')\n  else\n    ShowMessage('small');\nend;\n", out blocks, out rect);

            Assert.True(rect.Width > 0 && rect.Height > 0);
            Assert.DoesNotContain(blocks, b => b.Name == "CASE");
        }

        [Fact]
        public void FindByMouseGivesInnermostBlockOrPanel()
        {
            List<CodeFlow_Block> blocks;
            Rectangle rect;
            CodeFlow_Diagram cfdia = Draw("c#", CodeFlowParseTests.CSharpSource, out blocks, out rect);
            // This is the horizontal offset Draw painted with, so OnPage rectangles match what
            // FindByMouse knows.
            int x = Lf - rect.X;

            Rectangle cond = OnPage(Named(blocks, "IF"), x, Tp);
            // The centre of the IF block returns exactly that block's rectangle.
            Assert.Equal(cond, cfdia.FindByMouse(cond.X + cond.Width / 2, cond.Y + cond.Height / 2));

            // below a leaf block: its panel, larger than the block
            Rectangle body = OnPage(blocks[blocks.IndexOf(Named(blocks, "FOR")) + 1], x, Tp);
            // The block after FOR is its body; a point 2 pixels inside its left edge and 4 below
            // its bottom still falls within the enclosing panel.
            Rectangle panel = cfdia.FindByMouse(body.X + 2, body.Bottom + 4);
            Assert.True(panel.Contains(body) && panel.Height > body.Height);

            // (2, 2) lies in the top-left margin, away from every block and panel, so the answer
            // is Rectangle.Empty.
            Assert.Equal(Rectangle.Empty, cfdia.FindByMouse(2, 2));

            // painted again elsewhere: nothing is found where the chart was
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bitmap)) cfdia.Paint(g, x + 2000, Tp + 2000);
            // After painting at an origin 2000 pixels further on, the old centre of IF no longer
            // hits anything.
            Assert.Equal(Rectangle.Empty, cfdia.FindByMouse(cond.X + cond.Width / 2, cond.Y + cond.Height / 2));
        }
    }
}
