using System.Windows.Forms;

namespace 七日杀工具集
{
    /// <summary>
    /// 软件全局信息：标题与游戏目录下各文件的路径。
    /// 除PathCurr外，每个路径都在读取时由PathCurr算出。
    /// </summary>
    public static class GlobalInfo
    {
        /// <summary>
        /// 软件标题
        /// </summary>
        public static string SoftTitle = "七日杀-A15_B104";

        /// <summary>
        /// 软件运行所在的目录，即游戏目录
        /// </summary>
        public static string PathCurr = Application.StartupPath;

        /// <summary>
        /// 游戏配置目录
        /// </summary>
        public static string PathConfig { get { return PathCurr + "\\Data\\Config"; } }

        /// <summary>
        /// 语言文件的存放目录
        /// </summary>
        public static string PathLocal { get { return PathConfig; } }

        /// <summary>
        /// 界面配置目录
        /// </summary>
        public static string PathXUi { get { return PathConfig + "\\XUi"; } }

        /// <summary>
        /// 设置字体的文件
        /// </summary>
        public static string PathFontSet { get { return PathXUi + "\\styles.xml"; } }

        /// <summary>
        /// 游戏程序集的存放目录
        /// </summary>
        public static string PathDll { get { return PathCurr + "\\7DaysToDie_Data\\Managed"; } }

        /// <summary>
        /// 游戏程序集文件名
        /// </summary>
        public static string FNAss = "Assembly-CSharp.dll";

        /// <summary>
        /// 语言文件名
        /// </summary>
        public static string FNLocal1 = "Localization.txt";
        public static string FNLocal2 = "Localization - Quest.txt";
    }
}
