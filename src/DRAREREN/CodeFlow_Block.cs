/*
 * Sizes and draws one flowchart box whose shape follows its Name. Decisions and loops become
 * diamonds, START and STOP become rounded boxes, else/catch/finally/default become bare text
 * labels, and everything else becomes a plain rectangle. CodeFlow_Panel.AddBlock sets Panel and
 * calls Measure, which fixes Width and Height, and the hotpoints, Absolute and Paint all read
 * those values. X and Y are relative to the owning panel, and Absolute climbs the panel chain to
 * turn them into screen positions.
 */
using System;
using System.Drawing;

namespace DRAREREN
{
    /// <summary>
    /// 流程图块的种类, 由块名得出.
    /// </summary>
    public enum Codeflow_BlockStyle
    {
        NONE, LOOP, FOREACH, IF, ELSE, CASE, DEFAULT, CATCH, FINALLY, BREAK, CONTINUE, RETURN, STOP
    }

    /// <summary>
    /// 流程图的一个块: "#BLOCK 名 开始行 结束行" 及其代码文本; 画图时它在所属面板内的位置、
    /// 大小(由文字决定)和连线用的热点.
    /// </summary>
    public class CodeFlow_Block
    {
        private string _ID = "";
        public string ID
        {
            get { return _ID; }
            // Normalises the id, so "#block 7 " becomes "BLOCK 7".
            set { _ID = value.Replace("#", "").Trim().ToUpper(); }
        }
        public string Name = "";
        public int Index;
        public int Level;
        public int Begin;
        public int End;
        public string Text = "";

        public Codeflow_BlockStyle Style
        {
            get
            {
                // Name is compared as-is in upper case; a lower-case or unknown name gives NONE
                // and is drawn as a plain rectangle.
                switch (Name)
                {
                    case "FOR":
                    case "WHILE":
                    case "DO":
                    case "DOWHILE": return Codeflow_BlockStyle.LOOP;
                    case "FOREACH": return Codeflow_BlockStyle.FOREACH;
                    case "IF":
                    case "ELSEIF": return Codeflow_BlockStyle.IF;
                    case "ELSE": return Codeflow_BlockStyle.ELSE;
                    case "CASE": return Codeflow_BlockStyle.CASE;
                    case "DEFAULT": return Codeflow_BlockStyle.DEFAULT;
                    case "CATCH": return Codeflow_BlockStyle.CATCH;
                    case "FINALLY": return Codeflow_BlockStyle.FINALLY;
                    case "BREAK": return Codeflow_BlockStyle.BREAK;
                    case "CONTINUE": return Codeflow_BlockStyle.CONTINUE;
                    case "RETURN": return Codeflow_BlockStyle.RETURN;
                    case "STOP": return Codeflow_BlockStyle.STOP;
                    default: return Codeflow_BlockStyle.NONE;
                }
            }
        }

        private static readonly Font _Font = new Font("Arial", 9);
        /// <summary>
        /// A 1×1 bitmap gives a Graphics for MeasureString, so blocks can be measured before any
        /// paint surface exists, and all blocks share it with the one font.
        /// </summary>
        private static readonly Graphics _Measurer = Graphics.FromImage(new Bitmap(1, 1));

        // 所属面板, 由 CodeFlow_Panel.AddBlock 设置
        internal CodeFlow_Panel Panel;
        public int X;
        public int Y;
        public int Width;
        public int Height;

        // 热点(相对于块): 箭头从上方进入, 向下离开; 左右为分支
        public PointF Top { get { return Label ? new PointF(0, 0) : new PointF(Width / 2, 0); } }
        /// <summary>
        /// A label's Bottom is (0, Height) rather than the corner, so the line continues down the
        /// left edge past the text.
        /// </summary>
        public PointF Bottom { get { return Label ? new PointF(0, Height) : new PointF(Width / 2, Height); } }
        public PointF Left { get { return Label ? new PointF(0, 0) : new PointF(0, Height / 2); } }
        public PointF Right { get { return Label ? new PointF(0, 0) : new PointF(Width, Height / 2); } }

        // else, catch, finally, default 没有框: 文字写在线的右下方, 热点都在左上角的线上
        internal bool Label
        {
            get
            {
                Codeflow_BlockStyle s = Style;
                return s == Codeflow_BlockStyle.ELSE || s == Codeflow_BlockStyle.CATCH || s == Codeflow_BlockStyle.FINALLY || s == Codeflow_BlockStyle.DEFAULT;
            }
        }

        /// <summary>
        /// IF, CASE, LOOP and FOREACH blocks are drawn as diamonds.
        /// </summary>
        private bool Decision
        {
            get
            {
                Codeflow_BlockStyle s = Style;
                return s == Codeflow_BlockStyle.IF || s == Codeflow_BlockStyle.CASE || s == Codeflow_BlockStyle.LOOP || s == Codeflow_BlockStyle.FOREACH;
            }
        }

        private bool Rounded
        {
            get { return Name == "START" || Name == "STOP"; }
        }

        private string Caption
        {
            // Carriage returns are removed so a CRLF caption measures and draws with plain
            // newlines.
            get { return Text.Replace("\r", "").Trim(); }
        }

        /// <summary>
        /// 按文字量出块的大小: 菱形要把文字框放在里面.
        /// </summary>
        internal void Measure()
        {
            SizeF t = _Measurer.MeasureString(Caption, _Font);
            int tw = (int)Math.Ceiling(t.Width), th = (int)Math.Ceiling(t.Height);
            if (Label)
            {
                Width = tw + 8;
                Height = th + 6;
            }
            else if (Decision)
            {
                Height = th * 2 + 8;
                // A text box of height th centred in a diamond of height H has room for width
                // Width·(H−th)/H, so Width is solved from that plus 8 px; with th = 14, H = 36 and
                // tw = 50 this gives ceil(50·36/22) = 82, then 90.
                Width = (int)Math.Ceiling(tw * (float)Height / (Height - th)) + 8;
            }
            else
            {
                Height = th + 10;
                // Rounded ends are half circles of diameter Height, so the width grows by one
                // Height; with th = 14 a START box is tw + 24 wide, a rectangle tw + 16.
                Width = tw + (Rounded ? Height : 16);
            }
        }

        /// <summary>
        /// 所属面板的绝对原点: Absolute(x, y) + (X, Y) 为块在画面上的左上角.
        /// </summary>
        public PointF Absolute(int x, int y)
        {
            // Without a panel the block sits directly at the given origin.
            if (Panel == null) return new PointF(x, y);
            PointF p = Panel.Absolute(x, y);
            return new PointF(p.X + Panel.X, p.Y + Panel.Y);
        }

        public void Paint(Graphics g, int x, int y)
        {
            PointF o = Absolute(x, y);
            float l = o.X + X, t = o.Y + Y;
            Pen pen = new Pen(Color.Black, 1);
            SolidBrush white = new SolidBrush(Color.White);
            // Labels get only a white patch behind the text, covering whatever was drawn there
            // before, and no border.
            if (Label)
            {
                SizeF ts = g.MeasureString(Caption, _Font);
                g.FillRectangle(white, l + 4, t + 3, ts.Width, ts.Height);
                g.DrawString(Caption, _Font, Brushes.Black, l + 4, t + 3);
                return;
            }
            if (Decision)
            {
                // Width / 2 and Height / 2 are integer divisions, so for odd sizes the vertices
                // sit half a pixel left of or above the true centre.
                PointF[] diamond = { new PointF(l + Width / 2, t), new PointF(l + Width, t + Height / 2), new PointF(l + Width / 2, t + Height), new PointF(l, t + Height / 2) };
                g.FillPolygon(white, diamond);
                g.DrawPolygon(pen, diamond);
            }
            else if (Rounded)
            {
                // 圆头: 两端是半圆
                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                // The left arc sweeps from 90° to 270° and the right one from 270° to 90°, and
                // CloseFigure joins them with the top and bottom edges.
                path.AddArc(l, t, Height, Height, 90, 180);
                path.AddArc(l + Width - Height, t, Height, Height, 270, 180);
                path.CloseFigure();
                g.FillPath(white, path);
                g.DrawPath(pen, path);
            }
            else
            {
                g.FillRectangle(white, l, t, Width, Height);
                g.DrawRectangle(pen, l, t, Width, Height);
            }
            StringFormat center = new StringFormat();
            center.Alignment = StringAlignment.Center;
            center.LineAlignment = StringAlignment.Center;
            g.DrawString(Caption, _Font, Brushes.Black, new RectangleF(l, t, Width, Height), center);
        }
    }
}
