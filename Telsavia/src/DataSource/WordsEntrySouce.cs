/*
 * Holds the word list one task shows in the entry tool, plus the monitor entries those words came
 * from, and refreshes both from the database for the task's account. Whole-list loads go through
 * SetEntrySource, which refills the existing list, while UpdateWordsEntrySource swaps in the
 * caller's list. Each add-by-id method drops cached entries matching an id and then lets a
 * DBManager query fill the list by reference, whereas the remove-by-id methods only filter.
 * Monitor ids are turned into word ids, which then drive the word-id add or remove, so AccountName
 * must be set before any load.
 */
using System.Collections.Generic;

using DbMgr;
using DataType;
using DevExpress.XtraGrid.Views.Grid;

namespace Telsavia.DataSource
{
    class WordsEntrySouce
    {
        /// <summary>
        /// Public and replaceable: UpdateWordsEntrySource and the by-ref queries can swap in
        /// another list, so a reference taken earlier may no longer be the cached list.
        /// </summary>
        public List<REPORT_ENTITY_T> mList = new List<REPORT_ENTITY_T>();
        /// <summary>
        /// Monitor entries are matched by folderid, and each carries the winfoid used to remove its
        /// word from mList.
        /// </summary>
        public List<MONITOR_WORD_T> mMonitorList = new List<MONITOR_WORD_T>();
        
        private string strAccountName = "";

        public string AccountName
        {
            get { return strAccountName; }
            set { strAccountName = value; }
        }
        private string strTaskName = "";

        public string TaskName
        {
            get { return strTaskName; }
            set { strTaskName = value; }
        }

        /// <summary>
        /// 设置数据源
        /// 功能：
        ///     1、通过统计报表或者报表任务添加数据源时调用
        ///     2、定时任务监控词修改调用
        /// </summary>
        /// <param name="List">要添加的词列表</param>
        public void SetEntrySource(List<REPORT_ENTITY_T> List)
        {
            // Clearing and refilling keeps the same list object, so references to mList taken
            // earlier see the new contents.
            mList.Clear();
            mList.AddRange(List);
        }

        /// <summary>
        /// 更新数据源
        /// </summary>
        /// <param name="orderedWordInfos">排名队列</param>
        public void UpdateWordsEntrySource(List<REPORT_ENTITY_T> orderedWordInfos)
        {
            // Unlike SetEntrySource, this stores the caller's list itself, so later changes made
            // through either reference are shared.
            mList = orderedWordInfos;
        }
        public void AddAllWord()
        {
            try
            {
                mList.Clear();
                // Loads every word for the account; SetEntrySource then clears the list again and
                // copies the result in.
                var wordInfoList = DBManager.GetInstance().SelectWordInfosByPlanInfo(strAccountName);
                SetEntrySource(wordInfoList);
            }
            catch 
            {
                throw;
            }
        }
        public void RemoveAllWord()
        {
            try
            {
                mList.Clear();
            }
            catch 
            {
                throw;
            }
        }
        public void AddWordByPlanid(List<string> Planids)
        {
            foreach (var id in Planids)
            {
                try
                {
                    // Entries for this plan id are dropped first, so reloading a plan leaves only
                    // what the query supplies for it.
                    mList.RemoveAll(wordinfo => { if (wordinfo.PlanID == id) return true; else return false; });
                    // The list is passed by ref, so the query can add to mList or replace it. If
                    // it throws, ids earlier in the loop are already refreshed and this id's
                    // entries are already gone.
                    DbMgr.DBManager.GetInstance().queryWordInfoFromPlanid(strAccountName, ref this.mList, id);
                }
                catch
                {
                    throw;
                }
            }
        }
        public void AddWordByUnitid(List<string> Unitids)
        {
            foreach (var id in Unitids)
            {
                try
                {
                    mList.RemoveAll(wordinfo => { if (wordinfo.UnitID == id) return true; else return false; });
                    DbMgr.DBManager.GetInstance().queryWordInfoFromUnitid(strAccountName, ref this.mList, id);
                }
                catch
                {
                    throw;
                }
            }
        }
        public void AddWordByWordid(List<string> Wordids)
        {
            foreach (var id in Wordids)
            {
                try
                {
                    mList.RemoveAll(wordinfo => { if (wordinfo.WordID == id) return true; else return false; });
                    DbMgr.DBManager.GetInstance().queryWordInfoFromWordid(strAccountName, ref this.mList, id);
                }
                catch
                {
                    throw;
                }
            }
        }
        public void RemoveWordByPlanid(List<string> Planids)
        {
            foreach (var id in Planids)
            {
                // Only the cache is filtered; nothing changes in the database, and ids with no
                // matching entries are skipped.
                mList.RemoveAll(wordinfo => { if (wordinfo.PlanID == id) return true; else return false; });
            }
        }
        public void RemoveWordByUnitid(List<string> Unitids)
        {
            foreach (var id in Unitids)
            {
                mList.RemoveAll(wordinfo => { if (wordinfo.UnitID == id) return true; else return false; });
            }
        }
        public void RemoveWordByWordid(List<string> Wordids)
        {
            foreach (var id in Wordids)
            {
                mList.RemoveAll(wordinfo => { if (wordinfo.WordID == id) return true; else return false; });
            }
        }
        public void AddWordByMonitorId(List<string> MonitorIds)
        {
            List<string> Wordids = new List<string>();
            foreach (var id in MonitorIds)
            {
                try
                {
                    mMonitorList.RemoveAll(wordinfo => { if (wordinfo.folderid == id) return true; else return false; });
                    // The query refills mMonitorList for this id and adds the word ids to load
                    // into Wordids, which gathers them across all monitor ids.
                    DbMgr.DBManager.GetInstance().queryWordInfoFromMonitorid(strAccountName, ref this.mMonitorList, ref Wordids, id);
                }
                catch
                {
                    throw;
                }
            }
            // The gathered word ids are refreshed in mList as one batch once every monitor id is
            // done.
            AddWordByWordid(Wordids);
        }
        public void RemoveWordByMonitorId(List<string> MonitorIds)
        {
            List<string> wordids = new List<string>();
            foreach (var id in MonitorIds)
            {
                mMonitorList.RemoveAll(wordinfo =>
                {
                    if (wordinfo.folderid == id)
                    {
                        // Each removed entry's winfoid is collected; e.g. removing folder "f1"
                        // whose entry has winfoid "w7" queues "w7".
                        wordids.Add(wordinfo.winfoid);
                        return true;
                    }
                    else return false;
                });
            }
            // Words whose WordID matches a collected winfoid leave mList too, keeping the two
            // lists in step.
            RemoveWordByWordid(wordids);
        }
    }
}
