using System;
using System.Collections.Generic;
using DataType;
using DbMgr;
using DevExpress.XtraEditors;
using HttpUtil;
using Telsavia.DataSource;

namespace Telsavia.Tools
{
    /// <summary>
    /// 小时报表：所勾选计划在本地数据库中的推广数据（展现、点击、消费、点击率），注明生成报表的时段
    /// </summary>
    public class XtraFrmDataReporting : XtraForm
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
            this.treeListAcc = new DevExpress.XtraTreeList.TreeList();
            this.colAcc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelTop = new DevExpress.XtraEditors.PanelControl();
            this.btnReport = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShows = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClks = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaySum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClkRate = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.treeListAcc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // treeListAcc
            // 
            this.treeListAcc.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colAcc});
            this.treeListAcc.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeListAcc.Location = new System.Drawing.Point(0, 0);
            this.treeListAcc.Name = "treeListAcc";
            this.treeListAcc.OptionsBehavior.Editable = false;
            this.treeListAcc.OptionsMenu.EnableColumnMenu = false;
            this.treeListAcc.OptionsView.ShowCheckBoxes = true;
            this.treeListAcc.Size = new System.Drawing.Size(200, 500);
            this.treeListAcc.TabIndex = 0;
            this.treeListAcc.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeListAcc_AfterCheckNode);
            // 
            // colAcc
            // 
            this.colAcc.Caption = "账户列表";
            this.colAcc.Name = "colAcc";
            this.colAcc.Visible = true;
            this.colAcc.VisibleIndex = 0;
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
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(200, 40);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(600, 460);
            this.gridControl1.TabIndex = 2;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTime,
            this.colAccount,
            this.colPlan,
            this.colShows,
            this.colClks,
            this.colPaySum,
            this.colClkRate});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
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
            // XtraFrmDataReporting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.treeListAcc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "XtraFrmDataReporting";
            this.Text = "小时报表";
            ((System.ComponentModel.ISupportInitialize)(this.treeListAcc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraTreeList.TreeList treeListAcc;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAcc;
        private DevExpress.XtraEditors.PanelControl panelTop;
        private DevExpress.XtraEditors.SimpleButton btnReport;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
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
        {
            InitializeComponent();
        }

        /// <summary>
        /// 账户树：账户 → 计划
        /// </summary>
        public void InitAccListData(List<SingleAccount> accList)
        {
            VTAccListTree.Fill(treeListAcc, accList, VTAccListDataType.Plan);
        }

        /// <summary>
        /// 列出已登录的账户
        /// </summary>
        public void LoadAccList()
        {
            InitAccListData(AccountsMgr.GetInstance().GetAccList());
        }

        private void treeListAcc_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            VTAccListTree.CheckChildren(e.Node);
        }

        private void btnReport_Click(object sender, EventArgs e)
        {
            List<VTAccListData> plans = VTAccListTree.GetSelected(treeListAcc, VTAccListDataType.Plan);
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
                string strAccName = VTAccListTree.AccountOf(plan);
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
