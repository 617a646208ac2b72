/*
 * Keeps an in-memory map from account name to a per-account holder of keyword sources, reached
 * through one shared instance. Adding a source creates the account holder on first use. Lookups,
 * updates, renames and deletes pass the task name on to that holder. Update, rename and delete do
 * nothing for an account that was never added, but GetWordsEntrySouce needs the account to exist.
 */
using System;
using System.Collections.Generic;
using HttpUtil;
using DataType;
using System.Windows.Forms;

namespace Telsavia.DataSource
{
    class WordsEntryMgr
    {
        /// <summary>
        /// Created when the type is initialized, so GetInstance hands back this object.
        /// </summary>
        private static WordsEntryMgr instance = new WordsEntryMgr();
        private static object _lock = new object();
        /// <summary>
        /// One holder per account name. Keys use the default ordinal string comparison, so "Abc"
        /// and "abc" are separate accounts.
        /// </summary>
        private IDictionary<string, WordsEntryByAccount> mDataSources = new Dictionary<string, WordsEntryByAccount>();
                           
        private WordsEntryMgr()
        {
        }
        /// <summary>
        /// Returns the shared manager built by the field initializer; the locked block only runs
        /// while the field is null.
        /// </summary>
        public static WordsEntryMgr GetInstance()
        {
            //
            // 加双检锁
            //
            if (instance == null)
            {
                lock (_lock)
                {
                    if (instance == null)
                    {
                        instance = new WordsEntryMgr();
                    }
                }
            }
            return instance;
        }
        /// <summary>
        /// 增加一个新的子帐户
        /// </summary>
        /// <param name="strAccount"></param>
        public void AddNewAccount(string strAccount)
        {
            // Dictionary.Add throws ArgumentException when the name is already a key, and
            // ArgumentNullException for a null name. This must therefore only get a new account,
            // as AddNewWordsEntrySouce ensures with its ContainsKey test.
            WordsEntryByAccount wordsEntryAcc = new WordsEntryByAccount();
            wordsEntryAcc.AccountName = strAccount;
            mDataSources.Add(strAccount, wordsEntryAcc);
        }
        /// <summary>
        /// 增加一个WordsEntry Source
        /// </summary>
        /// <param name="strAccount"></param>
        /// <param name="strTaskName"></param>
        public WordsEntrySouce AddNewWordsEntrySouce(string strAccount, string strTaskName)
        {
            WordsEntrySouce tmpEntrySource = null;
            // Both branches end with the same call; the else branch first creates the missing
            // account holder so that the indexer on the next line finds it.
            if (mDataSources.ContainsKey(strAccount))
            {
                tmpEntrySource = mDataSources[strAccount].AddNewWordsEntrySouce(strTaskName);
            }
            else
            {
                AddNewAccount(strAccount);
                tmpEntrySource = mDataSources[strAccount].AddNewWordsEntrySouce(strTaskName);
            }
            return tmpEntrySource;
        }
        /// <summary>
        /// 返回特定帐户的特定任务下的关键词
        /// </summary>
        /// <param name="strAccount"></param>
        /// <param name="strTaskName"></param>
        /// <returns></returns>
        public WordsEntrySouce GetWordsEntrySouce(string strAccount, string strTaskName)
        {
            // Throws KeyNotFoundException for an account that was never added; unlike
            // AddNewWordsEntrySouce, it does not create one.
            return mDataSources[strAccount].GetWordsEntrySouce(strTaskName);

        }
        public void UpdateWordsEntrySource(string strAccount
            , string strTaskName
            , List<DataType.REPORT_ENTITY_T> orderedWordInfos)
        {
            // An unknown account is ignored, so its ordered report entries are dropped without
            // error.
            if (mDataSources.ContainsKey(strAccount))
            {
                mDataSources[strAccount].UpdateWordsEntrySource(strTaskName, orderedWordInfos);
            }
        }
        public void AddWordByPlanid(string strAccount, string strTaskName, List<string> Planids)
        {

        }
        public void AddWordByUnitid(string strAccount, string strTaskName, List<string> Unitids)
        {
        }
        public void AddWordByWordid(string strAccount, string strTaskName, List<string> Wordids)
        {

        }
        public void RemoveWordByPlanid(string strAccount, string strTaskName, List<string> Planids)
        {
        }
        public void RemoveWordByUnitid(string strAccount, string strTaskName, List<string> Unitids)
        {

        }
        public void RemoveWordByWordid(string strAccount, string strTaskName, List<string> Wordids)
        {
        }
        /// <summary>
        /// 当用户改变任务名称的时候，更新本地的数据结构
        /// </summary>
        /// <param name="strAccount"></param>
        /// <param name="strOldTaskName"></param>
        /// <param name="strNewTaskName"></param>
        public void UpdateTaskNameInWordsEntrySource(string strAccount, string strOldTaskName, string strNewTaskName)
        {
            try
            {
                if (mDataSources.ContainsKey(strAccount))
                {
                    WordsEntryByAccount wordsEntryAcc = mDataSources[strAccount];
                    if (wordsEntryAcc != null)
                    {
                        // The source object's own name is changed first, then the holder is given
                        // both names. If no source has the old name, only the holder call runs.
                        WordsEntrySouce wordsEntrySource = wordsEntryAcc.GetWordsEntrySouce(strOldTaskName);
                        if (wordsEntrySource != null)
                        {
                            wordsEntrySource.TaskName = strNewTaskName;
                        }
                        wordsEntryAcc.UpdateTaskName(strOldTaskName, strNewTaskName);
                    }
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 删除特定任务下所有的关键词列表
        /// </summary>
        /// <param name="strAccount"></param>
        /// <param name="strTaskName"></param>
        public void DeleteSpecifyTaskWordsEntrySource(string strAccount ,string strTaskName)
        {
            try
            {
                // Only an existing holder is asked to remove the task; unknown accounts are
                // ignored.
                if (mDataSources.ContainsKey(strAccount))
                {
                    WordsEntryByAccount wordsEntryAcc = mDataSources[strAccount];
                    if (wordsEntryAcc != null)
                    {
                        wordsEntryAcc.DeleteSpecifyTaskWordsEntrySource(strTaskName);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

       

    }
}
