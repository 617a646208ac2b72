namespace Telsavia.DXForm
{
    partial class XtraFrmProductsShow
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
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ProductsName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProductsDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProductsInstall = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ProductsImage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProcuctSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProductDownProgress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.ProductsDown = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.repositoryItemMarqueeProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton7 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton8 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Appearance.Options.UseTextOptions = true;
            this.repositoryItemMemoEdit1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.repositoryItemMemoEdit1.LinesCount = 2;
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.Location = new System.Drawing.Point(12, 12);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar1,
            this.repositoryItemMarqueeProgressBar1,
            this.repositoryItemButtonEdit1,
            this.repositoryItemHyperLinkEdit1});
            this.gridControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridControl1.Size = new System.Drawing.Size(460, 301);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.Empty.BackColor = System.Drawing.Color.Transparent;
            this.gridView1.Appearance.Empty.Options.UseBackColor = true;
            this.gridView1.Appearance.HorzLine.Font = new System.Drawing.Font("Tahoma", 20F);
            this.gridView1.Appearance.HorzLine.Options.UseFont = true;
            this.gridView1.Appearance.RowSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.gridView1.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gridView1.AppearancePrint.Preview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.gridView1.AppearancePrint.Preview.Options.UseBackColor = true;
            this.gridView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ProductsName,
            this.ProductsDesc,
            this.ProductsInstall,
            this.ProductsImage,
            this.ProcuctSize,
            this.ProductDownProgress,
            this.ProductsDown});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowColumnResizing = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView1.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView1.OptionsView.ShowColumnHeaders = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.RowHeight = 60;
            this.gridView1.RowSeparatorHeight = 3;
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            // 
            // ProductsName
            // 
            this.ProductsName.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.ProductsName.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 15F);
            this.ProductsName.AppearanceCell.Options.UseBackColor = true;
            this.ProductsName.AppearanceCell.Options.UseFont = true;
            this.ProductsName.AppearanceCell.Options.UseTextOptions = true;
            this.ProductsName.AppearanceCell.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.ProductsName.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.ProductsName.Caption = "产品名称";
            this.ProductsName.FieldName = "ProductsName";
            this.ProductsName.Name = "ProductsName";
            this.ProductsName.OptionsColumn.AllowEdit = false;
            this.ProductsName.OptionsColumn.AllowFocus = false;
            this.ProductsName.OptionsColumn.FixedWidth = true;
            this.ProductsName.Width = 150;
            // 
            // ProductsDesc
            // 
            this.ProductsDesc.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.ProductsDesc.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ProductsDesc.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.ProductsDesc.AppearanceCell.Options.UseBackColor = true;
            this.ProductsDesc.AppearanceCell.Options.UseFont = true;
            this.ProductsDesc.AppearanceCell.Options.UseForeColor = true;
            this.ProductsDesc.AppearanceCell.Options.UseTextOptions = true;
            this.ProductsDesc.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ProductsDesc.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ProductsDesc.Caption = "产品描述";
            this.ProductsDesc.ColumnEdit = this.repositoryItemMemoEdit1;
            this.ProductsDesc.FieldName = "ProductsDesc";
            this.ProductsDesc.Name = "ProductsDesc";
            this.ProductsDesc.OptionsColumn.AllowEdit = false;
            this.ProductsDesc.OptionsColumn.AllowFocus = false;
            this.ProductsDesc.Visible = true;
            this.ProductsDesc.VisibleIndex = 1;
            this.ProductsDesc.Width = 20;
            // 
            // ProductsInstall
            // 
            this.ProductsInstall.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.ProductsInstall.AppearanceCell.Options.UseBackColor = true;
            this.ProductsInstall.Caption = "是否安装";
            this.ProductsInstall.ColumnEdit = this.repositoryItemButtonEdit1;
            this.ProductsInstall.FieldName = "ProductsInstall";
            this.ProductsInstall.Name = "ProductsInstall";
            this.ProductsInstall.OptionsColumn.FixedWidth = true;
            this.ProductsInstall.Width = 100;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "我操你妈", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.repositoryItemButtonEdit1.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
            // 
            // ProductsImage
            // 
            this.ProductsImage.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.ProductsImage.AppearanceCell.Options.UseBackColor = true;
            this.ProductsImage.Caption = "产品图标";
            this.ProductsImage.ColumnEdit = this.repositoryItemPictureEdit1;
            this.ProductsImage.FieldName = "ProductsImage";
            this.ProductsImage.Name = "ProductsImage";
            this.ProductsImage.OptionsColumn.AllowEdit = false;
            this.ProductsImage.OptionsColumn.AllowFocus = false;
            this.ProductsImage.OptionsColumn.FixedWidth = true;
            this.ProductsImage.Visible = true;
            this.ProductsImage.VisibleIndex = 0;
            this.ProductsImage.Width = 54;
            // 
            // ProcuctSize
            // 
            this.ProcuctSize.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.ProcuctSize.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 12F);
            this.ProcuctSize.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.ProcuctSize.AppearanceCell.Options.UseBackColor = true;
            this.ProcuctSize.AppearanceCell.Options.UseFont = true;
            this.ProcuctSize.AppearanceCell.Options.UseForeColor = true;
            this.ProcuctSize.Caption = "产品大小";
            this.ProcuctSize.FieldName = "ProcuctSize";
            this.ProcuctSize.Name = "ProcuctSize";
            this.ProcuctSize.OptionsColumn.AllowEdit = false;
            this.ProcuctSize.OptionsColumn.AllowFocus = false;
            this.ProcuctSize.OptionsColumn.FixedWidth = true;
            this.ProcuctSize.Visible = true;
            this.ProcuctSize.VisibleIndex = 3;
            this.ProcuctSize.Width = 83;
            // 
            // ProductDownProgress
            // 
            this.ProductDownProgress.Caption = "下载进度";
            this.ProductDownProgress.ColumnEdit = this.repositoryItemProgressBar1;
            this.ProductDownProgress.FieldName = "ProductDownProgress";
            this.ProductDownProgress.Name = "ProductDownProgress";
            this.ProductDownProgress.OptionsColumn.AllowFocus = false;
            this.ProductDownProgress.OptionsColumn.FixedWidth = true;
            this.ProductDownProgress.OptionsFilter.ImmediateUpdatePopupDateFilterOnDateChange = DevExpress.Utils.DefaultBoolean.True;
            this.ProductDownProgress.Visible = true;
            this.ProductDownProgress.VisibleIndex = 2;
            this.ProductDownProgress.Width = 169;
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            this.repositoryItemProgressBar1.ShowTitle = true;
            this.repositoryItemProgressBar1.Step = 1;
            this.repositoryItemProgressBar1.UseParentBackground = true;
            // 
            // ProductsDown
            // 
            this.ProductsDown.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 11F);
            this.ProductsDown.AppearanceCell.Options.UseFont = true;
            this.ProductsDown.AppearanceCell.Options.UseTextOptions = true;
            this.ProductsDown.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ProductsDown.Caption = "产品下载";
            this.ProductsDown.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.ProductsDown.FieldName = "ProductsDown";
            this.ProductsDown.Name = "ProductsDown";
            this.ProductsDown.OptionsColumn.FixedWidth = true;
            this.ProductsDown.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.ProductsDown.Visible = true;
            this.ProductsDown.VisibleIndex = 4;
            // 
            // repositoryItemHyperLinkEdit1
            // 
            this.repositoryItemHyperLinkEdit1.Appearance.Font = new System.Drawing.Font("Tahoma", 13F);
            this.repositoryItemHyperLinkEdit1.Appearance.Options.UseFont = true;
            this.repositoryItemHyperLinkEdit1.Appearance.Options.UseTextOptions = true;
            this.repositoryItemHyperLinkEdit1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemHyperLinkEdit1.AutoHeight = false;
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            this.repositoryItemHyperLinkEdit1.Click += new System.EventHandler(this.repositoryItemHyperLinkEdit1_Click);
            // 
            // repositoryItemMarqueeProgressBar1
            // 
            this.repositoryItemMarqueeProgressBar1.Name = "repositoryItemMarqueeProgressBar1";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton1.Location = new System.Drawing.Point(394, 30);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 24);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "下载";
            this.simpleButton1.Visible = false;
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton2.Location = new System.Drawing.Point(394, 93);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 24);
            this.simpleButton2.TabIndex = 2;
            this.simpleButton2.Text = "下载";
            this.simpleButton2.Visible = false;
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton3
            // 
            this.simpleButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton3.Location = new System.Drawing.Point(394, 156);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(75, 24);
            this.simpleButton3.TabIndex = 3;
            this.simpleButton3.Text = "下载";
            this.simpleButton3.Visible = false;
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // simpleButton4
            // 
            this.simpleButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton4.Location = new System.Drawing.Point(394, 219);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.ShowToolTips = false;
            this.simpleButton4.Size = new System.Drawing.Size(75, 24);
            this.simpleButton4.TabIndex = 4;
            this.simpleButton4.Text = "下载";
            this.simpleButton4.Visible = false;
            this.simpleButton4.Click += new System.EventHandler(this.simpleButton4_Click);
            // 
            // simpleButton5
            // 
            this.simpleButton5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton5.Enabled = false;
            this.simpleButton5.Location = new System.Drawing.Point(394, 30);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(75, 24);
            this.simpleButton5.TabIndex = 5;
            this.simpleButton5.Text = "已安装";
            this.simpleButton5.Visible = false;
            // 
            // simpleButton6
            // 
            this.simpleButton6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton6.Enabled = false;
            this.simpleButton6.Location = new System.Drawing.Point(394, 93);
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.Size = new System.Drawing.Size(75, 24);
            this.simpleButton6.TabIndex = 6;
            this.simpleButton6.Text = "已安装";
            this.simpleButton6.Visible = false;
            // 
            // simpleButton7
            // 
            this.simpleButton7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton7.Enabled = false;
            this.simpleButton7.Location = new System.Drawing.Point(394, 156);
            this.simpleButton7.Name = "simpleButton7";
            this.simpleButton7.Size = new System.Drawing.Size(75, 24);
            this.simpleButton7.TabIndex = 7;
            this.simpleButton7.Text = "已安装";
            this.simpleButton7.Visible = false;
            // 
            // simpleButton8
            // 
            this.simpleButton8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton8.Enabled = false;
            this.simpleButton8.Location = new System.Drawing.Point(394, 219);
            this.simpleButton8.Name = "simpleButton8";
            this.simpleButton8.Size = new System.Drawing.Size(75, 24);
            this.simpleButton8.TabIndex = 8;
            this.simpleButton8.Text = "已安装";
            this.simpleButton8.Visible = false;
            // 
            // XtraFrmProductsShow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(484, 321);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.simpleButton5);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.simpleButton3);
            this.Controls.Add(this.simpleButton4);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.simpleButton6);
            this.Controls.Add(this.simpleButton7);
            this.Controls.Add(this.simpleButton8);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "XtraFrmProductsShow";
            this.Text = "XtraFrmProductsShow";
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn ProductsName;
        private DevExpress.XtraGrid.Columns.GridColumn ProductsDesc;
        private DevExpress.XtraGrid.Columns.GridColumn ProductsInstall;
        private DevExpress.XtraGrid.Columns.GridColumn ProductsImage;
        private DevExpress.XtraGrid.Columns.GridColumn ProcuctSize;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraEditors.SimpleButton simpleButton8;
        private DevExpress.XtraGrid.Columns.GridColumn ProductDownProgress;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn ProductsDown;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
    }
}
