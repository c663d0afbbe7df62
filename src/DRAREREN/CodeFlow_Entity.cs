/*
 * Holds five public int fields, all zero until set, with no methods or checks.
 */
using System;

namespace DRAREREN
{
    /// <summary>
    /// 画面上一个面板或块的矩形及层次, FindByMouse 用.
    /// </summary>
    public class CodeFlow_Entity
    {
        public int X;
        public int Y;
        public int Width;
        public int Height;
        public int Level;
    }
}
