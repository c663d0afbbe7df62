/*
 * Holds one connector as an ordered list of anchors, each built from an id and a hotpoint name
 * split into position and direction. PointCount says how many polyline vertices those anchors will
 * turn into.
 */
using System;
using System.Collections.Generic;

namespace DRAREREN
{
    /// <summary>
    /// 连线的一个锚点: 块或面板的ID及热点名 "位置.方向", 如 "exit.bottom".
    /// </summary>
    public class CodeFlow_BridgePoint
    {
        public string ID = "";
        public string Position = "";
        public string Direction = "";

        // "line" 锚点只是一条导向线, 不是真实的点
        public string PositionStyle
        {
            get { return Position == "line" ? "line" : "point"; }
        }
    }

    /// <summary>
    /// 一条连线的锚点序列, CodeFlow_Bridges 把它变成折线.
    /// </summary>
    public class CodeFlow_BridgeInfo
    {
        private List<CodeFlow_BridgePoint> _Points = new List<CodeFlow_BridgePoint>();
        public int ZOrder = 0;
        public string ColorName = "Black";

        public void Add(string id, string hotpoint)
        {
            CodeFlow_BridgePoint p = new CodeFlow_BridgePoint();
            p.ID = id;
            // Splits at the first dot: "exit.bottom" gives exit and bottom, "line" gives line and
            // an empty direction, and "a.b.c" gives a and b.c.
            int dot = hotpoint.IndexOf('.');
            p.Position = dot < 0 ? hotpoint : hotpoint.Substring(0, dot);
            p.Direction = dot < 0 ? "" : hotpoint.Substring(dot + 1);
            _Points.Add(p);
        }

        public CodeFlow_BridgePoint this[int index]
        {
            get { return _Points[index]; }
        }

        public int Count
        {
            get { return _Points.Count; }
        }

        /// <summary>
        /// 折线的点数: line 锚点占两个点(拐角), 最后一个 line 锚点只有一个
        /// (CodeFlow_Bridges.Paint 在最后不用第二个点).
        /// </summary>
        public int PointCount
        {
            get
            {
                int n = _Points.Count;
                // The loop stops before the last anchor, so a trailing line anchor adds nothing;
                // the anchors point, line, line, point give 4 + 2 = 6.
                for (int i = 0; i < _Points.Count - 1; i++)
                {
                    if (_Points[i].PositionStyle == "line") n++;
                }
                return n;
            }
        }

        public CodeFlow_BridgePoint From
        {
            // From and To throw ArgumentOutOfRangeException from the list indexer when no anchor
            // has been added.
            get { return _Points[0]; }
        }

        public CodeFlow_BridgePoint To
        {
            get { return _Points[_Points.Count - 1]; }
        }
    }
}
