/*
 * Holds one account's tasks in a dictionary keyed by task name. Each TaskBase it creates is
 * stamped with this group's account name and with its own task name. A rename moves the entry to a
 * new key without changing the TaskBase. A delete calls RemoveTask on the task before dropping its
 * key. GetTasks hands out the live internal map.
 */
using System;
using System.Collections.Generic;
using Telsavia.Imp;

namespace Telsavia
{
    class AdjustTasksByAccount
    {
        /// <summary>
        /// 任务的所属账户
        /// </summary>
        public string AccountName
        {
            get { 
                return strAccountName; 
            }
            set {
                strAccountName = value;
            }
        }
        
        /// <summary>
        /// AccountName should be set before the first call, otherwise new tasks get the empty
        /// default account name. A duplicate task name makes Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        public TaskBase AddNewTask(string strTaskName)
        {
            TaskBase newTask = new TaskBase();
            newTask.AccountName = strAccountName;
            newTask.TaskName = strTaskName;
            mTasks.Add(strTaskName, newTask);
            return newTask;
        }

        public TaskBase GetTask(string strTaskName)
        {
            if (mTasks.ContainsKey(strTaskName))
            {
                return mTasks[strTaskName];
            }
            return null;
        }

        public IDictionary<string,TaskBase> GetTasks()
        {
            return mTasks;
        }

        /// <summary>
        /// Does nothing when the old name is missing or the new name is already used. The entry is
        /// added under the new key before the old key is removed. The task's TaskName is left
        /// unchanged here.
        /// </summary>
        public void UpdateTaskName(string strOldTaskName,string strNewTaskName)
        {
            try
            {
                if (mTasks.ContainsKey(strOldTaskName))
                {
                    TaskBase tmpTask = mTasks[strOldTaskName];
                    if (!mTasks.ContainsKey(strNewTaskName))
                    {
                        mTasks.Add(strNewTaskName, tmpTask);
                        mTasks.Remove(strOldTaskName);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void DeleteSpecifyTask(string strTaskName)
        {
            try
            {
                if (mTasks.ContainsKey(strTaskName))
                {
                    // RemoveTask runs first. If it throws, the key stays in the map and the
                    // exception is rethrown.
                    mTasks[strTaskName].RemoveTask();
                    mTasks.Remove(strTaskName);
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        private IDictionary<string, TaskBase> mTasks = new Dictionary<string, TaskBase>();

        private string strAccountName = "";
    }
}
