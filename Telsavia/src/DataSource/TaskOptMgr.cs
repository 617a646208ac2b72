/*
 * Keeps KES_TSKCONFIG_OPT configuration records, grouped per account name into a TaskOpts and
 * reached through one shared instance. Adding a config creates the account's group on first use.
 * Rename and delete do nothing when the account is unknown. GetTaskConfig, by contrast, indexes
 * straight into both levels, so a missing account or task throws KeyNotFoundException instead of
 * returning a default. The rename and delete methods take the same account and task-name arguments
 * as the matching methods of AdjustTaskMgr.
 */
using System;
using System.Collections.Generic;
using DataType;
using Telsavia.Imp;



namespace Telsavia.DataSource
{
    class TaskOptMgr
    {
        #region Singleton

        TaskOptMgr() { }

        /// <summary>
        /// Set by the static initializer, so GetInstance returns this object every time.
        /// </summary>
        private static TaskOptMgr instance = new TaskOptMgr();

        private static object _lock = new object();

        public static TaskOptMgr GetInstance()
        {
            if (instance == null)
            {
                lock (_lock)
                {
                    if (instance == null)
                    {
                        instance = new TaskOptMgr();
                    }
                }
            }
            return instance;
        }
        #endregion

        #region Private Members
        private IDictionary<string, TaskOpts> mConfigs = new Dictionary<string, TaskOpts>();

        #endregion

        #region Public Mehtod
        /// <summary>
        /// Throws ArgumentException if the account already has a group. AddTaskConfig checks for
        /// the account first for this reason.
        /// </summary>
        public void AddNewAccount(string strAccount)
        {
            TaskOpts tasks = new TaskOpts();
            tasks.AccountName = strAccount;
            mConfigs.Add(strAccount, tasks);
        }

        /// <summary>
        /// A task name the account already holds makes the group's Dictionary.Add throw.
        /// </summary>
        public void AddTaskConfig(string strAccount, string strTaskName, KES_TSKCONFIG_OPT sTaskConfig)
        {
            if (mConfigs.ContainsKey(strAccount))
            {
                mConfigs[strAccount].AddTaskConfig(strTaskName, sTaskConfig);                
            }
            else
            {
                AddNewAccount(strAccount);
                mConfigs[strAccount].AddTaskConfig(strTaskName, sTaskConfig);
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException when either the account or the task name is absent. Callers
        /// that are unsure should add the config first.
        /// </summary>
        public KES_TSKCONFIG_OPT GetTaskConfig(string strAccount, string strTaskName)
        {
            return mConfigs[strAccount].GetTaskConfig(strTaskName);
        }
        
        /// <summary>
        /// An unknown account is ignored. The group decides whether the rename can happen.
        /// </summary>
        public void UpdateTaskName(string strAccount, string strOldTaskName, string strNewTaskName)
        {
            try
            {
                if (mConfigs.ContainsKey(strAccount))
                {
                    TaskOpts opts = mConfigs[strAccount];
                    if (opts != null)
                    {
                        opts.UpdateTaskName(strOldTaskName, strNewTaskName);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// An unknown account or task name leaves everything unchanged.
        /// </summary>
        public void DeleteSpecifyTaskOption(string strAccount, string strTaskName)
        {
            try
            {
                if (mConfigs.ContainsKey(strAccount))
                {
                    TaskOpts opts = mConfigs[strAccount];
                    if (opts != null)
                    {
                        opts.DeleteSpecifyTaskOption(strTaskName);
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
