/*
 * Tests the stack-number editor. It lists items and blocks as rows of id, name, display name and
 * stack size, filters them, edits a row's stack, saves back to items.xml and blocks.xml, and
 * copies stack sizes from an older file. Rows and Select read and drive the virtual list view.
 * Stack reads the saved Stacknumber property straight from disk, so assertions check what was
 * actually written.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using 七日杀工具集.Stack;

namespace ToolkitTests
{
    public class StackTests
    {
        static string[][] Rows(FormStacknumber form)
        {
            var lv = Ui.Control<ListView>(form, "lvList");
            // Each row becomes its sub-item texts, for example "1|stone|Stone|500".
            return Enumerable.Range(0, lv.VirtualListSize)
                .Select(i => lv.Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
        }

        static void Select(FormStacknumber form, string idName)
        {
            var lv = Ui.Control<ListView>(form, "lvList");
            lv.SelectedIndices.Clear();
            // Rows are found by name because ids are not unique: stone and meleeClub both have id
            // 1.
            lv.SelectedIndices.Add(Rows(form).ToList().FindIndex(r => r[1] == idName));
            Ui.Click(form, "lvList_Click");
        }

        static string Stack(string file, string name)
        {
            var doc = new XmlDocument();
            doc.Load(file);
            var node = (XmlElement)doc.SelectSingleNode("//*[@name='" + name + "']/property[@name='Stacknumber']");
            // Returns null when the element has no Stacknumber property.
            return node == null ? null : node.GetAttribute("value");
        }

        [Fact]
        public void LoadFilterEditAndSaveStackNumbers()
        {
            Ui.Run(u =>
            {
                var form = Ui.Show(new FormStacknumber());
                Ui.Click(form, "buttLoad_Click");
                // With the stack filter ticked only four rows show; gunPistol, with stack 0, is
                // hidden.
                Assert.Equal(4, Rows(form).Length);
                Ui.Control<CheckBox>(form, "ckboxHaveStack").Checked = false;
                Assert.Equal(new[] { "1|meleeClub|Wooden Club|1", "2|drinkJarBoiledWater|Bottled Water, boiled|10", "3|gunPistol|Pistol|0",
                    "1|stone|Stone|500", "2|woodFrame|Wood Frame|1000" }, Rows(form).Select(r => string.Join("|", r)));

                Ui.Control<CheckBox>(form, "ckboxItems").Checked = false;
                // Unticking items leaves only the blocks.
                Assert.Equal(new[] { "stone", "woodFrame" }, Rows(form).Select(r => r[1]));
                Ui.Click(form, "buttFilterClear_Click");
                Ui.Control<ComboBox>(form, "cboxFilter").SelectedIndex = 2;
                // Both filter modes shown ignore case.
                Ui.Control<TextBox>(form, "tboxFilter").Text = "WOOD";
                Assert.Equal("woodFrame", Rows(form).Single()[1]);
                Ui.Control<ComboBox>(form, "cboxFilter").SelectedIndex = 0;
                Ui.Control<TextBox>(form, "tboxFilter").Text = "club";
                Assert.Equal("meleeClub", Rows(form).Single()[1]);
                Ui.Control<TextBox>(form, "tboxFilter").Text = "";

                // stone shares id 1 with meleeClub: the edit must reach the block only.
                Select(form, "stone");
                Assert.Equal("Block", Ui.Control<TextBox>(form, "tboxEType").Text);
                Ui.Control<NumericUpDown>(form, "numEDStack").Value = 999;
                Ui.Click(form, "numEDStack_Leave");
                // Of the two id-1 rows, only the block changes to 999; meleeClub keeps 1.
                Assert.Equal(new[] { "1", "999" }, Rows(form).Where(r => r[0] == "1").Select(r => r[3]));
            });
        }

        [Fact]
        public void SavedNumbersLandInTheirOwnFile()
        {
            var ui = Ui.Run(u =>
            {
                var form = Ui.Show(new FormStacknumber());
                Ui.Click(form, "buttLoad_Click");
                Select(form, "stone");
                Ui.Control<NumericUpDown>(form, "numEDStack").Value = 999;
                // Selecting another row is enough to keep stone's 999, with no Leave handler run.
                Select(form, "drinkJarBoiledWater");
                Ui.Control<NumericUpDown>(form, "numEDStack").Value = 64;
                File.Move(u.Config("blocks.xml"), u.Config("blocks.bak"));
                // With blocks.xml moved away the save fails and the list is kept. After the file
                // is restored the save succeeds, clears the list and re-enables Load.
                Ui.Click(form, "buttSave_Click");
                Assert.Equal(4, Rows(form).Length);
                File.Move(u.Config("blocks.bak"), u.Config("blocks.xml"));
                Ui.Click(form, "buttSave_Click");
                Assert.Empty(Rows(form));
                Assert.True(Ui.Control<Button>(form, "buttLoad").Enabled);
            });
            Assert.Equal(2, ui.Messages.Count);
            Assert.StartsWith("保存失败！因为：\n", ui.Messages[0]);
            Assert.Equal("保存成功！", ui.Messages[1]);
            Assert.Equal("999", Stack(ui.Config("blocks.xml"), "stone"));
            Assert.Equal("1", Stack(ui.Config("items.xml"), "meleeClub"));
            Assert.Equal("64", Stack(ui.Config("items.xml"), "drinkJarBoiledWater"));
            // meleeClub keeps 1, and gunPistol's displayed 0 writes no property.
            Assert.Null(Stack(ui.Config("items.xml"), "gunPistol"));
        }

        [Fact]
        public void OpensOnlyWithItemsAndBlocks()
        {
            var ui = Ui.Run(u =>
            {
                File.Delete(u.Config("blocks.xml"));
                var form = Ui.Show(new FormStacknumber());
                // Without blocks.xml the form reports the missing file and is not shown.
                Assert.False(form.Visible);
            });
            Assert.Equal("找不到blocks.xml文件！", Assert.Single(ui.Messages));
        }

        [Fact]
        public void CopyOlderNumbersByIdNameForThatTypeOnly()
        {
            var ui = Ui.Run(u =>
            {
                var form = Ui.Show(new FormStacknumber());
                // Copying before anything is loaded only asks for a load first.
                Ui.Click(form, "buttLTItems_Click");
                Ui.Click(form, "buttLoad_Click");
                string old = Path.Combine(u.Game, "items.xml");
                File.WriteAllText(old, "<items><item id=\"9\" name=\"meleeClub\"><property name=\"Stacknumber\" value=\"5\"/></item>"
                    + "<item id=\"8\" name=\"gunPistol\"><property name=\"Stacknumber\" value=\"3\"/></item>"
                    + "<item id=\"7\" name=\"stone\"><property name=\"Stacknumber\" value=\"7\"/></item></items>");
                u.FilePath = old;
                Ui.Click(form, "buttLTItems_Click");
                Ui.Control<CheckBox>(form, "ckboxHaveStack").Checked = false;
                // Values are matched by name within items only. meleeClub gets 5 and gunPistol
                // gets 3, while the block stone keeps 500.
                Assert.Equal(new[] { "5", "10", "3", "500", "1000" }, Rows(form).Select(r => r[3]));
                Ui.Click(form, "buttSave_Click");
                // A copied value is saved as a new property where none existed before.
                Assert.Equal("3", Stack(u.Config("items.xml"), "gunPistol"));
            });
            Assert.Equal(new[] { "请先加载要修改的数据！", "数据加载完成，是否替换？", "替换完成！请手动保存！", "保存成功！" }, ui.Messages);
        }
    }
}
