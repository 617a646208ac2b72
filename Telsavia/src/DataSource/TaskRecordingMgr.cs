using System.Collections.Generic;

namespace Telsavia.DataSource
{
    /// <summary>
    /// 任务操作日志：每个账户每个任务一张日志行表（XUCTaskRecordInfo 绑定显示的就是这张表）
    /// </summary>
    class TaskRecordingMgr
    {
        #region Singleton
        private static TaskRecordingMgr instance = new TaskRecordingMgr();
        private static object _lock = new object();

        TaskRecordingMgr() { }

        public static TaskRecordingMgr GetInstance()
        {
            if (instance == null)
            {
                lock (_lock)
                {
                    if (instance == null)
                    {
                        instance = new TaskRecordingMgr();
                    }
                }
            }
            return instance;
        }
        #endregion

        private Dictionary<string, Dictionary<string, List<string>>> mRecords = new Dictionary<string, Dictionary<string, List<string>>>();

        /// <summary>
        /// Returns the task's list, creating it when missing.
        /// </summary>
        public List<string> AddTaskRecordInfo(string strAccount, string strTaskName)
        {
            lock (_lock)
            {
                if (!mRecords.ContainsKey(strAccount))
                {
                    mRecords.Add(strAccount, new Dictionary<string, List<string>>());
                }
                Dictionary<string, List<string>> tasks = mRecords[strAccount];
                if (!tasks.ContainsKey(strTaskName))
                {
                    tasks.Add(strTaskName, new List<string>());
                }
                return tasks[strTaskName];
            }
        }

        /// <summary>
        /// The same list that UpdateRecordInfo appends to, so a view bound to it sees new lines.
        /// </summary>
        public List<string> GetRecordInfo(string strAccount, string strTaskName)
        {
            return AddTaskRecordInfo(strAccount, strTaskName);
        }

        public void UpdateRecordInfo(string strAccount, string strTaskName, string strLine)
        {
            List<string> records = AddTaskRecordInfo(strAccount, strTaskName);
            lock (_lock)
            {
                records.Add(strLine);
            }
        }

        /// <summary>
        /// Does nothing when the old name is unknown or the new name is taken.
        /// </summary>
        public void UpdateTaskName(string strAccount, string strOldTaskName, string strNewTaskName)
        {
            lock (_lock)
            {
                Dictionary<string, List<string>> tasks;
                if (mRecords.TryGetValue(strAccount, out tasks) && tasks.ContainsKey(strOldTaskName) && !tasks.ContainsKey(strNewTaskName))
                {
                    tasks.Add(strNewTaskName, tasks[strOldTaskName]);
                    tasks.Remove(strOldTaskName);
                }
            }
        }

        public void DeleteRecordInfo(string strAccount, string strTaskName)
        {
            lock (_lock)
            {
                if (mRecords.ContainsKey(strAccount))
                {
                    mRecords[strAccount].Remove(strTaskName);
                }
            }
        }
    }
}
