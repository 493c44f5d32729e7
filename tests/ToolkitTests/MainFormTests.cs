/*
 * Checks FormMain's startup checks and its one-click operations on the game files. Applying the
 * language rewrites the localization files, controls.xml header keys and the styles.xml font;
 * restoring puts them back. The backpack operations patch the managed assembly, the xui.xml scale
 * and the windows.xml layout, and restoring them brings those files back too. The helpers re-read
 * XML from disk on every call, so assertions always see what the form last wrote.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using 七日杀工具集;

namespace ToolkitTests
{
    public class MainFormTests
    {
        /// <summary>
        /// The document is loaded fresh on each call. A missing node comes back null, so the
        /// caller's GetAttribute throws.
        /// </summary>
        static XmlElement Node(string file, string xpath)
        {
            var doc = new XmlDocument();
            doc.Load(file);
            return (XmlElement)doc.SelectSingleNode(xpath);
        }

        static string HeaderKey(Ui ui, int i)
        {
            // i is zero-based, while XPath positions start at 1, hence i + 1.
            return Node(Path.Combine(ui.Config("XUi"), "controls.xml"),
                "/controls/ingredient_header/rect[@name='header']/rect[" + (i + 1) + "]/label").GetAttribute("text_key");
        }

        static string Font(Ui ui)
        {
            return Node(Path.Combine(ui.Config("XUi"), "styles.xml"), "/styles/style[@type='label']/style_entry[@name='font_face']").GetAttribute("value");
        }

        [Fact]
        public void StartInGameFolderShowsTitleAndKeepsEditor()
        {
            var ui = Ui.Run(u =>
            {
                var form = Ui.Show(new FormMain());
                Assert.Equal(GlobalInfo.SoftTitle, Ui.Control<Label>(form, "labelTitle").Text);
                Assert.True(form.Visible);
                Assert.True(Ui.Control<Button>(form, "buttFormLocal").Enabled);
            });
            // A complete game folder opens the form without any message box.
            Assert.Empty(ui.Messages);
        }

        [Fact]
        public void MissingGameExeClosesAndMissingLanguageFileDisablesOnlyTheEditor()
        {
            var ui = Ui.Run(u =>
            {
                File.Delete(Path.Combine(u.Game, "7DaysToDie.exe"));
                var form = Ui.Show(new FormMain());
                // Without the game executable the form reports the problem and is not shown.
                Assert.False(form.Visible);
            });
            Assert.Contains("找不到游戏文件", Assert.Single(ui.Messages));

            ui = Ui.Run(u =>
            {
                File.Delete(u.Config("Localization - Quest.txt"));
                var form = Ui.Show(new FormMain());
                Assert.True(form.Visible);
                // A missing quest localization file disables only the language editor button; the
                // other tools stay usable.
                Assert.False(Ui.Control<Button>(form, "buttFormLocal").Enabled);
                Assert.True(Ui.Control<Button>(form, "buttEnTCh").Enabled);
                Assert.True(Ui.Control<Button>(form, "buttStacknumber").Enabled);
            });
            Assert.Contains("Localization - Quest.txt", Assert.Single(ui.Messages));
        }

        [Fact]
        public void ApplyThenRestoreLanguage()
        {
            var ui = Ui.Run(u =>
            {
                string original = File.ReadAllText(u.Config("Localization.txt"));
                var form = Ui.Show(new FormMain());
                // Each operation asks for confirmation, which is why the messages alternate
                // between prompt and result.
                Ui.Click(form, "buttEnTCh_Click");
                string chinese = File.ReadAllText(u.Config("Localization.txt"));
                Assert.Contains("xuiCITEM,", chinese);
                Assert.Contains("木棒", chinese);
                Assert.Contains("寻找商人", File.ReadAllText(u.Config("Localization - Quest.txt")));
                Assert.Equal(new[] { "xuiCITEM", "xuiCNAME", "xuiCNEED", "xuiCHAVE" },
                    new[] { HeaderKey(u, 0), HeaderKey(u, 1), HeaderKey(u, 2), HeaderKey(u, 3) });
                Assert.Equal("AgencyB", Font(u));

                Ui.Click(form, "buttChTDefault_Click");
                // Restoring gives back the exact original localization text, clears the header
                // keys and resets the font.
                Assert.Equal(original, File.ReadAllText(u.Config("Localization.txt")));
                Assert.DoesNotContain("寻找商人", File.ReadAllText(u.Config("Localization - Quest.txt")));
                Assert.Equal("", HeaderKey(u, 0) + HeaderKey(u, 3));
                Assert.Equal("AgencyB_32p", Font(u));
            });
            Assert.Equal(new[] { "是否确定是操作？", "应用汉化成功！", "是否确定是操作？", "恢复原始语言成功！" }, ui.Messages);
        }

        [Fact]
        public void ApplyLanguageNoChangesNothingAndAMissingFileFails()
        {
            var ui = Ui.Run(u =>
            {
                string before = File.ReadAllText(u.Config("Localization.txt"));
                var form = Ui.Show(new FormMain());
                // Answering No to the prompt leaves every file untouched.
                u.Reply = DialogResult.No;
                Ui.Click(form, "buttEnTCh_Click");
                Assert.Equal(before, File.ReadAllText(u.Config("Localization.txt")));
                Assert.Equal("AgencyB_32p", Font(u));

                u.Reply = DialogResult.Yes;
                File.Delete(Path.Combine(u.Config("XUi"), "controls.xml"));
                Ui.Click(form, "buttEnTCh_Click");
            });
            // The three messages are two prompts and one failure; no success message follows the
            // deleted controls.xml.
            Assert.Equal(3, ui.Messages.Count);
            Assert.StartsWith("应用汉化失败！因为：\n", ui.Messages[2]);
            Assert.Contains("controls.xml", ui.Messages[2]);
        }

        [Fact]
        public void BigBackpackThenRestoreThenBigAgain()
        {
            Ui.Run(u =>
            {
                string dll = Path.Combine(u.Game, "7DaysToDie_Data", "Managed", "Assembly-CSharp.dll");
                string windows = Path.Combine(u.Config("XUi"), "windows.xml");
                string original = File.ReadAllText(windows);
                var form = Ui.Show(new FormMain());
                // A second round checks that restoring leaves the files in a state from which
                // enlarging works again.
                for (int round = 0; round < 2; round++)
                {
                    Ui.Click(form, "buttBBSet_Click");
                    Assert.Contains("enlarged-backpack", File.ReadAllText(dll));
                    // The enlarged layout uses scale 0.92, a 7 by 16 inventory grid, and wider
                    // info panels and buff list.
                    Assert.Equal("0.92", Node(u.Config("xui.xml"), "/xui/*[1]").GetAttribute("scale"));
                    var grid = Node(windows, "//window[@name='windowBackpack']/panel[@name='content']/grid[@name='inventory']");
                    Assert.Equal("7", grid.GetAttribute("rows"));
                    Assert.Equal("16", grid.GetAttribute("cols"));
                    Assert.Equal("1206", Node(windows, "//window[@name='itemInfoPanel']").GetAttribute("width"));
                    Assert.Equal("953,-8", Node(windows, "//window[@name='itemInfoPanel']/panel/label").GetAttribute("pos"));
                    Assert.Equal("1050", Node(windows, "//rect[@name='contentInfo']/rect[@depth='2']").GetAttribute("width"));
                    Assert.Equal("14", Node(windows, "//grid[@controller='BuffItemList']").GetAttribute("cols"));

                    Ui.Click(form, "buttBBDefault_Click");
                    Assert.Contains("original build", File.ReadAllText(dll));
                    Assert.Equal("1.255", Node(u.Config("xui.xml"), "/xui/*[1]").GetAttribute("scale"));
                    // Restoring resets the scale to 1.255 and returns windows.xml to its exact
                    // original text.
                    Assert.Equal(original, File.ReadAllText(windows));
                }
            });
        }
    }
}
