using System;

namespace DRAREREN
{
    /// <summary>
    /// Pascal语句的类型. 顺序有意义: Style >= BEGIN 的为块的开头.
    /// </summary>
    public enum Pascal_LineStyle
    {
        NONE, ASSIGN, END, END_IF, UNTIL, BREAK, CONTINUE, EXIT,
        BEGIN,
        IF, ELSEIF, ELSE, FOR, WHILE, REPEAT, CASE, SWITCH, TRY, EXCEPT, FINALLY, ON, WITH,
        DEFAULT, START, STOP
    }
}
