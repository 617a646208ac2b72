/*
 * Maps task names to configuration records for one account. A record added through AddTaskConfig,
 * or moved through UpdateTaskName, has its TaskName set to its key just before it goes into the
 * map, so each key matches the stored record's name. Lookups index directly and throw for an
 * absent name. Rename and delete do nothing for unknown names.
 */
using System;
using System.Collections.Generic;
using DataType;


namespace Telsavia.DataSource
{
    class TaskOpts
    {
        /// <summary>
        /// 任务的所属账户
        /// </summary>
        public string AccountName
        {
            get
            {
                return strAccountName;
            }
            set
            {
                strAccountName = value;
            }
        }

        /// <summary>
        /// The caller's TaskName is overwritten with the key. A name that already exists makes
        /// Dictionary.Add throw ArgumentException.
        /// </summary>
        public void AddTaskConfig(string strTaskName, KES_TSKCONFIG_OPT sTaskConfig)
        {
            sTaskConfig.TaskName = strTaskName;
            mConfigs.Add(strTaskName, sTaskConfig);

        }

        /// <summary>
        /// Throws KeyNotFoundException if the name was never added or has been renamed away.
        /// </summary>
        public KES_TSKCONFIG_OPT GetTaskConfig(string strTaskName)
        {
            return mConfigs[strTaskName];
        }
        

        public void UpdateTaskName(string strOldTaskName, string strNewTaskName)
        {
            try
            {
                if (mConfigs.ContainsKey(strOldTaskName))
                {
                    KES_TSKCONFIG_OPT opt = mConfigs[strOldTaskName];
                    // If the new name is already taken, both entries stay as they are.
                    if (!mConfigs.ContainsKey(strNewTaskName))
                    {
                        // TaskName is set before Add, so the value stored under the new key
                        // carries the new name whether the record is a class or a struct copy.
                        opt.TaskName = strNewTaskName;
                        mConfigs.Add(strNewTaskName, opt);
                        mConfigs.Remove(strOldTaskName);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The ContainsKey guard makes deleting an absent name a quiet no-op.
        /// </summary>
        public void DeleteSpecifyTaskOption(string strTaskName)
        {
            try
            {
                if (mConfigs.ContainsKey(strTaskName))
                {                 
                    mConfigs.Remove(strTaskName);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private IDictionary<string, KES_TSKCONFIG_OPT> mConfigs = new Dictionary<string, KES_TSKCONFIG_OPT>();

        private string strAccountName = "";
    }
}
