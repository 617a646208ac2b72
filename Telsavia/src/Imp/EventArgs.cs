using DataType;
using System;
using System.Collections.Generic;
namespace Telsavia.Imp
{
    #region TaskPauseEvent
    /// <summary>
    /// 任务暂停事件参数
    /// </summary>
    public class TaskPauseEventArgs : EventArgs
    {
        /// <summary>
        /// Both fields start empty, but the constructor overwrites them, so a null argument still
        /// yields null here.
        /// </summary>
        public string strAccount = "";
        public string strTaskName = "";
        public TaskPauseEventArgs(string Account, string TaskName)
        {
            strAccount = Account;
            strTaskName = TaskName;
        }
    }
    #endregion

    #region TaskSelectedEvent
    /// <summary>
    /// 任务选中事件参数
    /// </summary>
    public class TaskSelectedEventArgs : EventArgs
    {
        public string strAccount = "";
        public string strTaskName = "";
        public TaskSelectedEventArgs(string Account, string TaskName)
        {
            strAccount = Account;
            strTaskName = TaskName;
        }
    }
    #endregion

    #region TaskStopingEventArgs
    public class TaskStopingEventArgs : EventArgs
    {
        public string strAccount = "";
        public string strTaskName = "";
        public TaskStopingEventArgs(string Account, string TaskName)
        {
            strAccount = Account;
            strTaskName = TaskName;
        }
    }
    #endregion

    #region TaskEndEventArgs
    public class TaskEndEventArgs : EventArgs
    {
        public string strAccount = "";
        public string strTaskName = "";
        public TaskEndEventArgs(string Account, string TaskName)
        {
            strAccount = Account;
            strTaskName = TaskName;
        }
    }
    #endregion

    #region TaskInfoChangeEventArgs
    /// <summary>
    /// 任务信息改变事件参数
    /// </summary>
    public class TaskInfoChangeEventArgs : EventArgs
    {
        /// <summary>
        /// Carries no data; handlers have to re-read the task state themselves.
        /// </summary>
        public TaskInfoChangeEventArgs()
        {
        }
    }
    #endregion

    #region TaskStatusChangeEventArgs
    /// <summary>
    /// 任务状态改变事件参数
    /// </summary>
    public class TaskStatusChangeEventArgs : EventArgs
    {
        public TaskStatusChangeEventArgs()
        {
        }
    }
    #endregion

    #region SingleWordFinshEvent
    /// <summary>
    /// 单词查询完成事件
    /// </summary>
    public class SingleWordFinishEventArgs : EventArgs
    {
        /// <summary>
        /// The list reference is stored as passed, not copied, so handlers see later changes the
        /// sender makes to it and can change it for the sender too; it stays null if null is
        /// passed.
        /// </summary>
        public List<REPORT_ENTITY_T> mList;
        public string strAccount = "";
        public string strTaskName = "";

        public SingleWordFinishEventArgs(string Account, string TaskName, List<REPORT_ENTITY_T> FreshList)
        {
            strAccount = Account;
            strTaskName = TaskName;
            mList = FreshList;
        }
    }
    #endregion

    #region SingleWordRefreshEvent
    /// <summary>
    /// 单词刷新显示事件
    /// </summary>
    public class SingleWordRefreshEventArgs : EventArgs
    {
        /// <summary>
        /// The list is held by reference, as in the finish event; handlers share it with the
        /// sender.
        /// </summary>
        public List<REPORT_ENTITY_T> mList;
        public string strAccount = "";
        public string strTaskName = "";

        public SingleWordRefreshEventArgs(string Account, string TaskName, List<REPORT_ENTITY_T> FreshList)
        {
            strAccount = Account;
            strTaskName = TaskName;
            mList = FreshList;
        }
    }
    #endregion

    #region TaskDisableEventArgs
    public class TaskDisableEventArgs : EventArgs
    {
        public string strAccount = "";
        /// <summary>
        /// This field is named strTask, not strTaskName as in the other task events, so handlers
        /// must read it by this name.
        /// </summary>
        public string strTask = "";
        public TaskDisableEventArgs(string Account, string Task)
        {
            strAccount = Account;
            strTask = Task;
        }
    }
    #endregion

    #region TaskShutDownEventArgs
    public class TaskShutDownEventArgs : EventArgs
    {
        public int nType = 0;
        /// <summary>
        /// Despite the "d" prefix this is a long; its unit is set by whoever raises the event.
        /// </summary>
        public long dRestTime = 0;
        public TaskShutDownEventArgs(int Type, long RestTime)
        {
            this.nType = Type;
            dRestTime = RestTime;
        }
        /// <summary>
        /// Lets one instance be refilled and raised again instead of building a new one; handlers
        /// that keep the object will see the newest values.
        /// </summary>
        public void SetEventInfo(int Type, long RestTime)
        {
            this.nType = Type;
            dRestTime = RestTime;
        }
    }
    #endregion

    #region TaskUpdateAccInfoEventArgs
    public class TaskUpdateAccInfoEventArgs : EventArgs
    {
        /// <summary>
        /// The default instance is overwritten by the constructor argument, so passing null leaves
        /// this field null.
        /// </summary>
        public HttpUtil.SingleAccount _Acc = new HttpUtil.SingleAccount();
        public TaskUpdateAccInfoEventArgs(HttpUtil.SingleAccount Acc)
        {
            this._Acc = Acc;
        }
    }
    #endregion
}
