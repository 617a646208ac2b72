namespace Telsavia.StatisticalInfo
{
    partial class XUCStatisticalInfo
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAccountName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaskName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperateType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBeginTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEndTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFinishProgress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.colCutPrices = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCutPricesNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRaisePrices = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRaisePricesNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalChangePrices = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBelowTargetRankNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCorrectRankNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUpTargetRankNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEqulPricesNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFinishNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlaceNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSpeed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLoopAdjustFlag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemainLoopTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTimeToNextStart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemProgressBar1});
            this.gridControl1.Size = new System.Drawing.Size(841, 380);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAccountName,
            this.colTaskName,
            this.colOperateType,
            this.colBeginTime,
            this.colEndTime,
            this.colFinishProgress,
            this.colCutPrices,
            this.colCutPricesNum,
            this.colRaisePrices,
            this.colRaisePricesNum,
            this.colTotalChangePrices,
            this.colBelowTargetRankNum,
            this.colCorrectRankNum,
            this.colUpTargetRankNum,
            this.colEqulPricesNum,
            this.colFinishNum,
            this.colPlaceNum,
            this.colTotalNum,
            this.colSpeed,
            this.colLoopAdjustFlag,
            this.colRemainLoopTime,
            this.colTimeToNextStart});
            this.gridView1.FixedLineWidth = 1;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridView1_CustomRowCellEdit);
            // 
            // colAccountName
            // 
            this.colAccountName.Caption = "账户名称";
            this.colAccountName.FieldName = "AccountName";
            this.colAccountName.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colAccountName.Name = "colAccountName";
            this.colAccountName.Visible = true;
            this.colAccountName.VisibleIndex = 0;
            this.colAccountName.Width = 100;
            // 
            // colTaskName
            // 
            this.colTaskName.Caption = "任务名称";
            this.colTaskName.FieldName = "TaskName";
            this.colTaskName.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colTaskName.Name = "colTaskName";
            this.colTaskName.Visible = true;
            this.colTaskName.VisibleIndex = 1;
            this.colTaskName.Width = 100;
            // 
            // colOperateType
            // 
            this.colOperateType.Caption = "操作类型";
            this.colOperateType.FieldName = "OperateType";
            this.colOperateType.Name = "colOperateType";
            this.colOperateType.Visible = true;
            this.colOperateType.VisibleIndex = 2;
            this.colOperateType.Width = 90;
            // 
            // colBeginTime
            // 
            this.colBeginTime.Caption = "开始时间";
            this.colBeginTime.FieldName = "BeginTime";
            this.colBeginTime.Name = "colBeginTime";
            this.colBeginTime.Visible = true;
            this.colBeginTime.VisibleIndex = 3;
            this.colBeginTime.Width = 130;
            // 
            // colEndTime
            // 
            this.colEndTime.Caption = "结束时间";
            this.colEndTime.FieldName = "EndTime";
            this.colEndTime.Name = "colEndTime";
            this.colEndTime.Visible = true;
            this.colEndTime.VisibleIndex = 4;
            this.colEndTime.Width = 130;
            // 
            // colFinishProgress
            // 
            this.colFinishProgress.Caption = "进度";
            this.colFinishProgress.ColumnEdit = this.repositoryItemProgressBar1;
            this.colFinishProgress.FieldName = "Progress";
            this.colFinishProgress.Name = "colFinishProgress";
            this.colFinishProgress.Visible = true;
            this.colFinishProgress.VisibleIndex = 5;
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            this.repositoryItemProgressBar1.ShowTitle = true;
            // 
            // colCutPrices
            // 
            this.colCutPrices.Caption = "总降价幅度";
            this.colCutPrices.DisplayFormat.FormatString = "{0:F}";
            this.colCutPrices.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCutPrices.FieldName = "CutPrices";
            this.colCutPrices.Name = "colCutPrices";
            this.colCutPrices.Visible = true;
            this.colCutPrices.VisibleIndex = 6;
            // 
            // colCutPricesNum
            // 
            this.colCutPricesNum.Caption = "总降价数量";
            this.colCutPricesNum.FieldName = "CutPricesNum";
            this.colCutPricesNum.Name = "colCutPricesNum";
            this.colCutPricesNum.Visible = true;
            this.colCutPricesNum.VisibleIndex = 7;
            // 
            // colRaisePrices
            // 
            this.colRaisePrices.Caption = "上调价格幅度";
            this.colRaisePrices.DisplayFormat.FormatString = "{0:F}";
            this.colRaisePrices.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colRaisePrices.FieldName = "RaisePrices";
            this.colRaisePrices.Name = "colRaisePrices";
            this.colRaisePrices.Visible = true;
            this.colRaisePrices.VisibleIndex = 8;
            this.colRaisePrices.Width = 85;
            // 
            // colRaisePricesNum
            // 
            this.colRaisePricesNum.Caption = "上调价格数量";
            this.colRaisePricesNum.FieldName = "RaisePricesNum";
            this.colRaisePricesNum.Name = "colRaisePricesNum";
            this.colRaisePricesNum.Visible = true;
            this.colRaisePricesNum.VisibleIndex = 9;
            this.colRaisePricesNum.Width = 85;
            // 
            // colTotalChangePrices
            // 
            this.colTotalChangePrices.Caption = "总价格变动幅度";
            this.colTotalChangePrices.DisplayFormat.FormatString = "{0:F}";
            this.colTotalChangePrices.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalChangePrices.FieldName = "TotalChangePrices";
            this.colTotalChangePrices.Name = "colTotalChangePrices";
            this.colTotalChangePrices.Visible = true;
            this.colTotalChangePrices.VisibleIndex = 10;
            this.colTotalChangePrices.Width = 100;
            // 
            // colBelowTargetRankNum
            // 
            this.colBelowTargetRankNum.Caption = "低于目标排名数量";
            this.colBelowTargetRankNum.FieldName = "BelowTargetRankNum";
            this.colBelowTargetRankNum.Name = "colBelowTargetRankNum";
            this.colBelowTargetRankNum.Visible = true;
            this.colBelowTargetRankNum.VisibleIndex = 12;
            this.colBelowTargetRankNum.Width = 110;
            // 
            // colCorrectRankNum
            // 
            this.colCorrectRankNum.Caption = "与目标排名相符数量";
            this.colCorrectRankNum.FieldName = "CorrectRankNum";
            this.colCorrectRankNum.Name = "colCorrectRankNum";
            this.colCorrectRankNum.Visible = true;
            this.colCorrectRankNum.VisibleIndex = 13;
            this.colCorrectRankNum.Width = 120;
            // 
            // colUpTargetRankNum
            // 
            this.colUpTargetRankNum.Caption = "高于目标排名数量";
            this.colUpTargetRankNum.FieldName = "UpTargetRankNum";
            this.colUpTargetRankNum.Name = "colUpTargetRankNum";
            this.colUpTargetRankNum.Visible = true;
            this.colUpTargetRankNum.VisibleIndex = 14;
            this.colUpTargetRankNum.Width = 110;
            // 
            // colEqulPricesNum
            // 
            this.colEqulPricesNum.Caption = "价格不变数量";
            this.colEqulPricesNum.FieldName = "EqulPricesNum";
            this.colEqulPricesNum.Name = "colEqulPricesNum";
            this.colEqulPricesNum.Visible = true;
            this.colEqulPricesNum.VisibleIndex = 11;
            this.colEqulPricesNum.Width = 85;
            // 
            // colFinishNum
            // 
            this.colFinishNum.Caption = "已完成数量";
            this.colFinishNum.FieldName = "FinishNum";
            this.colFinishNum.Name = "colFinishNum";
            this.colFinishNum.Visible = true;
            this.colFinishNum.VisibleIndex = 16;
            // 
            // colPlaceNum
            // 
            this.colPlaceNum.AppearanceCell.Options.UseTextOptions = true;
            this.colPlaceNum.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colPlaceNum.Caption = "目标到位率";
            this.colPlaceNum.FieldName = "RankPlaceRate";
            this.colPlaceNum.Name = "colPlaceNum";
            this.colPlaceNum.Visible = true;
            this.colPlaceNum.VisibleIndex = 15;
            // 
            // colTotalNum
            // 
            this.colTotalNum.Caption = "关键词总数";
            this.colTotalNum.FieldName = "TotalNum";
            this.colTotalNum.Name = "colTotalNum";
            this.colTotalNum.Visible = true;
            this.colTotalNum.VisibleIndex = 17;
            // 
            // colSpeed
            // 
            this.colSpeed.AppearanceCell.Options.UseTextOptions = true;
            this.colSpeed.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colSpeed.Caption = "速度";
            this.colSpeed.FieldName = "Speed";
            this.colSpeed.Name = "colSpeed";
            this.colSpeed.Visible = true;
            this.colSpeed.VisibleIndex = 18;
            // 
            // colLoopAdjustFlag
            // 
            this.colLoopAdjustFlag.AppearanceCell.Options.UseTextOptions = true;
            this.colLoopAdjustFlag.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLoopAdjustFlag.Caption = "定时任务";
            this.colLoopAdjustFlag.FieldName = "LoopAdjustFlag";
            this.colLoopAdjustFlag.Name = "colLoopAdjustFlag";
            this.colLoopAdjustFlag.Visible = true;
            this.colLoopAdjustFlag.VisibleIndex = 19;
            this.colLoopAdjustFlag.Width = 60;
            // 
            // colRemainLoopTime
            // 
            this.colRemainLoopTime.Caption = "剩余循环次数";
            this.colRemainLoopTime.FieldName = "RemainLoopTime";
            this.colRemainLoopTime.Name = "colRemainLoopTime";
            this.colRemainLoopTime.Visible = true;
            this.colRemainLoopTime.VisibleIndex = 20;
            this.colRemainLoopTime.Width = 85;
            // 
            // colTimeToNextStart
            // 
            this.colTimeToNextStart.Caption = "距离下次开始时间";
            this.colTimeToNextStart.FieldName = "TimeToNextStart";
            this.colTimeToNextStart.Name = "colTimeToNextStart";
            this.colTimeToNextStart.Visible = true;
            this.colTimeToNextStart.VisibleIndex = 21;
            this.colTimeToNextStart.Width = 110;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // XUCStatisticalInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Name = "XUCStatisticalInfo";
            this.Size = new System.Drawing.Size(841, 380);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colAccountName;
        private DevExpress.XtraGrid.Columns.GridColumn colTaskName;
        private DevExpress.XtraGrid.Columns.GridColumn colBeginTime;
        private DevExpress.XtraGrid.Columns.GridColumn colEndTime;
        private DevExpress.XtraGrid.Columns.GridColumn colCutPrices;
        private DevExpress.XtraGrid.Columns.GridColumn colCutPricesNum;
        private DevExpress.XtraGrid.Columns.GridColumn colRaisePrices;
        private DevExpress.XtraGrid.Columns.GridColumn colRaisePricesNum;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalChangePrices;
        private DevExpress.XtraGrid.Columns.GridColumn colBelowTargetRankNum;
        private DevExpress.XtraGrid.Columns.GridColumn colCorrectRankNum;
        private DevExpress.XtraGrid.Columns.GridColumn colUpTargetRankNum;
        private DevExpress.XtraGrid.Columns.GridColumn colEqulPricesNum;
        private DevExpress.XtraGrid.Columns.GridColumn colFinishNum;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalNum;
        private DevExpress.XtraGrid.Columns.GridColumn colSpeed;
        private DevExpress.XtraGrid.Columns.GridColumn colOperateType;
        private DevExpress.XtraGrid.Columns.GridColumn colLoopAdjustFlag;
        private DevExpress.XtraGrid.Columns.GridColumn colRemainLoopTime;
        private DevExpress.XtraGrid.Columns.GridColumn colTimeToNextStart;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraGrid.Columns.GridColumn colFinishProgress;
        private DevExpress.XtraGrid.Columns.GridColumn colPlaceNum;
    }
}
