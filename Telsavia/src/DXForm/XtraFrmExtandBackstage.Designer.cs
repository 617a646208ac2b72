namespace Telsavia.DXForm
{
    partial class XtraFrmExtandBackstage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XtraFrmExtandBackstage));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.txtEditUrl = new DevExpress.XtraEditors.TextEdit();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.btnGoAhead = new DevExpress.XtraEditors.SimpleButton();
            this.btnBack = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.treeListAcocunts = new DevExpress.XtraTreeList.TreeList();
            this.colAccount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEditUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListAcocunts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.txtEditUrl);
            this.panelControl1.Controls.Add(this.btnRefresh);
            this.panelControl1.Controls.Add(this.btnGoAhead);
            this.panelControl1.Controls.Add(this.btnBack);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(828, 29);
            this.panelControl1.TabIndex = 0;
            // 
            // txtEditUrl
            // 
            this.txtEditUrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEditUrl.Enabled = false;
            this.txtEditUrl.Location = new System.Drawing.Point(178, 5);
            this.txtEditUrl.Name = "txtEditUrl";
            this.txtEditUrl.Size = new System.Drawing.Size(648, 20);
            this.txtEditUrl.TabIndex = 1;
            this.txtEditUrl.TextChanged += new System.EventHandler(this.txtEditUrl_TextChanged);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRefresh.Location = new System.Drawing.Point(122, 5);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(50, 20);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.ToolTip = "刷新";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnGoAhead
            // 
            this.btnGoAhead.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnGoAhead.Enabled = false;
            this.btnGoAhead.Image = ((System.Drawing.Image)(resources.GetObject("btnGoAhead.Image")));
            this.btnGoAhead.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnGoAhead.Location = new System.Drawing.Point(61, 5);
            this.btnGoAhead.Name = "btnGoAhead";
            this.btnGoAhead.Size = new System.Drawing.Size(50, 20);
            this.btnGoAhead.TabIndex = 0;
            this.btnGoAhead.ToolTip = "前进";
            this.btnGoAhead.Click += new System.EventHandler(this.btnGoAhead_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBack.Enabled = false;
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnBack.Location = new System.Drawing.Point(5, 5);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(50, 20);
            this.btnBack.TabIndex = 0;
            this.btnBack.ToolTip = "后退";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.treeListAcocunts);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl2.Location = new System.Drawing.Point(0, 29);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(178, 408);
            this.panelControl2.TabIndex = 1;
            // 
            // treeListAcocunts
            // 
            this.treeListAcocunts.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colAccount});
            this.treeListAcocunts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListAcocunts.Location = new System.Drawing.Point(2, 2);
            this.treeListAcocunts.Name = "treeListAcocunts";
            this.treeListAcocunts.OptionsBehavior.AllowQuickHideColumns = false;
            this.treeListAcocunts.OptionsBehavior.Editable = false;
            this.treeListAcocunts.OptionsMenu.EnableColumnMenu = false;
            this.treeListAcocunts.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeListAcocunts.Size = new System.Drawing.Size(174, 404);
            this.treeListAcocunts.TabIndex = 0;
            this.treeListAcocunts.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListAcocunts_FocusedNodeChanged);
            // 
            // colAccount
            // 
            this.colAccount.Caption = "账户";
            this.colAccount.FieldName = "Name";
            this.colAccount.Name = "colAccount";
            this.colAccount.Visible = true;
            this.colAccount.VisibleIndex = 0;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.webBrowser1);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(178, 29);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(650, 408);
            this.panelControl3.TabIndex = 2;
            // 
            // webBrowser1
            // 
            this.webBrowser1.CausesValidation = false;
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(2, 2);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.Size = new System.Drawing.Size(646, 404);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.webBrowser1_Navigated);
            // 
            // XtraFrmExtandBackstage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(828, 437);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "XtraFrmExtandBackstage";
            this.Text = "推广实况";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XtraFrmExtandBackstage_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtEditUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListAcocunts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnGoAhead;
        private DevExpress.XtraEditors.SimpleButton btnBack;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.TextEdit txtEditUrl;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraTreeList.TreeList treeListAcocunts;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAccount;
    }
}
