/*
 * Switches the game's backpack interface between an enlarged layout and its default one, using
 * files written from embedded resources and edits to XUi XML files. SetBigBackpack writes the
 * enlarged assembly and lowers the scale in xui.xml. It then widens several windows in
 * windows.xml, using one base width and offsets subtracted from it. SetDefaultBackpack writes the
 * default assembly, restores the scale and replaces windows.xml whole with an embedded copy
 * instead of undoing each edit. Both methods report an exception's message through Msg and return
 * false, and nothing written before the failure is undone.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace 七日杀工具集.Class
{
    public static class Backpack
    {
        /// <summary>
        /// Any exception is caught and returned through Msg, including the NullReferenceException
        /// raised when a lookup finds no element. Because the assembly and xui.xml are saved first,
        /// a failure inside windows.xml leaves those two changed and windows.xml untouched.
        /// </summary>
        public static bool SetBigBackpack(out string Msg)
        {
            Msg = "";
            try
            {
                // Base width for every resized window; the offsets below are subtracted from it,
                // so the price label x is 1206 - 253 = 953, the cost icon x is 1206 - 26 = 1180
                // and the description width is 1206 - 156 = 1050.
                int value = 1206;
                // Replaces the assembly file with resource bytes before any XML is touched.
                File.WriteAllBytes(GlobalInfo.PathDll + "\\" + GlobalInfo.FNAss, ResFile.Ass大背包);

                XmlDocument doc = new XmlDocument();
                XmlElement XEle = null;
                doc.Load(GlobalInfo.PathConfig + "\\xui.xml");
                // Relies on the document's first node being the root element and on that root's
                // first child holding the scale attributes; an XML declaration or leading comment
                // would make ChildNodes[0] a different node.
                XEle = doc.ChildNodes[0].ChildNodes[0] as XmlElement;
                XEle.SetAttribute("scale", "0.92");
                XEle.SetAttribute("stackpanel_scale", "1.05");
                doc.Save(GlobalInfo.PathConfig + "\\xui.xml");

                doc = new XmlDocument();
                doc.Load(GlobalInfo.PathXUi + "\\windows.xml");

                // Every path must match exactly one element in the loaded windows.xml; a miss
                // leaves XEle null, throws on SetAttribute and skips the save.
                XEle = doc.SelectSingleNode("/windows/window[@name='emptyInfoPanel']") as XmlElement;
                XEle.SetAttribute("width", value.ToString());
                XEle = doc.SelectSingleNode("/windows/window[@name='emptyInfoPanel']/rect/sprite[@name='backgroundMain']") as XmlElement;
                XEle.SetAttribute("width", "100%");

                XEle = doc.SelectSingleNode("/windows/window[@name='itemInfoPanel']") as XmlElement;
                XEle.SetAttribute("width", value.ToString());
                // The label is found by its literal text binding, so the attribute value must
                // match character for character.
                XEle = doc.SelectSingleNode("/windows/window[@name='itemInfoPanel']/panel/label[@text='{pricelabel} {itemcost}{markup}']") as XmlElement;
                XEle.SetAttribute("pos", (value - 253).ToString() + ",-8");
                XEle = doc.SelectSingleNode("/windows/window[@name='itemInfoPanel']/panel/sprite[@name='costIcon']") as XmlElement;
                XEle.SetAttribute("pos", (value - 26).ToString() + ",-10");
                XEle = doc.SelectSingleNode("/windows/window[@name='itemInfoPanel']/rect[@name='contentInfo']/sprite[@name='backgroundMain']") as XmlElement;
                XEle.SetAttribute("width", "100%");
                // The two description rects are told apart only by their depth attribute; both get
                // width 1050 and their backgrounds 1206 - 150 = 1056.
                XEle = doc.SelectSingleNode("/windows/window[@name='itemInfoPanel']/rect[@name='contentInfo']/rect[@name='description' and @depth='1']") as XmlElement;
                XEle.SetAttribute("width", (value - 156).ToString());
                XEle = doc.SelectSingleNode("/windows/window[@name='itemInfoPanel']/rect[@name='contentInfo']/rect[@name='description' and @depth='1']/sprite[@name='backgroundMain']") as XmlElement;
                XEle.SetAttribute("width", (value - 150).ToString());
                XEle = doc.SelectSingleNode("/windows/window[@name='itemInfoPanel']/rect[@name='contentInfo']/rect[@name='description' and @depth='2']") as XmlElement;
                XEle.SetAttribute("width", (value - 156).ToString());
                XEle = doc.SelectSingleNode("/windows/window[@name='itemInfoPanel']/rect[@name='contentInfo']/rect[@name='description' and @depth='2']/sprite[@name='backgroundMain']") as XmlElement;
                XEle.SetAttribute("width", (value - 150).ToString());

                XEle = doc.SelectSingleNode("/windows/window[@name='itemInfoPanel']/rect[@name='contentInfo']/grid[@name='parts']") as XmlElement;
                XEle.SetAttribute("cols", "14");

                XEle = doc.SelectSingleNode("/windows/window[@name='windowBackpack']") as XmlElement;
                XEle.SetAttribute("width", value.ToString());
                XEle = doc.SelectSingleNode("/windows/window[@name='windowBackpack']/panel[@name='header']/label[@text='{currencyamount}']") as XmlElement;
                XEle.SetAttribute("pos", (value - 131).ToString() + ",-8");
                XEle = doc.SelectSingleNode("/windows/window[@name='windowBackpack']/panel[@name='header']/sprite[@name='costIcon']") as XmlElement;
                XEle.SetAttribute("pos", (value - 26).ToString() + ",-10");
                XEle = doc.SelectSingleNode("/windows/window[@name='windowBackpack']/panel[@name='content']/sprite[@name='backgroundMain']") as XmlElement;
                XEle.SetAttribute("width", "100%");
                // Seven rows of sixteen columns give 112 inventory slots.
                XEle = doc.SelectSingleNode("/windows/window[@name='windowBackpack']/panel[@name='content']/grid[@name='inventory']") as XmlElement;
                XEle.SetAttribute("rows", "7");
                XEle.SetAttribute("cols", "16");

                XEle = doc.SelectSingleNode("/windows/window[@name='buffInfoPanel']") as XmlElement;
                XEle.SetAttribute("width", value.ToString());
                XEle = doc.SelectSingleNode("/windows/window[@name='buffInfoPanel']/rect[@name='contentBuffInfo']/rect/sprite[@name='backgroundMain' and @depth='5']") as XmlElement;
                XEle.SetAttribute("width", value.ToString());
                XEle = doc.SelectSingleNode("/windows/window[@name='buffInfoPanel']/rect[@name='contentBuffInfo']/rect/rect[@name='description' and @depth='1']") as XmlElement;
                XEle.SetAttribute("width", (value - 156).ToString());
                XEle = doc.SelectSingleNode("/windows/window[@name='buffInfoPanel']/rect[@name='contentBuffInfo']/rect/rect[@name='description' and @depth='1']/sprite[@name='backgroundMain']") as XmlElement;
                XEle.SetAttribute("width", "100%");
                XEle = doc.SelectSingleNode("/windows/window[@name='buffInfoPanel']/rect[@name='contentBuffInfo']/rect/rect[@name='description' and @depth='1']/label[@name='statText']") as XmlElement;
                XEle.SetAttribute("width", "100%");
                XEle = doc.SelectSingleNode("/windows/window[@name='buffInfoPanel']/rect[@name='contentBuffInfo']/rect/rect[@name='description' and @depth='2']") as XmlElement;
                XEle.SetAttribute("width", (value - 156).ToString());
                XEle = doc.SelectSingleNode("/windows/window[@name='buffInfoPanel']/rect[@name='contentBuffInfo']/rect/rect[@name='description' and @depth='2']/label[@name='descriptionText']") as XmlElement;
                XEle.SetAttribute("width", "100%");
                XEle = doc.SelectSingleNode("/windows/window[@name='buffInfoPanel']/rect[@name='contentBuffInfo']/rect/grid[@controller='BuffItemList']") as XmlElement;
                XEle.SetAttribute("cols", "14");

                // windows.xml is saved once, after all edits, so it is written only if every
                // lookup above succeeded.
                doc.Save(GlobalInfo.PathXUi + "\\windows.xml");

                return true;
            }
            catch (Exception ex)
            {
                Msg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Follows the same order as SetBigBackpack, and any exception is likewise reported through
        /// Msg.
        /// </summary>
        public static bool SetDefaultBackpack(out string Msg)
        {
            Msg = "";
            try
            {
                File.WriteAllBytes(GlobalInfo.PathDll + "\\" + GlobalInfo.FNAss, ResFile.Ass初始);

                XmlDocument doc = new XmlDocument();
                XmlElement XEle = null;
                doc.Load(GlobalInfo.PathConfig + "\\xui.xml");
                XEle = doc.ChildNodes[0].ChildNodes[0] as XmlElement;
                // Restores the larger scale; stackpanel_scale stays 1.05 in both layouts.
                XEle.SetAttribute("scale", "1.255");
                XEle.SetAttribute("stackpanel_scale", "1.05");
                doc.Save(GlobalInfo.PathConfig + "\\xui.xml");

                // UTF8Encoding(false) writes the embedded text without a byte-order mark.
                File.WriteAllBytes(GlobalInfo.PathXUi + "\\windows.xml", new UTF8Encoding(false).GetBytes(ResFile.windows));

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
