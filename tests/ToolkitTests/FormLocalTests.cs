/*
 * Drives the localization editor form through the Ui helper. Ui.Run supplies game and config
 * folders, Ui.Click is given handler names, u.OnDialog answers modal dialogs, u.FilePath answers
 * file pickers, and ui.Messages collects the texts of the message boxes shown. Tests load a
 * language file into a virtual list view, then filter, select, edit, save, add and delete entries,
 * merge an older file, clear languages and switch fonts, checking both the controls and the files
 * written to disk.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using 七日杀工具集.Local;

namespace ToolkitTests
{
    public class FormLocalTests
    {
        /// <summary>
        /// Picks a file by combo index, then runs the load handler.
        /// </summary>
        static FormLocal Loaded(Ui u, int file = 0)
        {
            var form = Ui.Show(new FormLocal());
            Ui.Control<ComboBox>(form, "cboxSeleFile").SelectedIndex = file;
            Ui.Click(form, "buttLoad_Click");
            return form;
        }

        static string[] Keys(FormLocal form)
        {
            var lv = Ui.Control<ListView>(form, "lvItems");
            // Reads the virtual list up to VirtualListSize, so the result reflects the current
            // filters.
            return Enumerable.Range(0, lv.VirtualListSize).Select(i => lv.Items[i].Text).ToArray();
        }

        static void Select(FormLocal form, string key)
        {
            var lv = Ui.Control<ListView>(form, "lvItems");
            lv.SelectedIndices.Clear();
            // Setting SelectedIndices in code raises no Click, so the click handler is invoked
            // explicitly to load the entry into the edit boxes.
            lv.SelectedIndices.Add(Keys(form).ToList().IndexOf(key));
            Ui.Click(form, "lvItems_Click");
        }

        /// <summary>
        /// Edit boxes are named "tboxE" plus the column name.
        /// </summary>
        static TextBox Box(FormLocal form, string name) { return Ui.Control<TextBox>(form, "tboxE" + name); }

        [Fact]
        public void LanguageFileLoadFilterEditAndSave()
        {
            Ui.Run(u =>
            {
                var form = Loaded(u);
                // Keys appear in file order, and loading locks the file combo until a save.
                Assert.Equal(new[] { "meleeClub", "drinkJarBoiledWater", "gunPistol", "stone", "woodFrame", "xuiCraft" }, Keys(form));
                Assert.False(Ui.Control<ComboBox>(form, "cboxSeleFile").Enabled);

                // Filtering ignores case, so "WOOD" matches woodFrame.
                Ui.Control<TextBox>(form, "tboxFilter").Text = "WOOD";
                Assert.Equal(new[] { "woodFrame" }, Keys(form));
                Ui.Control<TextBox>(form, "tboxFilter").Text = "";

                Select(form, "drinkJarBoiledWater");
                Assert.Equal("Bottled Water, boiled", Box(form, "English").Text);
                Assert.Equal("Abgekochtes Wasser", Box(form, "German").Text);
                Box(form, "English").Text = "瓶装水, 煮沸";
                // A double-click opens FormItemEdit on the current French text. Answering OK
                // writes the edited string back into the box.
                u.OnDialog = d =>
                {
                    var edit = (FormItemEdit)d;
                    Assert.Equal("Eau bouillie", edit.EditString);
                    edit.EditString = "Eau \"bouillie\"";
                    edit.DialogResult = DialogResult.OK;
                };
                Ui.Click(form, "tboxEFrench_DoubleClick");
                Assert.Equal("Eau \"bouillie\"", Box(form, "French").Text);
                Ui.Click(form, "buttClearGerman_Click");
                Assert.Equal("", Box(form, "German").Text);

                Select(form, "stone");
                Assert.Equal("Stone", Box(form, "English").Text);
                // Unchecking this box hides every entry except drinkJarBoiledWater, the only one
                // whose English now holds Chinese. Unchecking only the other box hides just that
                // entry, leaving five.
                Ui.Control<CheckBox>(form, "ckboxEnNTCh").Checked = false;
                Assert.Equal(new[] { "drinkJarBoiledWater" }, Keys(form));
                Ui.Control<CheckBox>(form, "ckboxEnNTCh").Checked = true;
                Ui.Control<CheckBox>(form, "ckboxEnTCh").Checked = false;
                Assert.Equal(5, Keys(form).Length);

                Ui.Click(form, "buttDingWei_Click");
                // 3 is stone's position in the full loaded order.
                Assert.Equal(3, Ui.Control<ListView>(form, "lvItems").SelectedIndices[0]);
                Box(form, "Spanish").Text = "Roca";
                Ui.Click(form, "buttSave_Click");
                Assert.True(Ui.Control<ComboBox>(form, "cboxSeleFile").Enabled);
                // Saving unlocks the file combo and empties the list.
                Assert.Equal(0, Ui.Control<ListView>(form, "lvItems").VirtualListSize);
            });
        }

        [Fact]
        public void SaveWritesHeaderAndQuotedRowsWithoutBom()
        {
            Ui.Run(u =>
            {
                var form = Loaded(u);
                Select(form, "drinkJarBoiledWater");
                Box(form, "English").Text = "瓶装水, 煮沸";
                Select(form, "stone");
                Box(form, "Spanish").Text = "Roca";
                Ui.Click(form, "buttSave_Click");

                byte[] bytes = File.ReadAllBytes(u.Config("Localization.txt"));
                // 0xEF would begin a UTF-8 BOM, so the file must be written without one.
                Assert.NotEqual(0xEF, bytes[0]);
                string[] lines = Encoding.UTF8.GetString(bytes).Split('\n');
                Assert.Equal(StrItem.GetHeader(), lines[0].TrimEnd('\r'));
                Assert.Equal("drinkJarBoiledWater,items,Item,New,\"瓶装水, 煮沸\",Eau bouillie,Abgekochtes Wasser,,Agua hervida", lines[2].TrimEnd('\r'));
                Assert.Equal("stone,blocks,Block,New,Stone,Pierre,Stein,,Roca", lines[4].TrimEnd('\r'));

                // Reloading shows that the quoted value round-trips through save and load.
                form = Loaded(u);
                Select(form, "drinkJarBoiledWater");
                Assert.Equal("瓶装水, 煮沸", Box(form, "English").Text);
            });
        }

        [Fact]
        public void AddRefusesADuplicateKeyThenDeleteRemoves()
        {
            var ui = Ui.Run(u =>
            {
                var form = Loaded(u);
                Ui.Control<TextBox>(form, "tboxFilter").Text = "x";
                Ui.Control<TextBox>(form, "tboxFilter").Text = "";
                string key = "stone";
                u.OnDialog = d =>
                {
                    // The lambda reads key when the dialog opens, so reassigning it below changes
                    // the next answer.
                    Ui.Control<TextBox>(d, "tboxKey").Text = key;
                    Ui.Control<Button>(d, "buttOK").PerformClick();
                };
                Ui.Click(form, "buttItemAdd_Click");
                // A duplicate key is refused and leaves six entries. The first message is the one
                // shown for the duplicate.
                Assert.Equal(6, Keys(form).Length);

                key = "newKey";
                Ui.Click(form, "buttItemAdd_Click");
                Assert.Equal("newKey", Keys(form).Last());
                // The new key is appended at index 6, selected and loaded into the edit boxes.
                Assert.Equal(6, Ui.Control<ListView>(form, "lvItems").SelectedIndices[0]);
                Assert.Equal("newKey", Box(form, "Key").Text);

                Select(form, "gunPistol");
                Ui.Click(form, "buttItemDel_Click");
                Assert.DoesNotContain("gunPistol", Keys(form));
                Ui.Click(form, "buttSave_Click");
                string text = File.ReadAllText(u.Config("Localization.txt"));
                // A new row carries the key followed by eight empty fields.
                Assert.Contains("\nnewKey,,,,,,,,", text);
                Assert.DoesNotContain("gunPistol", text);
            });
            Assert.Equal("检测到名称(Key)相同，请重新输入！", ui.Messages[0]);
            // Deletion asks for confirmation first.
            Assert.StartsWith("是否确认删除？", ui.Messages[1]);
        }

        [Fact]
        public void MergeOlderTranslationsOnlyIntoUntranslatedEntries()
        {
            var ui = Ui.Run(u =>
            {
                string old = Path.Combine(u.Game, "old.txt");
                // The older file has only seven columns, a duplicate meleeClub row and a quoted
                // value containing a comma.
                File.WriteAllText(old, "Key,Source,Context,Changes,English,French,German\n"
                    + "meleeClub,items,Item,New,木棍,,\n"
                    + "stone,blocks,Block,New,Stone old,,\n"
                    + "meleeClub,items,Item,New,木棒,,\n"
                    + "woodFrame,blocks,Block,New,\"木框, 旧\",,\n", new UTF8Encoding(false));
                var form = Loaded(u);
                Select(form, "meleeClub");
                Box(form, "English").Text = "已汉化";
                Select(form, "stone");

                u.FilePath = old;
                Ui.Click(form, "buttLTA147SeleFile_Click");
                // Of the four loaded rows, only woodFrame is replaced. meleeClub already holds
                // translated English, and the old stone row offers only English text, so the count
                // is 1.
                Ui.Click(form, "buttLTA147TiHuan_Click");
                Select(form, "woodFrame");
                Assert.Equal("木框, 旧", Box(form, "English").Text);
                Select(form, "stone");
                Assert.Equal("Stone", Box(form, "English").Text);
                Select(form, "meleeClub");
                Assert.Equal("已汉化", Box(form, "English").Text);

                // Each source button refuses a file meant for the other one with its own message.
                // Loading the current file through the second button succeeds in between.
                u.FilePath = u.Config("Localization.txt");
                Ui.Click(form, "buttLTA147SeleFile_Click");
                Ui.Click(form, "buttLTA15SeleFile_Click");
                u.FilePath = old;
                Ui.Click(form, "buttLTA15SeleFile_Click");
            });
            Assert.Equal(new[] { "已经加载4条记录！", "替换完成！总计替换了：1条记录！",
                "请选择七日杀A14.7版本的语言文件！", "已经加载7条记录！", "请选择七日杀A15版本的语言文件！" }, ui.Messages);
        }

        [Fact]
        public void ClearTickedLanguagesInMemory()
        {
            var ui = Ui.Run(u =>
            {
                var form = Loaded(u);
                // With no language ticked, the clear button only prompts.
                Ui.Click(form, "buttClearLang_Click");
                Ui.Control<CheckBox>(form, "ckboxFrench").Checked = true;
                Ui.Control<CheckBox>(form, "ckboxSpanish").Checked = true;
                Ui.Click(form, "buttClearLang_Click");
                foreach (string key in new[] { "meleeClub", "xuiCraft" })
                {
                    Select(form, key);
                    // The ticked French and Spanish columns are emptied while German is kept.
                    Assert.Equal("", Box(form, "French").Text + Box(form, "Spanish").Text);
                    Assert.NotEqual("", Box(form, "German").Text);
                }
                // Clearing only changes memory; the file still holds the old French until a save.
                Assert.Contains("Pierre", File.ReadAllText(u.Config("Localization.txt")));
            });
            Assert.Equal(new[] { "请选择要清空的语言！", "清空完成！请手动保存文件！" }, ui.Messages);
        }

        [Fact]
        public void SwitchFontAndReportAMissingFontFile()
        {
            var ui = Ui.Run(u =>
            {
                var form = Ui.Show(new FormLocal());
                string styles = Path.Combine(u.Config("XUi"), "styles.xml");
                Ui.Click(form, "buttCFChinese_Click");
                // The Chinese font writes "AgencyB" into styles.xml, and the default writes
                // "AgencyB_32p".
                Assert.Contains("\"AgencyB\"", File.ReadAllText(styles));
                Ui.Click(form, "buttCFDefault_Click");
                Assert.Contains("\"AgencyB_32p\"", File.ReadAllText(styles));
                File.Delete(styles);
                // A missing styles file and a missing XUi folder give different failure messages,
                // both starting with the matching failure prefix.
                Ui.Click(form, "buttCFChinese_Click");
                Directory.Delete(u.Config("XUi"), true);
                Ui.Click(form, "buttCFDefault_Click");
            });
            Assert.Equal("修改字体成功！", ui.Messages[0]);
            Assert.Equal("恢复字体成功！", ui.Messages[1]);
            Assert.StartsWith("修改字体失败！因为：\n找不到设置字体的文件：", ui.Messages[2]);
            Assert.StartsWith("恢复字体失败！因为：\n找不到路径：", ui.Messages[3]);
        }
    }
}
