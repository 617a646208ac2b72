namespace Telsavia.GroupHtml
{
    partial class XtraFrmGrouphtml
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XtraFrmGrouphtml));
            this.chkStatr = new DevExpress.XtraEditors.CheckEdit();
            this.radioPolicy = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtHtml = new DevExpress.XtraEditors.MemoEdit();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnCanael = new DevExpress.XtraEditors.SimpleButton();
            this.btnSurce = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.chkStatr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioPolicy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHtml.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // chkStatr
            // 
            this.chkStatr.Location = new System.Drawing.Point(26, 21);
            this.chkStatr.Name = "chkStatr";
            this.chkStatr.Properties.Caption = "启用集团网址";
            this.chkStatr.Size = new System.Drawing.Size(115, 19);
            this.chkStatr.TabIndex = 7;
            this.chkStatr.CheckedChanged += new System.EventHandler(this.OnUseGroup);
            // 
            // radioPolicy
            // 
            this.radioPolicy.Location = new System.Drawing.Point(241, 70);
            this.radioPolicy.Name = "radioPolicy";
            this.radioPolicy.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.radioPolicy.Properties.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.radioPolicy.Properties.Appearance.Options.UseBackColor = true;
            this.radioPolicy.Properties.Appearance.Options.UseForeColor = true;
            this.radioPolicy.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "压制集团网址"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "跟随集团网址"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "间隔集团网址")});
            this.radioPolicy.Properties.SelectedIndexChanged += new System.EventHandler(this.PolicySelectChanged);
            this.radioPolicy.Size = new System.Drawing.Size(196, 100);
            this.radioPolicy.TabIndex = 13;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.labelControl3.Location = new System.Drawing.Point(28, 49);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(24, 14);
            this.labelControl3.TabIndex = 10;
            this.labelControl3.Text = "网址";
            // 
            // txtHtml
            // 
            this.txtHtml.Location = new System.Drawing.Point(28, 70);
            this.txtHtml.Name = "txtHtml";
            this.txtHtml.Properties.ContextMenuStrip = this.contextMenuStrip1;
            this.txtHtml.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtHtml.Size = new System.Drawing.Size(184, 100);
            this.txtHtml.TabIndex = 11;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // btnCanael
            // 
            this.btnCanael.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCanael.Location = new System.Drawing.Point(362, 207);
            this.btnCanael.Name = "btnCanael";
            this.btnCanael.Size = new System.Drawing.Size(75, 23);
            this.btnCanael.TabIndex = 0;
            this.btnCanael.Text = "取消";
            this.btnCanael.Click += new System.EventHandler(this.Cancel);
            // 
            // btnSurce
            // 
            this.btnSurce.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSurce.Location = new System.Drawing.Point(268, 207);
            this.btnSurce.Name = "btnSurce";
            this.btnSurce.Size = new System.Drawing.Size(75, 23);
            this.btnSurce.TabIndex = 0;
            this.btnSurce.Text = "确定";
            this.btnSurce.Click += new System.EventHandler(this.Sure);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.labelControl1.Location = new System.Drawing.Point(241, 49);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(24, 14);
            this.labelControl1.TabIndex = 15;
            this.labelControl1.Text = "策略";
            // 
            // XtraFrmGrouphtml
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 242);
            this.Controls.Add(this.btnSurce);
            this.Controls.Add(this.btnCanael);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.radioPolicy);
            this.Controls.Add(this.txtHtml);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.chkStatr);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFrmGrouphtml";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "启用网址";
            this.Click += new System.EventHandler(this.Sure);
            ((System.ComponentModel.ISupportInitialize)(this.chkStatr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioPolicy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHtml.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit chkStatr;
        private DevExpress.XtraEditors.RadioGroup radioPolicy;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.MemoEdit txtHtml;
        private DevExpress.XtraEditors.SimpleButton btnCanael;
        private DevExpress.XtraEditors.SimpleButton btnSurce;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    }
}
