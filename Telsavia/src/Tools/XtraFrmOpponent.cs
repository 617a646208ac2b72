using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using CommonUtility;
using DataType;
using DbMgr;
using DevExpress.XtraEditors;
using HttpUtil;
using QueryRank;
using Telsavia.DataSource;

namespace Telsavia.Tools
{
    /// <summary>
    /// 查对手词：所勾选单元的每个关键词，在搜索结果页（计算机，本地）上与本账户一同出现的其他推广
    /// （对手的域名、位置、标题）
    /// </summary>
    public class XtraFrmOpponent : XtraFrmToolBase
    {
        #region UI窗体代码
        private void InitializeComponent()
        {
            this.panelTop = new DevExpress.XtraEditors.PanelControl();
            this.btnQuery = new DevExpress.XtraEditors.SimpleButton();
            this.lStatus = new DevExpress.XtraEditors.LabelControl();
            this.colWord = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPosition = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDomain = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.btnQuery);
            this.panelTop.Controls.Add(this.lStatus);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(200, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(600, 40);
            this.panelTop.TabIndex = 1;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(8, 8);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(90, 23);
            this.btnQuery.TabIndex = 0;
            this.btnQuery.Text = "查对手词";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // lStatus
            // 
            this.lStatus.Location = new System.Drawing.Point(112, 13);
            this.lStatus.Name = "lStatus";
            this.lStatus.Size = new System.Drawing.Size(400, 14);
            this.lStatus.TabIndex = 1;
            // 
            // colWord .. colTitle
            // 
            this.colWord.Caption = "关键词";
            this.colWord.FieldName = "Word";
            this.colWord.Name = "colWord";
            this.colWord.Visible = true;
            this.colWord.VisibleIndex = 0;
            this.colWord.Width = 120;
            this.colPosition.Caption = "对手位置";
            this.colPosition.FieldName = "Position";
            this.colPosition.Name = "colPosition";
            this.colPosition.Visible = true;
            this.colPosition.VisibleIndex = 1;
            this.colDomain.Caption = "对手域名";
            this.colDomain.FieldName = "Domain";
            this.colDomain.Name = "colDomain";
            this.colDomain.Visible = true;
            this.colDomain.VisibleIndex = 2;
            this.colDomain.Width = 150;
            this.colTitle.Caption = "推广标题";
            this.colTitle.FieldName = "Title";
            this.colTitle.Name = "colTitle";
            this.colTitle.Visible = true;
            this.colTitle.VisibleIndex = 3;
            this.colTitle.Width = 180;
            // 
            // gridControl1
            // 
            this.InitializeGrid(this.colWord, this.colPosition, this.colDomain, this.colTitle);
            // 
            // XtraFrmOpponent
            // 
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.treeListAcc);
            this.Name = "XtraFrmOpponent";
            this.Text = "查对手词";
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelTop;
        private DevExpress.XtraEditors.SimpleButton btnQuery;
        private DevExpress.XtraEditors.LabelControl lStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colWord;
        private DevExpress.XtraGrid.Columns.GridColumn colPosition;
        private DevExpress.XtraGrid.Columns.GridColumn colDomain;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle;
        #endregion

        /// <summary>
        /// 一个对手推广：关键词和它在页面上的推广
        /// </summary>
        private class OpponentRow
        {
            public string Word { get; set; }
            public string Position { get; set; }
            public string Domain { get; set; }
            public string Title { get; set; }
        }

        private BindingList<OpponentRow> _rows = new BindingList<OpponentRow>();

        public XtraFrmOpponent()
            : base(VTAccListDataType.Unit)
        {
            InitializeComponent();
            gridControl1.DataSource = _rows;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            List<RankTaskInfo> tasks = new List<RankTaskInfo>();
            foreach (VTAccListData unit in GetSelected(VTAccListDataType.Unit))
            {
                string strAccName = AccountOf(unit);
                List<REPORT_ENTITY_T> words = new List<REPORT_ENTITY_T>();
                DBManager.GetInstance().queryWordInfoFromUnitid(strAccName, ref words, unit.Id);
                SingleAccount acc = AccountsMgr.GetInstance().GetAccuntByName(strAccName);
                words.ForEach(x => tasks.Add(new RankTaskInfo { Acc = acc, strWord = x.WordName }));
            }
            if (tasks.Count == 0)
            {
                XtraMessageBox.Show("请选择有关键词的单元！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            _rows.Clear();
            btnQuery.Enabled = false;
            Thread thread = new Thread(() => Query(tasks));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 逐个关键词取回结果页，本账户域名以外的推广加入列表
        /// </summary>
        private void Query(List<RankTaskInfo> tasks)
        {
            int nFail = 0;
            for (int i = 0; i < tasks.Count && !IsDisposed; i++)
            {
                RankTaskInfo task = tasks[i];
                string strPage;
                nFail += 1 == QueryRank.QueryRank.GetInstance().ReadPage(task.Acc, task.strWord, 1, 0, 0, out strPage) ? 0 : 1;
                List<OpponentRow> found = QueryRank.QueryRank.ParseAds(strPage ?? "")
                    .FindAll(x => !QueryDeal.UnderDomain(x.strDomain, task.Acc.mInfo.strDomain))
                    .ConvertAll(x => new OpponentRow { Word = task.strWord, Position = CommMethod.GeneratePosString(x.ToPosi()), Domain = x.strDomain, Title = x.strTitle });
                string strStatus = (i + 1 < tasks.Count ? "正在查询 " : "查询完成 ") + (i + 1) + "/" + tasks.Count + (nFail > 0 ? "，" + nFail + " 个关键词的结果页打开失败" : "");
                try
                {
                    BeginInvoke(new MethodInvoker(() =>
                    {
                        found.ForEach(_rows.Add);
                        lStatus.Text = strStatus;
                        btnQuery.Enabled = strStatus.StartsWith("查询完成");
                    }));
                }
                catch (InvalidOperationException)
                {
                    // 查询期间窗口已关闭
                    return;
                }
            }
        }
    }
}
