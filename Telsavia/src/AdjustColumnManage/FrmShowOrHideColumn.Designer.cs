namespace Telsavia.AdjustColumnManage
{
    partial class FrmShowOrHideColumn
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
            this.labForShowColumn = new System.Windows.Forms.Label();
            this.labForHideColumn = new System.Windows.Forms.Label();
            this.lbShowColumns = new System.Windows.Forms.ListBox();
            this.lbHideColumns = new System.Windows.Forms.ListBox();
            this.btnShowToHide = new System.Windows.Forms.Button();
            this.btnHideToShow = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labForShowColumn
            // 
            this.labForShowColumn.AutoSize = true;
            this.labForShowColumn.Location = new System.Drawing.Point(61, 19);
            this.labForShowColumn.Name = "labForShowColumn";
            this.labForShowColumn.Size = new System.Drawing.Size(41, 12);
            this.labForShowColumn.TabIndex = 0;
            this.labForShowColumn.Text = "显示列";
            // 
            // labForHideColumn
            // 
            this.labForHideColumn.AutoSize = true;
            this.labForHideColumn.Location = new System.Drawing.Point(283, 19);
            this.labForHideColumn.Name = "labForHideColumn";
            this.labForHideColumn.Size = new System.Drawing.Size(41, 12);
            this.labForHideColumn.TabIndex = 0;
            this.labForHideColumn.Text = "隐藏列";
            // 
            // lbShowColumns
            // 
            this.lbShowColumns.FormattingEnabled = true;
            this.lbShowColumns.ItemHeight = 12;
            this.lbShowColumns.Location = new System.Drawing.Point(29, 44);
            this.lbShowColumns.Name = "lbShowColumns";
            this.lbShowColumns.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbShowColumns.Size = new System.Drawing.Size(120, 256);
            this.lbShowColumns.TabIndex = 1;
            // 
            // lbHideColumns
            // 
            this.lbHideColumns.FormattingEnabled = true;
            this.lbHideColumns.ItemHeight = 12;
            this.lbHideColumns.Location = new System.Drawing.Point(247, 44);
            this.lbHideColumns.Name = "lbHideColumns";
            this.lbHideColumns.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbHideColumns.Size = new System.Drawing.Size(120, 256);
            this.lbHideColumns.TabIndex = 1;
            // 
            // btnShowToHide
            // 
            this.btnShowToHide.Location = new System.Drawing.Point(168, 97);
            this.btnShowToHide.Name = "btnShowToHide";
            this.btnShowToHide.Size = new System.Drawing.Size(55, 18);
            this.btnShowToHide.TabIndex = 2;
            this.btnShowToHide.Text = "=>";
            this.btnShowToHide.UseVisualStyleBackColor = true;
            this.btnShowToHide.Click += new System.EventHandler(this.btnShowToHide_Click);
            // 
            // btnHideToShow
            // 
            this.btnHideToShow.Location = new System.Drawing.Point(168, 147);
            this.btnHideToShow.Name = "btnHideToShow";
            this.btnHideToShow.Size = new System.Drawing.Size(55, 18);
            this.btnHideToShow.TabIndex = 2;
            this.btnHideToShow.Text = "<=";
            this.btnHideToShow.UseVisualStyleBackColor = true;
            this.btnHideToShow.Click += new System.EventHandler(this.btnHideToShow_Click);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(168, 192);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(55, 20);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(168, 235);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(55, 20);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FrmShowOrHideColumn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 334);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnHideToShow);
            this.Controls.Add(this.btnShowToHide);
            this.Controls.Add(this.lbHideColumns);
            this.Controls.Add(this.lbShowColumns);
            this.Controls.Add(this.labForHideColumn);
            this.Controls.Add(this.labForShowColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmShowOrHideColumn";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "调整列";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmShowOrHideColumn_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView _dataGridView;
        private System.Windows.Forms.Label labForShowColumn;
        private System.Windows.Forms.Label labForHideColumn;
        private System.Windows.Forms.ListBox lbShowColumns;
        private System.Windows.Forms.ListBox lbHideColumns;
        private System.Windows.Forms.Button btnShowToHide;
        private System.Windows.Forms.Button btnHideToShow;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
