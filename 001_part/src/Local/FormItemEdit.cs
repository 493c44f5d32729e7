/*
 * Shows one string in a large multi-line text box. EditString reads and writes the box directly,
 * so the caller sets it before ShowDialog and reads it after OK.
 */
using System;
using System.Windows.Forms;

namespace 七日杀工具集.Local
{
    /// <summary>
    /// 在更大的窗口中编辑一个字段
    /// </summary>
    public partial class FormItemEdit : Form
    {
        /// <summary>
        /// 要编辑的文本
        /// </summary>
        public string EditString
        {
            get { return tboxEdit.Text; }
            set { tboxEdit.Text = value; }
        }

        public FormItemEdit(FormLocal owner)
        {
            InitializeComponent();
            Owner = owner;
        }
    }
}
