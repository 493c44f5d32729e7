/*
 * The main window first checks, once it is shown, that the program sits in the game folder, and
 * closes if it does not. It then checks for the localization files and disables only the language
 * editor button when any of them is missing. Two buttons open the editor dialogs. The other four
 * confirm with a yes/no box and then call a static LocalAction or Backpack method, which returns
 * success and gives a failure reason through an out string that is shown to the user.
 */
using System;
using System.IO;
using System.Windows.Forms;
using 七日杀工具集.Class;
using 七日杀工具集.Local;
using 七日杀工具集.Stack;

namespace 七日杀工具集
{
    /// <summary>
    /// 软件入口界面
    /// </summary>
    public partial class FormMain : Form
    {
        public FormMain()
        {
            InitializeComponent();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // Replaces the designer's fixed title text with GlobalInfo.SoftTitle each time the
            // form loads.
            labelTitle.Text = GlobalInfo.SoftTitle;
        }

        private void FormMain_Shown(object sender, EventArgs e)
        {
            // Runs in Shown, after the window is on screen; if the executable is missing, the form
            // closes and the localization check below never runs.
            if (!CheckInSoftDir())
            {
                Close();
                return;
            }
            CheckHaveLocalFile();
        }

        private bool CheckInSoftDir()
        {
            // GetFiles with a plain name searches only this directory, not its subfolders, so the
            // executable must sit directly in GlobalInfo.PathCurr.
            var dir = new DirectoryInfo(GlobalInfo.PathCurr);
            if (dir.GetFiles("7DaysToDie.exe").Length == 0)
            {
                MessageBox.Show("找不到游戏文件“7DaysToDie.exe”,请确认是否把本软件放在游戏所在目录，再执行此软件！");
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// The checks run in order (directory, then FNLocal1, then FNLocal2), and the first one
        /// that fails shows its message and stops. FormMain_Shown ignores the return value; only
        /// the disabled button records the result.
        /// </summary>
        private bool CheckHaveLocalFile()
        {
            var dir = new DirectoryInfo(GlobalInfo.PathLocal);
            if (!dir.Exists)
            {
                MessageBox.Show("找不到游戏语言文件的存放目录“..\\Data\\Config”,语言文件编辑工具被禁用！");
                // Only the editor button is disabled, so the apply and restore buttons stay usable
                // even without these files.
                buttFormLocal.Enabled = false;
                return false;
            }
            else if (dir.GetFiles(GlobalInfo.FNLocal1).Length == 0)
            {
                MessageBox.Show("找不到“Localization.txt”,语言文件编辑工具被禁用！");
                buttFormLocal.Enabled = false;
                return false;
            }
            else if (dir.GetFiles(GlobalInfo.FNLocal2).Length == 0)
            {
                MessageBox.Show("找不到“Localization - Quest.txt”，语言文件编辑工具被禁用！");
                buttFormLocal.Enabled = false;
                return false;
            }
            else
            {
                return true;
            }
        }

        private void buttFormLocal_Click(object sender, EventArgs e)
        {
            // A form shown with ShowDialog is not disposed on close, so it is disposed here.
            using (FormLocal form = new FormLocal())
            {
                form.ShowDialog();
            }
        }

        private void buttEnTCh_Click(object sender, EventArgs e)
        {
            // Choosing No leaves everything untouched; the else branch does nothing more than
            // return.
            if (MessageBox.Show("是否确定是操作？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                string result = "";
                // SetLangToChinese reports success through its return value; on failure, result
                // holds the reason, which is shown on a new line after the error text.
                if (LocalAction.SetLangToChinese(out result))
                {
                    MessageBox.Show("应用汉化成功！");
                }
                else
                {
                    MessageBox.Show("应用汉化失败！因为："+"\n"+result);
                }
            }
            else
            {
                return;
            }
        }

        private void buttChTDefault_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("是否确定是操作？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                string result = "";
                // Undoes buttEnTCh through the same confirm-then-report pattern, calling
                // SetLangToDefault instead.
                if (LocalAction.SetLangToDefault(out result))
                {
                    MessageBox.Show("恢复原始语言成功！");
                }
                else
                {
                    MessageBox.Show("恢复原始语言失败！因为：" + "\n" + result);
                }
            }
            else
            {
                return;
            }
        }

        private void buttBBSet_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("是否确定是操作？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                string result = "";
                // Backpack.SetBigBackpack follows the same bool-plus-out-reason contract as the
                // LocalAction calls.
                if (Backpack.SetBigBackpack(out result))
                {
                    MessageBox.Show("设置大背包成功！");
                }
                else
                {
                    MessageBox.Show("设置大背包失败！因为：" + "\n" + result);
                }
            }
            else
            {
                return;
            }
        }

        private void buttBBDefault_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("是否确定是操作？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                string result = "";
                // Undoes buttBBSet, with the same confirmation and the same failure message
                // layout.
                if (Backpack.SetDefaultBackpack(out result))
                {
                    MessageBox.Show("恢复背包设置成功！");
                }
                else
                {
                    MessageBox.Show("恢复背包设置失败！因为：" + "\n" + result);
                }
            }
            else
            {
                return;
            }
        }

        private void buttStacknumber_Click(object sender, EventArgs e)
        {
            // A form shown with ShowDialog is not disposed on close, so it is disposed here.
            using (FormStacknumber form = new FormStacknumber())
            {
                form.ShowDialog();
            }
        }
    }
}
