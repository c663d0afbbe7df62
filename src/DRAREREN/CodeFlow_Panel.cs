/*
 * Lays out a tree of panels, each holding an optional block and child panels, in coordinates
 * relative to the parent. ChildArrange links the children into rows, then ChildPosition places
 * them. ChildPosition reads each child's LoopDepth, axis, size and entry height, so it has to run
 * on the children before their parent. Row heads are shifted so one flow line runs through the
 * block centre and every row, and panels in a row are aligned on their entry heights.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DRAREREN
{
    /// <summary>
    /// 流程图的面板: 一个块和它下面的子面板. 子面板排成行: else, elseif, catch, finally, default
    /// 及 case 后面的 case 站在前一个的右边, 其余的另起一行. 坐标相对于父面板.
    /// </summary>
    public class CodeFlow_Panel
    {
        private const int GapX = 14;        // 一行中两个面板之间
        private const int GapY = 18;        // 块与第一行之间, 行与行之间
        private const int Margin = 14;      // 下方的出口线, 右方的旁路线

        private string _ID = "";
        public string ID
        {
            get { return _ID; }
            set
            {
                _ID = value.Replace("#", "").Trim().ToUpper();
                // A panel id mirrors its block's id: "#block 7" becomes "PANEL 7".
                if (_ID.StartsWith("BLOCK")) _ID = "PANEL" + _ID.Substring(5);
            }
        }
        public int Level;
        public CodeFlow_Block Block;
        public CodeFlow_Panel Parent;
        public List<CodeFlow_Panel> Childs = new List<CodeFlow_Panel>();
        public int ChildCount { get { return Childs.Count; } }

        /// <summary>
        /// Son is the first child and first row head, NearBottom chains the row heads downward,
        /// NearRight and NearLeft chain the panels within a row, and Tail is the last row head.
        /// </summary>
        public CodeFlow_Panel Son;
        public CodeFlow_Panel Tail;
        public CodeFlow_Panel NearLeft;
        public CodeFlow_Panel NearRight;
        public CodeFlow_Panel NearBottom;
        public bool DoorOfDown = true;

        public int X;
        public int Y;
        public int Width;
        public int Height;
        /// <summary>
        /// Most loops nested at or below this panel; each level widens the gap before a panel by 10
        /// px and pushes LoopLeftTop 10 px further left.
        /// </summary>
        public int LoopDepth;
        // 流程线所在的x: 块的中线, 与每一行的第一个面板的中线对齐
        private int _Axis;

        public PointF LoopLeftTop;
        public PointF LoopRightTop;
        public PointF LoopRightBottom;
        public PointF ContinueRight;

        public void AddBlock(CodeFlow_Block block)
        {
            Block = block;
            if (block == null) return;
            block.Panel = this;
            // Measuring here gives the block its size before ChildPosition reads it.
            block.Measure();
        }

        public void AddPanel(CodeFlow_Panel p)
        {
            Childs.Add(p);
            p.Parent = this;
        }

        private bool IsLoop
        {
            get { return Block != null && (Block.Style == Codeflow_BlockStyle.LOOP || Block.Style == Codeflow_BlockStyle.FOREACH); }
        }

        public void ChildArrange()
        {
            Son = Childs.Count > 0 ? Childs[0] : null;
            Tail = null;
            CodeFlow_Panel prev = null;
            foreach (CodeFlow_Panel c in Childs)
            {
                string name = c.Block == null ? "" : c.Block.Name;
                bool beside = name == "ELSE" || name == "ELSEIF" || name == "CATCH" || name == "FINALLY" || name == "DEFAULT" ||
                    (name == "CASE" && prev != null && prev.Block != null && prev.Block.Name == "CASE");
                // The first child always starts a row because prev is still null, even when its
                // name would put it beside another. A CASE after an ELSE or DEFAULT also starts a
                // new row.
                if (beside && prev != null)
                {
                    prev.NearRight = c;
                    c.NearLeft = prev;
                }
                else
                {
                    if (Tail != null) Tail.NearBottom = c;
                    Tail = c;
                }
                prev = c;
            }
        }

        // 面板入口的高度(相对于面板), 一行中的面板按它对齐
        private int Entry
        {
            // For a boxed block this is its vertical middle; for a label it is the block's top.
            get { return Block == null ? 0 : Block.Y + (int)Block.Left.Y; }
        }

        public void ChildPosition()
        {
            int depth = 0;
            foreach (CodeFlow_Panel c in Childs) depth = Math.Max(depth, c.LoopDepth);
            LoopDepth = depth + (IsLoop ? 1 : 0);

            // 流程线: 块和每行第一个面板的中线对齐
            _Axis = Block == null ? 0 : (int)Block.Top.X;
            // The shared axis is the largest of the block centre and each row head's axis; a block
            // centre of 30 and a row head axis of 50 give 50, which leaves the head as it is and
            // puts the block at X = 20.
            for (CodeFlow_Panel h = Son; h != null; h = h.NearBottom) _Axis = Math.Max(_Axis, h._Axis);
            for (CodeFlow_Panel h = Son; h != null; h = h.NearBottom) h.Indent(_Axis - h._Axis);

            int right = 0;
            int y = 0;
            if (Block != null)
            {
                Block.X = _Axis - (int)Block.Top.X;
                Block.Y = 0;
                right = Block.X + Block.Width;
                y = Block.Height;
            }
            for (CodeFlow_Panel h = Son; h != null; h = h.NearBottom)
            {
                y += GapY;
                int mid = 0;
                for (CodeFlow_Panel m = h; m != null; m = m.NearRight) mid = Math.Max(mid, m.Entry);
                int x = 0;
                int bottom = y;
                for (CodeFlow_Panel m = h; m != null; m = m.NearRight)
                {
                    // Row heads stay at X = 0, which Indent relies on to tell them apart from
                    // panels further right.
                    if (m != h) x += GapX + m.LoopDepth * 10;
                    m.X = x;
                    // Offsetting by mid − Entry puts every panel's entry at the same height as the
                    // lowest entry in the row.
                    m.Y = y + mid - m.Entry;
                    x += m.Width;
                    bottom = Math.Max(bottom, m.Y + m.Height);
                }
                // 一行的出口在同一高度
                for (CodeFlow_Panel m = h; m != null; m = m.NearRight) m.Height = bottom - m.Y;
                right = Math.Max(right, x);
                y = bottom;
            }

            float mid0 = Block == null ? 0 : Block.Y + Block.Right.Y;
            LoopRightTop = new PointF(right + Margin / 2, mid0);
            ContinueRight = LoopRightTop;
            LoopRightBottom = new PointF(right + Margin / 2, y + Margin / 2);
            // With no children and no loop, a 60×24 block gives Width 74, Height 38, LoopRightTop
            // (67, 12) and LoopRightBottom (67, 31).
            LoopLeftTop = new PointF(-10 * LoopDepth, mid0);
            Width = right + Margin;
            Height = y + (IsLoop ? Margin * 2 : Margin);
        }

        // 内容右移d, 面板本身(X)不动; 行首的子面板也一样右移内容, 以保持 X == 0
        private void Indent(int d)
        {
            if (d <= 0) return;
            _Axis += d;
            if (Block != null) Block.X += d;
            foreach (CodeFlow_Panel c in Childs)
            {
                // Row heads are shifted inside, so they keep X == 0 and the axis still runs
                // through them; other panels in the row just move right.
                if (c.X == 0) c.Indent(d);
                else c.X += d;
            }
            // Only the right-hand points and Width follow the shift; LoopLeftTop and Height stay
            // as they are.
            LoopRightTop.X += d;
            LoopRightBottom.X += d;
            ContinueRight.X += d;
            Width += d;
        }

        public PointF HotpointAt(string name)
        {
            switch (name)
            {
                // Hotpoints are in panel coordinates, and an unknown name gives (0, 0).
                case "exit.bottom": return new PointF(_Axis, Height);
                case "enter.left": return new PointF(Block == null ? 0 : Block.X + Block.Left.X, Entry);
                case "loopright.top":
                case "continue.right": return LoopRightTop;
                case "loopright.bottom":
                case "continue.bottom": return LoopRightBottom;
            }
            return new PointF(0, 0);
        }

        /// <summary>
        /// 父面板的绝对原点: Absolute(x, y) + (X, Y) 为面板在画面上的左上角.
        /// </summary>
        public PointF Absolute(int x, int y)
        {
            // Adds the X and Y of every ancestor above this panel to the given origin; a root
            // panel returns the origin itself.
            if (Parent == null) return new PointF(x, y);
            PointF p = Parent.Absolute(x, y);
            return new PointF(p.X + Parent.X, p.Y + Parent.Y);
        }

        public void Paint(Graphics g, int x, int y)
        {
            // Only this panel's own block is drawn; child panels are not visited here.
            if (Block != null) Block.Paint(g, x, y);
        }
    }
}
