using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataType;
using CallBackManager;
using CommonUtility.BasicQueueManage;
using SmartThreadPool;
using Synchronous;
using Telsavia.UIManage;

namespace Telsavia.DataSource
{
    /// <summary>
    /// 勾选计划树节点时，把计划、单元或监控文件夹的关键词加入当前任务（取消勾选时移出），
    /// 在工作线程上执行，完成后刷新任务表格并通知父窗体（ILoadWordCallBack.LoadWordFinished）。
    /// </summary>
    class TaskDataOptMgr
    {
        #region Singleton
        private static TaskDataOptMgr instance = new TaskDataOptMgr();
        private static object _lock = new object();

        TaskDataOptMgr() { }

        public static TaskDataOptMgr GetInstance()
        {
            if (instance == null)
            {
                lock (_lock)
                {
                    if (instance == null)
                    {
                        instance = new TaskDataOptMgr();
                    }
                }
            }
            return instance;
        }
        #endregion

        private BasicQueue mItemQue = new BasicQueue();
        private IWorkItemsGroup mWorkGroup;
        private Control mParent;

        public void RegisterParent(Control parent)
        {
            mParent = parent;
        }

        /// <summary>
        /// ItemInfo.AccName and ItemInfo.name carry the task's account and name; OperaType 1 adds
        /// the node's words, 0 removes them.
        /// </summary>
        public void PostTask(ItemInfo item)
        {
            mItemQue.Enqueue(item);
        }

        /// <summary>
        /// One work item at a time, so the nodes are applied in the order they were ticked.
        /// </summary>
        public void AddTask()
        {
            lock (_lock)
            {
                if (mWorkGroup == null)
                {
                    mWorkGroup = SmartThreadPoolMgr.GetInstance().AddWorkTaskGroup(1, WorkItemPriority.Normal);
                }
            }
            mWorkGroup.QueueWorkItem(new WorkItemCallback(DealTaskData));
        }

        public void StopThreadPool()
        {
            mItemQue.Clear();
            if (mWorkGroup != null)
            {
                mWorkGroup.Cancel(true);
            }
        }

        private object DealTaskData(object state)
        {
            object obj = null;
            WordsEntrySouce ws = null;
            while (mItemQue.Dequeue(ref obj))
            {
                ItemInfo item = obj as ItemInfo;
                try
                {
                    ws = WordsEntryMgr.GetInstance().GetWordsEntrySouce(item.AccName, item.name);
                    if (ws != null)
                    {
                        UpdateTaskWords(ws, item);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
            if (ws != null)
            {
                UIManager.Manager.RefreshTaskInfoForm(ws.AccountName, ws.mList, false);
            }
            ILoadWordCallBack pCallBack = mParent as ILoadWordCallBack;
            if (pCallBack != null)
            {
                pCallBack.LoadWordFinished();
            }
            return null;
        }

        /// <summary>
        /// type -1 is the select-all node, 0 a plan, 1 a unit and 2 a monitor folder.
        /// </summary>
        private void UpdateTaskWords(WordsEntrySouce ws, ItemInfo item)
        {
            List<string> ids = new List<string>() { item.id };
            bool bAdd = item.OperaType == 1;
            switch (item.type)
            {
                case -1:
                    if (bAdd)
                    {
                        ws.AddAllWord();
                    }
                    else
                    {
                        ws.RemoveAllWord();
                    }
                    break;
                case 0:
                    if (bAdd)
                    {
                        ws.AddWordByPlanid(ids);
                    }
                    else
                    {
                        ws.RemoveWordByPlanid(ids);
                    }
                    break;
                case 1:
                    if (bAdd)
                    {
                        ws.AddWordByUnitid(ids);
                    }
                    else
                    {
                        ws.RemoveWordByUnitid(ids);
                    }
                    break;
                case 2:
                    if (bAdd)
                    {
                        ws.AddWordByMonitorId(ids);
                    }
                    else
                    {
                        ws.RemoveWordByMonitorId(ids);
                    }
                    break;
            }
        }
    }
}
