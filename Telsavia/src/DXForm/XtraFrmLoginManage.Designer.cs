namespace Telsavia.DXForm
{
    partial class XtraFrmLoginManage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XtraFrmLoginManage));
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.LogAccountView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Select = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.Account = new DevExpress.XtraGrid.Columns.GridColumn();
            this.LoginStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.btnLoginAccount = new DevExpress.XtraEditors.SimpleButton();
            this.btnNewAccount = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditAccount = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteAccount = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddAssistAccount = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogAccountView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Location = new System.Drawing.Point(12, 22);
            this.gridControl1.MainView = this.LogAccountView;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2});
            this.gridControl1.Size = new System.Drawing.Size(339, 206);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.LogAccountView});
            // 
            // LogAccountView
            // 
            this.LogAccountView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Select,
            this.Account,
            this.LoginStatus});
            this.LogAccountView.GridControl = this.gridControl1;
            this.LogAccountView.Name = "LogAccountView";
            this.LogAccountView.OptionsCustomization.AllowFilter = false;
            this.LogAccountView.OptionsCustomization.AllowGroup = false;
            this.LogAccountView.OptionsCustomization.AllowQuickHideColumns = false;
            this.LogAccountView.OptionsMenu.EnableColumnMenu = false;
            this.LogAccountView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.LogAccountView.OptionsSelection.MultiSelect = true;
            this.LogAccountView.OptionsView.ShowGroupPanel = false;
            this.LogAccountView.OptionsView.ShowIndicator = false;
            // 
            // Select
            // 
            this.Select.AppearanceHeader.Options.UseTextOptions = true;
            this.Select.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Select.Caption = "选择";
            this.Select.ColumnEdit = this.repositoryItemCheckEdit1;
            this.Select.FieldName = "IsSelect";
            this.Select.Name = "Select";
            this.Select.OptionsColumn.AllowMove = false;
            this.Select.OptionsColumn.FixedWidth = true;
            this.Select.OptionsColumn.ShowCaption = false;
            this.Select.Visible = true;
            this.Select.VisibleIndex = 0;
            this.Select.Width = 50;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.QueryCheckStateByValue += new DevExpress.XtraEditors.Controls.QueryCheckStateByValueEventHandler(this.repositoryItemCheckEdit1_QueryCheckStateByValue);
            this.repositoryItemCheckEdit1.QueryValueByCheckState += new DevExpress.XtraEditors.Controls.QueryValueByCheckStateEventHandler(this.repositoryItemCheckEdit1_QueryValueByCheckState);
            this.repositoryItemCheckEdit1.Click += new System.EventHandler(this.repositoryItemCheckEdit1_Click);
            // 
            // Account
            // 
            this.Account.AppearanceHeader.Options.UseTextOptions = true;
            this.Account.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Account.Caption = "账号";
            this.Account.FieldName = "strName";
            this.Account.Name = "Account";
            this.Account.OptionsColumn.AllowEdit = false;
            this.Account.OptionsColumn.AllowMove = false;
            this.Account.Visible = true;
            this.Account.VisibleIndex = 1;
            this.Account.Width = 142;
            // 
            // LoginStatus
            // 
            this.LoginStatus.AppearanceHeader.Options.UseTextOptions = true;
            this.LoginStatus.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.LoginStatus.Caption = "登录状态";
            this.LoginStatus.FieldName = "LoginStatus";
            this.LoginStatus.Name = "LoginStatus";
            this.LoginStatus.OptionsColumn.AllowEdit = false;
            this.LoginStatus.OptionsColumn.AllowMove = false;
            this.LoginStatus.Visible = true;
            this.LoginStatus.VisibleIndex = 2;
            this.LoginStatus.Width = 145;
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // btnLoginAccount
            // 
            this.btnLoginAccount.Location = new System.Drawing.Point(361, 22);
            this.btnLoginAccount.Name = "btnLoginAccount";
            this.btnLoginAccount.Size = new System.Drawing.Size(103, 33);
            this.btnLoginAccount.TabIndex = 1;
            this.btnLoginAccount.Text = "账号登录";
            this.btnLoginAccount.Click += new System.EventHandler(this.btnLoginAccount_Click);
            // 
            // btnNewAccount
            // 
            this.btnNewAccount.Location = new System.Drawing.Point(361, 65);
            this.btnNewAccount.Name = "btnNewAccount";
            this.btnNewAccount.Size = new System.Drawing.Size(103, 33);
            this.btnNewAccount.TabIndex = 1;
            this.btnNewAccount.Text = "新建账号";
            this.btnNewAccount.Click += new System.EventHandler(this.btnNewAccount_Click);
            // 
            // btnEditAccount
            // 
            this.btnEditAccount.Location = new System.Drawing.Point(361, 108);
            this.btnEditAccount.Name = "btnEditAccount";
            this.btnEditAccount.Size = new System.Drawing.Size(103, 33);
            this.btnEditAccount.TabIndex = 1;
            this.btnEditAccount.Text = "账号编辑";
            this.btnEditAccount.Click += new System.EventHandler(this.btnEditAccount_Click);
            // 
            // btnDeleteAccount
            // 
            this.btnDeleteAccount.Location = new System.Drawing.Point(361, 151);
            this.btnDeleteAccount.Name = "btnDeleteAccount";
            this.btnDeleteAccount.Size = new System.Drawing.Size(103, 33);
            this.btnDeleteAccount.TabIndex = 1;
            this.btnDeleteAccount.Text = "删除账号";
            this.btnDeleteAccount.Click += new System.EventHandler(this.btnDeleteAccount_Click);
            // 
            // btnAddAssistAccount
            // 
            this.btnAddAssistAccount.Location = new System.Drawing.Point(360, 195);
            this.btnAddAssistAccount.Name = "btnAddAssistAccount";
            this.btnAddAssistAccount.Size = new System.Drawing.Size(103, 33);
            this.btnAddAssistAccount.TabIndex = 2;
            this.btnAddAssistAccount.Text = "添加辅助账号";
            this.btnAddAssistAccount.Click += new System.EventHandler(this.addAssistAccount_Click);
            // 
            // XtraFrmLoginManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 259);
            this.Controls.Add(this.btnAddAssistAccount);
            this.Controls.Add(this.btnDeleteAccount);
            this.Controls.Add(this.btnEditAccount);
            this.Controls.Add(this.btnNewAccount);
            this.Controls.Add(this.btnLoginAccount);
            this.Controls.Add(this.gridControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "XtraFrmLoginManage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "登录";
            this.Load += new System.EventHandler(this.XtraFrmLoginManage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogAccountView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView LogAccountView;
        private DevExpress.XtraEditors.SimpleButton btnLoginAccount;
        private DevExpress.XtraEditors.SimpleButton btnNewAccount;
        private DevExpress.XtraEditors.SimpleButton btnEditAccount;
        private DevExpress.XtraEditors.SimpleButton btnDeleteAccount;
        private DevExpress.XtraGrid.Columns.GridColumn Account;
        private DevExpress.XtraGrid.Columns.GridColumn LoginStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn Select;
        private DevExpress.XtraEditors.SimpleButton btnAddAssistAccount;

    }
}
