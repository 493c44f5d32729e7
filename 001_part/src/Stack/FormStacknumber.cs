/*
 * Loads the stack sizes of game items and blocks through StackAction, shows them in a virtual
 * list, and lets the user edit one entry, copy numbers from an older xml file, and write
 * everything back. StackItems holds every loaded entry, and StackItemsF is the filtered copy that
 * the list rows index into. When the form is shown, both xml files are checked and the form is
 * locked to state 1. Loading unlocks the filter, edit and batch panels as state 2, and a
 * successful save returns to state 1. Before any refilter, row click or save, CheckAndSaveItem
 * writes the pending edit back into StackItems.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace 七日杀工具集.Stack
{
    public partial class FormStacknumber : Form
    {
        public FormStacknumber()
        {
            InitializeComponent();
        }

        #region 参数
            /// <summary>
            /// Full list returned by StackAction. Edits and batch copies change its entries in
            /// place, and the save button passes it to SaveStackItems.
            /// </summary>
            private List<StackItem> StackItems = null;
            /// <summary>
            /// Filtered copy rebuilt by ShowData. Row indexes of the virtual list point into this
            /// list, so lvList.VirtualListSize must equal its Count.
            /// </summary>
            private List<StackItem> StackItemsF = null;
        #endregion

        #region 页面加载代码

            private void FormStacknumber_Load(object sender, EventArgs e)
            {
                // With full-row selection, a click on any column selects the row, so lvList_Click
                // always sees a selected index for it.
                lvList.FullRowSelect = true;
            }

            private void FormStacknumber_Shown(object sender, EventArgs e)
            {
                string msg = "";
                // If items.xml or blocks.xml is missing under GlobalInfo.PathConfig, the reason is
                // shown and the form is closed.
                if (!this.CheckFile(out msg))
                {
                    System.Windows.Forms.MessageBox.Show(msg);
                    this.Close();
                }

                // Filter mode starts at index 0, which is "名称". ShowData maps indexes 0, 1 and 2
                // to Name, ID and IDName.
                if (cboxFilter.Items.Count > 0)
                {
                    cboxFilter.SelectedIndex = 0;
                }
                else
                {
                    cboxFilter.SelectedIndex = -1;
                }

                // State 1 allows only loading; nothing can be filtered, edited or copied until
                // data exists.
                this.SetStatus(1);
            }


            /// <summary>
            /// Returns true only when both files exist. items.xml is checked first, so when both
            /// are missing the message names items.xml. Any exception becomes false with the
            /// exception's message.
            /// </summary>
            private bool CheckFile(out string Msg)
            {
                Msg = "";
                FileInfo DataInfo = null;
                try
                {
                    DataInfo = new FileInfo(GlobalInfo.PathConfig + "\\items.xml");
                    if (!DataInfo.Exists)
                    {
                        Msg = "找不到items.xml文件！";
                        return false;
                    }
                    DataInfo = new FileInfo(GlobalInfo.PathConfig + "\\blocks.xml");
                    if (!DataInfo.Exists)
                    {
                        Msg = "找不到blocks.xml文件！";
                        return false;
                    }
                    return true;
                }
                catch (Exception ee)
                {
                    Msg = ee.Message;
                    return false;
                }
            }

        #endregion 

        #region 数据加载处理

            /// <summary>
            /// 加载数据StackItems
            /// </summary>
            private void LoadData()
            {
                // Replaces any earlier list. ShowData stops early when this is null.
                this.StackItems = StackAction.LoadStackItems();
                
            }

            /// <summary>
            /// 处理数据并显示
            /// </summary>
            private void ShowData()
            {
                // The pending edit is stored first because ClearMessage below empties the detail
                // boxes; without this step a changed number would be lost whenever a filter
                // changes.
                this.CheckAndSaveItem();
                if (this.StackItems == null)
                {
                    return;
                }
                else
                {
                    // ToList makes a new list of the same entry objects. Removals here leave
                    // StackItems whole, while an edit to an entry is visible through both lists.
                    StackItemsF = this.StackItems.ToList();
                    
                    // When "具有叠加属性" is checked, entries whose StackNum text is exactly "0" are
                    // dropped; any other text stays.
                    if(ckboxHaveStack.Checked)
                    {
                        // Matches are gathered with ToList before removal because a List cannot be
                        // changed while it is being enumerated.
                        var tItems = StackItemsF.Where(S => S.StackNum == "0").ToList();
                        foreach (var tempItem in tItems)
                        {
                            StackItemsF.Remove(tempItem);
                        }
                    }

                    // Blocks or items are removed when their box is unchecked; with both boxes
                    // unchecked the list ends up empty.
                    if(!ckboxBlocks.Checked)
                    {
                        var tItems = StackItemsF.Where(S => S.Stacktype == StackType.Block).ToList();
                        foreach (var tempItem in tItems)
                        {
                            StackItemsF.Remove(tempItem);
                        }
                    }

                    if (!ckboxItems.Checked)
                    {
                        var tItems = StackItemsF.Where(S => S.Stacktype == StackType.Item).ToList();
                        foreach (var tempItem in tItems)
                        {
                            StackItemsF.Remove(tempItem);
                        }
                    }

                    // Case-insensitive substring match; entries that do not contain the text are
                    // removed. For example, "wood" under mode 0 keeps an entry named "Wood Frame".
                    // Blank or whitespace-only text skips this step.
                    if (!string.IsNullOrWhiteSpace(tboxFilter.Text))
                    {
                        if (cboxFilter.SelectedIndex == 0)
                        {
                            var tItems = StackItemsF.Where(S => !S.Name.ToLower().Contains(tboxFilter.Text.ToLower())).ToList();
                            foreach (var tempItem in tItems)
                            {
                                StackItemsF.Remove(tempItem);
                            }
                        }
                        else if (cboxFilter.SelectedIndex == 1)
                        {
                            var tItems = StackItemsF.Where(S => !S.ID.ToLower().Contains(tboxFilter.Text.ToLower())).ToList();
                            foreach (var tempItem in tItems)
                            {
                                StackItemsF.Remove(tempItem);
                            }
                        }
                        else if (cboxFilter.SelectedIndex == 2)
                        {
                            var tItems = StackItemsF.Where(S => !S.IDName.ToLower().Contains(tboxFilter.Text.ToLower())).ToList();
                            foreach (var tempItem in tItems)
                            {
                                StackItemsF.Remove(tempItem);
                            }
                        }
                    }


                    // The list requests rows through RetrieveVirtualItem only for indexes below
                    // this count.
                    lvList.VirtualListSize = StackItemsF.Count;
                
                    // The details are cleared because the selected row index may now point at a
                    // different entry.
                    this.ClearMessage();
                    lvList.Refresh();
                }
            }
            /*详细的数据信息显示相关*/
            private void ClearMessage()
            {
                /*清除所有记录的详细信息*/
                tboxEID.Clear();
                tboxEType.Clear();
                tboxEIDName.Clear();
                tboxEName.Clear();
                tboxESStack.Clear();
                // Zero lies within the 0 to 1000000 range the designer gives this box.
                numEDStack.Value = 0;
            }

            /// <summary>
            /// 将详细信息中修改的叠加数保存到数据中
            /// </summary>
            private void CheckAndSaveItem()
            {
                // An empty ID box means no entry is shown, so there is nothing to write back.
                if (!string.IsNullOrWhiteSpace(tboxEID.Text))
                {
                    /*检查是否修改数据*/
                    if (numEDStack.Value.ToString() != tboxESStack.Text)
                    {
                        // Writes the edited number back to the entry in StackItems whose ID and
                        // type match the shown ones, since items and blocks number their ids
                        // separately. It only writes when the number differs from the
                        // original stack text. For example, original "64" with the box set to 128
                        // stores "128"; original "64" with the box at 64 writes nothing.
                        this.StackItems.Where(S => S.ID == tboxEID.Text && S.Stacktype.ToString() == tboxEType.Text).ToList()[0].StackNum = numEDStack.Value.ToString();
                    }
                }
            }

        #endregion

        #region 状态设置

            /// <summary>
            /// 1 is the locked state used before loading and after saving; any other value unlocks
            /// the panels and saving.
            /// </summary>
            private void SetStatus(int state)
            {
                if (state == 1)
                {
                    buttLoad.Enabled = true;
                    buttSave.Enabled = false;

                    panelFilter.Enabled = false;
                    panelStackEdit.Enabled = false;
                    panelLoadTool.Enabled = false;

                }
                else
                {
                    buttLoad.Enabled = false;
                    buttSave.Enabled = true;

                    panelFilter.Enabled = true;
                    panelStackEdit.Enabled = true;
                    panelLoadTool.Enabled = true;

                }
            }

        #endregion

        #region 界面操作

            #region 工具栏相关

                // 加载数据
                private void buttLoad_Click(object sender, EventArgs e)
                {
                    // The size is zeroed first so the list asks for no rows from the old filtered
                    // list while new data is loaded.
                    lvList.VirtualListSize = 0;
                    this.LoadData();
                    this.ShowData();
                    this.SetStatus(2);
                }

                //保存数据到文件
                private void buttSave_Click(object sender, EventArgs e)
                {
                    // Stores the number still in the edit box, so it is part of what gets saved.
                    this.CheckAndSaveItem();
                    string msg = "";
                    // On success the form goes back to state 1 and the in-memory lists are emptied
                    // below.
                    if (StackAction.SaveStackItems(StackItems, out msg))
                    {
                        MessageBox.Show("保存成功！");
                        SetStatus(1);
                    }
                    else
                    {
                        MessageBox.Show("保存失败！因为：\n" + msg);
                        // The data and edits are kept, so the save can be tried again.
                        return;
                    }
                    // The lists are emptied after a successful save. The list shows nothing until
                    // data is loaded again.
                    ClearMessage();
                    lvList.VirtualListSize = 0;
                    StackItems.Clear();
                    StackItemsF.Clear();
                }
            #endregion

            #region 物品列表控件

                /// <summary>
                /// 加载数据呈现给用户查看
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
                private void lvList_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
                {
                    // Rows are built on demand from StackItemsF in column order ID, ID名称, 名称, 叠加数.
                    // e.ItemIndex stays below VirtualListSize, which ShowData keeps equal to the
                    // filtered count.
                    e.Item = new ListViewItem(new string[]{
                        StackItemsF[e.ItemIndex].ID,
                        StackItemsF[e.ItemIndex].IDName,
                        StackItemsF[e.ItemIndex].Name,
                        StackItemsF[e.ItemIndex].StackNum
                    });
                }

                /// <summary>
                /// 点击选择列表项，显示详细数据
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
                private void lvList_Click(object sender, EventArgs e)
                {
                    // Stores the edit for the previously shown entry before the boxes take on the
                    // clicked one.
                    this.CheckAndSaveItem();
                    if (lvList.SelectedIndices.Count > 0)
                    {
                        var SelectedOne = StackItemsF[lvList.SelectedIndices[0]];
                        // An entry with stack "0" gets a disabled box holding 0, so its value
                        // matches the original text and is never written back.
                        if (SelectedOne.StackNum == "0")
                        {
                            numEDStack.Enabled = false;
                        }
                        else
                        {
                            numEDStack.Enabled = true;
                        }
                        tboxEID.Text = SelectedOne.ID;
                        tboxEIDName.Text = SelectedOne.IDName;
                        tboxEName.Text = SelectedOne.Name;
                        tboxESStack.Text = SelectedOne.StackNum;
                        // CheckAndSaveItem compares this type text with Stacktype.ToString() to
                        // find the entry again.
                        tboxEType.Text = SelectedOne.Stacktype.ToString();

                        // Set after tboxESStack so that both boxes hold the same number and no
                        // edit is pending until the user changes it; for example, "64" converts to
                        // 64.
                        this.numEDStack.Value = Convert.ToDecimal(SelectedOne.StackNum);
                    }
                }

            #endregion

            #region 过滤栏相关

                private void tboxFilter_TextChanged(object sender, EventArgs e)
                {
                    // Each keystroke filters again, starting from the full list.
                    this.ShowData();
                }

                private void buttFilterClear_Click(object sender, EventArgs e)
                {
                    // Each change that alters a value fires its own handler, so the list may be
                    // filtered up to four times here.
                    tboxFilter.Clear();
                    ckboxHaveStack.Checked = true;
                    ckboxBlocks.Checked = true;
                    ckboxItems.Checked = true;
                }

                private void ckboxItems_CheckedChanged(object sender, EventArgs e)
                {
                    ShowData();
                }

                private void ckboxBlocks_CheckedChanged(object sender, EventArgs e)
                {
                    ShowData();
                }

                private void ckboxHaveStack_CheckedChanged(object sender, EventArgs e)
                {
                    ShowData();
                }

                

            #endregion

            #region 叠加设置相关
                /*当数字框失去焦点，改变显示数据*/
                private void numEDStack_Leave(object sender, EventArgs e)
                {
                    // Stores the edit as soon as focus leaves the box, and Refresh redraws the
                    // rows so the 叠加数 column shows the new number.
                    this.CheckAndSaveItem();
                    this.lvList.Refresh();
                }

            #endregion

            #region 批量操作工具

                /// <summary>
                /// 加载旧的Items.xml文件，替换本文件里面的叠加数
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
                private void buttLTItems_Click(object sender, EventArgs e)
                {
                    try
                    {
                        // Nothing can be replaced before data has been loaded.
                        if (StackItems == null || !(StackItems.Count > 0))
                        {
                            MessageBox.Show("请先加载要修改的数据！");
                            return;
                        }

                        OpenFileDialog OpDialog = new OpenFileDialog();
                        OpDialog.Filter = "Items.xml|items.xml";
                        if (OpDialog.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                        string stackstr = "";
                        // Maps IDName to stack text from the chosen file; entries are matched by
                        // IDName, not by numeric ID.
                        Dictionary<string, string> StacknumTemp = StackAction.LoadStackNum(StackType.Item, OpDialog.FileName);

                        if (MessageBox.Show("数据加载完成，是否替换？", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return;
                        }

                        // Only item-type entries whose IDName is in the map are changed. For
                        // example, an item at "64" with map value "128" becomes "128", while
                        // blocks and unmatched items keep their numbers.
                        foreach (var item in StackItems)
                        {
                            if (item.Stacktype != StackType.Item)
                            {
                                continue;
                            }
                            else if (StacknumTemp.TryGetValue(item.IDName, out stackstr))
                            {
                                if (item.StackNum != stackstr)
                                {
                                    item.StackNum = stackstr;
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                continue;
                            }
                        }

                        // The list is filtered and drawn again so that it shows the copied numbers.
                        this.ShowData();
                        MessageBox.Show("替换完成！请手动保存！");
                    }
                    catch (Exception m)
                    {
                        // Errors from the dialog, from reading the file or from the replace loop
                        // are shown as a message, and StackItems keeps whatever was changed before
                        // the error.
                        MessageBox.Show(m.Message);
                    }
                }

                /// <summary>
                /// 加载旧的blocks.xml文件，替换本文件里面的叠加数
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
                private void buttLTBlocks_Click(object sender, EventArgs e)
                {
                    // Same steps as the item handler, but only block-type entries are matched
                    // against the chosen blocks.xml.
                    if (StackItems == null || !(StackItems.Count > 0))
                    {
                        MessageBox.Show("请先加载要修改的数据！");
                        return;
                    }

                    OpenFileDialog OpDialog = new OpenFileDialog();
                    OpDialog.Filter = "Blocks.xml|blocks.xml";
                    if (OpDialog.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    string stackstr = "";
                    Dictionary<string, string> StacknumTemp = StackAction.LoadStackNum(StackType.Block, OpDialog.FileName);

                    if (MessageBox.Show("数据加载完成，是否替换？", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }

                    // For example, a block at "0" with map value "500" becomes "500"; afterwards
                    // it passes the "具有叠加属性" filter and can be edited.
                    foreach (var item in StackItems)
                    {
                        if (item.Stacktype != StackType.Block)
                        {
                            continue;
                        }
                        else if (StacknumTemp.TryGetValue(item.IDName, out stackstr))
                        {
                            if (item.StackNum != stackstr)
                            {
                                item.StackNum = stackstr;
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else
                        {
                            continue;
                        }
                    }

                    // ShowData writes any pending detail edit after the copy, so for that one
                    // entry the edited number replaces the copied one.
                    this.ShowData();
                    // The copied numbers live only in memory until 保存 is pressed.
                    MessageBox.Show("替换完成！请手动保存！");
                }
            #endregion

        #endregion      

    }
}
