using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CommonUtility;
using HttpUtil;
using Telsavia.DataSource;

namespace Telsavia.Synmanager
{
    /// <summary>
    /// 账户同步（单实例）：每个账户一行，显示计划、单元、关键词、监控文件夹、重点关键词的数量、当前步骤和结果。
    /// 同步通过 SynAccInfoMgr/AccSynInfo 开始；AccSynInfo 在同步线程上回调本窗体，回调一律转到界面线程处理。
    /// </summary>
    public class XtraFrmSynManage : DevExpress.XtraEditors.XtraForm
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

        private static readonly string[,] COLUMNS = {
            { "AccName", "账户" }, { "PlanCount", "计划" }, { "UnitCount", "单元" }, { "WordCount", "关键词" },
            { "MonitorCount", "监控文件夹" }, { "MonitorWordCount", "重点关键词" }, { "Status", "同步状态" }, { "Content", "详细内容" } };
        private static readonly int[] COLUMN_WIDTHS = { 120, 60, 60, 70, 80, 80, 200, 250 };

        private void InitializeComponent()
        {
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnStart = new DevExpress.XtraEditors.SimpleButton();
            this.btnStop = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Location = new System.Drawing.Point(12, 12);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(940, 260);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1：账户、各项数量、同步状态、详细内容
            // 
            for (int i = 0; i < COLUMN_WIDTHS.Length; i++)
            {
                DevExpress.XtraGrid.Columns.GridColumn column = new DevExpress.XtraGrid.Columns.GridColumn();
                column.FieldName = COLUMNS[i, 0];
                column.Caption = COLUMNS[i, 1];
                column.Name = "col" + COLUMNS[i, 0];
                column.Width = COLUMN_WIDTHS[i];
                this.gridView1.Columns.Add(column);
                column.VisibleIndex = i;
            }
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView1_SelectionChanged);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(680, 282);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(80, 23);
            this.btnStart.TabIndex = 1;
            this.btnStart.Text = "完整同步";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(776, 282);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(80, 23);
            this.btnStop.TabIndex = 2;
            this.btnStop.Text = "停止同步";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(872, 282);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭";
            // 
            // XtraFrmSynManage
            // 
            this.CancelButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(964, 317);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFrmSynManage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "账户同步";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton btnStart;
        private DevExpress.XtraEditors.SimpleButton btnStop;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        #endregion

        /// <summary>
        /// 表格的一行：一个账户的同步进度
        /// </summary>
        private class SynRow
        {
            public SingleAccount Account;
            public string AccName { get; set; }
            public int PlanCount { get; set; }
            public int UnitCount { get; set; }
            public int WordCount { get; set; }
            public int MonitorCount { get; set; }
            public int MonitorWordCount { get; set; }
            public string Status { get; set; }
            public string Content { get; set; }
        }

        private static XtraFrmSynManage instance = null;
        private static object m_lock = new object();
        /// <summary>
        /// 只在界面线程上读写
        /// </summary>
        private BindingList<SynRow> _rows = new BindingList<SynRow>();
        private Thread m_uiThread;
        private SynchronizationContext m_uiContext;

        public static XtraFrmSynManage GetInstance()
        {
            if (instance == null)
            {
                lock (m_lock)
                {
                    if (instance == null)
                    {
                        instance = new XtraFrmSynManage();
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// 第一次取实例的是界面线程（登录成功后的 InitAccListData）：记下它和它的同步上下文。
        /// 窗体关闭后句柄可能已销毁，所以回调经同步上下文而不经窗体 BeginInvoke 转到界面线程。
        /// </summary>
        private XtraFrmSynManage()
        {
            InitializeComponent();
            this.gridControl1.DataSource = _rows;
            m_uiThread = Thread.CurrentThread;
            m_uiContext = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
        }

        #region 调用者
        /// <summary>
        /// 登录成功的账户加入列表（已在列表中的只换成新的账户对象），不开始同步
        /// </summary>
        public void InitAccListData(List<SingleAccount> accounts)
        {
            RunOnUI(() =>
            {
                accounts.ForEach(x =>
                {
                    SynRow row = FindRow(x.mInfo.strAccName);
                    if (row == null)
                    {
                        row = new SynRow { AccName = x.mInfo.strAccName };
                        _rows.Add(row);
                    }
                    row.Account = x;
                });
                this.gridView1.RefreshData();
                // 未选账户时全选，“完整同步”默认同步全部账户
                if (this.gridView1.SelectedRowsCount == 0)
                {
                    this.gridView1.SelectAll();
                }
                UpdateButtons();
            });
        }

        /// <summary>
        /// 加入账户并开始它们的完整同步
        /// </summary>
        public void IniSynManagerAcc(List<SingleAccount> accounts)
        {
            InitAccListData(accounts);
            RunOnUI(() => accounts.ForEach(x => StartSyn(FindRow(x.mInfo.strAccName))));
        }
        #endregion

        #region AccSynInfo 的回调（同步线程）
        public void CurrentInfo(string strAccName, string strStatus)
        {
            UpdateRow(strAccName, row => row.Status = strStatus);
        }

        /// <summary>
        /// 账户的可用操作变了（同步开始或结束）
        /// </summary>
        public void OperateInfo(string strAccName)
        {
            UpdateRow(strAccName, row => UpdateButtons());
        }

        public void PlanFinishCallBack(string strAccName, int nCount)
        {
            UpdateRow(strAccName, row => row.PlanCount = nCount);
        }

        public void UnitFinishCallBack(string strAccName, int nCount)
        {
            UpdateRow(strAccName, row => row.UnitCount = nCount);
        }

        public void MonitorFinishCallBack(string strAccName, int nCount)
        {
            UpdateRow(strAccName, row => row.MonitorCount = nCount);
        }

        public void WordCallBack(string strAccName, int nCount)
        {
            UpdateRow(strAccName, row => row.WordCount = nCount);
        }

        public void MonitorWordCallBack(string strAccName, int nCount)
        {
            UpdateRow(strAccName, row => row.MonitorWordCount = nCount);
        }

        public void DataFinish(string strAccName, bool bIsSucc, string strContent)
        {
            UpdateRow(strAccName, row =>
            {
                row.Status = bIsSucc ? "同步完成！" : "同步失败！";
                row.Content = strContent;
                UpdateButtons();
            });
        }
        #endregion

        private void RunOnUI(Action action)
        {
            if (Thread.CurrentThread == m_uiThread)
            {
                action();
            }
            else
            {
                m_uiContext.Post(state => action(), null);
            }
        }

        private void UpdateRow(string strAccName, Action<SynRow> update)
        {
            RunOnUI(() =>
            {
                SynRow row = FindRow(strAccName);
                if (row != null)
                {
                    update(row);
                    this.gridView1.RefreshData();
                }
            });
        }

        private SynRow FindRow(string strAccName)
        {
            return _rows.FirstOrDefault(x => x.AccName == strAccName);
        }

        private List<SynRow> SelectedRows()
        {
            return this.gridView1.GetSelectedRows().Select(h => this.gridView1.GetRow(h) as SynRow).Where(x => x != null).ToList();
        }

        /// <summary>
        /// 完整同步：不指定计划/单元（空任务列表），下载账户的全部数据。正在同步的账户不重复开始。
        /// </summary>
        private void StartSyn(SynRow row)
        {
            if (row == null || row.Account == null || !SynAccInfoMgr.GetInstance().JudgeSynAccCompleted(row.AccName))
            {
                return;
            }
            row.PlanCount = row.UnitCount = row.WordCount = row.MonitorCount = row.MonitorWordCount = 0;
            row.Content = string.Empty;
            TimeLimit timeLimit = new TimeLimit();
            timeLimit.UpdateLimitParam();
            AccSynInfo info = SynAccInfoMgr.GetInstance().GetSynTask(row.AccName);
            info.SetTaskInfo(row.Account, timeLimit, SysConfigMgr.GetInstance().GetInterfaceType(), 1);
            info.InitTask(new List<SingleTaskInfo>());
            info.bFinish = false;
            info.StartSyn();
            this.gridView1.RefreshData();
            UpdateButtons();
        }

        /// <summary>
        /// 所选账户中有空闲的才能开始，有正在同步的才能停止
        /// </summary>
        private void UpdateButtons()
        {
            List<bool> running = SelectedRows().Select(x => !SynAccInfoMgr.GetInstance().JudgeSynAccCompleted(x.AccName)).ToList();
            this.btnStart.Enabled = running.Contains(false);
            this.btnStop.Enabled = running.Contains(true);
        }

        private void gridView1_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            UpdateButtons();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            SelectedRows().ForEach(StartSyn);
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            SelectedRows().ForEach(x => SynAccInfoMgr.GetInstance().StopTaskByAccName(x.AccName));
            UpdateButtons();
        }
    }
}
