namespace 七日杀工具集.Stack
{
    partial class FormStacknumber
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.panelTools = new System.Windows.Forms.Panel();
            this.buttSave = new System.Windows.Forms.Button();
            this.buttLoad = new System.Windows.Forms.Button();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.lvList = new System.Windows.Forms.ListView();
            this.chID = new System.Windows.Forms.ColumnHeader();
            this.chIDName = new System.Windows.Forms.ColumnHeader();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chStack = new System.Windows.Forms.ColumnHeader();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelStackEdit = new System.Windows.Forms.Panel();
            this.labelEDStack = new System.Windows.Forms.Label();
            this.numEDStack = new System.Windows.Forms.NumericUpDown();
            this.tboxESStack = new System.Windows.Forms.TextBox();
            this.labelESStack = new System.Windows.Forms.Label();
            this.labelENameTip = new System.Windows.Forms.Label();
            this.tboxEName = new System.Windows.Forms.TextBox();
            this.labelEName = new System.Windows.Forms.Label();
            this.tboxEIDName = new System.Windows.Forms.TextBox();
            this.labelEIDName = new System.Windows.Forms.Label();
            this.tboxEID = new System.Windows.Forms.TextBox();
            this.labelEID = new System.Windows.Forms.Label();
            this.panelFilter = new System.Windows.Forms.Panel();
            this.ckboxHaveStack = new System.Windows.Forms.CheckBox();
            this.buttFilterClear = new System.Windows.Forms.Button();
            this.ckboxBlocks = new System.Windows.Forms.CheckBox();
            this.ckboxItems = new System.Windows.Forms.CheckBox();
            this.tboxFilter = new System.Windows.Forms.TextBox();
            this.cboxFilter = new System.Windows.Forms.ComboBox();
            this.labelFilter = new System.Windows.Forms.Label();
            this.tboxEType = new System.Windows.Forms.TextBox();
            this.labelEType = new System.Windows.Forms.Label();
            this.panelLoadTool = new System.Windows.Forms.Panel();
            this.buttLTItems = new System.Windows.Forms.Button();
            this.buttLTBlocks = new System.Windows.Forms.Button();
            this.panelTools.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panelStackEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEDStack)).BeginInit();
            this.panelFilter.SuspendLayout();
            this.panelLoadTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTools
            // 
            this.panelTools.Controls.Add(this.buttSave);
            this.panelTools.Controls.Add(this.buttLoad);
            this.panelTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTools.Location = new System.Drawing.Point(0, 0);
            this.panelTools.Name = "panelTools";
            this.panelTools.Size = new System.Drawing.Size(1313, 31);
            this.panelTools.TabIndex = 0;
            // 
            // buttSave
            // 
            this.buttSave.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttSave.Location = new System.Drawing.Point(75, 0);
            this.buttSave.Name = "buttSave";
            this.buttSave.Size = new System.Drawing.Size(75, 31);
            this.buttSave.TabIndex = 1;
            this.buttSave.Text = "保存";
            this.buttSave.UseVisualStyleBackColor = true;
            this.buttSave.Click += new System.EventHandler(this.buttSave_Click);
            // 
            // buttLoad
            // 
            this.buttLoad.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttLoad.Location = new System.Drawing.Point(0, 0);
            this.buttLoad.Name = "buttLoad";
            this.buttLoad.Size = new System.Drawing.Size(75, 31);
            this.buttLoad.TabIndex = 0;
            this.buttLoad.Text = "加载数据";
            this.buttLoad.UseVisualStyleBackColor = true;
            this.buttLoad.Click += new System.EventHandler(this.buttLoad_Click);
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.lvList);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 31);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(727, 771);
            this.panelLeft.TabIndex = 1;
            // 
            // lvList
            // 
            this.lvList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chID,
            this.chIDName,
            this.chName,
            this.chStack});
            this.lvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvList.GridLines = true;
            this.lvList.HideSelection = false;
            this.lvList.Location = new System.Drawing.Point(0, 0);
            this.lvList.MultiSelect = false;
            this.lvList.Name = "lvList";
            this.lvList.Size = new System.Drawing.Size(727, 771);
            this.lvList.TabIndex = 0;
            this.lvList.UseCompatibleStateImageBehavior = false;
            this.lvList.View = System.Windows.Forms.View.Details;
            this.lvList.VirtualMode = true;
            this.lvList.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvList_RetrieveVirtualItem);
            this.lvList.Click += new System.EventHandler(this.lvList_Click);
            // 
            // chID
            // 
            this.chID.Text = "ID";
            // 
            // chIDName
            // 
            this.chIDName.Text = "ID名称";
            this.chIDName.Width = 280;
            // 
            // chName
            // 
            this.chName.Text = "名称";
            this.chName.Width = 280;
            // 
            // chStack
            // 
            this.chStack.Text = "叠加数";
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.panelLoadTool);
            this.panelMain.Controls.Add(this.panelStackEdit);
            this.panelMain.Controls.Add(this.panelFilter);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(727, 31);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(586, 771);
            this.panelMain.TabIndex = 2;
            // 
            // panelStackEdit
            // 
            this.panelStackEdit.Controls.Add(this.tboxEType);
            this.panelStackEdit.Controls.Add(this.labelEType);
            this.panelStackEdit.Controls.Add(this.labelEDStack);
            this.panelStackEdit.Controls.Add(this.numEDStack);
            this.panelStackEdit.Controls.Add(this.tboxESStack);
            this.panelStackEdit.Controls.Add(this.labelESStack);
            this.panelStackEdit.Controls.Add(this.labelENameTip);
            this.panelStackEdit.Controls.Add(this.tboxEName);
            this.panelStackEdit.Controls.Add(this.labelEName);
            this.panelStackEdit.Controls.Add(this.tboxEIDName);
            this.panelStackEdit.Controls.Add(this.labelEIDName);
            this.panelStackEdit.Controls.Add(this.tboxEID);
            this.panelStackEdit.Controls.Add(this.labelEID);
            this.panelStackEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelStackEdit.Location = new System.Drawing.Point(0, 58);
            this.panelStackEdit.Name = "panelStackEdit";
            this.panelStackEdit.Size = new System.Drawing.Size(586, 143);
            this.panelStackEdit.TabIndex = 1;
            // 
            // labelEDStack
            // 
            this.labelEDStack.AutoSize = true;
            this.labelEDStack.Location = new System.Drawing.Point(367, 91);
            this.labelEDStack.Name = "labelEDStack";
            this.labelEDStack.Size = new System.Drawing.Size(77, 12);
            this.labelEDStack.TabIndex = 10;
            this.labelEDStack.Text = "修改叠加数：";
            // 
            // numEDStack
            // 
            this.numEDStack.Location = new System.Drawing.Point(451, 85);
            this.numEDStack.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numEDStack.Name = "numEDStack";
            this.numEDStack.Size = new System.Drawing.Size(101, 21);
            this.numEDStack.TabIndex = 9;
            this.numEDStack.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numEDStack.Leave += new System.EventHandler(this.numEDStack_Leave);
            // 
            // tboxESStack
            // 
            this.tboxESStack.Location = new System.Drawing.Point(452, 44);
            this.tboxESStack.Name = "tboxESStack";
            this.tboxESStack.ReadOnly = true;
            this.tboxESStack.Size = new System.Drawing.Size(100, 21);
            this.tboxESStack.TabIndex = 8;
            // 
            // labelESStack
            // 
            this.labelESStack.AutoSize = true;
            this.labelESStack.Location = new System.Drawing.Point(367, 48);
            this.labelESStack.Name = "labelESStack";
            this.labelESStack.Size = new System.Drawing.Size(77, 12);
            this.labelESStack.TabIndex = 7;
            this.labelESStack.Text = "原始叠加数：";
            // 
            // labelENameTip
            // 
            this.labelENameTip.AutoSize = true;
            this.labelENameTip.Location = new System.Drawing.Point(72, 106);
            this.labelENameTip.Name = "labelENameTip";
            this.labelENameTip.Size = new System.Drawing.Size(173, 12);
            this.labelENameTip.TabIndex = 6;
            this.labelENameTip.Text = "如果游戏有汉化，此处显示中文";
            // 
            // tboxEName
            // 
            this.tboxEName.Location = new System.Drawing.Point(74, 82);
            this.tboxEName.Name = "tboxEName";
            this.tboxEName.ReadOnly = true;
            this.tboxEName.Size = new System.Drawing.Size(235, 21);
            this.tboxEName.TabIndex = 5;
            // 
            // labelEName
            // 
            this.labelEName.AutoSize = true;
            this.labelEName.Location = new System.Drawing.Point(25, 85);
            this.labelEName.Name = "labelEName";
            this.labelEName.Size = new System.Drawing.Size(41, 12);
            this.labelEName.TabIndex = 4;
            this.labelEName.Text = "名称：";
            // 
            // tboxEIDName
            // 
            this.tboxEIDName.Location = new System.Drawing.Point(74, 44);
            this.tboxEIDName.Name = "tboxEIDName";
            this.tboxEIDName.ReadOnly = true;
            this.tboxEIDName.Size = new System.Drawing.Size(235, 21);
            this.tboxEIDName.TabIndex = 3;
            // 
            // labelEIDName
            // 
            this.labelEIDName.AutoSize = true;
            this.labelEIDName.Location = new System.Drawing.Point(13, 48);
            this.labelEIDName.Name = "labelEIDName";
            this.labelEIDName.Size = new System.Drawing.Size(53, 12);
            this.labelEIDName.TabIndex = 2;
            this.labelEIDName.Text = "ID名称：";
            // 
            // tboxEID
            // 
            this.tboxEID.Location = new System.Drawing.Point(74, 10);
            this.tboxEID.Name = "tboxEID";
            this.tboxEID.ReadOnly = true;
            this.tboxEID.Size = new System.Drawing.Size(100, 21);
            this.tboxEID.TabIndex = 1;
            // 
            // labelEID
            // 
            this.labelEID.AutoSize = true;
            this.labelEID.Location = new System.Drawing.Point(37, 14);
            this.labelEID.Name = "labelEID";
            this.labelEID.Size = new System.Drawing.Size(29, 12);
            this.labelEID.TabIndex = 0;
            this.labelEID.Text = "ID：";
            // 
            // panelFilter
            // 
            this.panelFilter.Controls.Add(this.ckboxHaveStack);
            this.panelFilter.Controls.Add(this.buttFilterClear);
            this.panelFilter.Controls.Add(this.ckboxBlocks);
            this.panelFilter.Controls.Add(this.ckboxItems);
            this.panelFilter.Controls.Add(this.tboxFilter);
            this.panelFilter.Controls.Add(this.cboxFilter);
            this.panelFilter.Controls.Add(this.labelFilter);
            this.panelFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFilter.Location = new System.Drawing.Point(0, 0);
            this.panelFilter.Name = "panelFilter";
            this.panelFilter.Size = new System.Drawing.Size(586, 58);
            this.panelFilter.TabIndex = 0;
            // 
            // ckboxHaveStack
            // 
            this.ckboxHaveStack.AutoSize = true;
            this.ckboxHaveStack.Checked = true;
            this.ckboxHaveStack.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckboxHaveStack.Location = new System.Drawing.Point(214, 32);
            this.ckboxHaveStack.Name = "ckboxHaveStack";
            this.ckboxHaveStack.Size = new System.Drawing.Size(96, 16);
            this.ckboxHaveStack.TabIndex = 6;
            this.ckboxHaveStack.Text = "具有叠加属性";
            this.ckboxHaveStack.UseVisualStyleBackColor = true;
            this.ckboxHaveStack.CheckedChanged += new System.EventHandler(this.ckboxHaveStack_CheckedChanged);
            // 
            // buttFilterClear
            // 
            this.buttFilterClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttFilterClear.Location = new System.Drawing.Point(452, 28);
            this.buttFilterClear.Name = "buttFilterClear";
            this.buttFilterClear.Size = new System.Drawing.Size(23, 23);
            this.buttFilterClear.TabIndex = 5;
            this.buttFilterClear.Text = "C";
            this.buttFilterClear.UseVisualStyleBackColor = true;
            this.buttFilterClear.Click += new System.EventHandler(this.buttFilterClear_Click);
            // 
            // ckboxBlocks
            // 
            this.ckboxBlocks.AutoSize = true;
            this.ckboxBlocks.Checked = true;
            this.ckboxBlocks.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckboxBlocks.Location = new System.Drawing.Point(136, 32);
            this.ckboxBlocks.Name = "ckboxBlocks";
            this.ckboxBlocks.Size = new System.Drawing.Size(72, 16);
            this.ckboxBlocks.TabIndex = 4;
            this.ckboxBlocks.Text = "所有方块";
            this.ckboxBlocks.UseVisualStyleBackColor = true;
            this.ckboxBlocks.CheckedChanged += new System.EventHandler(this.ckboxBlocks_CheckedChanged);
            // 
            // ckboxItems
            // 
            this.ckboxItems.AutoSize = true;
            this.ckboxItems.Checked = true;
            this.ckboxItems.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckboxItems.Location = new System.Drawing.Point(58, 32);
            this.ckboxItems.Name = "ckboxItems";
            this.ckboxItems.Size = new System.Drawing.Size(72, 16);
            this.ckboxItems.TabIndex = 3;
            this.ckboxItems.Text = "所有物品";
            this.ckboxItems.UseVisualStyleBackColor = true;
            this.ckboxItems.CheckedChanged += new System.EventHandler(this.ckboxItems_CheckedChanged);
            // 
            // tboxFilter
            // 
            this.tboxFilter.Location = new System.Drawing.Point(209, 6);
            this.tboxFilter.Name = "tboxFilter";
            this.tboxFilter.Size = new System.Drawing.Size(266, 21);
            this.tboxFilter.TabIndex = 2;
            this.tboxFilter.TextChanged += new System.EventHandler(this.tboxFilter_TextChanged);
            // 
            // cboxFilter
            // 
            this.cboxFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxFilter.FormattingEnabled = true;
            this.cboxFilter.Items.AddRange(new object[] {
            "名称",
            "(ID)编号",
            "(ID)名称"});
            this.cboxFilter.Location = new System.Drawing.Point(58, 6);
            this.cboxFilter.Name = "cboxFilter";
            this.cboxFilter.Size = new System.Drawing.Size(145, 20);
            this.cboxFilter.TabIndex = 1;
            // 
            // labelFilter
            // 
            this.labelFilter.AutoSize = true;
            this.labelFilter.Location = new System.Drawing.Point(11, 10);
            this.labelFilter.Name = "labelFilter";
            this.labelFilter.Size = new System.Drawing.Size(41, 12);
            this.labelFilter.TabIndex = 0;
            this.labelFilter.Text = "过滤：";
            // 
            // tboxEType
            // 
            this.tboxEType.Location = new System.Drawing.Point(235, 10);
            this.tboxEType.Name = "tboxEType";
            this.tboxEType.ReadOnly = true;
            this.tboxEType.Size = new System.Drawing.Size(75, 21);
            this.tboxEType.TabIndex = 12;
            // 
            // labelEType
            // 
            this.labelEType.AutoSize = true;
            this.labelEType.Location = new System.Drawing.Point(188, 13);
            this.labelEType.Name = "labelEType";
            this.labelEType.Size = new System.Drawing.Size(41, 12);
            this.labelEType.TabIndex = 11;
            this.labelEType.Text = "类型：";
            // 
            // panelLoadTool
            // 
            this.panelLoadTool.Controls.Add(this.buttLTBlocks);
            this.panelLoadTool.Controls.Add(this.buttLTItems);
            this.panelLoadTool.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelLoadTool.Location = new System.Drawing.Point(0, 671);
            this.panelLoadTool.Name = "panelLoadTool";
            this.panelLoadTool.Size = new System.Drawing.Size(586, 100);
            this.panelLoadTool.TabIndex = 2;
            // 
            // buttLTItems
            // 
            this.buttLTItems.Location = new System.Drawing.Point(136, 36);
            this.buttLTItems.Name = "buttLTItems";
            this.buttLTItems.Size = new System.Drawing.Size(362, 23);
            this.buttLTItems.TabIndex = 0;
            this.buttLTItems.Text = "选择以前的Items.xml文件替换本文件里面的叠加数";
            this.buttLTItems.UseVisualStyleBackColor = true;
            this.buttLTItems.Click += new System.EventHandler(this.buttLTItems_Click);
            // 
            // buttLTBlocks
            // 
            this.buttLTBlocks.Location = new System.Drawing.Point(136, 65);
            this.buttLTBlocks.Name = "buttLTBlocks";
            this.buttLTBlocks.Size = new System.Drawing.Size(362, 23);
            this.buttLTBlocks.TabIndex = 1;
            this.buttLTBlocks.Text = "选择以前的Blocks.xml文件替换本文件里面的叠加数";
            this.buttLTBlocks.UseVisualStyleBackColor = true;
            this.buttLTBlocks.Click += new System.EventHandler(this.buttLTBlocks_Click);
            // 
            // FormStacknumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1313, 802);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelTools);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStacknumber";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "物品叠加设置工具";
            this.Load += new System.EventHandler(this.FormStacknumber_Load);
            this.Shown += new System.EventHandler(this.FormStacknumber_Shown);
            this.panelTools.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelStackEdit.ResumeLayout(false);
            this.panelStackEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEDStack)).EndInit();
            this.panelFilter.ResumeLayout(false);
            this.panelFilter.PerformLayout();
            this.panelLoadTool.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTools;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.ListView lvList;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelStackEdit;
        private System.Windows.Forms.Panel panelFilter;
        private System.Windows.Forms.Button buttFilterClear;
        private System.Windows.Forms.CheckBox ckboxBlocks;
        private System.Windows.Forms.CheckBox ckboxItems;
        private System.Windows.Forms.TextBox tboxFilter;
        private System.Windows.Forms.ComboBox cboxFilter;
        private System.Windows.Forms.Label labelFilter;
        private System.Windows.Forms.TextBox tboxEName;
        private System.Windows.Forms.Label labelEName;
        private System.Windows.Forms.TextBox tboxEIDName;
        private System.Windows.Forms.Label labelEIDName;
        private System.Windows.Forms.TextBox tboxEID;
        private System.Windows.Forms.Label labelEID;
        private System.Windows.Forms.TextBox tboxESStack;
        private System.Windows.Forms.Label labelESStack;
        private System.Windows.Forms.Label labelENameTip;
        private System.Windows.Forms.Label labelEDStack;
        private System.Windows.Forms.NumericUpDown numEDStack;
        private System.Windows.Forms.CheckBox ckboxHaveStack;
        private System.Windows.Forms.ColumnHeader chID;
        private System.Windows.Forms.ColumnHeader chIDName;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chStack;
        private System.Windows.Forms.Button buttSave;
        private System.Windows.Forms.Button buttLoad;
        private System.Windows.Forms.TextBox tboxEType;
        private System.Windows.Forms.Label labelEType;
        private System.Windows.Forms.Panel panelLoadTool;
        private System.Windows.Forms.Button buttLTBlocks;
        private System.Windows.Forms.Button buttLTItems;
    }
}
