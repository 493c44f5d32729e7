/*
 * Switches the game's text between two sets of localization files stored as embedded resources.
 * Each method overwrites both files and edits controls.xml so that the ingredient header labels
 * gain or lose their text_key attributes. It then calls the matching ChangeFont method. The font
 * step runs last, so when it fails the language files and controls.xml are already changed, and
 * its message is what Msg returns.
 */
using System;
using System.Xml;
using System.IO;
using System.Text;

namespace 七日杀工具集.Class
{
    public static class LocalAction
    {
        public static bool SetLangToChinese(out string Msg)
        {
            Msg = "";
            try
            {
                // UTF8Encoding(false) writes the files without a byte-order mark.
                File.WriteAllBytes(GlobalInfo.PathLocal + "\\" + GlobalInfo.FNLocal1, new UTF8Encoding(false).GetBytes(ResFile.汉化语言1));
                File.WriteAllBytes(GlobalInfo.PathLocal + "\\" + GlobalInfo.FNLocal2, new UTF8Encoding(false).GetBytes(ResFile.汉化语言2));

                XmlDocument doc = new XmlDocument();
                doc.Load(GlobalInfo.PathXUi + "\\controls.xml");
                // The header rect's first four child nodes must each have an element at child
                // index 2; comment nodes count in ChildNodes, so a comment there would shift the
                // indices and the cast would yield null.
                XmlElement XEle = doc.SelectSingleNode("/controls/ingredient_header/rect[@name='header']") as XmlElement;
                (XEle.ChildNodes[0].ChildNodes[2] as XmlElement).SetAttribute("text_key", "xuiCITEM");
                (XEle.ChildNodes[1].ChildNodes[2] as XmlElement).SetAttribute("text_key", "xuiCNAME");
                (XEle.ChildNodes[2].ChildNodes[2] as XmlElement).SetAttribute("text_key", "xuiCNEED");
                (XEle.ChildNodes[3].ChildNodes[2] as XmlElement).SetAttribute("text_key", "xuiCHAVE");
                doc.Save(GlobalInfo.PathXUi + "\\controls.xml");

                // Msg is overwritten by the font method's message, which is empty on success.
                if (!ChangeFont.ChangeFontToChinese(out Msg))
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Msg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Undoes SetLangToChinese in the same order: language files, then controls.xml, then the
        /// font.
        /// </summary>
        public static bool SetLangToDefault(out string Msg)
        {
            Msg = "";
            try
            {
                File.WriteAllBytes(GlobalInfo.PathLocal + "\\" + GlobalInfo.FNLocal1, new UTF8Encoding(false).GetBytes(ResFile.初始语言1));
                File.WriteAllBytes(GlobalInfo.PathLocal + "\\" + GlobalInfo.FNLocal2, new UTF8Encoding(false).GetBytes(ResFile.初始语言2));

                XmlDocument doc = new XmlDocument();
                doc.Load(GlobalInfo.PathXUi + "\\controls.xml");
                XmlElement XEle = doc.SelectSingleNode("/controls/ingredient_header/rect[@name='header']") as XmlElement;
                // The default layout is restored by removing text_key outright rather than setting
                // it to another value.
                XmlAttribute XAttr = null;
                XAttr = (XEle.ChildNodes[0].ChildNodes[2] as XmlElement).Attributes["text_key"];
                (XEle.ChildNodes[0].ChildNodes[2] as XmlElement).Attributes.Remove(XAttr);
                XAttr = (XEle.ChildNodes[1].ChildNodes[2] as XmlElement).Attributes["text_key"];
                (XEle.ChildNodes[1].ChildNodes[2] as XmlElement).Attributes.Remove(XAttr);
                XAttr = (XEle.ChildNodes[2].ChildNodes[2] as XmlElement).Attributes["text_key"];
                (XEle.ChildNodes[2].ChildNodes[2] as XmlElement).Attributes.Remove(XAttr);
                XAttr = (XEle.ChildNodes[3].ChildNodes[2] as XmlElement).Attributes["text_key"];
                (XEle.ChildNodes[3].ChildNodes[2] as XmlElement).Attributes.Remove(XAttr);
                // Saved before the font change, so a font failure leaves this edit in place.
                doc.Save(GlobalInfo.PathXUi + "\\controls.xml");

                if(!ChangeFont.ChangeFontToDefault(out Msg))
                {
                    return false;
                }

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
