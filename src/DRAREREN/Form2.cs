/*
 * Reminder window; its size, fixed tool-window border and top-most setting all come from
 * InitializeComponent.
 */
using System;
using System.Windows.Forms;

namespace DRAREREN
{
    // 提醒窗口,标题为提醒的事件
    public partial class Form2 : Form
    {
        public Form2()
        {
            InitializeComponent();
        }
    }
}
