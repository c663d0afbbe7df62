/*
 * Stores one drawn connector as whole-pixel points. Draw strokes every consecutive pair with
 * ArrowColor and LineWidth and, when Arrow is set, fills a triangular head at the last point,
 * aimed along the last non-empty segment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DRAREREN
{
    /// <summary>
    /// 折线上的一个点(像素).
    /// </summary>
    public class CodeFlow_LinkInfo
    {
        public int X;
        public int Y;
    }

    /// <summary>
    /// 画出来的一条连线: 折线, 需要时在终点画箭头.
    /// </summary>
    public class CodeFlow_Link
    {
        private List<CodeFlow_LinkInfo> _Points = new List<CodeFlow_LinkInfo>();
        public bool Arrow = false;
        public int ZOrder = 0;
        public Color ArrowColor = Color.Black;
        public float LineWidth = 1;

        public void Add(PointF[] points)
        {
            foreach (PointF p in points)
            {
                CodeFlow_LinkInfo li = new CodeFlow_LinkInfo();
                // Math.Round rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
                li.X = (int)Math.Round(p.X);
                li.Y = (int)Math.Round(p.Y);
                _Points.Add(li);
            }
        }

        public void ColorName(string name)
        {
            ArrowColor = Color.FromName(name);
        }

        public int Count
        {
            get { return _Points.Count; }
        }

        public CodeFlow_LinkInfo this[int index]
        {
            get { return _Points[index]; }
        }

        public void Draw(Graphics g)
        {
            Pen pen = new Pen(ArrowColor, LineWidth);
            for (int i = 0; i < _Points.Count - 1; i++)
            {
                g.DrawLine(pen, _Points[i].X, _Points[i].Y, _Points[i + 1].X, _Points[i + 1].Y);
            }
            if (!Arrow) return;
            // 箭头顺着最后一段不为零的线
            for (int i = _Points.Count - 1; i > 0; i--)
            {
                float dx = _Points[i].X - _Points[i - 1].X, dy = _Points[i].Y - _Points[i - 1].Y;
                float len = (float)Math.Sqrt(dx * dx + dy * dy);
                // Segments shorter than a pixel, such as repeated points, have no usable direction
                // and are skipped; with fewer than two points, or none far enough apart, no head
                // is drawn.
                if (len < 1) continue;
                dx /= len;
                dy /= len;
                PointF tip = new PointF(_Points[i].X, _Points[i].Y);
                // The head is 8 px long and 8 px wide: for a segment heading straight down (dx 0,
                // dy 1) the back corners are (x − 4, y − 8) and (x + 4, y − 8).
                PointF[] head = {
                    tip,
                    new PointF(tip.X - dx * 8 - dy * 4, tip.Y - dy * 8 + dx * 4),
                    new PointF(tip.X - dx * 8 + dy * 4, tip.Y - dy * 8 - dx * 4) };
                g.FillPolygon(new SolidBrush(ArrowColor), head);
                return;
            }
        }
    }
}
