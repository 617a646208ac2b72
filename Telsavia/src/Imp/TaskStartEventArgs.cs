using System;

namespace Telsavia.Imp
{
    #region TaskStartEvent
    /// <summary>
    /// 任务开始事件参数
    /// </summary>
    public class TaskStartEventArgs : EventArgs
    {
        public string strAccount = "";
        public string strTaskName = "";
        public TaskStartEventArgs(string Account, string TaskName)
        {
            strAccount = Account;
            strTaskName = TaskName;
        }
    }
    #endregion
}
