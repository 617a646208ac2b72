/*
 * Holds, for one account, a cache of word sources keyed by task name. A source is created by
 * AddNewWordsEntrySouce and then fetched, refreshed with a new ordered list, renamed or dropped by
 * task name. Apart from creation, every method checks the key first, so a missing task gives null
 * or no change rather than an exception.
 */
using System;
using System.Collections.Generic;

using DbMgr;
using DataType;
using DevExpress.XtraGrid.Views.Grid;

namespace Telsavia.DataSource
{
    /// <summary>
    /// Kes录词工具输入框数据源提供类
    /// </summary>
    class WordsEntryByAccount
    {
        // 用来标记账户名.
        private string strAccountName = "";

        /// <summary>
        /// Changing this later does not touch sources already created, because each source copies
        /// the name when AddNewWordsEntrySouce runs.
        /// </summary>
        public string AccountName
        {
            get { return strAccountName; }
            set { strAccountName = value; }
        }
        
        // 缓存的数据.
        private IDictionary<string, WordsEntrySouce> mDataSources = new Dictionary<string, WordsEntrySouce>();


        #region 将原来的顶层监控词改为word类型的词,然后存放到账户结构体中,便于录入工具操作.
        public void AddWordByPlanid(string strTaskName, List<string> Planids)
        {
        }

        public void AddWordByUnitid(string strTaskName, List<string> Unitids)
        {
        }

        public void AddWordByWordid(string strTaskName, List<string> Wordids)
        {
        }
        #endregion

        #region 将词从原来的内存缓存中删除
        public void RemoveWordByPlanid(string strTaskName, List<string> Planids)
        {
        }
        public void RemoveWordByUnitid(string strTaskName, List<string> Unitids)
        {
        }
        public void RemoveWordByWordid(string strTaskName, List<string> Wordids)
        {
        }

        #endregion

        // 方法:添加新词源.
        #region 添加新词源.
        /// <summary>
        /// 添加一个任务监控词到缓存中.
        /// </summary>
        /// <param name="strTaskName"></param>
        /// <returns></returns>
        public WordsEntrySouce AddNewWordsEntrySouce(string strTaskName)
        {
            var souce = new WordsEntrySouce();
            // The account name is stamped into the source here because its database queries all
            // run against that account.
            souce.AccountName = strAccountName;
            souce.TaskName = strTaskName;
            // Dictionary.Add throws ArgumentException if the task name is already cached and
            // ArgumentNullException for a null name, so each task must be added once.
            mDataSources.Add(strTaskName, souce);
            return souce;
        }

        // 方法:获取某一任务对应的监控词.
        #region 获取某一任务对应的监控词.
        /// <summary>
        /// 获取某一任务对应的监控词缓存信息
        /// </summary>
        /// <param name="strTaskName"></param>
        /// <returns></returns>
        public WordsEntrySouce GetWordsEntrySouce(string strTaskName)
        {
            if (mDataSources.ContainsKey(strTaskName))
            {
                return mDataSources[strTaskName];
            }
            // Callers must handle null for a task that was never added or has already been
            // deleted.
            return null;
        }
        #endregion

        
        #region 数据源修改.将改变的数据源存储到本地缓存中.
        /// <summary>
        /// 更新某一任务的词数据源
        /// </summary>
        /// <param name="strTaskName"></param>
        public void UpdateWordsEntrySource(string strTaskName, List<REPORT_ENTITY_T> orderedWordInfos)
        {
            // An unknown task name is ignored, so updates for deleted tasks are dropped silently.
            if (mDataSources.ContainsKey(strTaskName))
            {
               mDataSources[strTaskName].UpdateWordsEntrySource(orderedWordInfos);
            }
        }

        // 更新本地缓存中的任务名字.
        public void UpdateTaskName(string strOldTaskName, string strNewTaskName)
        {
            try
            {
                // The rename only happens when the old name exists and the new one is free; e.g.
                // renaming "A" to "B" while "B" exists leaves both entries as they were, and
                // passing the same name twice does nothing.
                if (mDataSources.ContainsKey(strOldTaskName))
                {
                    WordsEntrySouce souce = mDataSources[strOldTaskName];
                    if (mDataSources.ContainsKey(strNewTaskName) == false)
                    {
                        // The source moves to the new key, but its own TaskName property keeps the
                        // old value.
                        mDataSources.Add(strNewTaskName, souce);
                        mDataSources.Remove(strOldTaskName);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
        }

        // 从本地缓存中删除某一任务的数据源.
        public void DeleteSpecifyTaskWordsEntrySource(string strTaskName)
        {
            try
            {
                // Deleting a task that is not cached is a no-op.
                if (mDataSources.ContainsKey(strTaskName))
                {
                    mDataSources.Remove(strTaskName);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        #endregion
        #endregion

    }
}
