namespace 七日杀工具集
{
    partial class FormMain
    {
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Panel panelMain;

        private System.Windows.Forms.Button buttFormLocal;
        private System.Windows.Forms.Button buttEnTCh;
        private System.Windows.Forms.Button buttBBDefault;
        private System.Windows.Forms.Button buttBBSet;
        private System.Windows.Forms.Button buttChTDefault;
        private System.Windows.Forms.Button buttStacknumber;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.GroupBox gboxApply;
        private System.Windows.Forms.GroupBox gboxTools;
        private System.Windows.Forms.Panel panelDefault;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.panelMain = new System.Windows.Forms.Panel();
            this.gboxApply = new System.Windows.Forms.GroupBox();
            this.button6 = new System.Windows.Forms.Button();
            this.buttBBSet = new System.Windows.Forms.Button();
            this.buttEnTCh = new System.Windows.Forms.Button();
            this.gboxTools = new System.Windows.Forms.GroupBox();
            this.buttStacknumber = new System.Windows.Forms.Button();
            this.buttFormLocal = new System.Windows.Forms.Button();
            this.panelDefault = new System.Windows.Forms.Panel();
            this.button7 = new System.Windows.Forms.Button();
            this.buttBBDefault = new System.Windows.Forms.Button();
            this.buttChTDefault = new System.Windows.Forms.Button();
            this.panelTop.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.gboxApply.SuspendLayout();
            this.gboxTools.SuspendLayout();
            this.panelDefault.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.labelTitle);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Padding = new System.Windows.Forms.Padding(6);
            this.panelTop.Size = new System.Drawing.Size(323, 68);
            this.panelTop.TabIndex = 0;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitle.Font = new System.Drawing.Font("微软雅黑", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTitle.ForeColor = System.Drawing.Color.Red;
            this.labelTitle.Location = new System.Drawing.Point(6, 6);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(316, 46);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "七日杀-A15_B104";
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.gboxApply);
            this.panelMain.Controls.Add(this.panelDefault);
            this.panelMain.Controls.Add(this.gboxTools);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 68);
            this.panelMain.Name = "panelMain";
            this.panelMain.Padding = new System.Windows.Forms.Padding(6);
            this.panelMain.Size = new System.Drawing.Size(323, 656);
            this.panelMain.TabIndex = 1;
            // 
            // gboxApply
            // 
            this.gboxApply.Controls.Add(this.button6);
            this.gboxApply.Controls.Add(this.buttBBSet);
            this.gboxApply.Controls.Add(this.buttEnTCh);
            this.gboxApply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gboxApply.Location = new System.Drawing.Point(6, 122);
            this.gboxApply.Name = "gboxApply";
            this.gboxApply.Size = new System.Drawing.Size(311, 400);
            this.gboxApply.TabIndex = 2;
            this.gboxApply.TabStop = false;
            this.gboxApply.Text = "软件自带配置";
            // 
            // button6
            // 
            this.button6.Dock = System.Windows.Forms.DockStyle.Top;
            this.button6.Location = new System.Drawing.Point(3, 97);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(305, 40);
            this.button6.TabIndex = 23;
            this.button6.Text = "应用叠加配置";
            this.button6.UseVisualStyleBackColor = true;
            // 
            // buttBBSet
            // 
            this.buttBBSet.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttBBSet.Location = new System.Drawing.Point(3, 57);
            this.buttBBSet.Name = "buttBBSet";
            this.buttBBSet.Size = new System.Drawing.Size(305, 40);
            this.buttBBSet.TabIndex = 22;
            this.buttBBSet.Text = "应用112格背包";
            this.buttBBSet.UseVisualStyleBackColor = true;
            this.buttBBSet.Click += new System.EventHandler(this.buttBBSet_Click);
            // 
            // buttEnTCh
            // 
            this.buttEnTCh.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttEnTCh.Location = new System.Drawing.Point(3, 17);
            this.buttEnTCh.Name = "buttEnTCh";
            this.buttEnTCh.Size = new System.Drawing.Size(305, 40);
            this.buttEnTCh.TabIndex = 21;
            this.buttEnTCh.Text = "应用游戏汉化";
            this.buttEnTCh.UseVisualStyleBackColor = true;
            this.buttEnTCh.Click += new System.EventHandler(this.buttEnTCh_Click);
            // 
            // gboxTools
            // 
            this.gboxTools.Controls.Add(this.buttStacknumber);
            this.gboxTools.Controls.Add(this.buttFormLocal);
            this.gboxTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.gboxTools.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gboxTools.Location = new System.Drawing.Point(6, 6);
            this.gboxTools.Name = "gboxTools";
            this.gboxTools.Size = new System.Drawing.Size(311, 116);
            this.gboxTools.TabIndex = 1;
            this.gboxTools.TabStop = false;
            this.gboxTools.Text = "工具：";
            // 
            // buttStacknumber
            // 
            this.buttStacknumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttStacknumber.Location = new System.Drawing.Point(3, 62);
            this.buttStacknumber.Name = "buttStacknumber";
            this.buttStacknumber.Size = new System.Drawing.Size(305, 40);
            this.buttStacknumber.TabIndex = 12;
            this.buttStacknumber.Text = "物品叠加修改工具";
            this.buttStacknumber.UseVisualStyleBackColor = true;
            this.buttStacknumber.Click += new System.EventHandler(this.buttStacknumber_Click);
            // 
            // buttFormLocal
            // 
            this.buttFormLocal.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttFormLocal.Location = new System.Drawing.Point(3, 22);
            this.buttFormLocal.Name = "buttFormLocal";
            this.buttFormLocal.Size = new System.Drawing.Size(305, 40);
            this.buttFormLocal.TabIndex = 11;
            this.buttFormLocal.Text = "语言文件编辑工具";
            this.buttFormLocal.UseVisualStyleBackColor = true;
            this.buttFormLocal.Click += new System.EventHandler(this.buttFormLocal_Click);
            // 
            // panelDefault
            // 
            this.panelDefault.Controls.Add(this.button7);
            this.panelDefault.Controls.Add(this.buttBBDefault);
            this.panelDefault.Controls.Add(this.buttChTDefault);
            this.panelDefault.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDefault.Location = new System.Drawing.Point(6, 522);
            this.panelDefault.Name = "panelDefault";
            this.panelDefault.Size = new System.Drawing.Size(311, 128);
            this.panelDefault.TabIndex = 3;
            // 
            // button7
            // 
            this.button7.Dock = System.Windows.Forms.DockStyle.Top;
            this.button7.Location = new System.Drawing.Point(0, 80);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(311, 40);
            this.button7.TabIndex = 33;
            this.button7.TabStop = false;
            this.button7.Text = "恢复叠加配置";
            this.button7.UseVisualStyleBackColor = true;
            // 
            // buttBBDefault
            // 
            this.buttBBDefault.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttBBDefault.Location = new System.Drawing.Point(0, 40);
            this.buttBBDefault.Name = "buttBBDefault";
            this.buttBBDefault.Size = new System.Drawing.Size(311, 40);
            this.buttBBDefault.TabIndex = 32;
            this.buttBBDefault.TabStop = false;
            this.buttBBDefault.Text = "恢复初始背包";
            this.buttBBDefault.UseVisualStyleBackColor = true;
            this.buttBBDefault.Click += new System.EventHandler(this.buttBBDefault_Click);
            // 
            // buttChTDefault
            // 
            this.buttChTDefault.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttChTDefault.Location = new System.Drawing.Point(0, 0);
            this.buttChTDefault.Name = "buttChTDefault";
            this.buttChTDefault.Size = new System.Drawing.Size(311, 40);
            this.buttChTDefault.TabIndex = 31;
            this.buttChTDefault.TabStop = false;
            this.buttChTDefault.Text = "恢复语言文件";
            this.buttChTDefault.UseVisualStyleBackColor = true;
            this.buttChTDefault.Click += new System.EventHandler(this.buttChTDefault_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(323, 724);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "七日杀工具集";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelMain.ResumeLayout(false);
            this.gboxApply.ResumeLayout(false);
            this.gboxTools.ResumeLayout(false);
            this.panelDefault.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
