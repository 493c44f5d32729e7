namespace 七日杀工具集.Local
{
    partial class FormItemEdit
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
            this.tboxEdit = new System.Windows.Forms.TextBox();
            this.buttOK = new System.Windows.Forms.Button();
            this.buttCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tboxEdit
            // 
            this.tboxEdit.Location = new System.Drawing.Point(12, 12);
            this.tboxEdit.Multiline = true;
            this.tboxEdit.Name = "tboxEdit";
            this.tboxEdit.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tboxEdit.Size = new System.Drawing.Size(560, 300);
            this.tboxEdit.TabIndex = 0;
            // 
            // buttOK
            // 
            this.buttOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttOK.Location = new System.Drawing.Point(416, 322);
            this.buttOK.Name = "buttOK";
            this.buttOK.Size = new System.Drawing.Size(75, 23);
            this.buttOK.TabIndex = 1;
            this.buttOK.Text = "确定";
            this.buttOK.UseVisualStyleBackColor = true;
            // 
            // buttCancel
            // 
            this.buttCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttCancel.Location = new System.Drawing.Point(497, 322);
            this.buttCancel.Name = "buttCancel";
            this.buttCancel.Size = new System.Drawing.Size(75, 23);
            this.buttCancel.TabIndex = 2;
            this.buttCancel.Text = "取消";
            this.buttCancel.UseVisualStyleBackColor = true;
            // 
            // FormItemEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttCancel;
            this.ClientSize = new System.Drawing.Size(584, 357);
            this.Controls.Add(this.buttCancel);
            this.Controls.Add(this.buttOK);
            this.Controls.Add(this.tboxEdit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormItemEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "编辑文本";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tboxEdit;
        private System.Windows.Forms.Button buttOK;
        private System.Windows.Forms.Button buttCancel;
    }
}
