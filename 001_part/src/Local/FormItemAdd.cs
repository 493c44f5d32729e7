/*
 * Asks for a key. On OK it builds a new StrItem with that key and every other text field set to an
 * empty string, which the owner form reads from TheAddItem.
 */
using System;
using System.Windows.Forms;

namespace 七日杀工具集.Local
{
    /// <summary>
    /// 添加条目窗体
    /// </summary>
    public partial class FormItemAdd : Form
    {
        /// <summary>
        /// 要添加的条目，除Key外各项为空
        /// </summary>
        public StrItem TheAddItem { get; private set; }

        public FormItemAdd(FormLocal owner)
        {
            InitializeComponent();
            Owner = owner;
        }

        private void buttOK_Click(object sender, EventArgs e)
        {
            TheAddItem = new StrItem
            {
                Key = tboxKey.Text,
                Source = "",
                Context = "",
                Changes = "",
                English = "",
                French = "",
                German = "",
                Klingon = "",
                Spanish = ""
            };
            // Setting DialogResult closes the modal dialog; after Cancel, TheAddItem stays null
            // because only this handler assigns it.
            DialogResult = DialogResult.OK;
        }
    }
}
