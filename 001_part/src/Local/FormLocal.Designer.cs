namespace 七日杀工具集.Local
{
    partial class FormLocal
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLocal));
            this.panelTools = new System.Windows.Forms.Panel();
            this.buttSave = new System.Windows.Forms.Button();
            this.buttLoad = new System.Windows.Forms.Button();
            this.cboxSeleFile = new System.Windows.Forms.ComboBox();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.lvItems = new System.Windows.Forms.ListView();
            this.chNames = new System.Windows.Forms.ColumnHeader();
            this.panelFilter = new System.Windows.Forms.Panel();
            this.buttFilterDefault = new System.Windows.Forms.Button();
            this.ckboxEnNTCh = new System.Windows.Forms.CheckBox();
            this.ckboxEnTCh = new System.Windows.Forms.CheckBox();
            this.tboxFilter = new System.Windows.Forms.TextBox();
            this.labelFilter = new System.Windows.Forms.Label();
            this.panelLeftTools = new System.Windows.Forms.Panel();
            this.buttItemDel = new System.Windows.Forms.Button();
            this.buttItemAdd = new System.Windows.Forms.Button();
            this.panelEdit = new System.Windows.Forms.Panel();
            this.gboxChangeFont = new System.Windows.Forms.GroupBox();
            this.buttCFDefault = new System.Windows.Forms.Button();
            this.buttCFChinese = new System.Windows.Forms.Button();
            this.labelChangeFont = new System.Windows.Forms.Label();
            this.gboxClearLang = new System.Windows.Forms.GroupBox();
            this.buttClearLang = new System.Windows.Forms.Button();
            this.ckboxSpanish = new System.Windows.Forms.CheckBox();
            this.ckboxKlingon = new System.Windows.Forms.CheckBox();
            this.ckboxGerman = new System.Windows.Forms.CheckBox();
            this.ckboxFrench = new System.Windows.Forms.CheckBox();
            this.ckboxEnglish = new System.Windows.Forms.CheckBox();
            this.panelEditItem = new System.Windows.Forms.Panel();
            this.buttDingWei = new System.Windows.Forms.Button();
            this.buttCopyKey = new System.Windows.Forms.Button();
            this.buttClearSpanish = new System.Windows.Forms.Button();
            this.buttClearKlingon = new System.Windows.Forms.Button();
            this.buttClearGerman = new System.Windows.Forms.Button();
            this.buttClearFrench = new System.Windows.Forms.Button();
            this.buttClearEnglish = new System.Windows.Forms.Button();
            this.tboxESpanish = new System.Windows.Forms.TextBox();
            this.labelESpanish = new System.Windows.Forms.Label();
            this.tboxEKlingon = new System.Windows.Forms.TextBox();
            this.labelEKlingon = new System.Windows.Forms.Label();
            this.tboxEGerman = new System.Windows.Forms.TextBox();
            this.labelEGerman = new System.Windows.Forms.Label();
            this.tboxEFrench = new System.Windows.Forms.TextBox();
            this.labelEFrench = new System.Windows.Forms.Label();
            this.tboxEEnglish = new System.Windows.Forms.TextBox();
            this.labelEEnglish = new System.Windows.Forms.Label();
            this.tboxEChanges = new System.Windows.Forms.TextBox();
            this.labelEChanges = new System.Windows.Forms.Label();
            this.tboxEContext = new System.Windows.Forms.TextBox();
            this.labelEContext = new System.Windows.Forms.Label();
            this.tboxESource = new System.Windows.Forms.TextBox();
            this.labelESource = new System.Windows.Forms.Label();
            this.tboxEKey = new System.Windows.Forms.TextBox();
            this.labelEKey = new System.Windows.Forms.Label();
            this.panelETools = new System.Windows.Forms.Panel();
            this.buttLTA15TiHuan = new System.Windows.Forms.Button();
            this.buttLTA15SeleFile = new System.Windows.Forms.Button();
            this.buttLTA147TiHuan = new System.Windows.Forms.Button();
            this.buttLTA147SeleFile = new System.Windows.Forms.Button();
            this.OFD = new System.Windows.Forms.OpenFileDialog();
            this.panelTools.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.panelFilter.SuspendLayout();
            this.panelLeftTools.SuspendLayout();
            this.panelEdit.SuspendLayout();
            this.gboxChangeFont.SuspendLayout();
            this.gboxClearLang.SuspendLayout();
            this.panelEditItem.SuspendLayout();
            this.panelETools.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTools
            // 
            this.panelTools.Controls.Add(this.buttSave);
            this.panelTools.Controls.Add(this.buttLoad);
            this.panelTools.Controls.Add(this.cboxSeleFile);
            this.panelTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTools.Location = new System.Drawing.Point(0, 0);
            this.panelTools.Name = "panelTools";
            this.panelTools.Padding = new System.Windows.Forms.Padding(3);
            this.panelTools.Size = new System.Drawing.Size(847, 30);
            this.panelTools.TabIndex = 7;
            // 
            // buttSave
            // 
            this.buttSave.BackColor = System.Drawing.SystemColors.Control;
            this.buttSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttSave.Location = new System.Drawing.Point(290, 3);
            this.buttSave.Name = "buttSave";
            this.buttSave.Size = new System.Drawing.Size(75, 24);
            this.buttSave.TabIndex = 3;
            this.buttSave.TabStop = false;
            this.buttSave.Text = "保存";
            this.buttSave.UseVisualStyleBackColor = false;
            this.buttSave.Click += new System.EventHandler(this.buttSave_Click);
            // 
            // buttLoad
            // 
            this.buttLoad.BackColor = System.Drawing.Color.LightGreen;
            this.buttLoad.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttLoad.Location = new System.Drawing.Point(209, 3);
            this.buttLoad.Name = "buttLoad";
            this.buttLoad.Size = new System.Drawing.Size(75, 24);
            this.buttLoad.TabIndex = 2;
            this.buttLoad.TabStop = false;
            this.buttLoad.Text = "加载";
            this.buttLoad.UseVisualStyleBackColor = false;
            this.buttLoad.Click += new System.EventHandler(this.buttLoad_Click);
            // 
            // cboxSeleFile
            // 
            this.cboxSeleFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxSeleFile.FormattingEnabled = true;
            this.cboxSeleFile.Items.AddRange(new object[] {
            "Localization.txt",
            "Localization - Quest.txt"});
            this.cboxSeleFile.Location = new System.Drawing.Point(6, 5);
            this.cboxSeleFile.Name = "cboxSeleFile";
            this.cboxSeleFile.Size = new System.Drawing.Size(197, 20);
            this.cboxSeleFile.TabIndex = 0;
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.lvItems);
            this.panelLeft.Controls.Add(this.panelFilter);
            this.panelLeft.Controls.Add(this.panelLeftTools);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 30);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(352, 691);
            this.panelLeft.TabIndex = 8;
            // 
            // lvItems
            // 
            this.lvItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chNames});
            this.lvItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvItems.GridLines = true;
            this.lvItems.HideSelection = false;
            this.lvItems.Location = new System.Drawing.Point(0, 83);
            this.lvItems.MultiSelect = false;
            this.lvItems.Name = "lvItems";
            this.lvItems.ShowGroups = false;
            this.lvItems.Size = new System.Drawing.Size(352, 608);
            this.lvItems.TabIndex = 2;
            this.lvItems.UseCompatibleStateImageBehavior = false;
            this.lvItems.View = System.Windows.Forms.View.Details;
            this.lvItems.VirtualMode = true;
            this.lvItems.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvItems_RetrieveVirtualItem);
            this.lvItems.Click += new System.EventHandler(this.lvItems_Click);
            // 
            // chNames
            // 
            this.chNames.Text = "列表项";
            this.chNames.Width = 330;
            // 
            // panelFilter
            // 
            this.panelFilter.Controls.Add(this.buttFilterDefault);
            this.panelFilter.Controls.Add(this.ckboxEnNTCh);
            this.panelFilter.Controls.Add(this.ckboxEnTCh);
            this.panelFilter.Controls.Add(this.tboxFilter);
            this.panelFilter.Controls.Add(this.labelFilter);
            this.panelFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFilter.Location = new System.Drawing.Point(0, 28);
            this.panelFilter.Name = "panelFilter";
            this.panelFilter.Padding = new System.Windows.Forms.Padding(5);
            this.panelFilter.Size = new System.Drawing.Size(352, 55);
            this.panelFilter.TabIndex = 1;
            // 
            // buttFilterDefault
            // 
            this.buttFilterDefault.Location = new System.Drawing.Point(318, 29);
            this.buttFilterDefault.Name = "buttFilterDefault";
            this.buttFilterDefault.Size = new System.Drawing.Size(28, 23);
            this.buttFilterDefault.TabIndex = 4;
            this.buttFilterDefault.Text = "C";
            this.buttFilterDefault.UseVisualStyleBackColor = true;
            this.buttFilterDefault.Click += new System.EventHandler(this.buttFilterDefault_Click);
            // 
            // ckboxEnNTCh
            // 
            this.ckboxEnNTCh.AutoSize = true;
            this.ckboxEnNTCh.Checked = true;
            this.ckboxEnNTCh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckboxEnNTCh.Location = new System.Drawing.Point(124, 33);
            this.ckboxEnNTCh.Name = "ckboxEnNTCh";
            this.ckboxEnNTCh.Size = new System.Drawing.Size(60, 16);
            this.ckboxEnNTCh.TabIndex = 3;
            this.ckboxEnNTCh.Text = "未汉化";
            this.ckboxEnNTCh.UseVisualStyleBackColor = true;
            this.ckboxEnNTCh.CheckedChanged += new System.EventHandler(this.ckboxEnNTCh_CheckedChanged);
            // 
            // ckboxEnTCh
            // 
            this.ckboxEnTCh.AutoSize = true;
            this.ckboxEnTCh.Checked = true;
            this.ckboxEnTCh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckboxEnTCh.Location = new System.Drawing.Point(46, 33);
            this.ckboxEnTCh.Name = "ckboxEnTCh";
            this.ckboxEnTCh.Size = new System.Drawing.Size(72, 16);
            this.ckboxEnTCh.TabIndex = 2;
            this.ckboxEnTCh.Text = "已经汉化";
            this.ckboxEnTCh.UseVisualStyleBackColor = true;
            this.ckboxEnTCh.CheckedChanged += new System.EventHandler(this.ckboxEnTCh_CheckedChanged);
            // 
            // tboxFilter
            // 
            this.tboxFilter.Dock = System.Windows.Forms.DockStyle.Left;
            this.tboxFilter.Location = new System.Drawing.Point(46, 5);
            this.tboxFilter.Name = "tboxFilter";
            this.tboxFilter.Size = new System.Drawing.Size(304, 21);
            this.tboxFilter.TabIndex = 1;
            this.tboxFilter.TextChanged += new System.EventHandler(this.tboxFilter_TextChanged);
            // 
            // labelFilter
            // 
            this.labelFilter.AutoSize = true;
            this.labelFilter.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelFilter.Location = new System.Drawing.Point(5, 5);
            this.labelFilter.Name = "labelFilter";
            this.labelFilter.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.labelFilter.Size = new System.Drawing.Size(41, 17);
            this.labelFilter.TabIndex = 0;
            this.labelFilter.Text = "过滤：";
            // 
            // panelLeftTools
            // 
            this.panelLeftTools.Controls.Add(this.buttItemDel);
            this.panelLeftTools.Controls.Add(this.buttItemAdd);
            this.panelLeftTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLeftTools.Location = new System.Drawing.Point(0, 0);
            this.panelLeftTools.Name = "panelLeftTools";
            this.panelLeftTools.Padding = new System.Windows.Forms.Padding(3);
            this.panelLeftTools.Size = new System.Drawing.Size(352, 28);
            this.panelLeftTools.TabIndex = 0;
            // 
            // buttItemDel
            // 
            this.buttItemDel.BackColor = System.Drawing.Color.LightGray;
            this.buttItemDel.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttItemDel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttItemDel.Location = new System.Drawing.Point(53, 3);
            this.buttItemDel.Name = "buttItemDel";
            this.buttItemDel.Size = new System.Drawing.Size(50, 22);
            this.buttItemDel.TabIndex = 1;
            this.buttItemDel.Text = "删除";
            this.buttItemDel.UseVisualStyleBackColor = false;
            this.buttItemDel.Click += new System.EventHandler(this.buttItemDel_Click);
            // 
            // buttItemAdd
            // 
            this.buttItemAdd.BackColor = System.Drawing.Color.LightGreen;
            this.buttItemAdd.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttItemAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttItemAdd.Location = new System.Drawing.Point(3, 3);
            this.buttItemAdd.Name = "buttItemAdd";
            this.buttItemAdd.Size = new System.Drawing.Size(50, 22);
            this.buttItemAdd.TabIndex = 0;
            this.buttItemAdd.Text = "添加";
            this.buttItemAdd.UseVisualStyleBackColor = false;
            this.buttItemAdd.Click += new System.EventHandler(this.buttItemAdd_Click);
            // 
            // panelEdit
            // 
            this.panelEdit.Controls.Add(this.gboxChangeFont);
            this.panelEdit.Controls.Add(this.gboxClearLang);
            this.panelEdit.Controls.Add(this.panelEditItem);
            this.panelEdit.Controls.Add(this.panelETools);
            this.panelEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEdit.Location = new System.Drawing.Point(352, 30);
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Size = new System.Drawing.Size(495, 691);
            this.panelEdit.TabIndex = 9;
            // 
            // gboxChangeFont
            // 
            this.gboxChangeFont.Controls.Add(this.buttCFDefault);
            this.gboxChangeFont.Controls.Add(this.buttCFChinese);
            this.gboxChangeFont.Controls.Add(this.labelChangeFont);
            this.gboxChangeFont.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gboxChangeFont.Location = new System.Drawing.Point(0, 481);
            this.gboxChangeFont.Name = "gboxChangeFont";
            this.gboxChangeFont.Size = new System.Drawing.Size(495, 127);
            this.gboxChangeFont.TabIndex = 3;
            this.gboxChangeFont.TabStop = false;
            this.gboxChangeFont.Text = "更改游戏内部字体";
            // 
            // buttCFDefault
            // 
            this.buttCFDefault.Location = new System.Drawing.Point(128, 76);
            this.buttCFDefault.Name = "buttCFDefault";
            this.buttCFDefault.Size = new System.Drawing.Size(102, 23);
            this.buttCFDefault.TabIndex = 2;
            this.buttCFDefault.Text = "切换初始字体";
            this.buttCFDefault.UseVisualStyleBackColor = true;
            this.buttCFDefault.Click += new System.EventHandler(this.buttCFDefault_Click);
            // 
            // buttCFChinese
            // 
            this.buttCFChinese.Location = new System.Drawing.Point(20, 76);
            this.buttCFChinese.Name = "buttCFChinese";
            this.buttCFChinese.Size = new System.Drawing.Size(102, 23);
            this.buttCFChinese.TabIndex = 1;
            this.buttCFChinese.Text = "切换支持中文";
            this.buttCFChinese.UseVisualStyleBackColor = true;
            this.buttCFChinese.Click += new System.EventHandler(this.buttCFChinese_Click);
            // 
            // labelChangeFont
            // 
            this.labelChangeFont.AutoSize = true;
            this.labelChangeFont.Location = new System.Drawing.Point(16, 25);
            this.labelChangeFont.Name = "labelChangeFont";
            this.labelChangeFont.Size = new System.Drawing.Size(389, 36);
            this.labelChangeFont.TabIndex = 0;
            this.labelChangeFont.Text = "如果游戏内，你汉化的文字显示空白，请使用此功能；\r\n当然，如果改了字体后还不显示，那么就表示那里调用的字体是不同的，\r\n跟主菜单的字体一样。那样的话，暂时没找到方法更改字体。\r\n";
            // 
            // gboxClearLang
            // 
            this.gboxClearLang.Controls.Add(this.buttClearLang);
            this.gboxClearLang.Controls.Add(this.ckboxSpanish);
            this.gboxClearLang.Controls.Add(this.ckboxKlingon);
            this.gboxClearLang.Controls.Add(this.ckboxGerman);
            this.gboxClearLang.Controls.Add(this.ckboxFrench);
            this.gboxClearLang.Controls.Add(this.ckboxEnglish);
            this.gboxClearLang.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gboxClearLang.ForeColor = System.Drawing.Color.Red;
            this.gboxClearLang.Location = new System.Drawing.Point(0, 608);
            this.gboxClearLang.Name = "gboxClearLang";
            this.gboxClearLang.Size = new System.Drawing.Size(495, 83);
            this.gboxClearLang.TabIndex = 2;
            this.gboxClearLang.TabStop = false;
            this.gboxClearLang.Text = "清空所有列表项的语言文字";
            // 
            // buttClearLang
            // 
            this.buttClearLang.Location = new System.Drawing.Point(297, 42);
            this.buttClearLang.Name = "buttClearLang";
            this.buttClearLang.Size = new System.Drawing.Size(75, 23);
            this.buttClearLang.TabIndex = 11;
            this.buttClearLang.Text = "清空";
            this.buttClearLang.UseVisualStyleBackColor = true;
            this.buttClearLang.Click += new System.EventHandler(this.buttClearLang_Click);
            // 
            // ckboxSpanish
            // 
            this.ckboxSpanish.AutoSize = true;
            this.ckboxSpanish.Location = new System.Drawing.Point(154, 42);
            this.ckboxSpanish.Name = "ckboxSpanish";
            this.ckboxSpanish.Size = new System.Drawing.Size(126, 16);
            this.ckboxSpanish.TabIndex = 10;
            this.ckboxSpanish.Text = "西班牙语(Spanish)";
            this.ckboxSpanish.UseVisualStyleBackColor = true;
            // 
            // ckboxKlingon
            // 
            this.ckboxKlingon.AutoSize = true;
            this.ckboxKlingon.Location = new System.Drawing.Point(6, 42);
            this.ckboxKlingon.Name = "ckboxKlingon";
            this.ckboxKlingon.Size = new System.Drawing.Size(132, 16);
            this.ckboxKlingon.TabIndex = 9;
            this.ckboxKlingon.Text = "克林贡语(EKlingon)";
            this.ckboxKlingon.UseVisualStyleBackColor = true;
            // 
            // ckboxGerman
            // 
            this.ckboxGerman.AutoSize = true;
            this.ckboxGerman.Location = new System.Drawing.Point(297, 20);
            this.ckboxGerman.Name = "ckboxGerman";
            this.ckboxGerman.Size = new System.Drawing.Size(96, 16);
            this.ckboxGerman.TabIndex = 8;
            this.ckboxGerman.Text = "德语(German)";
            this.ckboxGerman.UseVisualStyleBackColor = true;
            // 
            // ckboxFrench
            // 
            this.ckboxFrench.AutoSize = true;
            this.ckboxFrench.Location = new System.Drawing.Point(154, 20);
            this.ckboxFrench.Name = "ckboxFrench";
            this.ckboxFrench.Size = new System.Drawing.Size(96, 16);
            this.ckboxFrench.TabIndex = 7;
            this.ckboxFrench.Text = "法语(French)";
            this.ckboxFrench.UseVisualStyleBackColor = true;
            // 
            // ckboxEnglish
            // 
            this.ckboxEnglish.AutoSize = true;
            this.ckboxEnglish.Location = new System.Drawing.Point(6, 20);
            this.ckboxEnglish.Name = "ckboxEnglish";
            this.ckboxEnglish.Size = new System.Drawing.Size(102, 16);
            this.ckboxEnglish.TabIndex = 6;
            this.ckboxEnglish.Text = "英语(English)";
            this.ckboxEnglish.UseVisualStyleBackColor = true;
            // 
            // panelEditItem
            // 
            this.panelEditItem.Controls.Add(this.buttDingWei);
            this.panelEditItem.Controls.Add(this.buttCopyKey);
            this.panelEditItem.Controls.Add(this.buttClearSpanish);
            this.panelEditItem.Controls.Add(this.buttClearKlingon);
            this.panelEditItem.Controls.Add(this.buttClearGerman);
            this.panelEditItem.Controls.Add(this.buttClearFrench);
            this.panelEditItem.Controls.Add(this.buttClearEnglish);
            this.panelEditItem.Controls.Add(this.tboxESpanish);
            this.panelEditItem.Controls.Add(this.labelESpanish);
            this.panelEditItem.Controls.Add(this.tboxEKlingon);
            this.panelEditItem.Controls.Add(this.labelEKlingon);
            this.panelEditItem.Controls.Add(this.tboxEGerman);
            this.panelEditItem.Controls.Add(this.labelEGerman);
            this.panelEditItem.Controls.Add(this.tboxEFrench);
            this.panelEditItem.Controls.Add(this.labelEFrench);
            this.panelEditItem.Controls.Add(this.tboxEEnglish);
            this.panelEditItem.Controls.Add(this.labelEEnglish);
            this.panelEditItem.Controls.Add(this.tboxEChanges);
            this.panelEditItem.Controls.Add(this.labelEChanges);
            this.panelEditItem.Controls.Add(this.tboxEContext);
            this.panelEditItem.Controls.Add(this.labelEContext);
            this.panelEditItem.Controls.Add(this.tboxESource);
            this.panelEditItem.Controls.Add(this.labelESource);
            this.panelEditItem.Controls.Add(this.tboxEKey);
            this.panelEditItem.Controls.Add(this.labelEKey);
            this.panelEditItem.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEditItem.Location = new System.Drawing.Point(0, 83);
            this.panelEditItem.Name = "panelEditItem";
            this.panelEditItem.Size = new System.Drawing.Size(495, 261);
            this.panelEditItem.TabIndex = 1;
            // 
            // buttDingWei
            // 
            this.buttDingWei.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttDingWei.Location = new System.Drawing.Point(412, 6);
            this.buttDingWei.Name = "buttDingWei";
            this.buttDingWei.Size = new System.Drawing.Size(47, 23);
            this.buttDingWei.TabIndex = 59;
            this.buttDingWei.Text = "定位";
            this.buttDingWei.UseVisualStyleBackColor = true;
            this.buttDingWei.Click += new System.EventHandler(this.buttDingWei_Click);
            // 
            // buttCopyKey
            // 
            this.buttCopyKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttCopyKey.Location = new System.Drawing.Point(383, 6);
            this.buttCopyKey.Name = "buttCopyKey";
            this.buttCopyKey.Size = new System.Drawing.Size(23, 23);
            this.buttCopyKey.TabIndex = 58;
            this.buttCopyKey.TabStop = false;
            this.buttCopyKey.Text = "复";
            this.buttCopyKey.UseVisualStyleBackColor = true;
            this.buttCopyKey.Click += new System.EventHandler(this.buttCopyKey_Click);
            // 
            // buttClearSpanish
            // 
            this.buttClearSpanish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttClearSpanish.Location = new System.Drawing.Point(383, 223);
            this.buttClearSpanish.Name = "buttClearSpanish";
            this.buttClearSpanish.Size = new System.Drawing.Size(23, 23);
            this.buttClearSpanish.TabIndex = 51;
            this.buttClearSpanish.TabStop = false;
            this.buttClearSpanish.Text = "清";
            this.buttClearSpanish.UseVisualStyleBackColor = true;
            this.buttClearSpanish.Click += new System.EventHandler(this.buttClearSpanish_Click);
            // 
            // buttClearKlingon
            // 
            this.buttClearKlingon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttClearKlingon.Location = new System.Drawing.Point(383, 194);
            this.buttClearKlingon.Name = "buttClearKlingon";
            this.buttClearKlingon.Size = new System.Drawing.Size(23, 23);
            this.buttClearKlingon.TabIndex = 48;
            this.buttClearKlingon.TabStop = false;
            this.buttClearKlingon.Text = "清";
            this.buttClearKlingon.UseVisualStyleBackColor = true;
            this.buttClearKlingon.Click += new System.EventHandler(this.buttClearKlingon_Click);
            // 
            // buttClearGerman
            // 
            this.buttClearGerman.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttClearGerman.Location = new System.Drawing.Point(383, 169);
            this.buttClearGerman.Name = "buttClearGerman";
            this.buttClearGerman.Size = new System.Drawing.Size(23, 23);
            this.buttClearGerman.TabIndex = 47;
            this.buttClearGerman.TabStop = false;
            this.buttClearGerman.Text = "清";
            this.buttClearGerman.UseVisualStyleBackColor = true;
            this.buttClearGerman.Click += new System.EventHandler(this.buttClearGerman_Click);
            // 
            // buttClearFrench
            // 
            this.buttClearFrench.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttClearFrench.Location = new System.Drawing.Point(383, 140);
            this.buttClearFrench.Name = "buttClearFrench";
            this.buttClearFrench.Size = new System.Drawing.Size(23, 23);
            this.buttClearFrench.TabIndex = 45;
            this.buttClearFrench.TabStop = false;
            this.buttClearFrench.Text = "清";
            this.buttClearFrench.UseVisualStyleBackColor = true;
            this.buttClearFrench.Click += new System.EventHandler(this.buttClearFrench_Click);
            // 
            // buttClearEnglish
            // 
            this.buttClearEnglish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttClearEnglish.Location = new System.Drawing.Point(383, 116);
            this.buttClearEnglish.Name = "buttClearEnglish";
            this.buttClearEnglish.Size = new System.Drawing.Size(23, 23);
            this.buttClearEnglish.TabIndex = 44;
            this.buttClearEnglish.TabStop = false;
            this.buttClearEnglish.Text = "清";
            this.buttClearEnglish.UseVisualStyleBackColor = true;
            this.buttClearEnglish.Click += new System.EventHandler(this.buttClearEnglish_Click);
            // 
            // tboxESpanish
            // 
            this.tboxESpanish.Location = new System.Drawing.Point(134, 223);
            this.tboxESpanish.Name = "tboxESpanish";
            this.tboxESpanish.Size = new System.Drawing.Size(243, 21);
            this.tboxESpanish.TabIndex = 57;
            this.tboxESpanish.DoubleClick += new System.EventHandler(this.tboxESpanish_DoubleClick);
            // 
            // labelESpanish
            // 
            this.labelESpanish.AutoSize = true;
            this.labelESpanish.Location = new System.Drawing.Point(11, 226);
            this.labelESpanish.Name = "labelESpanish";
            this.labelESpanish.Size = new System.Drawing.Size(119, 12);
            this.labelESpanish.TabIndex = 43;
            this.labelESpanish.Text = "西班牙语(Spanish)：";
            // 
            // tboxEKlingon
            // 
            this.tboxEKlingon.Location = new System.Drawing.Point(134, 196);
            this.tboxEKlingon.Name = "tboxEKlingon";
            this.tboxEKlingon.Size = new System.Drawing.Size(243, 21);
            this.tboxEKlingon.TabIndex = 56;
            this.tboxEKlingon.DoubleClick += new System.EventHandler(this.tboxEKlingon_DoubleClick);
            // 
            // labelEKlingon
            // 
            this.labelEKlingon.AutoSize = true;
            this.labelEKlingon.Location = new System.Drawing.Point(5, 199);
            this.labelEKlingon.Name = "labelEKlingon";
            this.labelEKlingon.Size = new System.Drawing.Size(125, 12);
            this.labelEKlingon.TabIndex = 42;
            this.labelEKlingon.Text = "克林贡语(EKlingon)：";
            // 
            // tboxEGerman
            // 
            this.tboxEGerman.Location = new System.Drawing.Point(134, 169);
            this.tboxEGerman.Name = "tboxEGerman";
            this.tboxEGerman.Size = new System.Drawing.Size(243, 21);
            this.tboxEGerman.TabIndex = 55;
            this.tboxEGerman.DoubleClick += new System.EventHandler(this.tboxEGerman_DoubleClick);
            // 
            // labelEGerman
            // 
            this.labelEGerman.AutoSize = true;
            this.labelEGerman.Location = new System.Drawing.Point(41, 172);
            this.labelEGerman.Name = "labelEGerman";
            this.labelEGerman.Size = new System.Drawing.Size(89, 12);
            this.labelEGerman.TabIndex = 41;
            this.labelEGerman.Text = "德语(German)：";
            // 
            // tboxEFrench
            // 
            this.tboxEFrench.Location = new System.Drawing.Point(134, 142);
            this.tboxEFrench.Name = "tboxEFrench";
            this.tboxEFrench.Size = new System.Drawing.Size(243, 21);
            this.tboxEFrench.TabIndex = 54;
            this.tboxEFrench.DoubleClick += new System.EventHandler(this.tboxEFrench_DoubleClick);
            // 
            // labelEFrench
            // 
            this.labelEFrench.AutoSize = true;
            this.labelEFrench.Location = new System.Drawing.Point(41, 145);
            this.labelEFrench.Name = "labelEFrench";
            this.labelEFrench.Size = new System.Drawing.Size(89, 12);
            this.labelEFrench.TabIndex = 40;
            this.labelEFrench.Text = "法语(French)：";
            // 
            // tboxEEnglish
            // 
            this.tboxEEnglish.Location = new System.Drawing.Point(134, 116);
            this.tboxEEnglish.Name = "tboxEEnglish";
            this.tboxEEnglish.Size = new System.Drawing.Size(243, 21);
            this.tboxEEnglish.TabIndex = 53;
            this.tboxEEnglish.DoubleClick += new System.EventHandler(this.tboxEEnglish_DoubleClick);
            // 
            // labelEEnglish
            // 
            this.labelEEnglish.AutoSize = true;
            this.labelEEnglish.Location = new System.Drawing.Point(35, 119);
            this.labelEEnglish.Name = "labelEEnglish";
            this.labelEEnglish.Size = new System.Drawing.Size(95, 12);
            this.labelEEnglish.TabIndex = 39;
            this.labelEEnglish.Text = "英语(English)：";
            // 
            // tboxEChanges
            // 
            this.tboxEChanges.Location = new System.Drawing.Point(134, 89);
            this.tboxEChanges.Name = "tboxEChanges";
            this.tboxEChanges.Size = new System.Drawing.Size(243, 21);
            this.tboxEChanges.TabIndex = 52;
            this.tboxEChanges.DoubleClick += new System.EventHandler(this.tboxEChanges_DoubleClick);
            // 
            // labelEChanges
            // 
            this.labelEChanges.AutoSize = true;
            this.labelEChanges.Location = new System.Drawing.Point(35, 92);
            this.labelEChanges.Name = "labelEChanges";
            this.labelEChanges.Size = new System.Drawing.Size(95, 12);
            this.labelEChanges.TabIndex = 38;
            this.labelEChanges.Text = "变化(Changes)：";
            // 
            // tboxEContext
            // 
            this.tboxEContext.Location = new System.Drawing.Point(134, 62);
            this.tboxEContext.Name = "tboxEContext";
            this.tboxEContext.Size = new System.Drawing.Size(243, 21);
            this.tboxEContext.TabIndex = 50;
            this.tboxEContext.DoubleClick += new System.EventHandler(this.tboxEContext_DoubleClick);
            // 
            // labelEContext
            // 
            this.labelEContext.AutoSize = true;
            this.labelEContext.Location = new System.Drawing.Point(35, 65);
            this.labelEContext.Name = "labelEContext";
            this.labelEContext.Size = new System.Drawing.Size(95, 12);
            this.labelEContext.TabIndex = 37;
            this.labelEContext.Text = "描述(Context)：";
            // 
            // tboxESource
            // 
            this.tboxESource.Location = new System.Drawing.Point(134, 35);
            this.tboxESource.Name = "tboxESource";
            this.tboxESource.Size = new System.Drawing.Size(243, 21);
            this.tboxESource.TabIndex = 49;
            this.tboxESource.DoubleClick += new System.EventHandler(this.tboxESource_DoubleClick);
            // 
            // labelESource
            // 
            this.labelESource.AutoSize = true;
            this.labelESource.Location = new System.Drawing.Point(53, 38);
            this.labelESource.Name = "labelESource";
            this.labelESource.Size = new System.Drawing.Size(77, 12);
            this.labelESource.TabIndex = 36;
            this.labelESource.Text = "源(Source)：";
            // 
            // tboxEKey
            // 
            this.tboxEKey.Location = new System.Drawing.Point(134, 8);
            this.tboxEKey.Name = "tboxEKey";
            this.tboxEKey.ReadOnly = true;
            this.tboxEKey.Size = new System.Drawing.Size(243, 21);
            this.tboxEKey.TabIndex = 46;
            // 
            // labelEKey
            // 
            this.labelEKey.AutoSize = true;
            this.labelEKey.Location = new System.Drawing.Point(59, 11);
            this.labelEKey.Name = "labelEKey";
            this.labelEKey.Size = new System.Drawing.Size(71, 12);
            this.labelEKey.TabIndex = 35;
            this.labelEKey.Text = "名称(Key)：";
            // 
            // panelETools
            // 
            this.panelETools.Controls.Add(this.buttLTA15TiHuan);
            this.panelETools.Controls.Add(this.buttLTA15SeleFile);
            this.panelETools.Controls.Add(this.buttLTA147TiHuan);
            this.panelETools.Controls.Add(this.buttLTA147SeleFile);
            this.panelETools.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelETools.Location = new System.Drawing.Point(0, 0);
            this.panelETools.Name = "panelETools";
            this.panelETools.Size = new System.Drawing.Size(495, 83);
            this.panelETools.TabIndex = 0;
            // 
            // buttLTA15TiHuan
            // 
            this.buttLTA15TiHuan.Location = new System.Drawing.Point(152, 31);
            this.buttLTA15TiHuan.Name = "buttLTA15TiHuan";
            this.buttLTA15TiHuan.Size = new System.Drawing.Size(141, 23);
            this.buttLTA15TiHuan.TabIndex = 14;
            this.buttLTA15TiHuan.TabStop = false;
            this.buttLTA15TiHuan.Text = "替换同名未汉化字段";
            this.buttLTA15TiHuan.UseVisualStyleBackColor = true;
            this.buttLTA15TiHuan.Click += new System.EventHandler(this.buttLTA15TiHuan_Click);
            // 
            // buttLTA15SeleFile
            // 
            this.buttLTA15SeleFile.Location = new System.Drawing.Point(3, 31);
            this.buttLTA15SeleFile.Name = "buttLTA15SeleFile";
            this.buttLTA15SeleFile.Size = new System.Drawing.Size(141, 23);
            this.buttLTA15SeleFile.TabIndex = 13;
            this.buttLTA15SeleFile.TabStop = false;
            this.buttLTA15SeleFile.Text = "加载A15汉化文件";
            this.buttLTA15SeleFile.UseVisualStyleBackColor = true;
            this.buttLTA15SeleFile.Click += new System.EventHandler(this.buttLTA15SeleFile_Click);
            // 
            // buttLTA147TiHuan
            // 
            this.buttLTA147TiHuan.Location = new System.Drawing.Point(152, 3);
            this.buttLTA147TiHuan.Name = "buttLTA147TiHuan";
            this.buttLTA147TiHuan.Size = new System.Drawing.Size(141, 23);
            this.buttLTA147TiHuan.TabIndex = 12;
            this.buttLTA147TiHuan.TabStop = false;
            this.buttLTA147TiHuan.Text = "替换同名未汉化字段";
            this.buttLTA147TiHuan.UseVisualStyleBackColor = true;
            this.buttLTA147TiHuan.Click += new System.EventHandler(this.buttLTA147TiHuan_Click);
            // 
            // buttLTA147SeleFile
            // 
            this.buttLTA147SeleFile.Location = new System.Drawing.Point(3, 3);
            this.buttLTA147SeleFile.Name = "buttLTA147SeleFile";
            this.buttLTA147SeleFile.Size = new System.Drawing.Size(141, 23);
            this.buttLTA147SeleFile.TabIndex = 11;
            this.buttLTA147SeleFile.TabStop = false;
            this.buttLTA147SeleFile.Text = "加载A14.7汉化文件";
            this.buttLTA147SeleFile.UseVisualStyleBackColor = true;
            this.buttLTA147SeleFile.Click += new System.EventHandler(this.buttLTA147SeleFile_Click);
            // 
            // FormLocal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(847, 721);
            this.Controls.Add(this.panelEdit);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelTools);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormLocal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "文本汉化工具";
            this.Load += new System.EventHandler(this.FormLocal_Load);
            this.Shown += new System.EventHandler(this.FormLocal_Shown);
            this.panelTools.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            this.panelFilter.ResumeLayout(false);
            this.panelFilter.PerformLayout();
            this.panelLeftTools.ResumeLayout(false);
            this.panelEdit.ResumeLayout(false);
            this.gboxChangeFont.ResumeLayout(false);
            this.gboxChangeFont.PerformLayout();
            this.gboxClearLang.ResumeLayout(false);
            this.gboxClearLang.PerformLayout();
            this.panelEditItem.ResumeLayout(false);
            this.panelEditItem.PerformLayout();
            this.panelETools.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTools;
        private System.Windows.Forms.ComboBox cboxSeleFile;
        private System.Windows.Forms.Button buttSave;
        private System.Windows.Forms.Button buttLoad;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelLeftTools;
        private System.Windows.Forms.Button buttItemDel;
        private System.Windows.Forms.Button buttItemAdd;
        private System.Windows.Forms.Panel panelFilter;
        private System.Windows.Forms.TextBox tboxFilter;
        private System.Windows.Forms.Label labelFilter;
        private System.Windows.Forms.ListView lvItems;
        private System.Windows.Forms.ColumnHeader chNames;
        private System.Windows.Forms.Panel panelEdit;
        private System.Windows.Forms.Panel panelEditItem;
        private System.Windows.Forms.Panel panelETools;
        private System.Windows.Forms.Button buttDingWei;
        private System.Windows.Forms.Button buttCopyKey;
        private System.Windows.Forms.Button buttClearSpanish;
        private System.Windows.Forms.Button buttClearKlingon;
        private System.Windows.Forms.Button buttClearGerman;
        private System.Windows.Forms.Button buttClearFrench;
        private System.Windows.Forms.Button buttClearEnglish;
        private System.Windows.Forms.TextBox tboxESpanish;
        private System.Windows.Forms.Label labelESpanish;
        private System.Windows.Forms.TextBox tboxEKlingon;
        private System.Windows.Forms.Label labelEKlingon;
        private System.Windows.Forms.TextBox tboxEGerman;
        private System.Windows.Forms.Label labelEGerman;
        private System.Windows.Forms.TextBox tboxEFrench;
        private System.Windows.Forms.Label labelEFrench;
        private System.Windows.Forms.TextBox tboxEEnglish;
        private System.Windows.Forms.Label labelEEnglish;
        private System.Windows.Forms.TextBox tboxEChanges;
        private System.Windows.Forms.Label labelEChanges;
        private System.Windows.Forms.TextBox tboxEContext;
        private System.Windows.Forms.Label labelEContext;
        private System.Windows.Forms.TextBox tboxESource;
        private System.Windows.Forms.Label labelESource;
        private System.Windows.Forms.TextBox tboxEKey;
        private System.Windows.Forms.Label labelEKey;
        private System.Windows.Forms.CheckBox ckboxEnNTCh;
        private System.Windows.Forms.CheckBox ckboxEnTCh;
        private System.Windows.Forms.Button buttFilterDefault;
        private System.Windows.Forms.OpenFileDialog OFD;
        private System.Windows.Forms.Button buttLTA15TiHuan;
        private System.Windows.Forms.Button buttLTA15SeleFile;
        private System.Windows.Forms.Button buttLTA147TiHuan;
        private System.Windows.Forms.Button buttLTA147SeleFile;
        private System.Windows.Forms.GroupBox gboxClearLang;
        private System.Windows.Forms.Button buttClearLang;
        private System.Windows.Forms.CheckBox ckboxSpanish;
        private System.Windows.Forms.CheckBox ckboxKlingon;
        private System.Windows.Forms.CheckBox ckboxGerman;
        private System.Windows.Forms.CheckBox ckboxFrench;
        private System.Windows.Forms.CheckBox ckboxEnglish;
        private System.Windows.Forms.GroupBox gboxChangeFont;
        private System.Windows.Forms.Button buttCFDefault;
        private System.Windows.Forms.Button buttCFChinese;
        private System.Windows.Forms.Label labelChangeFont;
    }
}
