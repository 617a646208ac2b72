using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataType;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using HttpUtil;
using Telsavia.DataSource;

namespace Telsavia.Tools
{
    /// <summary>
    /// 账户伴侣（账户体检）：下载账户最近一周和最近两个月的数据（SynDataInAccExamination），
    /// 逐个单元、关键词比较两段数据（AccExaminationCalcHelper），把急需优化和重点关注的项记入
    /// AccExaminationResultDataMgr 的结果数据集并列出
    /// </summary>
    public class XtraFrmAccExamination : XtraFrmToolBase
    {
        #region UI窗体代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelTop = new DevExpress.XtraEditors.PanelControl();
            this.btnStart = new DevExpress.XtraEditors.SimpleButton();
            this.lStatus = new DevExpress.XtraEditors.LabelControl();
            this.treeListResult = new DevExpress.XtraTreeList.TreeList();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colStatus = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPlan = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colUnit = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSuggest = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.timerSyn = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListResult)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.btnStart);
            this.panelTop.Controls.Add(this.lStatus);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(160, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(640, 40);
            this.panelTop.TabIndex = 1;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(8, 8);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(90, 23);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "开始体检";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lStatus
            // 
            this.lStatus.Location = new System.Drawing.Point(112, 13);
            this.lStatus.Name = "lStatus";
            this.lStatus.Size = new System.Drawing.Size(500, 14);
            this.lStatus.TabIndex = 1;
            // 
            // treeListResult
            // 
            this.treeListResult.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName,
            this.colStatus,
            this.colPlan,
            this.colUnit,
            this.colSuggest});
            this.treeListResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListResult.Location = new System.Drawing.Point(160, 40);
            this.treeListResult.Name = "treeListResult";
            this.treeListResult.OptionsBehavior.Editable = false;
            this.treeListResult.OptionsMenu.EnableColumnMenu = false;
            this.treeListResult.Size = new System.Drawing.Size(640, 460);
            this.treeListResult.TabIndex = 2;
            // 
            // colName .. colSuggest
            // 
            this.colName.Caption = "体检项目";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 170;
            this.colStatus.Caption = "数量/状态";
            this.colStatus.Name = "colStatus";
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 1;
            this.colStatus.Width = 90;
            this.colPlan.Caption = "计划";
            this.colPlan.Name = "colPlan";
            this.colPlan.Visible = true;
            this.colPlan.VisibleIndex = 2;
            this.colUnit.Caption = "单元";
            this.colUnit.Name = "colUnit";
            this.colUnit.Visible = true;
            this.colUnit.VisibleIndex = 3;
            this.colSuggest.Caption = "建议";
            this.colSuggest.Name = "colSuggest";
            this.colSuggest.Visible = true;
            this.colSuggest.VisibleIndex = 4;
            this.colSuggest.Width = 200;
            this.colPlan.Width = 110;
            this.colUnit.Width = 90;
            // 
            // timerSyn
            // 
            this.timerSyn.Interval = 1000;
            this.timerSyn.Tick += new System.EventHandler(this.timerSyn_Tick);
            // 
            // XtraFrmAccExamination
            // 
            this.Controls.Add(this.treeListResult);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.treeListAcc);
            this.Name = "XtraFrmAccExamination";
            this.Text = "账户伴侣";
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListResult)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelTop;
        private DevExpress.XtraEditors.SimpleButton btnStart;
        private DevExpress.XtraEditors.LabelControl lStatus;
        private DevExpress.XtraTreeList.TreeList treeListResult;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colStatus;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPlan;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colUnit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSuggest;
        private System.Windows.Forms.Timer timerSyn;
        #endregion

        /// <summary>
        /// 下载数据所用时间控制的任务名
        /// </summary>
        private const string TASK_NAME = "账户伴侣";

        /// <summary>
        /// 正在体检的账户，以及下载到哪一段：1 最近一周，2 最近两个月，0 没有在下载
        /// </summary>
        private string _accName;
        private int _nSynStep;

        public XtraFrmAccExamination()
            : base(VTAccListDataType.Account)
        {
            InitializeComponent();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            if (treeListAcc.FocusedNode == null)
            {
                XtraMessageBox.Show("请选择账户！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            _accName = ((VTAccListData)treeListAcc.FocusedNode.Tag).Name;
            SynDataInAccExaminationMgr.GetInstance().GetSynTask(_accName).Clear();
            btnStart.Enabled = false;
            StartSyn(1);
            timerSyn.Start();
        }

        /// <summary>
        /// 下载账户全部数据：第 1 段为最近一周，第 2 段为最近两个月
        /// </summary>
        private void StartSyn(int nStep)
        {
            _nSynStep = nStep;
            lStatus.Text = _accName + "：正在下载" + (1 == nStep ? "最近一周" : "最近两个月") + "的数据……";
            SynDataInAccExamination syn = SynDataInAccExaminationMgr.GetInstance().GetSynTask(_accName);
            syn.SetTaskInfo(AccountsMgr.GetInstance().GetAccuntByName(_accName), TimeLimitMgr.Getinstance().AddTimeLimit(_accName, TASK_NAME),
                SysConfigMgr.GetInstance().GetInterfaceType(), DateTime.Today.AddDays(1 == nStep ? -7 : -60).ToString("yyyy-MM-dd"), DateTime.Today.ToString("yyyy-MM-dd"), 1);
            syn.InitTask(new List<SingleTaskInfo>());
            syn.StartSyn();
        }

        private void timerSyn_Tick(object sender, EventArgs e)
        {
            if (!SynDataInAccExaminationMgr.GetInstance().JudgeSynAccCompleted(_accName))
            {
                return;
            }
            if (1 == _nSynStep)
            {
                StartSyn(2);
                return;
            }
            timerSyn.Stop();
            _nSynStep = 0;
            Examine(_accName);
            ShowResult(_accName);
            btnStart.Enabled = true;
        }

        /// <summary>
        /// 比较两段数据，把不正常的关键词和单元记入账户的结果数据集
        /// </summary>
        private void Examine(string strAccName)
        {
            AccExaminationResultDataMgr mgr = AccExaminationResultDataMgr.GetInstance();
            mgr.ResetAccExaminationResult(strAccName);
            mgr.ClearAccAssistTable(strAccName);
            DataTable details = mgr.GetAccExaminationResult(strAccName).Tables["Details"];
            DataTable assist = mgr.GetAccAssistTable(strAccName);
            SynDataInAccExamination syn = SynDataInAccExaminationMgr.GetInstance().GetSynTask(strAccName);

            Dictionary<string, WORD_INFO_T> wordsTwoMonth = syn.WordListTwoMonth.GroupBy(x => x.winfoid).ToDictionary(x => x.Key, x => x.First());
            foreach (WORD_INFO_T word in syn.WordListOneWeek.Where(x => wordsTwoMonth.ContainsKey(x.winfoid)))
            {
                string strStatus = "";
                bool bQualityLow = false;
                ResultItemType result = AccExaminationCalcHelper.ExaminationWord(word, wordsTwoMonth[word.winfoid], ref strStatus, ref bQualityLow);
                DataRow unitRow = assist.Rows.Find(word.unitid) ?? assist.Rows.Add(word.unitid, 0.0, 0.0);
                unitRow["UnitTotalWordsCount"] = (double)unitRow["UnitTotalWordsCount"] + 1;
                if (bQualityLow)
                {
                    unitRow["UnitQualityLowWordsCount"] = (double)unitRow["UnitQualityLowWordsCount"] + 1;
                    if (ResultItemType.Normal == result)
                    {
                        result = ResultItemType.KeyPoint;
                        strStatus = "质量度过低";
                    }
                }
                if (ResultItemType.Normal != result)
                {
                    details.Rows.Add(word.winfoid, word.showword, word.planname, word.planid, word.unitname, word.unitid, strStatus, Suggest(strStatus), ResultChildItemType.Word, result);
                }
            }

            Dictionary<string, UNIT_INFO_T> unitsTwoMonth = syn.UnitListTwoMonth.GroupBy(x => x.unitid).ToDictionary(x => x.Key, x => x.First());
            foreach (UNIT_INFO_T unit in syn.UnitListOneWeek.Where(x => unitsTwoMonth.ContainsKey(x.unitid)))
            {
                string strStatus = "";
                ResultItemType result = AccExaminationCalcHelper.ExaminationUnit(unit, unitsTwoMonth[unit.unitid], ref strStatus);
                if (ResultItemType.Normal == result)
                {
                    continue;
                }
                string strSuggest = Suggest(strStatus);
                DataRow unitRow = assist.Rows.Find(unit.unitid);
                if (unitRow != null && (double)unitRow["UnitQualityLowWordsCount"] > 0)
                {
                    strSuggest += "；单元内 " + unitRow["UnitQualityLowWordsCount"] + "/" + unitRow["UnitTotalWordsCount"] + " 个关键词质量度过低";
                }
                details.Rows.Add(unit.unitid, unit.unitname, unit.planname, unit.planid, unit.unitname, unit.unitid, strStatus, strSuggest, ResultChildItemType.Unit, result);
            }
        }

        private static string Suggest(string strStatus)
        {
            switch (strStatus)
            {
                case "展现量降低":
                    return "检查出价、排名和推广状态";
                case "点击量过低":
                    return "优化创意，提高点击率";
                case "点击量降低":
                    return "关注排名变化，优化创意";
                default:
                    return "优化创意与关键词的相关性，提高质量度";
            }
        }

        /// <summary>
        /// 结果数据集按 项（急需优化、重点关注）→ 单元/关键词 → 明细 列出，并计数
        /// </summary>
        private void ShowResult(string strAccName)
        {
            DataSet result = AccExaminationResultDataMgr.GetInstance().GetAccExaminationResult(strAccName);
            int nTotal = 0;
            treeListResult.BeginUnboundLoad();
            treeListResult.Nodes.Clear();
            foreach (DataRow item in result.Tables["Items"].Rows)
            {
                TreeListNode itemNode = treeListResult.AppendNode(new object[] { item["Name"] }, null);
                int nItemCount = 0;
                foreach (DataRow child in item.GetChildRows("Child"))
                {
                    DataRow[] rows = child.GetChildRows("Detail");
                    child["Count"] = rows.Length;
                    nItemCount += rows.Length;
                    TreeListNode childNode = treeListResult.AppendNode(new object[] { child["Name"], rows.Length }, itemNode);
                    foreach (DataRow row in rows)
                    {
                        treeListResult.AppendNode(new object[] { row["Name"], row["Status"], row["PlanName"], row["UnitName"], row["Suggest"] }, childNode);
                    }
                    childNode.Expanded = rows.Length > 0;
                }
                item["Count"] = nItemCount;
                nTotal += nItemCount;
                itemNode.SetValue(colStatus, nItemCount);
                itemNode.Expanded = true;
            }
            treeListResult.EndUnboundLoad();
            lStatus.Text = strAccName + "：体检完成，共 " + nTotal + " 项需要关注";
        }
    }
}
