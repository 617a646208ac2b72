using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataType;
using DevExpress.XtraEditors;
using Telsavia.Imp;

namespace Telsavia.Tools
{
    /// <summary>
    /// 无词排名：账户里没有的关键词（每行一个）在搜索结果页上的排名，由 Imp.NoExistWordTask 查询；
    /// 每个账户一个查询任务，查询中随时刷新列表
    /// </summary>
    public class XtraFrmNotExistWordsAnalysis : XtraFrmToolBase
    {
        #region UI窗体代码
        private void InitializeComponent()
        {
            this.panelLeft = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.memoWords = new DevExpress.XtraEditors.MemoEdit();
            this.rgDevice = new DevExpress.XtraEditors.RadioGroup();
            this.btnStart = new DevExpress.XtraEditors.SimpleButton();
            this.btnStop = new DevExpress.XtraEditors.SimpleButton();
            this.lStatus = new DevExpress.XtraEditors.LabelControl();
            this.colWord = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRank = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMobileRank = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFinishTime = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelLeft)).BeginInit();
            this.panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoWords.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgDevice.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // treeListAcc
            // 
            this.treeListAcc.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListAcc_FocusedNodeChanged);
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.labelControl1);
            this.panelLeft.Controls.Add(this.memoWords);
            this.panelLeft.Controls.Add(this.rgDevice);
            this.panelLeft.Controls.Add(this.btnStart);
            this.panelLeft.Controls.Add(this.btnStop);
            this.panelLeft.Controls.Add(this.lStatus);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(160, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(220, 500);
            this.panelLeft.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(8, 8);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(200, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "关键词（每行一个）：";
            // 
            // memoWords
            // 
            this.memoWords.Location = new System.Drawing.Point(8, 28);
            this.memoWords.Name = "memoWords";
            this.memoWords.Size = new System.Drawing.Size(204, 300);
            this.memoWords.TabIndex = 1;
            // 
            // rgDevice
            // 
            this.rgDevice.Location = new System.Drawing.Point(8, 336);
            this.rgDevice.Name = "rgDevice";
            this.rgDevice.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "计算机"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "移动")});
            this.rgDevice.SelectedIndex = 0;
            this.rgDevice.Size = new System.Drawing.Size(204, 26);
            this.rgDevice.TabIndex = 2;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(8, 372);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(95, 23);
            this.btnStart.TabIndex = 3;
            this.btnStart.Text = "开始查询";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Enabled = false;
            this.btnStop.Location = new System.Drawing.Point(117, 372);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(95, 23);
            this.btnStop.TabIndex = 4;
            this.btnStop.Text = "停止";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // lStatus
            // 
            this.lStatus.Location = new System.Drawing.Point(8, 405);
            this.lStatus.Name = "lStatus";
            this.lStatus.Size = new System.Drawing.Size(204, 14);
            this.lStatus.TabIndex = 5;
            // 
            // colWord .. colFinishTime
            // 
            this.colWord.Caption = "关键词";
            this.colWord.FieldName = "WordName";
            this.colWord.Name = "colWord";
            this.colWord.Visible = true;
            this.colWord.VisibleIndex = 0;
            this.colWord.Width = 120;
            this.colRank.Caption = "计算机排名";
            this.colRank.FieldName = "CurrentRank";
            this.colRank.Name = "colRank";
            this.colRank.Visible = true;
            this.colRank.VisibleIndex = 1;
            this.colMobileRank.Caption = "移动排名";
            this.colMobileRank.FieldName = "MobileCurrentRank";
            this.colMobileRank.Name = "colMobileRank";
            this.colMobileRank.Visible = true;
            this.colMobileRank.VisibleIndex = 2;
            this.colFinishTime.Caption = "完成时间";
            this.colFinishTime.FieldName = "FinishTime";
            this.colFinishTime.Name = "colFinishTime";
            this.colFinishTime.Visible = true;
            this.colFinishTime.VisibleIndex = 3;
            this.colFinishTime.Width = 130;
            // 
            // gridControl1
            // 
            this.InitializeGrid(this.colWord, this.colRank, this.colMobileRank, this.colFinishTime);
            // 
            // XtraFrmNotExistWordsAnalysis
            // 
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.treeListAcc);
            this.Name = "XtraFrmNotExistWordsAnalysis";
            this.Text = "无词排名";
            ((System.ComponentModel.ISupportInitialize)(this.panelLeft)).EndInit();
            this.panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoWords.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgDevice.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelLeft;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.MemoEdit memoWords;
        private DevExpress.XtraEditors.RadioGroup rgDevice;
        private DevExpress.XtraEditors.SimpleButton btnStart;
        private DevExpress.XtraEditors.SimpleButton btnStop;
        private DevExpress.XtraEditors.LabelControl lStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colWord;
        private DevExpress.XtraGrid.Columns.GridColumn colRank;
        private DevExpress.XtraGrid.Columns.GridColumn colMobileRank;
        private DevExpress.XtraGrid.Columns.GridColumn colFinishTime;
        #endregion

        /// <summary>
        /// 查询任务的名称
        /// </summary>
        private const string TASK_NAME = "无词排名";

        /// <summary>
        /// 每个账户的查询任务及其关键词（任务查询的就是这个列表）
        /// </summary>
        private Dictionary<string, NoExistWordTask> _tasks = new Dictionary<string, NoExistWordTask>();
        private Dictionary<string, List<REPORT_ENTITY_T>> _words = new Dictionary<string, List<REPORT_ENTITY_T>>();

        public XtraFrmNotExistWordsAnalysis()
            : base(VTAccListDataType.Account)
        {
            InitializeComponent();
        }

        /// <summary>
        /// 选中的账户名；没有时为 null
        /// </summary>
        private string FocusedAccount()
        {
            return treeListAcc.FocusedNode == null ? null : ((VTAccListData)treeListAcc.FocusedNode.Tag).Name;
        }

        private void treeListAcc_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            string strAccName = FocusedAccount();
            gridControl1.DataSource = strAccName != null && _words.ContainsKey(strAccName) ? _words[strAccName] : null;
            SetUIStatus(strAccName, strAccName != null && _tasks.ContainsKey(strAccName) ? _tasks[strAccName].GetTaskStatus() : TASK_STATUS.TASK_STOP);
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            string strAccName = FocusedAccount();
            List<string> words = memoWords.Text.Replace("\r\n", "\n").Split('\n').Select(x => x.Trim()).Where(x => x.Length > 0).Distinct().ToList();
            if (strAccName == null || words.Count == 0)
            {
                XtraMessageBox.Show("请选择账户并填写关键词！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!_tasks.ContainsKey(strAccName))
            {
                NoExistWordTask task = new NoExistWordTask();
                task.AccountName = strAccName;
                task.TaskName = TASK_NAME;
                task.TaskConfig = new KES_TSKCONFIG_OPT { TaskName = TASK_NAME };
                _words.Add(strAccName, new List<REPORT_ENTITY_T>());
                task.InitTask(_words[strAccName]);
                task.SetFather(this);
                _tasks.Add(strAccName, task);
            }
            List<REPORT_ENTITY_T> list = _words[strAccName];
            list.Clear();
            list.AddRange(words.Select(x => new REPORT_ENTITY_T { WordName = x, IsSelect = true }));
            _tasks[strAccName].TaskConfig.Device = 1 == rgDevice.SelectedIndex ? 2 : 1;
            gridControl1.DataSource = list;
            if (_tasks[strAccName].StartTask())
            {
                SetUIStatus(strAccName, TASK_STATUS.TASK_WORKING);
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            string strAccName = FocusedAccount();
            if (strAccName != null && _tasks.ContainsKey(strAccName))
            {
                _tasks[strAccName].StopTask();
                SetUIStatus(strAccName, TASK_STATUS.TASK_STOPPING);
            }
        }

        /// <summary>
        /// 刷新列表中的排名（查询线程中也会调用）
        /// </summary>
        public void RefreshList()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(RefreshList));
                return;
            }
            gridView1.RefreshData();
        }

        /// <summary>
        /// 账户的查询状态变了：它是选中的账户时，更新按钮和状态文字
        /// </summary>
        public void SetUIStatus(string strAccName, TASK_STATUS status)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => SetUIStatus(strAccName, status)));
                return;
            }
            if (strAccName != FocusedAccount())
            {
                return;
            }
            bool bRunning = status == TASK_STATUS.TASK_WORKING || status == TASK_STATUS.TASK_STOPPING;
            btnStart.Enabled = !bRunning;
            btnStop.Enabled = status == TASK_STATUS.TASK_WORKING;
            lStatus.Text = status == TASK_STATUS.TASK_WORKING ? "正在查询……" : status == TASK_STATUS.TASK_STOPPING ? "正在停止……" : "";
        }
    }
}
