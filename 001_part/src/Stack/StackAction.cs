/*
 * Reads and writes the Stacknumber property of each item in items.xml and each block in blocks.xml
 * under the config folder. LoadStackItems gives one StackItem per element, items first, and pairs
 * each id, name and stack value with a display name from the first localization file.
 * SaveStackItems goes the other way: it matches StackItems to elements by id and writes their
 * values back, one file after the other. LoadStackNum reads the same property from any given file
 * into a name-to-value map.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using 七日杀工具集.Local;

namespace 七日杀工具集.Stack
{
    /// <summary>
    /// 读写items.xml与blocks.xml中的叠加数
    /// </summary>
    public static class StackAction
    {
        /// <summary>
        /// 物品或方块下的叠加数属性
        /// </summary>
        private const string StackPath = "property[@name='Stacknumber']";

        /// <summary>
        /// 加载所有物品和方块
        /// </summary>
        public static List<StackItem> LoadStackItems()
        {
            // The name map is read once and used for both passes.
            Dictionary<string, string> names = LoadNames();
            List<StackItem> list = new List<StackItem>();
            LoadType(list, StackType.Item, names);
            LoadType(list, StackType.Block, names);
            return list;
        }

        /// <summary>
        /// 将叠加数写回items.xml与blocks.xml
        /// </summary>
        public static bool SaveStackItems(List<StackItem> StackItems, out string Msg)
        {
            Msg = "";
            try
            {
                // Items are saved before blocks. If the items pass throws, blocks are not written,
                // and the exception becomes false with its message in Msg.
                SaveType(StackItems, StackType.Item);
                SaveType(StackItems, StackType.Block);
                return true;
            }
            catch (Exception ex)
            {
                Msg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 从以前的items.xml或blocks.xml读取有叠加数的项：name → 叠加数
        /// </summary>
        public static Dictionary<string, string> LoadStackNum(StackType type, string FileName)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            XmlDocument doc = new XmlDocument();
            doc.Load(FileName);
            foreach (XmlElement XEle in doc.SelectNodes(NodePath(type)))
            {
                XmlElement XStack = XEle.SelectSingleNode(StackPath) as XmlElement;
                if (XStack != null)
                {
                    // Keyed by the name attribute, so a later element with the same name
                    // overwrites an earlier one; elements without the property are left out.
                    result[XEle.GetAttribute("name")] = XStack.GetAttribute("value");
                }
            }
            return result;
        }

        private static string FilePath(StackType type)
        {
            return GlobalInfo.PathConfig + (type == StackType.Item ? "\\items.xml" : "\\blocks.xml");
        }

        private static string NodePath(StackType type)
        {
            return type == StackType.Item ? "/items/item" : "/blocks/block";
        }

        /// <summary>
        /// 语言文件中 Key → English（汉化写在English列）
        /// </summary>
        private static Dictionary<string, string> LoadNames()
        {
            Dictionary<string, string> names = new Dictionary<string, string>();
            using (CsvFileReader reader = new CsvFileReader(GlobalInfo.PathLocal + "\\" + GlobalInfo.FNLocal1))
            {
                CsvRow row = new CsvRow();
                while (reader.ReadRow(row))
                {
                    // Only rows with at least five fields count. Field 0 is the key and field 4
                    // the display name, and a repeated key keeps its last row.
                    if (row.Count > 4)
                    {
                        names[row[0]] = row[4];
                    }
                }
            }
            return names;
        }

        private static void LoadType(List<StackItem> list, StackType type, Dictionary<string, string> names)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(FilePath(type));
            foreach (XmlElement XEle in doc.SelectNodes(NodePath(type)))
            {
                StackItem item = new StackItem();
                item.ID = XEle.GetAttribute("id");
                item.IDName = XEle.GetAttribute("name");
                string name = "";
                // When the key is absent, TryGetValue sets name to null, hence the fallback to an
                // empty string.
                names.TryGetValue(item.IDName, out name);
                item.Name = name ?? "";
                XmlElement XStack = XEle.SelectSingleNode(StackPath) as XmlElement;
                // Elements without the property get "0", which SaveType later treats as nothing to
                // write.
                item.StackNum = XStack == null ? "0" : XStack.GetAttribute("value");
                item.Stacktype = type;
                list.Add(item);
            }
        }

        private static void SaveType(List<StackItem> StackItems, StackType type)
        {
            Dictionary<string, StackItem> byId = new Dictionary<string, StackItem>();
            foreach (StackItem item in StackItems)
            {
                if (item.Stacktype == type)
                {
                    // Items of the other type are ignored; if ids repeat, the last item in the
                    // list wins.
                    byId[item.ID] = item;
                }
            }

            XmlDocument doc = new XmlDocument();
            doc.Load(FilePath(type));
            foreach (XmlElement XEle in doc.SelectNodes(NodePath(type)))
            {
                StackItem item = null;
                // Elements with no matching item, or whose item still holds "0", are left as they
                // are in the file.
                if (!byId.TryGetValue(XEle.GetAttribute("id"), out item) || item.StackNum == "0")
                {
                    continue;
                }
                XmlElement XStack = XEle.SelectSingleNode(StackPath) as XmlElement;
                if (XStack == null)
                {
                    // A missing property is created and appended as the element's last child
                    // before its value is set.
                    XStack = doc.CreateElement("property");
                    XStack.SetAttribute("name", "Stacknumber");
                    XEle.AppendChild(XStack);
                }
                XStack.SetAttribute("value", item.StackNum);
            }
            // The whole file is rewritten in place, even when no value changed.
            doc.Save(FilePath(type));
        }
    }
}
