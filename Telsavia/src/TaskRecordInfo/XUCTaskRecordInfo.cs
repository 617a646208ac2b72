/*
 * Shows the operation log of the currently selected task in a list box that scrolls to the newest
 * line. On construction it registers with TaskAllocator as a UI argument acceptor. When a task is
 * selected, it subscribes to that task's recording callbacks and binds the stored log list. Each
 * new log row reported through the callback is stored in TaskRecordingMgr before the list is
 * refreshed on the UI thread.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telsavia.DataSource;
using Telsavia.Imp;
using CallBackManager;

namespace Telsavia.TaskRecordInfo
{
    /// <summary>
    /// 任务操作日志界面
    /// </summary>
    public partial class XUCTaskRecordInfo : DevExpress.XtraEditors.XtraUserControl, UIArgsAcceptor, ITaskRecordingCallBack
    {
        private delegate void OnUpdateTaskRecordRow();

        /// <summary>
        /// XUCTaskRecordInfo
        /// </summary>
        public XUCTaskRecordInfo()
        {
            InitializeComponent();
            TaskAllocator.GetInstance().AddUIArgAcceptor(this);
        }
        private void InitData(List<string> logInfos)
        {
            this.lbTaskLogInfo.DataSource = logInfos;
        }
        /// <summary>
        /// Selecting the last index keeps the newest row in view; with no rows this sets the index
        /// to -1.
        /// </summary>
        private void RefreshData()
        {
            lbTaskLogInfo.Refresh();
            lbTaskLogInfo.SelectedIndex = this.lbTaskLogInfo.ItemCount - 1;
        }
        public void OnTaskSelected(object sender, TaskSelectedEventArgs e)
        {
            // Does nothing when no task is current.
            TaskBase selectedTask = TaskAllocator.GetInstance().GetCurrentTask();
            if (selectedTask == null)
            {
                return;
            }
            CallBackManager.CallBackManage.GetInstance().RegTaskRecordingCallBack(
                                                                     selectedTask.AccountName,
                                                                    selectedTask.TaskName,
                                                                      this);
            List<string> taskRecords = TaskRecordingMgr.GetInstance().GetRecordInfo(selectedTask.AccountName, selectedTask.TaskName);
            InitData(taskRecords);
        }


        //任务注册事件
        public void RegEvent(TaskNotifyUIMgrBase pUINotify)
        {
            pUINotify.TaskSelected += new System.EventHandler<TaskSelectedEventArgs>(OnTaskSelected);
        }
        public void UnRegEvent(TaskNotifyUIMgrBase pUINotify)
        {
            // A new delegate for the same method on this instance compares equal to the subscribed
            // one, so this removes the earlier subscription.
            pUINotify.TaskSelected -= new System.EventHandler<TaskSelectedEventArgs>(OnTaskSelected);
        }


        public void RegMutiEvent(TaskNotifyUIMgrBase pUINotify)
        {
            //do Noting
        }
        public void UnRegMutiEvent(TaskNotifyUIMgrBase pUINotify)
        {
            //do Noting
        }

        public void UpdateTaskRecording(string accountName, string taskName, List<string> Reclist)
        {
        }

        /// <summary>
        /// Invoke runs RefreshData on the control's UI thread and waits for it to finish, so this
        /// callback can arrive from another thread.
        /// </summary>
        public void UpdateTaskRecordRow(string accountName, string taskName, string strSingleItme)
        {
            TaskRecordingMgr.GetInstance().UpdateRecordInfo(accountName, taskName, strSingleItme);
            this.Invoke(new OnUpdateTaskRecordRow(this.RefreshData));
        }

        /// <summary>
        /// Alternates row colours, with even indexes light blue and odd ones pale goldenrod. The
        /// selected row keeps its default look.
        /// </summary>
        private void lbTaskLogInfo_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            if (e.Index != this.lbTaskLogInfo.SelectedIndex)
            {
                if (e.Index % 2 == 0)
                {
                    e.Appearance.BackColor = Color.LightBlue;
                }
                else
                {
                    e.Appearance.BackColor = Color.PaleGoldenrod;
                }
            }
        }
    }
}
