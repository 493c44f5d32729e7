/*
 * Sets the font face of label styles in the XUi font settings file to AgencyB or to AgencyB_32p.
 * Each method first checks that the XUi folder and the settings file exist, returning false with a
 * message naming the missing path. It then loads the file, changes the one font_face entry and
 * saves it. Other failures, such as a missing entry, are caught and reported through Msg.
 */
using System;
using System.IO;
using System.Xml;

namespace 七日杀工具集.Class
{
    public static class ChangeFont
    {
        /// <summary>
        /// Called by LocalAction.SetLangToChinese after the language files are written, so its
        /// message becomes that method's message.
        /// </summary>
        public static bool ChangeFontToChinese(out string Msg)
        {
            Msg = "";
            try
            {
                DirectoryInfo PathDir = new DirectoryInfo(GlobalInfo.PathXUi);
                if (!PathDir.Exists)
                {
                    Msg = "找不到路径：" + GlobalInfo.PathXUi;
                    return false;
                }
                FileInfo FileDefault = new FileInfo(GlobalInfo.PathFontSet);
                if (!FileDefault.Exists)
                {
                    Msg = "找不到设置字体的文件：" + GlobalInfo.PathFontSet;
                    return false;
                }

                XmlDocument doc = new XmlDocument();
                doc.Load(GlobalInfo.PathFontSet);
                // If no label style has a font_face entry, XEle is null and SetAttribute throws,
                // which the catch below turns into Msg.
                XmlElement XEle = doc.SelectSingleNode("/styles/style[@type='label']/style_entry[@name='font_face']") as XmlElement;
                XEle.SetAttribute("value", "AgencyB");
                doc.Save(GlobalInfo.PathFontSet);

                return true;
            }
            catch (Exception ex)
            {
                Msg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Mirrors ChangeFontToChinese and differs only in the value written, and it is called last
        /// by LocalAction.SetLangToDefault.
        /// </summary>
        public static bool ChangeFontToDefault(out string Msg)
        {
            Msg = "";
            try
            {
                DirectoryInfo PathDir = new DirectoryInfo(GlobalInfo.PathXUi);
                if (!PathDir.Exists)
                {
                    Msg = "找不到路径：" + GlobalInfo.PathXUi;
                    return false;
                }
                FileInfo FileDefault = new FileInfo(GlobalInfo.PathFontSet);
                if (!FileDefault.Exists)
                {
                    Msg = "找不到设置字体的文件：" + GlobalInfo.PathFontSet;
                    return false;
                }

                XmlDocument doc = new XmlDocument();
                doc.Load(GlobalInfo.PathFontSet);
                XmlElement XEle = doc.SelectSingleNode("/styles/style[@type='label']/style_entry[@name='font_face']") as XmlElement;
                XEle.SetAttribute("value", "AgencyB_32p");
                doc.Save(GlobalInfo.PathFontSet);

                return true;
            }
            catch (Exception ex)
            {
                Msg = ex.Message;
                return false;
            }
        }
    }
}
