namespace Telsavia.DXForm
{
    /// <summary>
    /// 质量度统计：显示一个任务的各星级关键词数量（文字由 UIManager.GenerateQualityStatisticalInfo 生成）。
    /// </summary>
    public class XtraFrmQualityStatistical : DevExpress.XtraEditors.XtraForm
    {
        #region UI窗体代码
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lAccount = new DevExpress.XtraEditors.LabelControl();
            this.lTask = new DevExpress.XtraEditors.LabelControl();
            this.lInfo = new DevExpress.XtraEditors.LabelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lAccount
            // 
            this.lAccount.Location = new System.Drawing.Point(20, 16);
            this.lAccount.Name = "lAccount";
            this.lAccount.Size = new System.Drawing.Size(220, 14);
            this.lAccount.TabIndex = 0;
            // 
            // lTask
            // 
            this.lTask.Location = new System.Drawing.Point(20, 38);
            this.lTask.Name = "lTask";
            this.lTask.Size = new System.Drawing.Size(220, 14);
            this.lTask.TabIndex = 1;
            // 
            // lInfo
            // 
            this.lInfo.Location = new System.Drawing.Point(20, 66);
            this.lInfo.Name = "lInfo";
            this.lInfo.Size = new System.Drawing.Size(220, 80);
            this.lInfo.TabIndex = 2;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(165, 156);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "确定";
            // 
            // XtraFrmQualityStatistical
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 192);
            this.Controls.Add(this.lAccount);
            this.Controls.Add(this.lTask);
            this.Controls.Add(this.lInfo);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFrmQualityStatistical";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "质量度统计";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lAccount;
        private DevExpress.XtraEditors.LabelControl lTask;
        private DevExpress.XtraEditors.LabelControl lInfo;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        #endregion

        public XtraFrmQualityStatistical(string strAccName, string strTaskName, string strInfo)
        {
            InitializeComponent();
            this.lAccount.Text = "账户名: " + strAccName;
            this.lTask.Text = "任务名: " + strTaskName;
            this.lInfo.Text = strInfo;
        }
    }
}
