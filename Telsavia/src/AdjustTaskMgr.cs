/*
 * Keeps one shared registry of task objects, grouped by account name, with each account mapped to
 * an AdjustTasksByAccount that owns that account's name-to-TaskBase map. Adding a task creates the
 * account's group the first time that account is seen, and lookups return null when the account is
 * missing. Rename and delete find the account's group and hand the work to it. A rename also
 * updates the TaskBase's own TaskName, but only when the group really moved the entry to the new
 * key. GetTasks and GetAllTask hand out the live dictionaries, so callers see and make changes in
 * place.
 */
using System;
using System.Collections.Generic;
using Telsavia.Imp;


namespace Telsavia
{
    class AdjustTaskMgr
    {
        #region Singleton

        AdjustTaskMgr() { }

        /// <summary>
        /// Created by the static initializer, so GetInstance finds it already set and returns this
        /// same object every time.
        /// </summary>
        private static AdjustTaskMgr instance = new AdjustTaskMgr();

        private static object _lock = new object();

        public static AdjustTaskMgr GetInstance()
        {
            if (instance == null)
            {
                lock (_lock)
                {
                    if (instance == null)
                    {
                        instance = new AdjustTaskMgr();
                    }
                }
            }
            return instance;
        }
        #endregion

        #region Private Members
        /// <summary>
        /// Keyed by account name, and each value's AccountName is set to that same key when it is
        /// added.
        /// </summary>
        private IDictionary<string, AdjustTasksByAccount> mTasks = new Dictionary<string, AdjustTasksByAccount>();

        #endregion

        #region Public Mehtod

        /// <summary>
        /// Dictionary.Add throws ArgumentException for an account that is already present, which is
        /// why AddNewTask checks ContainsKey before calling this.
        /// </summary>
        public void AddNewAccount(string strAccount)
        {
            AdjustTasksByAccount tasks = new AdjustTasksByAccount();
            tasks.AccountName = strAccount;
            mTasks.Add(strAccount, tasks);
        }

        /// <summary>
        /// The account's group is created on the first task for that account. A task name that
        /// already exists in the account makes the group's Dictionary.Add throw.
        /// </summary>
        public TaskBase AddNewTask(string strAccount, string strTaskName)
        {
            TaskBase newTask = null;
            if (mTasks.ContainsKey(strAccount))
            {
                newTask = mTasks[strAccount].AddNewTask(strTaskName);
            }
            else
            {
                AddNewAccount(strAccount);
                newTask = mTasks[strAccount].AddNewTask(strTaskName);
            }

            return newTask;
        }

        /// <summary>
        /// Returns null both when the account is unknown and when the account has no task by that
        /// name.
        /// </summary>
        public TaskBase GetTask(string strAccount, string strTaskName)
        {
            if (mTasks.ContainsKey(strAccount))
            {
                return mTasks[strAccount].GetTask(strTaskName);
            }
            return null;
        }


        /// <summary>
        /// Returns the group's internal dictionary itself, so adding or removing through it changes
        /// the registry.
        /// </summary>
        public IDictionary<string, TaskBase> GetTasks(string strAccount)
        {
            if (mTasks.ContainsKey(strAccount))
            {
                return mTasks[strAccount].GetTasks();
            }
            return null;
        }

        /// <summary>
        /// Exposes the registry map itself, not a snapshot.
        /// </summary>
        public IDictionary<string, AdjustTasksByAccount> GetAllTask()
        {
            return mTasks;
        }

        /// <summary>
        /// The task's own TaskName is set after the key is moved. If the new name is already
        /// taken, the key stays the same and the task object keeps its old name.
        /// </summary>
        public void UpdateTaskName(string strAccount, string strOldTaskName, string strNewTaskName)
        {
            try
            {
                if (mTasks.ContainsKey(strAccount))
                {
                    AdjustTasksByAccount tasks = mTasks[strAccount];
                    if (tasks != null)
                    {
                        // The task is read before the rename, because afterwards the old key may
                        // no longer exist.
                        TaskBase task = tasks.GetTask(strOldTaskName);
                        //更新任务信息
                        tasks.UpdateTaskName(strOldTaskName, strNewTaskName);
                        // Comparing object identity proves that this task now sits under the new
                        // key. If the old and new names are the same, the check passes and
                        // TaskName is set to the value it already had.
                        if (task != null && tasks.GetTask(strNewTaskName) == task)
                        {
                            task.TaskName = strNewTaskName;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// An unknown account or task name does nothing. Removing the task itself is done by the
        /// account's group.
        /// </summary>
        public void DeleteSpecifyTask(string strAccount,string strTaskName)
        {
            try
            {
                if (mTasks.ContainsKey(strAccount))
                {
                    AdjustTasksByAccount tasks = mTasks[strAccount];
                    if (tasks != null)
                    {
                        tasks.DeleteSpecifyTask(strTaskName);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

    }
}
