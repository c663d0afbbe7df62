/*
 * Plain data holders used when translating Fortran 77 code: one per source line, one per intrinsic
 * function mapping, one per variable and one per statement label. All members are public fields
 * with defaults, so a new instance starts empty.
 */
using System;

namespace DRAREREN
{
    /// <summary>
    /// 一行Fortran语句:在CodeBuffer中的序号、标号、文本、类型(8为注释)及DO循环的目标标号
    /// </summary>
    public class CodeInfo
    {
        public int Index = 0;
        public int Label = 0;
        public string Buffer = "";
        public int Type = 0;
        public int Goto = 0;
    }

    /// <summary>
    /// Fortran内部函数及其在C#中的替换名
    /// </summary>
    public class FunctionInfo
    {
        public string Name = "";
        public string ReplaceName = "";
    }

    /// <summary>
    /// 变量:Type为空表示标识符没有类型;数组时Array为"yes",ArrayNumbers每行为[下界,上界];LoopDeclared表示只由DO循环的for声明
    /// </summary>
    public class VarsInfo
    {
        public string Name = "";
        public string Type = "";
        public string Array = "";
        public int ArrayLength = 0;
        /// <summary>
        /// Fixed at five rows, so at most five dimensions can be recorded; bounds are stored as
        /// strings.
        /// </summary>
        public string[,] ArrayNumbers = new string[5, 2];
        public bool Declared = false;
        public bool IsParams = false;
        public bool LoopDeclared = false;
    }

    /// <summary>
    /// 语句标号:标号、所在行、循环及该行语句
    /// </summary>
    public class LabelInfo
    {
        public int Index = 0;
        public int Line = 0;
        public int Loop = 0;
        public string Statement = "";
    }
}
