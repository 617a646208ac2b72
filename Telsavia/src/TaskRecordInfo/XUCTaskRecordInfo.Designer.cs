namespace Telsavia.TaskRecordInfo
{
    partial class XUCTaskRecordInfo
    {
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
            this.lbTaskLogInfo = new DevExpress.XtraEditors.ListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.lbTaskLogInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // lbTaskLogInfo
            // 
            this.lbTaskLogInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTaskLogInfo.Location = new System.Drawing.Point(0, 0);
            this.lbTaskLogInfo.Name = "lbTaskLogInfo";
            this.lbTaskLogInfo.Size = new System.Drawing.Size(346, 250);
            this.lbTaskLogInfo.TabIndex = 0;
            this.lbTaskLogInfo.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.lbTaskLogInfo_DrawItem);
            // 
            // XUCTaskRecordInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbTaskLogInfo);
            this.Name = "XUCTaskRecordInfo";
            this.Size = new System.Drawing.Size(346, 250);
            ((System.ComponentModel.ISupportInitialize)(this.lbTaskLogInfo)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.ListBoxControl lbTaskLogInfo;
    }
}
