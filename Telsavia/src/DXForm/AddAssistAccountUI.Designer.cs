using System;
namespace Telsavia.DXForm
{
    partial class AddAssistAccount
    {
        private System.ComponentModel.IContainer components = null;
        private delegate void SetUIRefresh();
        private SetUIRefresh OnSetUIRefresh;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddAssistAccount));
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.LogAccountView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Select = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Account = new DevExpress.XtraGrid.Columns.GridColumn();
            this.status = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnDeleteAssistAccount = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditAssistAccount = new DevExpress.XtraEditors.SimpleButton();
            this.btnNewAssistAccount = new DevExpress.XtraEditors.SimpleButton();
            this.Sure = new DevExpress.XtraEditors.SimpleButton();
            this.cancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogAccountView)).BeginInit();
            this.SuspendLayout();
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.Click += new System.EventHandler(this.clickEdit);
            // 
            // gridControl1
            // 
            this.gridControl1.Location = new System.Drawing.Point(12, 12);
            this.gridControl1.MainView = this.LogAccountView;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(296, 136);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.LogAccountView});
            // 
            // LogAccountView
            // 
            this.LogAccountView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Select,
            this.Account,
            this.status});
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
            // status
            // 
            this.status.Caption = "账号状态";
            this.status.FieldName = "Status";
            this.status.Name = "status";
            this.status.OptionsColumn.AllowEdit = false;
            this.status.OptionsColumn.AllowMove = false;
            this.status.Visible = true;
            this.status.VisibleIndex = 2;
            // 
            // btnDeleteAssistAccount
            // 
            this.btnDeleteAssistAccount.Location = new System.Drawing.Point(323, 109);
            this.btnDeleteAssistAccount.Name = "btnDeleteAssistAccount";
            this.btnDeleteAssistAccount.Size = new System.Drawing.Size(109, 39);
            this.btnDeleteAssistAccount.TabIndex = 4;
            this.btnDeleteAssistAccount.Text = "删除辅助账号";
            this.btnDeleteAssistAccount.Click += new System.EventHandler(this.btnDeleteAssistAccount_Click);
            // 
            // btnEditAssistAccount
            // 
            this.btnEditAssistAccount.Location = new System.Drawing.Point(323, 61);
            this.btnEditAssistAccount.Name = "btnEditAssistAccount";
            this.btnEditAssistAccount.Size = new System.Drawing.Size(109, 39);
            this.btnEditAssistAccount.TabIndex = 3;
            this.btnEditAssistAccount.Text = "辅助账号编辑";
            this.btnEditAssistAccount.Click += new System.EventHandler(this.btnEditAssistAccount_Click);
            // 
            // btnNewAssistAccount
            // 
            this.btnNewAssistAccount.Location = new System.Drawing.Point(323, 12);
            this.btnNewAssistAccount.Name = "btnNewAssistAccount";
            this.btnNewAssistAccount.Size = new System.Drawing.Size(109, 39);
            this.btnNewAssistAccount.TabIndex = 2;
            this.btnNewAssistAccount.Text = "新建辅助账号";
            this.btnNewAssistAccount.Click += new System.EventHandler(this.btnNewAssistAccount_Click);
            // 
            // Sure
            // 
            this.Sure.Location = new System.Drawing.Point(100, 166);
            this.Sure.Name = "Sure";
            this.Sure.Size = new System.Drawing.Size(105, 24);
            this.Sure.TabIndex = 6;
            this.Sure.Text = "确定";
            this.Sure.Click += new System.EventHandler(this.Sure_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(250, 166);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(102, 26);
            this.cancel.TabIndex = 7;
            this.cancel.Text = "取消";
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // AddAssistAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 203);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.Sure);
            this.Controls.Add(this.btnDeleteAssistAccount);
            this.Controls.Add(this.btnEditAssistAccount);
            this.Controls.Add(this.btnNewAssistAccount);
            this.Controls.Add(this.gridControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddAssistAccount";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加辅助账号";
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogAccountView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView LogAccountView;
        private DevExpress.XtraGrid.Columns.GridColumn Select;
        private DevExpress.XtraGrid.Columns.GridColumn Account;
        private DevExpress.XtraEditors.SimpleButton btnDeleteAssistAccount;
        private DevExpress.XtraEditors.SimpleButton btnEditAssistAccount;
        private DevExpress.XtraEditors.SimpleButton btnNewAssistAccount;
        private DevExpress.XtraEditors.SimpleButton Sure;
        private DevExpress.XtraEditors.SimpleButton cancel;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn status;
    }
}
