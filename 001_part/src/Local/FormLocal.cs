/*
 * Edits a localization table read from a CSV-style file. Each row becomes a StrItem in StrItems,
 * and a filtered subset, StrItemsF, feeds a virtual-mode ListView. The boxes on the right edit one
 * item at a time, and the key box shows which item that is. Before the boxes are overwritten,
 * cleared or saved, ItemHaveChange and WriteToLists copy any edits back into StrItems. List rows
 * are positions in StrItemsF; code that selects a row by its StrItems position first resets the
 * filter, so both orders match. SetStatus switches between a file-selection state and an editing
 * state, and two dictionaries loaded from other translation files can fill untranslated English
 * texts by key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace 七日杀工具集.Local
{
    /// <summary>
    /// 本地化窗体
    /// </summary>
    public partial class FormLocal : Form
    {
        /// <summary>
        /// 存储汉化所有项的列表
        /// </summary>
        List<StrItem> StrItems = new List<StrItem>();
        /// <summary>
        /// 通过过滤生成的列表
        /// </summary>
        List<StrItem> StrItemsF = new List<StrItem>();
        /// <summary>
        /// 存储a147版本汉化文件
        /// </summary>
        Dictionary<string, string> StrItemsA147 = new Dictionary<string, string>();
        /// <summary>
        /// 存储a15版本汉化文件
        /// </summary>
        Dictionary<string, string> StrItemsA15 = new Dictionary<string, string>();
        /// <summary>
        /// 记录正在操作的汉化文件的完整路径
        /// </summary>
        String filePath = "";

        /// <summary>
        /// 初始化窗体及加载，设置属性
        /// </summary>
        public FormLocal()
        {
            // Builds the designer controls; the Load and Shown handlers then set the list
            // behaviour and the start state.
            InitializeComponent();
        }

        #region 窗体启动时
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormLocal_Load(object sender, EventArgs e)
        {
            //设置单行选中
            lvItems.FullRowSelect = true;
        }

        /// <summary>
        /// 在窗体显示后初始化启动状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormLocal_Shown(object sender, EventArgs e)
        {
            // The designer fills the combo with two file names, so the first branch is the one
            // normally taken; index 0 gives buttLoad_Click and the merge dialogs a SelectedItem to
            // read.
            if (cboxSeleFile.Items.Count > 0)
            {
                //默认选择第一项
                cboxSeleFile.SelectedIndex = 0;
            }
            else
            {
                //没有可用文件的话
                cboxSeleFile.SelectedIndex = -1;
            }

            // Starts in the file-selection state: only the combo and the load button work until a
            // file is loaded.
            SetStatus(1);
        }
        #endregion

        #region 工具函数
        /// <summary>
        /// 加载文件中的数据到窗体全局数据中
        /// </summary>
        private void LoadData()
        {
            StrItem _item = null;

            // Emptying StrItems first makes a reload replace the rows rather than append to them.
            // buttLoad_Click sets VirtualListSize to 0 before this call, so the list view requests
            // no rows while the list is rebuilt. After reading, StrItemsF points at this same list
            // object until DefaultFilter replaces it with a filtered copy.
            StrItems.Clear();
            // The reader is disposed when the using block ends, also when a row throws.
            using (CsvFileReader reader = new CsvFileReader(filePath))
            {
                // One CsvRow is reused for every ReadRow call, and each pass reads its fields into
                // a fresh StrItem.
                CsvRow row = new CsvRow();

                //读取首行：是表头信息
                reader.ReadRow(row);
                

                while (reader.ReadRow(row))
                {
                    _item = new StrItem();

                    // Fields are taken by position: 0 Key, 1 Source, 2 Context, 3 Changes, 4
                    // English, 5 French, 6 German, 7 Klingon.
                    _item.Key = row[0].ToString();
                    _item.Source = row[1].ToString();
                    _item.Context = row[2].ToString();
                    _item.Changes = row[3].ToString();
                    _item.English = row[4].ToString();
                    _item.French = row[5].ToString();
                    _item.German = row[6].ToString();
                    _item.Klingon = row[7].ToString();
                    // The ninth field is optional. A row with eight fields gets an empty Spanish
                    // string, so Spanish is never left unset by this loader.
                    if (row.Count > 8)
                    {
                        _item.Spanish = row[8].ToString();
                    }
                    else
                    {
                        _item.Spanish = "";
                    }

                    //将当前项目加入待编辑列表中
                    StrItems.Add(_item);

                    
                }

                //过滤列表未设置，直接全部显示出来
                StrItemsF = StrItems;
            }


        }

        /// <summary>
        /// 设置启动状态
        /// </summary>
        /// <param name="stateCode">状态码</param>
        private void SetStatus(int stateCode)
        {
            //初始状态：选择文件、加载数据可用。
            if (stateCode == 1)
            {
                // State 1: panelLeft holds the list and the filter, so disabling it blocks
                // selection and filtering until data exists. Neither state touches the font group
                // box.
                cboxSeleFile.Enabled = true;
                buttLoad.Enabled = true;
                buttSave.Enabled = false;
                buttItemAdd.Enabled = false;
                buttItemDel.Enabled = false;
                panelLeft.Enabled = false;
                panelEditItem.Enabled = false;
                panelETools.Enabled = false;
                gboxClearLang.Enabled = false;
            }

            //已加载文件状态：保存、编辑可用。
            if (stateCode == 2)
            {
                // State 2 is the inverse of state 1. It locks the file choice, so filePath cannot
                // change while StrItems holds that file's rows. Any other state code changes
                // nothing.
                cboxSeleFile.Enabled = false;
                buttLoad.Enabled = false;
                buttSave.Enabled = true;
                buttItemAdd.Enabled = true;
                buttItemDel.Enabled = true;
                panelLeft.Enabled = true;
                panelEditItem.Enabled = true;
                panelETools.Enabled = true;
                gboxClearLang.Enabled = true;
            }
        }

        /// <summary>
        /// Overload for callers that need only the yes/no answer; the index is discarded.
        /// </summary>
        private bool ItemHaveChange()
        {
            int index = 0;
            return ItemHaveChange(out index);
        }

        /// <summary>
        /// 判断当前文本框中的Item是否和原始信息有修改
        /// </summary>
        /// <param name="index">该Item在StrItems中的索引</param>
        /// <returns>是否有改变</returns>
        private bool ItemHaveChange(out int index)
        {
            /// 如果Key文本框中没有键名则退出
            if (String.IsNullOrWhiteSpace(tboxEKey.Text))
            {
                // A blank key means no item is in the boxes, as after ClearMessage. The index -1
                // tells callers there is nothing to write back.
                index = -1;
                return false;
            }
            /// 如果输入框中每个都和原始项相同
            StrItem originItem = GetItem(tboxEKey.Text);
            // The key box is read-only in the designer and is filled only from an existing item,
            // so GetItem finds the item the boxes came from. Every other field is then compared
            // with it. Example: changing only English from "Pistol" to "手枪" makes this condition
            // false, and the method returns true with that item's index.
            if (originItem.Key == tboxEKey.Text
                && originItem.Source == tboxESource.Text
                && originItem.Context == tboxEContext.Text
                && originItem.Changes == tboxEChanges.Text
                && originItem.English == tboxEEnglish.Text
                && originItem.French == tboxEFrench.Text
                && originItem.German == tboxEGerman.Text
                && originItem.Klingon == tboxEKlingon.Text
                && originItem.Spanish == tboxESpanish.Text)
            {
                // The index is set on both paths. It is a position in StrItems, not in the
                // filtered StrItemsF.
                index = StrItems.IndexOf(originItem);
                return false;
            }

            index = StrItems.IndexOf(originItem);
            return true;
        }

        /// <summary>
        /// 将编辑框中修改后的数据写入到汉化数据列表中
        /// </summary>
        /// <param name="index">项在StrItems中的索引</param>
        private void WriteToLists(int index)
        {
            // Key is not written, because it identifies the item and its box is read-only.
            // StrItemsF holds the same StrItem objects, so the filtered view sees these values
            // too.
            StrItems[index].Source = tboxESource.Text;
            StrItems[index].Context = tboxEContext.Text;
            StrItems[index].Changes = tboxEChanges.Text;
            StrItems[index].English = tboxEEnglish.Text;
            StrItems[index].German = tboxEGerman.Text;
            StrItems[index].French = tboxEFrench.Text;
            StrItems[index].Klingon = tboxEKlingon.Text;
            StrItems[index].Spanish = tboxESpanish.Text;
            
        }

        /// <summary>
        /// 清空编辑框中文本信息
        /// </summary>
        private void ClearMessage()
        {
            tboxEKey.Clear();
            tboxESource.Clear();
            tboxEContext.Clear();
            tboxEChanges.Clear();
            tboxEEnglish.Clear();
            tboxEFrench.Clear();
            tboxEGerman.Clear();
            tboxEKlingon.Clear();
            tboxESpanish.Clear();
            // Dropping the list selection keeps the list and the boxes in step: nothing is shown
            // and nothing is selected.
            lvItems.SelectedIndices.Clear();
        }

        /// <summary>
        /// 通过Key获取StrItems的Item
        /// </summary>
        /// <param name="Key">条目的Key值</param>
        /// <returns></returns>
        private StrItem GetItem(string Key)
        {
            // Blank or whitespace keys never match. Otherwise the search is linear and exact
            // (case-sensitive) and returns the first StrItem with that key, or null if there is
            // none.
            if(String.IsNullOrWhiteSpace(Key))
            {
                return null;
            }
            foreach(StrItem item in StrItems)
            {
                if(item.Key==Key)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 将显示过滤条件恢复默认
        /// </summary>
        private void DefaultFilter()
        {
            // Clear and Checked raise TextChanged or CheckedChanged only when the value actually
            // changes, so the list is rebuilt here as well, for a filter that is already default.
            tboxFilter.Clear();
            ckboxEnTCh.Checked = true;
            ckboxEnNTCh.Checked = true;
            tboxFilter_TextChanged(null, null);
        }

        /// <summary>
        /// 判断指定字符串中是否含有汉字
        /// </summary>
        /// <param name="str">要检测的字符串</param>
        /// <returns>是真表示包含汉字</returns>
        private bool HasChinese(String str)
        {
            // True when any character lies in U+4E00 to U+9FA5, the basic CJK ideograph block.
            // Letters, digits and CJK punctuation alone do not count. Example: "Pistol" gives
            // false and "手枪 Pistol" gives true. This test decides which items count as translated.
            return System.Text.RegularExpressions.Regex.IsMatch(str, @"[\u4e00-\u9fa5]");
        }
        #endregion

        #region 界面上部的工具按钮的事件处理
        /// <summary>
        /// 点击载入文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttLoad_Click(object sender, EventArgs e)
        {
            // Order matters here. The list size drops to 0 before LoadData empties StrItems, and
            // it is set to the new count only afterwards. DefaultFilter runs last, so the list
            // starts unfiltered. Any failure, including an empty combo selection or an unreadable
            // file, lands in the catch.
            try
            {
                //处理文件路径
                filePath = GlobalInfo.PathLocal + "\\" + cboxSeleFile.SelectedItem.ToString();

                //清空已绑定窗体
                lvItems.VirtualListSize = 0;

                //加载数据
                LoadData();

                //列表项数量绑定
                lvItems.VirtualListSize = StrItemsF.Count;

                //调整状态
                SetStatus(2);

                //重置过滤条件
                DefaultFilter();
            }
            catch (Exception ex)
            {
                // The list is emptied again because LoadData may have stopped partway, leaving
                // StrItems partly filled.
                MessageBox.Show("加载数据时出错：\n" + ex.Message);
                //清空已绑定窗体
                lvItems.VirtualListSize = 0;

                //调整状态
                SetStatus(1);
            }
        }

        /// <summary>
        /// 按钮：保存汉化数据到文件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttSave_Click(object sender, EventArgs e)
        {
            // Pending box edits are written back first, so the saved file includes the item being
            // edited.
            try
            {
                int index = 0;
                //借由检查Key中内容是否相同来写入窗体中的信息到列表中
                if (ItemHaveChange(out index))
                {
                    if (index!=-1)
                    {
                        WriteToLists(index);
                    }
                }

                //创建文件，using块结束时关闭资源，写入出错时也会关闭
                using (var fileStream = new System.IO.FileStream(filePath, System.IO.FileMode.Create))
                // 设置文件格式为 UTF8无BOM
                using (var streamWriter = new System.IO.StreamWriter(fileStream, new UTF8Encoding(false)))
                {
                    //写入表头
                    streamWriter.WriteLine(StrItem.GetHeader());
                    //开始写入所有条目
                    for (int i = 0; i < StrItems.Count; i++)
                    {
                        // Every item in StrItems is written, whatever the filter shows, in load
                        // order with added items at the end. FileMode.Create truncates the old
                        // file, so the file holds exactly the header plus these lines.
                        streamWriter.WriteLine(StrItems[i].ToStr());
                    }
                }
                //清空条目的缓存数据
                filePath = "";
                // A successful save ends the editing session. The path, boxes, list and data are
                // cleared and the form returns to state 1, so the user must load the file again to
                // keep editing. If an exception occurs, this reset is skipped and the data stays
                // in memory.
                ClearMessage();
                StrItems.Clear();

                //清空已绑定窗体
                lvItems.VirtualListSize = 0;

                //调整状态
                SetStatus(1);
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存数据出错：\n" + ex.Message);
            }

        }
        #endregion

        #region 界面左侧列表的相关事件处理
        /// <summary>
        /// 按钮：添加列表项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttItemAdd_Click(object sender, EventArgs e)
        {
            // FormItemAdd receives this form, and on OK its TheAddItem holds the new StrItem.
            FormItemAdd form = new FormItemAdd(this);
            if(form.ShowDialog()==DialogResult.OK)
            {
                //检测Key是否有重名
                foreach(StrItem item in StrItems)
                {
                    // The duplicate check is an exact, case-sensitive comparison against all of
                    // StrItems, not only the filtered rows. On a match, the new item is discarded
                    // and the user must start the add again.
                    if(item.Key==form.TheAddItem.Key)
                    {
                        MessageBox.Show("检测到名称(Key)相同，请重新输入！");
                        form.Dispose();
                        return;
                    }
                }
                //清空当前项目
                ClearMessage();
                //添加并获取索引
                StrItems.Add(form.TheAddItem);
                // The new item is last, so index equals StrItems.Count - 1. DefaultFilter then
                // rebuilds StrItemsF with every item in the same order, which makes this index
                // valid as a list row too. Example: 120 items before the add give index 120 and a
                // list size of 121.
                int index = StrItems.IndexOf(form.TheAddItem);
                //恢复过滤状态
                DefaultFilter();
                //列表框添加终止项
                lvItems.VirtualListSize = index + 1;

                //设置索引项并使其可见、焦点转移
                lvItems.SelectedIndices.Add(index);
                // The lvItems_Click call below fills the boxes. ClearMessage has already blanked
                // the key box, so that call writes nothing back.
                lvItems.EnsureVisible(index);
                lvItems.Focus();
                //调用列表框选择改变事件来附加编辑框上的内容
                lvItems_Click(null,null);
            }
            // A form shown with ShowDialog is not disposed on close, so it is disposed here.
            form.Dispose();
        }

        /// <summary>
        /// 按钮：删除时列表项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttItemDel_Click(object sender, EventArgs e)
        {
            //没有选中项
            if(lvItems.SelectedIndices.Count<=0)
            {
                MessageBox.Show("请选择要删除的项！","提示");
                return;
            }
            //删除
            if (MessageBox.Show("是否确认删除？\n[" + StrItemsF[lvItems.SelectedIndices[0]].Key + "]", "提示",MessageBoxButtons.YesNo)==DialogResult.Yes)
            {
                // The selected index is a position in StrItemsF, so the StrItem is taken from
                // there and removed from StrItems.
                StrItems.Remove(StrItemsF[lvItems.SelectedIndices[0]]);
                // Clearing blanks the key box, so the next ItemHaveChange does not look up the
                // removed key.
                ClearMessage();
                // The refilter below sets the size to exactly StrItemsF.Count, after rebuilding
                // StrItemsF without the removed item.
                lvItems.VirtualListSize--;
                tboxFilter_TextChanged(null,null);
            }




        }

        /// <summary>
        /// 过滤条件框文本改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tboxFilter_TextChanged(object sender, EventArgs e)
        {
            //英文：是，未汉化：是
            if (ckboxEnTCh.Checked && ckboxEnNTCh.Checked)
            {
                // Both boxes checked: only the key filter applies. The match is a case-insensitive
                // substring test on Key, so an empty filter keeps every item. Example: the filter
                // "GUN" keeps "gunPistol".
                StrItemsF = StrItems.Where(str => str.Key.ToLower().Contains(tboxFilter.Text.ToLower())).ToList();
            }
            //英文：是，未汉化：否
            if (ckboxEnTCh.Checked && !ckboxEnNTCh.Checked)
            {
                // Only 已经汉化 is checked: keeps items whose English text contains a CJK ideograph.
                // Only the English field decides; the other languages are ignored.
                StrItemsF = StrItems.Where(str => str.Key.ToLower().Contains(tboxFilter.Text.ToLower())
                    && HasChinese(str.English)).ToList();
            }
            //英文：否，未汉化：是
            if (!ckboxEnTCh.Checked && ckboxEnNTCh.Checked)
            {
                // Only 未汉化 is checked: keeps items whose English text has no CJK ideograph, such
                // as English "Pistol".
                StrItemsF = StrItems.Where(str => str.Key.ToLower().Contains(tboxFilter.Text.ToLower())
                    && !HasChinese(str.English)).ToList();
            }
            //都不
            if (!ckboxEnTCh.Checked && !ckboxEnNTCh.Checked)
            {
                // Neither box is checked: nothing is shown. The four branches are exclusive, so
                // exactly one assigns StrItemsF, each time to a list object separate from
                // StrItems.
                StrItemsF =new List<StrItem>(); 
            }


            // The virtual size must match StrItemsF, because RetrieveVirtualItem indexes StrItemsF
            // directly.
            lvItems.VirtualListSize = StrItemsF.Count;
        }

        /// <summary>
        /// 过滤条件-复选框-英文汉化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckboxEnTCh_CheckedChanged(object sender, EventArgs e)
        {
            // Both check boxes trigger the same rebuild. The handler ignores sender and args,
            // which is why other code calls it with nulls.
            tboxFilter_TextChanged(null, null);
        }

        /// <summary>
        /// 过滤条件-复选框-英文未汉化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckboxEnNTCh_CheckedChanged(object sender, EventArgs e)
        {
            tboxFilter_TextChanged(null, null);
        }

        /// <summary>
        /// 列表框的选择事件：改变编辑框内的数值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvItems_Click(object sender, EventArgs e)
        {
            //检查编辑框内的数值是否改变，改变则更新到StrItems中去
            int index = -1;
            // The key box still holds the previously shown item, so its edits are written back
            // here, before the boxes get the new selection; written back later, they would be
            // lost. Code that selects a row also calls this method directly with null arguments.
            if(ItemHaveChange(out index))
            {
                WriteToLists(index);
            }

            //将节点内的文本信息列到编辑框中去
            index = lvItems.SelectedIndices[0];
            // index is now a position in StrItemsF, the list the rows are drawn from, and no
            // longer the StrItems index used above.
            tboxEKey.Text = StrItemsF[index].Key;
            tboxESource.Text = StrItemsF[index].Source;
            tboxEContext.Text = StrItemsF[index].Context;
            tboxEChanges.Text = StrItemsF[index].Changes;
            tboxEEnglish.Text = StrItemsF[index].English;
            tboxEGerman.Text = StrItemsF[index].German;
            tboxEFrench.Text = StrItemsF[index].French;
            tboxEKlingon.Text = StrItemsF[index].Klingon;
            tboxESpanish.Text = StrItemsF[index].Spanish;
        }

        /// <summary>
        /// 虚拟模式列表框的项目检索事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvItems_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            // Called for each row the list needs. The row text is the Key of the item at that
            // position in StrItemsF, and 1 is passed as the image index.
            e.Item = new ListViewItem(StrItemsF[e.ItemIndex].Key, 1);
        }

        /// <summary>
        /// 按钮：将过滤条件恢复默认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttFilterDefault_Click(object sender, EventArgs e)
        {
            DefaultFilter();
        }
        #endregion

        #region 界面右上角的编辑项功能区的工具按钮
        /// <summary>
        /// 复制Key
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttCopyKey_Click(object sender, EventArgs e)
        {
            // Copies the key shown in the read-only key box.
            Clipboard.SetText(tboxEKey.Text);
        }

        /// <summary>
        /// 定位Key
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttDingWei_Click(object sender, EventArgs e)
        {
            //有可执行内容才执行
            if (!String.IsNullOrWhiteSpace(tboxEKey.Text))
            {
                // Resetting the filter makes StrItemsF list all items in StrItems order, so the
                // StrItems index found below is also the list row.
                DefaultFilter();

                lvItems.SelectedIndices.Clear();
                // The row is selected and scrolled into view without calling lvItems_Click. The
                // boxes already show this key's item, so unsaved edits stay in them.
                int index = this.StrItems.IndexOf(GetItem(tboxEKey.Text));
                lvItems.SelectedIndices.Add(index);
                lvItems.EnsureVisible(index);
                lvItems.Focus();
            }

            
        }

        /// <summary>
        /// 清空英语整句
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttClearEnglish_Click(object sender, EventArgs e)
        {
            // Only the box is cleared. The item in StrItems changes at the next write-back: a list
            // click, a save or a replace run. The other clear buttons behave the same way.
            tboxEEnglish.Clear();
        }

        /// <summary>
        /// 清空法语整句
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttClearFrench_Click(object sender, EventArgs e)
        {
            tboxEFrench.Clear();
        }
        /// <summary>
        /// 清空德语整句
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttClearGerman_Click(object sender, EventArgs e)
        {
            tboxEGerman.Clear();
        }

        /// <summary>
        /// 清空克林贡语整句
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttClearKlingon_Click(object sender, EventArgs e)
        {
            tboxEKlingon.Clear();
        }

        /// <summary>
        /// 清空西班牙语整句
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttClearSpanish_Click(object sender, EventArgs e)
        {
            tboxESpanish.Clear();
        }
        #endregion

        #region 各个语言文本框的双击事件
        /// <summary>
        /// 双击打开更大的编辑窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tboxESource_DoubleClick(object sender, EventArgs e)
        {
            // Opens a larger modal editor on the box text. OK copies the result into the box only;
            // the value reaches StrItems at the next write-back. The form is disposed here because
            // ShowDialog does not dispose it. The other boxes below repeat this pattern.
            FormItemEdit form = new FormItemEdit(this);
            form.EditString = tboxESource.Text;
            if (form.ShowDialog() == DialogResult.OK)
            {
                tboxESource.Text = form.EditString;
            }
            form.Dispose();
        }

        private void tboxEContext_DoubleClick(object sender, EventArgs e)
        {
            FormItemEdit form = new FormItemEdit(this);
            form.EditString = tboxEContext.Text;
            if (form.ShowDialog() == DialogResult.OK)
            {
                tboxEContext.Text = form.EditString;
            }
            form.Dispose();
        }

        private void tboxEChanges_DoubleClick(object sender, EventArgs e)
        {
            FormItemEdit form = new FormItemEdit(this);
            form.EditString = tboxEChanges.Text;
            if (form.ShowDialog() == DialogResult.OK)
            {
                tboxEChanges.Text = form.EditString;
            }
            form.Dispose();
        }

        private void tboxEEnglish_DoubleClick(object sender, EventArgs e)
        {
            FormItemEdit form = new FormItemEdit(this);
            form.EditString = tboxEEnglish.Text;
            if (form.ShowDialog() == DialogResult.OK)
            {
                tboxEEnglish.Text = form.EditString;
            }
            form.Dispose();
        }

        private void tboxEFrench_DoubleClick(object sender, EventArgs e)
        {
            FormItemEdit form = new FormItemEdit(this);
            form.EditString = tboxEFrench.Text;
            if (form.ShowDialog() == DialogResult.OK)
            {
                tboxEFrench.Text = form.EditString;
            }
            form.Dispose();
        }

        private void tboxEGerman_DoubleClick(object sender, EventArgs e)
        {
            FormItemEdit form = new FormItemEdit(this);
            form.EditString = tboxEGerman.Text;
            if (form.ShowDialog() == DialogResult.OK)
            {
                tboxEGerman.Text = form.EditString;
            }
            form.Dispose();
        }

        private void tboxEKlingon_DoubleClick(object sender, EventArgs e)
        {
            FormItemEdit form = new FormItemEdit(this);
            form.EditString = tboxEKlingon.Text;
            if (form.ShowDialog() == DialogResult.OK)
            {
                tboxEKlingon.Text = form.EditString;
            }
            form.Dispose();
        }

        private void tboxESpanish_DoubleClick(object sender, EventArgs e)
        {
            FormItemEdit form = new FormItemEdit(this);
            form.EditString = tboxESpanish.Text;
            if (form.ShowDialog() == DialogResult.OK)
            {
                tboxESpanish.Text = form.EditString;
            }
            form.Dispose();
        }
        #endregion

        #region 汉化文本替换工具
        /// <summary>
        /// 选择七日杀游戏本体A14.7汉化文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttLTA147SeleFile_Click(object sender, EventArgs e)
        {
            #region 获取要合并的文件
            //设置选择的文件
            OFD.Filter = "语言文件|" + cboxSeleFile.SelectedItem.ToString();
            // The filter admits only files named like the file chosen in the combo. The empty
            // FileName keeps an earlier choice from being preset in the dialog.
            OFD.FileName = "";
            //选择一个要获取的文件
            if (OFD.ShowDialog() == DialogResult.OK)
            {
                //清空原缓存
                StrItemsA147.Clear();

                //读取文件
                using (CsvFileReader reader = new CsvFileReader(OFD.FileName))
                {
                    // The cache has already been cleared before the file is checked, so a wrong or
                    // empty file leaves it empty.
                    CsvRow row = new CsvRow();

                    //读取首行：是表头信息
                    if (!reader.ReadRow(row))
                    {
                        // An empty file returns without any message.
                        return;
                    }
                    // The header must have exactly seven fields; a file with any other count, such
                    // as a nine-field header, is rejected.
                    if (row.Count != 7)
                    {
                        MessageBox.Show("请选择七日杀A14.7版本的语言文件！");
                        return;
                    }
                    // The header row goes in first as an entry of its own, keyed by its first
                    // field and holding field 4, the position LoadData reads as English. Later
                    // rows overwrite by key. A header plus 100 rows with distinct keys, none equal
                    // to the header's, therefore reports 101 records.
                    StrItemsA147.Add(row[0], row[4]);

                    while (reader.ReadRow(row))
                    {
                        // A repeated key takes the text of its last row.
                        StrItemsA147[row[0]] = row[4];
                    }
                }
                MessageBox.Show("已经加载" + StrItemsA147.Count.ToString() + "条记录！");
            }
            #endregion
        }

        /// <summary>
        /// 选择七日杀游戏本体A14.7汉化文件按钮替换当前所有未汉化文本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttLTA147TiHuan_Click(object sender, EventArgs e)
        {
            ///将当前所有未汉化的项目的English替换为StrItemsA14.7的文字
            ///同时更新StrItemsF
            ///同时更新计数器
            ///
            int count = 0;
            string str = "";
            //先写回编辑框中的修改，再清空编辑框，以免下次点击时旧文本覆盖替换结果
            int index = -1;
            if (ItemHaveChange(out index))
            {
                WriteToLists(index);
            }
            ClearMessage();
            foreach (StrItem item in StrItems)
            {
                // The loop covers all of StrItems, not just the filtered rows. Example: English
                // "Pistol" with "手枪" loaded is replaced and counted, while English "手枪" is left
                // alone. With nothing loaded, the count is 0.
                if (StrItemsA147.TryGetValue(item.Key, out str))
                {
                    //只有包含汉字的才写入
                    if (HasChinese(str))
                    {
                        //只有英文的才要汉化
                        if (!HasChinese(item.English))
                        {
                            // StrItemsF holds the same objects, so the list sees the new text. An
                            // item's place under the translated or untranslated filter is
                            // re-evaluated only when the filter next changes.
                            item.English = str;
                            count++;
                        }
                    }
                }
            }

            //窗体过滤器会因为StrItems值的变化而更新，所以无需主动更新

            //显示结果
            MessageBox.Show("替换完成！总计替换了：" + count.ToString() + "条记录！");
        }

        /// <summary>
        /// 选择七日杀游戏本体A15汉化文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttLTA15SeleFile_Click(object sender, EventArgs e)
        {
            #region 获取要合并的文件
            //设置选择的文件
            OFD.Filter = "语言文件|" + cboxSeleFile.SelectedItem.ToString();
            // Works like the A14.7 loader, except that the header must have nine fields and the
            // entries go to StrItemsA15.
            OFD.FileName = "";
            //选择一个要获取的文件
            if (OFD.ShowDialog() == DialogResult.OK)
            {
                //清空原缓存
                StrItemsA15.Clear();

                //读取文件
                using (CsvFileReader reader = new CsvFileReader(OFD.FileName))
                {
                    CsvRow row = new CsvRow();

                    //读取首行：是表头信息
                    if (!reader.ReadRow(row))
                    {
                        return;
                    }
                    if (row.Count != 9)
                    {
                        MessageBox.Show("请选择七日杀A15版本的语言文件！");
                        return;
                    }
                    // As in the A14.7 loader, the header row is stored as an entry too, so the
                    // reported count includes it.
                    StrItemsA15.Add(row[0], row[4]);

                    while (reader.ReadRow(row))
                    {
                        // A repeated key keeps the text of its last row.
                        StrItemsA15[row[0]] = row[4];
                    }
                }
                MessageBox.Show("已经加载" + StrItemsA15.Count.ToString() + "条记录！");
            }
            #endregion
        }

        /// <summary>
        /// 选择七日杀游戏本体A15汉化文件按钮替换当前所有未汉化文本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttLTA15TiHuan_Click(object sender, EventArgs e)
        {
            ///将当前所有未汉化的项目的English替换为StrItemsA15的文字
            ///同时更新StrItemsF
            ///同时更新计数器
            ///
            int count = 0;
            string str="";
            //先写回编辑框中的修改，再清空编辑框，以免下次点击时旧文本覆盖替换结果
            int index = -1;
            if (ItemHaveChange(out index))
            {
                WriteToLists(index);
            }
            ClearMessage();
            foreach (StrItem item in StrItems)
            {
                // Same rules as the A14.7 replace, reading from StrItemsA15. Running both fills,
                // on the second run, only items the first run left without a CJK ideograph in
                // English.
                if (StrItemsA15.TryGetValue(item.Key, out str))
                {
                    //只有包含汉字的才写入
                    if (HasChinese(str))
                    {
                        //只有英文的才要汉化
                        if (!HasChinese(item.English))
                        {
                            item.English = str;
                            count++;
                        }
                    }
                }
            }

            //窗体过滤器会因为StrItems值的变化而更新，所以无需主动更新

            //显示结果
            MessageBox.Show("替换完成！总计替换了：" + count.ToString() + "条记录！");
        }
        #endregion

        #region 工具区
        /// <summary>
        /// 清空列表项中的指定语言文本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttClearLang_Click(object sender, EventArgs e)
        {
            // At least one language must be checked; otherwise nothing changes.
            if(!ckboxEnglish.Checked
                && !ckboxFrench.Checked
                && !ckboxGerman.Checked
                && !ckboxKlingon.Checked
                && !ckboxSpanish.Checked)
            {
                MessageBox.Show("请选择要清空的语言！");
                return;
            }

            //清空会影响列表的选中项，必须主动清除以免发生错误
            ClearMessage();

            // ClearMessage ran first, so the boxes hold no item; otherwise their old texts would
            // be written back over the cleared fields at the next list click. Every item in
            // StrItems is changed, whatever the filter shows.
            foreach(StrItem item in StrItems)
            {
                if(ckboxEnglish.Checked)
                {
                    item.English = "";
                }
                if (ckboxFrench.Checked)
                {
                    item.French = "";
                }
                if (ckboxGerman.Checked)
                {
                    item.German = "";
                }
                if (ckboxKlingon.Checked)
                {
                    item.Klingon = "";
                }
                if (ckboxSpanish.Checked)
                {
                    item.Spanish = "";
                }
            }

            // The cleared texts exist only in memory until the save button writes the file.
            MessageBox.Show("清空完成！请手动保存文件！");

        }
        #endregion

        #region 更改内部字体功能
        /// <summary>
        /// 切换到支持中文的字体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttCFChinese_Click(object sender, EventArgs e)
        {
            string errstr = "";
            // ChangeFontToChinese returns success or failure and fills errstr with a reason on
            // failure, which is shown to the user. SetStatus never disables the font group, so
            // this works without a loaded file.
            if (Class.ChangeFont.ChangeFontToChinese(out errstr))
            {
                MessageBox.Show("修改字体成功！");
            }
            else
            {
                MessageBox.Show("修改字体失败！因为：\n" + errstr);
            }
        }

        /// <summary>
        /// 切换到游戏原始字体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttCFDefault_Click(object sender, EventArgs e)
        {
            string errstr = "";
            // The reverse of the Chinese font switch, with its result reported the same way.
            if (Class.ChangeFont.ChangeFontToDefault(out errstr))
            {
                MessageBox.Show("恢复字体成功！");
            }
            else
            {
                MessageBox.Show("恢复字体失败！因为：\n" + errstr);
            }
        }
        #endregion
    }
}
