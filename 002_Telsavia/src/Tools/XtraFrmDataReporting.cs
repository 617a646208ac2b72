using System;
using System.Collections.Generic;
using DataType;
using DbMgr;
using DevExpress.XtraEditors;

namespace Telsavia.Tools
{
    /// <summary>
    /// 小时报表：所勾选计划在本地数据库中的推广数据（展现、点击、消费、点击率），注明生成报表的时段
    /// </summary>
    public class XtraFrmDataReporting : XtraFrmToolBase
    {
        #region UI窗体代码
        private void InitializeComponent()
        {
            this.panelTop = new DevExpress.XtraEditors.PanelControl();
            this.btnReport = new DevExpress.XtraEditors.SimpleButton();
            this.colTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShows = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClks = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaySum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClkRate = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.btnReport);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(200, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(600, 40);
            this.panelTop.TabIndex = 1;
            // 
            // btnReport
            // 
            this.btnReport.Location = new System.Drawing.Point(8, 8);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(90, 23);
            this.btnReport.TabIndex = 0;
            this.btnReport.Text = "生成报表";
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // colTime .. colClkRate
            // 
            this.colTime.Caption = "时段";
            this.colTime.FieldName = "Time";
            this.colTime.Name = "colTime";
            this.colTime.Visible = true;
            this.colTime.VisibleIndex = 0;
            this.colTime.Width = 130;
            this.colAccount.Caption = "账户";
            this.colAccount.FieldName = "Account";
            this.colAccount.Name = "colAccount";
            this.colAccount.Visible = true;
            this.colAccount.VisibleIndex = 1;
            this.colPlan.Caption = "计划";
            this.colPlan.FieldName = "planname";
            this.colPlan.Name = "colPlan";
            this.colPlan.Visible = true;
            this.colPlan.VisibleIndex = 2;
            this.colShows.Caption = "展现";
            this.colShows.FieldName = "shows";
            this.colShows.Name = "colShows";
            this.colShows.Visible = true;
            this.colShows.VisibleIndex = 3;
            this.colClks.Caption = "点击";
            this.colClks.FieldName = "clks";
            this.colClks.Name = "colClks";
            this.colClks.Visible = true;
            this.colClks.VisibleIndex = 4;
            this.colPaySum.Caption = "消费";
            this.colPaySum.FieldName = "paysum";
            this.colPaySum.Name = "colPaySum";
            this.colPaySum.Visible = true;
            this.colPaySum.VisibleIndex = 5;
            this.colClkRate.Caption = "点击率";
            this.colClkRate.FieldName = "clkrate";
            this.colClkRate.Name = "colClkRate";
            this.colClkRate.Visible = true;
            this.colClkRate.VisibleIndex = 6;
            // 
            // gridControl1
            // 
            this.InitializeGrid(this.colTime, this.colAccount, this.colPlan, this.colShows, this.colClks, this.colPaySum, this.colClkRate);
            // 
            // XtraFrmDataReporting
            // 
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.treeListAcc);
            this.Name = "XtraFrmDataReporting";
            this.Text = "小时报表";
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelTop;
        private DevExpress.XtraEditors.SimpleButton btnReport;
        private DevExpress.XtraGrid.Columns.GridColumn colTime;
        private DevExpress.XtraGrid.Columns.GridColumn colAccount;
        private DevExpress.XtraGrid.Columns.GridColumn colPlan;
        private DevExpress.XtraGrid.Columns.GridColumn colShows;
        private DevExpress.XtraGrid.Columns.GridColumn colClks;
        private DevExpress.XtraGrid.Columns.GridColumn colPaySum;
        private DevExpress.XtraGrid.Columns.GridColumn colClkRate;
        #endregion

        /// <summary>
        /// 报表的一行：一个计划的数据
        /// </summary>
        private class ReportRow : PLAN_INFO_T
        {
            public string Time { get; set; }
            public string Account { get; set; }
        }

        public XtraFrmDataReporting()
            : base(VTAccListDataType.Plan)
        {
            InitializeComponent();
        }

        private void btnReport_Click(object sender, EventArgs e)
        {
            List<VTAccListData> plans = GetSelected(VTAccListDataType.Plan);
            if (plans.Count == 0)
            {
                XtraMessageBox.Show("请选择计划！", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            DateTime now = DateTime.Now;
            string strTime = now.ToString("yyyy-MM-dd HH:00") + "-" + now.AddHours(1).ToString("HH:00");
            List<ReportRow> rows = new List<ReportRow>();
            Dictionary<string, List<PLAN_INFO_T>> accPlans = new Dictionary<string, List<PLAN_INFO_T>>();
            foreach (VTAccListData plan in plans)
            {
                string strAccName = AccountOf(plan);
                if (!accPlans.ContainsKey(strAccName))
                {
                    List<PLAN_INFO_T> list = new List<PLAN_INFO_T>();
                    DBManager.GetInstance().queryPlanInfo(strAccName, ref list);
                    accPlans.Add(strAccName, list);
                }
                PLAN_INFO_T info = accPlans[strAccName].Find(x => x.planid == plan.Id);
                if (info != null)
                {
                    rows.Add(new ReportRow { Time = strTime, Account = strAccName, planname = info.planname, shows = info.shows, clks = info.clks, paysum = info.paysum, clkrate = info.clkrate });
                }
            }
            gridControl1.DataSource = rows;
        }
    }
}
