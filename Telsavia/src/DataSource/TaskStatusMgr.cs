/*
 * Keeps one process-wide registry of task status records grouped by account name, where each
 * account owns a TaskStatuses map from task name to record. Callers reach the registry through
 * GetInstance. AddTaskStatus creates the account entry on first use. The rename and delete calls
 * pass through to the account's map and do nothing for an unknown account.
 */
using System;

namespace Telsavia.DataSource
{
    /* 
     * 当前系统任务状态管理类（单例类）
     * 
     */
    internal class TaskStatusMgr
    {
        /// <summary>
        /// Created by the static initializer, so GetInstance normally returns it without entering
        /// the lock.
        /// </summary>
        private static TaskStatusMgr instance = new TaskStatusMgr();
        private static object _lock = new object();

        private System.Collections.Generic.IDictionary<string, TaskStatuses> mConfigs = new System.Collections.Generic.Dictionary<string, TaskStatuses>();

        private TaskStatusMgr()
        { }

        public static TaskStatusMgr GetInstance()
        {
            if (null == instance)
            {
                lock (_lock)
                {
                    if (null == instance)
                    {
                        instance = new TaskStatusMgr();
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if the account is already registered.
        /// </summary>
        public void AddNewAccount(string strAccount)
        {
            TaskStatuses taskStatuses = new TaskStatuses();
            taskStatuses.AccountName = strAccount;
            mConfigs.Add(strAccount, taskStatuses);
        }

        /// <summary>
        /// Returns the new record. A task name already present under the account makes
        /// TaskStatuses.AddTaskInfo throw.
        /// </summary>
        public DataType.KES_TASK_STATUS AddTaskStatus(string strAccount, string strTaskName)
        {
            DataType.KES_TASK_STATUS taskStatus = null;
            if (mConfigs.ContainsKey(strAccount))
            {
                taskStatus = mConfigs[strAccount].AddTaskInfo(strTaskName);
            }
            else
            {
                AddNewAccount(strAccount);
                taskStatus = mConfigs[strAccount].AddTaskInfo(strTaskName);
            }

            return taskStatus;
        }

        /// <summary>
        /// Throws KeyNotFoundException when the account or the task is not registered, unlike the
        /// rename and delete calls, which ignore unknown keys.
        /// </summary>
        public DataType.KES_TASK_STATUS GetTaskInfo(string strAccount, string strTaskName)
        {
            return mConfigs[strAccount].GetTaskInfo(strTaskName);
        }

        /// <summary>
        /// 修改某个账户某个任务的任务名
        /// </summary>
        /// <param name="strAccount"></param>
        /// <param name="strOldTaskName"></param>
        /// <param name="strNewTaskName"></param>
        public void UpdateTaskName(string strAccount, string strOldTaskName, string strNewTaskName)
        {
            // An unknown account is ignored, and errors from the account's own rename are rethrown
            // to the caller.
            try
            {
                if (mConfigs.ContainsKey(strAccount))//先检测该账户是否已存在
                {
                    TaskStatuses taskStatuses = mConfigs[strAccount];
                    if (null != taskStatuses)
                    {
                        taskStatuses.UpdateTaskName(strOldTaskName, strNewTaskName);
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Same pattern as the rename: an unknown account or task is a no-op.
        /// </summary>
        public void DeleteSpecifyTaskStatus(string strAccount, string strTaskName)
        {
            try
            {
                if (mConfigs.ContainsKey(strAccount))//先检测该账户是否已存在
                {
                    TaskStatuses taskStatuses = mConfigs[strAccount];
                    if (null != taskStatuses)
                    {
                        taskStatuses.DeleteSpecifyTaskStatus(strTaskName);
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
