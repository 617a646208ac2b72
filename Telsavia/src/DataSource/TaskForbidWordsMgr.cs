/*
 * Keeps forbidden-word settings in memory, grouped first by account name and then by task name.
 * TaskForbidWordsMgr holds one TaskForbidWords per account and hands each call on to it, creating
 * the account entry on the first add. TaskForbidWords maps task names to KES_TASK_FORBIDWORDS_INFO
 * objects and keeps each object's TaskName equal to its key. Lookups for an unknown account or
 * task return null, and rename and delete do nothing in that case. Callers share one manager
 * through GetInstance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataType;

//商品禁词Manager

namespace Telsavia.DataSource
{
    class TaskForbidWordsMgr
    {
        /// <summary>
        /// Created when the type is initialized, so GetInstance finds it non-null and returns this
        /// same object on every call.
        /// </summary>
        private static TaskForbidWordsMgr instance = new TaskForbidWordsMgr();
        private static object _lock = new object();

        public static TaskForbidWordsMgr GetInstance()
        {
            if (instance == null)
            {
                lock (_lock)
                {
                    if (instance == null)
                    {
                        instance = new TaskForbidWordsMgr();
                    }
                }
            }
            return instance;
        }

        private TaskForbidWordsMgr()
        {
        }

        /// <summary>
        /// Maps an account name to that account's task table; keys use the default case-sensitive
        /// string comparison.
        /// </summary>
        IDictionary<string, TaskForbidWords> mConfigs = new Dictionary<string, TaskForbidWords>();
        /// <summary>
        /// Dictionary.Add throws ArgumentException if the account already exists;
        /// AddTaskForbidWordsInfo calls this only after ContainsKey has returned false.
        /// </summary>
        public void AddNewAccount(string strAccount)
        {
            TaskForbidWords config = new TaskForbidWords();
            config.AccountName = strAccount;
            mConfigs.Add(strAccount, config);
        }

        public void AddTaskForbidWordsInfo(string strAccount, string strTaskName,KES_TASK_FORBIDWORDS_INFO sTaskForbidWordsInfo)
        {
            if (mConfigs.ContainsKey(strAccount))
            {
                mConfigs[strAccount].AddTaskForbidWordsInfo(strTaskName, sTaskForbidWordsInfo);  
            }
            else
            {
                // The first info for an account creates its entry, and then the task is stored the
                // same way as for an existing account.
                AddNewAccount(strAccount);
                mConfigs[strAccount].AddTaskForbidWordsInfo(strTaskName, sTaskForbidWordsInfo);
            }
        }

        /// <summary>
        /// Null means either the account or the task is unknown, and the caller cannot tell which.
        /// </summary>
        public KES_TASK_FORBIDWORDS_INFO GetTaskForbidWordsInfo(string strAccount, string strTaskName)
        {
            if (mConfigs.ContainsKey(strAccount))
            {
                return mConfigs[strAccount].GetTaskForbidWordsInfo(strTaskName);
            }
            return null;
        }

        public void UpdateTaskName(string strAccount, string strOldTaskName, string strNewTaskName)
        {
            try
            {
                if (mConfigs.ContainsKey(strAccount))
                {
                    TaskForbidWords config = mConfigs[strAccount];
                    if (config!=null)
                    {
                        config.UpdateTaskName(strOldTaskName, strNewTaskName);
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public void DeleteSpecifyTaskForbidWordsInfo(string strAccount, string strTaskName)
        {
            try
            {
                if (mConfigs.ContainsKey(strAccount))
                {
                    TaskForbidWords config = mConfigs[strAccount];
                    if (config != null)
                    {
                        config.DeleteSpecifyTaskForbidWordsInfo(strTaskName);
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Holds one account's tasks keyed by task name; add and rename keep each stored object's
    /// TaskName equal to its key.
    /// </summary>
    class TaskForbidWords
    {
        public string AccountName
        {
            set { this.strAccountName = value; }
            get { return this.strAccountName; }
        }

        IDictionary<string, KES_TASK_FORBIDWORDS_INFO> mConfigs = new Dictionary<string, KES_TASK_FORBIDWORDS_INFO>();

        string strAccountName = "";

        public void AddTaskForbidWordsInfo(string strTaskName,KES_TASK_FORBIDWORDS_INFO sTaskConfig)
        {
            // The name is written into the caller's object before the insert, so it changes even
            // when the insert fails.
            sTaskConfig.TaskName = strTaskName;
            try
            {
                // A duplicate task name makes Add throw; the catch prints the exception and the
                // earlier entry stays.
                mConfigs.Add(strTaskName, sTaskConfig);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        public KES_TASK_FORBIDWORDS_INFO GetTaskForbidWordsInfo(string strTaskName)
        {
            if (mConfigs.ContainsKey(strTaskName))
            {
                return mConfigs[strTaskName];
            }
            return null;
        }


        //更改任务名
        public void UpdateTaskName(string strOldTaskName, string strNewTaskName)
        {
            try
            {
                if (mConfigs.ContainsKey(strOldTaskName))
                {
                    KES_TASK_FORBIDWORDS_INFO sTask = mConfigs[strOldTaskName];
                    // If the new name is already in use, both entries stay as they are.
                    if (!mConfigs.ContainsKey(strNewTaskName))
                    {
                        // Example: renaming "A" to "B" sets TaskName to "B", stores the same
                        // object under "B", then removes "A". Renaming a task to its own name
                        // changes nothing, because that key already exists.
                        sTask.TaskName = strNewTaskName;
                        mConfigs.Add(strNewTaskName, sTask);
                        mConfigs.Remove(strOldTaskName);
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        //删除指定的任务信息
        public void DeleteSpecifyTaskForbidWordsInfo(string strTaskName)
        {
            try
            {
                if (mConfigs.ContainsKey(strTaskName))
                {
                    // An unknown task name is skipped by the check above, so nothing is removed.
                    mConfigs.Remove(strTaskName);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
