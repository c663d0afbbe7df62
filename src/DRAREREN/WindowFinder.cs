/*
 * Reads the foreground window's title through user32 and maps a file extension found in it to a
 * language name.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace DRAREREN
{
    /// <summary>
    /// 从前台窗口标题中的文件名判断复制的代码是什么语言.
    /// </summary>
    public class WindowFinder
    {
        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder text, int count);

        /// <summary>
        /// "pascal"(.pas .dpr .inc), "c#"(.cs), 其它为 "".
        /// </summary>
        public string WindowFilename()
        {
            StringBuilder title = new StringBuilder(512);
            // The title is cut to the buffer's capacity less one character for the terminator.
            GetWindowText(GetForegroundWindow(), title, title.Capacity);
            string t = title.ToString().ToLower();
            // Pascal is tested first, so a title naming both a .pas and a .cs file gives "pascal";
            // \b keeps .csv from counting as .cs.
            if (Regex.IsMatch(t, @"\.(pas|dpr|inc)\b")) return "pascal";
            if (Regex.IsMatch(t, @"\.cs\b")) return "c#";
            return "";
        }
    }
}
