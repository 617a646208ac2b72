using System.Collections.Generic;
using DataType;
using DbMgr;

namespace Telsavia.DataSource
{
    /// <summary>
    /// Holds the timing (scheduled bid) options of each task, keyed by account name and then by
    /// task name, as TaskOptMgr holds the task configurations. Changes, renames and deletions go to
    /// the account database's TaskTimer table, which also lists the account's tasks at the next start.
    /// </summary>
    class TimeOptMgr
    {
        #region Singleton

        TimeOptMgr() { }

        private static TimeOptMgr instance = new TimeOptMgr();

        private static object _lock = new object();

        public static TimeOptMgr GetInstance()
        {
            if (instance == null)
            {
                lock (_lock)
                {
                    if (instance == null)
                    {
                        instance = new TimeOptMgr();
                    }
                }
            }
            return instance;
        }
        #endregion

        #region Private Members
        private IDictionary<string, IDictionary<string, KES_TIMING_OPT>> mOpts = new Dictionary<string, IDictionary<string, KES_TIMING_OPT>>();
        #endregion

        #region Public Mehtod
        /// <summary>
        /// Creates the account entry when it is missing; an option already stored for the task is
        /// replaced.
        /// </summary>
        public void AddTaskTimeOpt(string strAccount, string strTaskName, KES_TIMING_OPT sOpt)
        {
            if (!mOpts.ContainsKey(strAccount))
            {
                mOpts.Add(strAccount, new Dictionary<string, KES_TIMING_OPT>());
            }
            if (sOpt != null)
            {
                sOpt.TaskName = strTaskName;
            }
            mOpts[strAccount][strTaskName] = sOpt;
        }

        /// <summary>
        /// Null for an unknown account or task.
        /// </summary>
        public KES_TIMING_OPT GetTimeOptByAccTask(string strAccount, string strTaskName)
        {
            KES_TIMING_OPT sOpt = null;
            if (mOpts.ContainsKey(strAccount))
            {
                mOpts[strAccount].TryGetValue(strTaskName, out sOpt);
            }
            return sOpt;
        }

        public void UpdateTimeOptByAddTask(string strAccount, string strTaskName, KES_TIMING_OPT sOpt)
        {
            AddTaskTimeOpt(strAccount, strTaskName, sOpt);
            DBManager.GetInstance().InertTaskTimer(strAccount, sOpt);
        }

        /// <summary>
        /// With bRemoveEmptyAccount the account entry goes too once its last task is deleted.
        /// </summary>
        public void DeleteTimeOpt(string strAccount, string strTaskName, bool bRemoveEmptyAccount)
        {
            DBManager.GetInstance().DeleteTaskTimer(strAccount, strTaskName);
            if (mOpts.ContainsKey(strAccount))
            {
                mOpts[strAccount].Remove(strTaskName);
                if (bRemoveEmptyAccount && mOpts[strAccount].Count == 0)
                {
                    mOpts.Remove(strAccount);
                }
            }
        }

        /// <summary>
        /// Same rule as TaskOpts.UpdateTaskName: the entry moves only when the new name is free,
        /// and otherwise both entries are kept.
        /// </summary>
        public void EditTaskNameOpt(string strAccount, string strOldTaskName, string strNewTaskName)
        {
            if (mOpts.ContainsKey(strAccount) && mOpts[strAccount].ContainsKey(strOldTaskName))
            {
                IDictionary<string, KES_TIMING_OPT> opts = mOpts[strAccount];
                if (!opts.ContainsKey(strNewTaskName))
                {
                    UpdateTimeOptByAddTask(strAccount, strNewTaskName, opts[strOldTaskName]);
                    opts.Remove(strOldTaskName);
                    DBManager.GetInstance().DeleteTaskTimer(strAccount, strOldTaskName);
                }
            }
        }
        #endregion
    }
}
