/*
 * Collects the results of one account's synchronisation run and writes them to the local database.
 * It also keeps the sync window's status text up to date. The CSynchronous engine gets this object
 * as its callback receiver through SetTaskInfo and then calls the callback methods as plans,
 * units, monitor folders and words arrive. The callbacks serialise on one lock, fill in-memory id
 * maps and failure lists, and write the rows to the database, in batches for units and words.
 * DataFinish then flushes what is left, turns the failed and empty ids into a summary message and
 * reports the end of the run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Synchronous;
using HttpUtil;

namespace Telsavia.DataSource
{
    /// <summary>
    /// 由于界面设计原因，目前这个项目定义为账户相关内容 （以前人员写的代码）
    /// </summary>
    class AccSynInfo:CallBackManager.ISynInfoCallBack 
    {
        #region 定义变量
        /// <summary>
        /// Sync engine made in the constructor. Every forwarding method checks it for null before
        /// use, so a null engine turns them into no-ops.
        /// </summary>
        public CSynchronous _synAccInfo = null;
        /// <summary>
        /// Plan ids reported through PlanInfoCallBack with type 4. DataFinish lists them as empty
        /// plans.
        /// </summary>
        public List<long> vPlanNull = new List<long>();  //计划为空的
        public List<long> vUnitNull = new List<long>();  //单元为空的
        public List<long> vMonitorNull = new List<long>();  //监控文件夹为空的
        /// <summary>
        /// Plan ids reported with any type other than 4. DataFinish lists them as plans whose words
        /// failed to load.
        /// </summary>
        public List<long> vPlanFail = new List<long>(); //失败
        public List<long> vUnitFail = new List<long>(); //失败
        public List<long> vMonitorFail = new List<long>();  //失败
        public List<long> vPlanSucc = new List<long>();     //成功
        public List<long> vUnitSucc = new List<long>();     //成功
        public List<long> vMonitorSucc = new List<long>();     //成功
        /// <summary>
        /// Plans of the current run, keyed by the id parsed from the plan's string id. It turns
        /// failed or empty ids back into names, and its Count is the progress figure sent to the
        /// window.
        /// </summary>
        public Dictionary<long, DataType.PLAN_INFO_T> vPlanlist = new Dictionary<long,DataType.PLAN_INFO_T>();
        public Dictionary<long,DataType.UNIT_INFO_T> vUnitlist = new Dictionary<long,DataType.UNIT_INFO_T>();
        public Dictionary<long,DataType.MONITOR_FOLDER_T> vMonitorlist = new Dictionary<long,DataType.MONITOR_FOLDER_T>();
        /// <summary>
        /// Every word received in this run. Its count is shown as progress, while vWordSavelist is
        /// the part not yet written.
        /// </summary>
        public List<DataType.WORD_INFO_T> vWordlist = new List<DataType.WORD_INFO_T>();
        public List<DataType.MONITOR_WORD_T> vMonitorWordlist = new List<DataType.MONITOR_WORD_T>(); 
        /// <summary>
        /// Write buffers. Rows collect here until a callback sees more than 20000 of them or the
        /// closing UnitFinish or DataFinish call flushes the rest.
        /// </summary>
        public List<DataType.WORD_INFO_T> vWordSavelist = new List<DataType.WORD_INFO_T>();
        public List<DataType.MONITOR_WORD_T> vMonitorWordSavelist = new List<DataType.MONITOR_WORD_T>();
        public List<DataType.UNIT_INFO_T> vUnitSavelist = new List<DataType.UNIT_INFO_T>();
        /// <summary>
        /// Account whose tasks, database rows and window entries every call here works on. Nothing
        /// in this class sets it.
        /// </summary>
        public string _strAccName = "";//账户名

        /// <summary>
        /// Summary message built by DataFinish and passed to the window. It is only appended to,
        /// and Clear empties it before each run.
        /// </summary>
        public string Content = "";      //结果
        public string strStatus = "";    //状态
        /// <summary>
        /// When not empty, SetOperateType and DataFinish show the re-sync label instead of an empty
        /// operation label.
        /// </summary>
        public string strType = "";    //其他：重新同步
        public string OperatType = "";
        public string OperatType1 = "完整同步";
        public string OperatType2 = "有选择同步";
        public string OperatType3 = "停止同步";
        
        /// <summary>
        /// Serialises the callbacks and DataFinish, which all change the shared lists and buffers.
        /// The database update and delete helpers do not take it.
        /// </summary>
        private object m_lock = new object();

        /// <summary>
        /// Set back to true by Restore and at the very end of DataFinish.
        /// </summary>
        public bool bFinish = true;
       
         #endregion 
        /// <summary>
                    /// 构造函数
                    /// </summary>
        public AccSynInfo()
        {
            // The engine has to exist before SetTaskInfo, InitTask and StartSyn can pass anything
            // on to it.
            _synAccInfo = new CSynchronous();
           
        }

        /// <summary>
        /// 传递任务信息
        /// </summary>
        public void SetTaskInfo(HttpUtil.SingleAccount loginInfo, CommonUtility.TimeLimit cTimeLimit, HttpUtil.InterfaceType iType,int LoadWordType)
        {
            if (_synAccInfo != null)
            {
                // Passes this object as the engine's callback receiver, along with the global
                // start and end times, so every result the engine reports comes back into the
                // methods below.
                _synAccInfo.SetTaskInfo(loginInfo, cTimeLimit, iType,this,Contains.strStartTime ,Contains.strEndTime , LoadWordType,true );//选择具体任务同步
             }
        }

        /// <summary>
        /// 初始化任务
        /// </summary>
        public void InitTask(List<HttpUtil.SingleTaskInfo> TaskInfoList)
        {
            if (_synAccInfo != null)
            {
                // Hands the selected tasks to the engine. In the usual order this comes after
                // SetTaskInfo and before StartSyn.
                _synAccInfo.InitTask(TaskInfoList);//选择任务具体任务同步
            }
        }

        /// <summary>
        /// 同步开始
        /// </summary>
        public void StartSyn()
        {
            // Runs before the null check, so the account's pending rank-query tasks are dropped
            // even when there is no engine.
            ClearQueryRankTaskQue();
            if (_synAccInfo != null)
            {
                // Empties all results of the last run before the engine starts, so the counts and
                // failure lists only describe this run. As a side effect the operation labels
                // switch to the stopped state.
                Clear();
                _synAccInfo.StartSyn();
            }
        }
        /// <summary>
        /// 同步停止
        /// </summary>
        public void StopSyn()
        {
            if (_synAccInfo != null)
            {
                // Stopping is left entirely to the engine. Results that arrived so far stay in the
                // lists.
                _synAccInfo.ForbidStop();
            }
        }

        /// <summary>
        /// 返回计划列表
        /// </summary>
        public int GetPlanCount()
        {
            // Number of distinct plan ids received so far. Plan callbacks that passed null or an
            // empty list add nothing.
            return vPlanlist.Count;
        }

        /// <summary>
        /// 单元
        /// </summary>
        public int GetUnitCount()
        {
            return vUnitlist.Count;
        }

        /// <summary>
        /// 监控文件夹
        /// </summary>
        public int GetMonitorCount()
        {
            return vMonitorlist.Count;

        }
        /// <summary>
        /// 从计划月ID 到 计划名称
        /// </summary>
        public void GetPlanInfo(ref List<string> plan, ref List<string> planNull)
        {
            // Ids that vPlanlist does not hold are skipped, so a failed id that never came with
            // plan data leaves no name. Names keep the order of the failure list, and an id
            // reported twice gives its name twice.
            foreach (long item in vPlanFail)
            {
                if (vPlanlist.ContainsKey(item))
                {
                    plan.Add(vPlanlist[item].planname);
                }

            }

            // Same lookup for plans reported as empty, into the second output list.
            foreach (long item in vPlanNull)
            {
                if (vPlanlist.ContainsKey(item))
                {
                    planNull.Add(vPlanlist[item].planname);
                }
            }
            
        }

        /// <summary>
        /// 从单元ID 到 单元名称
        /// </summary>
        public void GetUnitInfo(ref List<string> unit, ref List<string> unitNull)
        {
            // Same id-to-name lookup for units as GetPlanInfo, using unitname. Unknown ids are
            // skipped.
            foreach (long item in vUnitFail)
            {
                if (vUnitlist.ContainsKey(item))
                {
                    unit.Add(vUnitlist[item].unitname);
                }
            }

            foreach (long item in vUnitNull)
            {
                if (vUnitlist.ContainsKey(item))
                {
                    unitNull.Add(vUnitlist[item].unitname);
                }
            }

        }

        /// <summary>
        /// 从监控文件夹 到 监控文件夹名称
        /// </summary>
        public void GetMonitorInfo(ref List<string> monitor, ref List<string> monitorNull)
        {
            // Same lookup for monitor folders, using foldername.
            foreach (long item in vMonitorFail)
            {
                if (vMonitorlist.ContainsKey(item))
                {
                    monitor.Add(vMonitorlist[item].foldername);
                }
            }

            foreach (long item in vMonitorNull)
            {
                if (vMonitorlist.ContainsKey(item))
                {
                    monitorNull.Add(vMonitorlist[item].foldername);
                }
            }
        }

        /// <summary>
        /// 还原
        /// </summary>
        public void Restore()
        {
            // Resets everything Clear resets. In addition it puts the operation labels back to
            // their idle values and sets bFinish to true, where Clear shows the stopped state.
            vPlanlist.Clear();
            vUnitlist.Clear();
            vMonitorlist.Clear();
            vWordlist.Clear();
            vMonitorWordlist.Clear();

            vPlanFail.Clear(); //失败
            vUnitFail.Clear(); //失败
            vMonitorFail.Clear();  //失败

            vPlanSucc.Clear();     //成功
            vUnitSucc.Clear();     //成功
            vMonitorSucc.Clear();     //成功

            vPlanNull.Clear();  //计划为空的
            vUnitNull.Clear();  //单元为空的
            vMonitorNull.Clear();  //监控文件夹为空的


            vWordSavelist.Clear();
            vMonitorWordSavelist.Clear();
            vUnitSavelist.Clear();

            Content = "";      //结果
            strStatus = "";    //状态
            OperatType = "";
            // OperatType3 is not touched here, and neither are strType and the account name.
            OperatType1 = "完整同步";
            OperatType2 = "有选择同步";

            bFinish = true;
        }

        /// <summary>
        /// 清除数据，退出
        /// </summary>
        public void Clear()
        {
            // Empties the maps, result lists, write buffers and texts. Rows still waiting in the
            // save buffers are discarded without being written.
            vPlanlist.Clear();
            vUnitlist.Clear();
            vMonitorlist.Clear();
            vWordlist.Clear();
            vMonitorWordlist.Clear();

            vPlanFail.Clear(); //失败
            vUnitFail.Clear(); //失败
            vMonitorFail.Clear();  //失败

            vPlanSucc.Clear();     //成功
            vUnitSucc.Clear();     //成功
            vMonitorSucc.Clear();     //成功

            vPlanNull.Clear();  //计划为空的
            vUnitNull.Clear();  //单元为空的
            vMonitorNull.Clear();  //监控文件夹为空的


            vWordSavelist.Clear();
            vMonitorWordSavelist.Clear();
            vUnitSavelist.Clear();

            Content = "";      //结果
            strStatus = "";    //状态

            // Shows only the stopped label and blanks the full and selective sync labels.
            // SetOperateType or DataFinish sets them again.
            OperatType = "停止同步";
            OperatType1 = "";
            OperatType2 = "";
        }

        /// <summary>
        /// 重新加载用户名的关键词和账户信息
        /// </summary>
        public void ReLoadUserTasksWordsInfo()
        {
            // Shows the refresh status in the window before the task manager reloads the account's
            // tasks and words. On success DataFinish calls this while it still holds m_lock.
            strStatus = "正在刷新任务列表";
            Synmanager.XtraFrmSynManage.GetInstance().CurrentInfo(_strAccName, strStatus);
            TaskOperator.TaskOperateManager.Manager.ReLoadUserTasksWordsInfo(_strAccName);

        }

        public void ClearQueryRankTaskQue()
        {
            // Every non-null task of this account gets its rank-query queue cleared. Null entries
            // in the dictionary are skipped.
            IDictionary<string, Imp.TaskBase> tasks = AdjustTaskMgr.GetInstance().GetTasks(_strAccName) ;
            foreach(var task in tasks)
            {
                Imp.TaskBase taskBase = task.Value ;
                if(null != taskBase)
                {
                    taskBase.ClearQueryRankTask();
                }
            }
        }
        #region 接口回调
        /// <summary>
        /// 设置操作类型
        /// </summary>
        public void SetOperateType()
        {
            // Chooses the operation label the same way DataFinish does at the end of a run. A
            // non-empty strType selects the re-sync label, otherwise it is blank. Then it restores
            // the other two labels and tells the window to redraw this account.
            lock (m_lock)
            {
                if (!string.IsNullOrEmpty(strType))
                {
                    OperatType = "重新同步";
                }
                else
                {
                    OperatType = "";
                }
                OperatType1 = "完整同步";
                OperatType2 = "有选择同步";

                Synmanager.XtraFrmSynManage.GetInstance().OperateInfo(_strAccName);

            }
        }

        /// <summary>
        /// 当计划存在的情况下 更新相应的单元信息
        /// </summary>
        public void UpdateUnitDataByPlan()
        {
            try
            {
                // Database-side consistency pass for the account. The catch only rethrows, so any
                // database error reaches the engine unchanged.
                DbMgr.DBManager.GetInstance().deleteUnitNotExistsFromPlanId(_strAccName);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 当单元存在的情况下更新对应的普通关键词
        /// </summary>
        public void UpdateWordDataByUnit()
        {
            try
            {
                DbMgr.DBManager.GetInstance().deleteWordNotExistsFromUnitId(_strAccName);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        ///  当关键词存在的情况下更新记录词
        /// </summary>
        public void  UpdateRecordWordDataByWord()
        {
            try
            {
                DbMgr.DBManager.GetInstance().deleteRecordWordNotExistsByWord(_strAccName);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 删除计划对应的单元
        /// </summary>
        public void deleteUnitFromPlanid(List<long> ids)
        {
            // A null or empty id list does nothing, so no database call is made without ids.
            if (ids != null && ids.Count > 0)
            {
                try
                {
                    DbMgr.DBManager.GetInstance().deleteUnitFromPlanid(_strAccName, ids);
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// 删除对应计划、对应单元、对应监控文件夹的关键词
        /// </summary>
        public void DeleteWordByDiffId(List<long> ids,int Type)
        {
            if (ids != null && ids.Count > 0)
            {
                try
                {
                    // Type picks the parent kind: 2 is monitor folders, 1 is units, 0 is plans.
                    // Any other value deletes nothing and raises no error.
                    switch (Type)
                    {
                        case 2:
                            DbMgr.DBManager.GetInstance().deleteMonitorWordFromFolderId(_strAccName, ids);
                            break;
                        case 1:
                            DbMgr.DBManager.GetInstance().deleteWordFromUnitid(_strAccName, ids);
                            break;
                        case 0:
                            DbMgr.DBManager.GetInstance().deleteWordFromPlanid(_strAccName, ids);
                            break;
                    }
                    
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// 计划回调函数
        /// </summary>
        public void PlanCallBack(List<DataType.PLAN_INFO_T> PlanInfo)
        {
            try
            {
                // Dictionary.Add throws on a key already present, so a plan id repeated in the
                // list, or already received earlier in this run, ends the callback with an
                // exception. That exception is rethrown, and rows added before it stay in
                // vPlanlist.
                lock (m_lock)
                {
                    if (PlanInfo != null && PlanInfo.Count > 0)
                    {
                        // StringToLong turns the string plan id into the key. GetPlanInfo later
                        // looks up the long ids reported by the engine through this key.
                        PlanInfo.ForEach(x => { vPlanlist.Add(CommonUtility.CommMethod.StringToLong(x.planid), x); });
                        Synmanager.XtraFrmSynManage.GetInstance().PlanFinishCallBack(_strAccName, vPlanlist.Count);
                        // A full plan sync replaces the account's whole plan table: it is cleared
                        // and then all received plans are inserted. A null or empty list leaves
                        // the table untouched.
                        DbMgr.DBManager.GetInstance().clearPlanInfoTable(_strAccName);
                        DbMgr.DBManager.GetInstance().insertPlanInfo(_strAccName, PlanInfo);
                    }
                }
            }
            catch
            {
                throw;
            }

        }


        /// <summary>
        /// 计划回调函数 根据计划ID
        /// </summary>
        public void PlanByPlanIdCallBack(List<DataType.PLAN_INFO_T> PlanInfo, List<long> ids)
        {
            try
            {
                lock (m_lock)
                {
                    if (PlanInfo != null && PlanInfo.Count > 0)
                    {
                        // Same in-memory handling as PlanCallBack, including the duplicate-key
                        // rule.
                        PlanInfo.ForEach(x => { vPlanlist.Add(CommonUtility.CommMethod.StringToLong(x.planid), x); });
                        Synmanager.XtraFrmSynManage.GetInstance().PlanFinishCallBack(_strAccName, vPlanlist.Count);
                        // Unlike PlanCallBack, only the rows whose ids were passed in are deleted
                        // before the insert, so the account's other plans stay in the table.
                        DbMgr.DBManager.GetInstance().deletePlanInfoFromPlanId(_strAccName, ids);
                        DbMgr.DBManager.GetInstance().insertPlanInfo(_strAccName, PlanInfo);
                    }
                }
            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// 清空单元
        /// </summary>
        public void ClearUnit()
        {
            try
            {
                // Clears the whole unit table. Units then reach the database only through
                // UnitCallBack batches and UnitFinish.
                DbMgr.DBManager.GetInstance().clearUnitInfoTable(_strAccName);
            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// 单元回调函数
        /// </summary>
        public void UnitCallBack(List<DataType.UNIT_INFO_T> UnitInfo)
        {
            try
            {
                lock (m_lock)
                {
                    // Only null is rejected. An empty list still pushes the unchanged unit count
                    // to the window.
                    if (UnitInfo != null )
                    {
                    // Unit ids must be unique across the run. Dictionary.Add throws on a repeat,
                    // and the exception is rethrown.
                    UnitInfo.ForEach(x => { vUnitlist.Add(CommonUtility.CommMethod.StringToLong(x.unitid), x); });
                    vUnitSavelist.AddRange(UnitInfo);
                    Synmanager.XtraFrmSynManage.GetInstance().UnitFinishCallBack(_strAccName, vUnitlist.Count);
                    // Batching example: callbacks with 8000, 8000 and 8000 units leave 16000
                    // buffered after the second call. The third call raises the buffer to 24000,
                    // which is over 20000, so all 24000 are written at once. Smaller remainders
                    // wait for UnitFinish.
                    if (vUnitSavelist.Count > 20000)
                    {
                        DbMgr.DBManager.GetInstance().insertUnitInfo(_strAccName, ref vUnitSavelist);
                        vUnitSavelist.Clear(); 
                    }
                    }
                }
            }
            catch
            {
                throw;
            }

        }
        /// <summary>
        /// 监控文件夹回调
        /// </summary>
        public void MonitorCallBack(List<DataType.MONITOR_FOLDER_T> MonitorFloderInfo)
        {
            try
            {
                lock (m_lock)
                {
                    // A null or empty list leaves the folder table as it was. Otherwise the table
                    // is cleared and refilled from this list alone.
                    if (MonitorFloderInfo != null && MonitorFloderInfo.Count > 0)
                    {
                        // Folder ids go through the same string-to-long key and duplicate-key rule
                        // as plans.
                        MonitorFloderInfo.ForEach(x => { vMonitorlist.Add(CommonUtility.CommMethod.StringToLong(x.foderid), x); });
                        Synmanager.XtraFrmSynManage.GetInstance().MonitorFinishCallBack(_strAccName, vMonitorlist.Count);
                        DbMgr.DBManager.GetInstance().clearFolderInfoTable(_strAccName);
                        DbMgr.DBManager.GetInstance().insertMonitorFolder(_strAccName, ref MonitorFloderInfo);
                    }
                }
            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// 当前状态现实
        /// </summary>
        public void CurrentInfo(string strContext)
        {
            lock(m_lock)
            {
            
                // Kept so that a failed run with no other message can use the last status as its
                // summary in DataFinish.
                strStatus = strContext;
                Synmanager.XtraFrmSynManage.GetInstance().CurrentInfo(_strAccName,strContext );
            }
        }

        /// <summary>
        /// 单元信息回调
        /// </summary>
        public void UnitInfoCallBack(long[] ids,int nType)
        {
            lock(m_lock)
            {
                if (ids != null && ids.Length > 0)
                {
                    // Type 4 marks the ids as empty units. Every other value counts them as
                    // failed. The plan and monitor versions below use the same split.
                    if (nType == 4 )
                    {
                        // AddRange does not remove duplicates, so an id reported twice later gives
                        // its name twice in the summary.
                        vUnitNull.AddRange(ids.ToList());
                    }
                    else
                    {
                        vUnitFail.AddRange(ids.ToList());
                    }
                }
            }
        }

        /// <summary>
        /// 计划信息回调
        /// </summary>
        public void PlanInfoCallBack(long[] ids, int nType)
        {
            lock(m_lock)
            {
                if (ids != null && ids.Length > 0)
                {
                    if (nType == 4)
                    {
                        vPlanNull.AddRange(ids.ToList());
                    }
                    else
                    {
                        vPlanFail.AddRange(ids.ToList());
                    }
                }
            }
        }
        public void MonitorInfoCallBack(long[] ids, int nType)
        {
            lock(m_lock)
            {
                if (ids != null && ids.Length > 0)
                {
                    if (nType == 4)
                    {
                        vMonitorNull.AddRange(ids.ToList());
                    }
                    else
                    {
                        vMonitorFail.AddRange(ids.ToList());
                    }
                }
            }
        }


        /// <summary>
        /// 下载到关键词回调函数
        /// </summary>
        public void WordCallBack(List<DataType.WORD_INFO_T> Wordlist)
        {
            try
            {
                lock (m_lock)
                {
                    // Unlike MonitorWordCallBack, an empty list is ignored here and does not
                    // refresh the count shown in the window.
                    if (Wordlist != null && Wordlist.Count > 0)
                    {
                        // Every word goes into both lists. vWordlist only grows during the run and
                        // drives the count, while vWordSavelist is emptied after each database
                        // write.
                        vWordlist.AddRange(Wordlist);
                        vWordSavelist.AddRange(Wordlist);
                        Synmanager.XtraFrmSynManage.GetInstance().WordCallBack(_strAccName, vWordlist.Count);
                        // Same 20000 threshold as units. Anything left below it is written by
                        // DataFinish.
                        if (vWordSavelist.Count > 20000)
                        {
                            DbMgr.DBManager.GetInstance().insertWordInfo(_strAccName, ref vWordSavelist);
                            vWordSavelist.Clear();
                        }
                    }
                }
            }
            catch
            {
                throw;
            }

        }


        public void MonitorWordCallBack(List<DataType.MONITOR_WORD_T> MonitorWordlist)
        {
            try
            {
                lock (m_lock)
                {
                    // Only null is rejected, so an empty list still reports the current
                    // monitor-word count.
                    if (MonitorWordlist != null )
                    {
                        vMonitorWordlist.AddRange(MonitorWordlist);
                        vMonitorWordSavelist.AddRange(MonitorWordlist);
                        Synmanager.XtraFrmSynManage.GetInstance().MonitorWordCallBack(_strAccName, vMonitorWordlist.Count);
                        // Monitor words are written in batches of more than 20000 rows. DataFinish
                        // writes the rest.
                        if (vMonitorWordSavelist.Count > 20000)
                        {
                            DbMgr.DBManager.GetInstance().insertMonitorWord(_strAccName, ref vMonitorWordSavelist);
                            vMonitorWordSavelist.Clear();
                        }
                    }
                }
            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// 单元结束执行操作
        /// </summary>
        public void UnitFinish()
        {
            try
            {
                lock (m_lock)
                {
                    // Writes the units left below the batch threshold. If this call is missing,
                    // those units never reach the database.
                    if (vUnitSavelist != null && vUnitSavelist.Count > 0)
                    {
                        DbMgr.DBManager.GetInstance().insertUnitInfo(_strAccName, ref vUnitSavelist);
                        vUnitSavelist.Clear();
                    }
                }
            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// 同步关键词结束
        /// </summary>
        public void DataFinish(bool bIsSucc)
        {
            try
            {
                // The lock is taken by hand so that the finally block can build the summary under
                // the same lock and release it only at the very end, even if the final flush
                // throws.
                System.Threading.Monitor.Enter(m_lock);
                // Final flush of the word and monitor-word buffers. If it throws, the exception
                // goes up after the finally block has still built and reported the summary.
                if (vWordSavelist != null && vWordSavelist.Count > 0)
                {
                    DbMgr.DBManager.GetInstance().insertWordInfo(_strAccName, ref vWordSavelist);
                    vWordSavelist.Clear();
                }
                if (vMonitorWordSavelist != null && vMonitorWordSavelist.Count > 0)
                {
                    DbMgr.DBManager.GetInstance().insertMonitorWord(_strAccName, ref vMonitorWordSavelist);
                    vMonitorWordSavelist.Clear();
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                try
                {
                List<string> plan = new List<string>();
                List<string> unit = new List<string>();
                List<string> monitor = new List<string>();
                List<string> planNull = new List<string>();
                List<string> unitNull = new List<string>();
                List<string> monitorNull = new List<string>();

                // Turns the failed and empty ids into names through the maps filled earlier in the
                // run. Ids never received as objects drop out.
                GetPlanInfo(ref plan, ref planNull);
                GetUnitInfo(ref unit, ref unitNull);
                GetMonitorInfo(ref monitor, ref monitorNull);

                string tstrPlan = "";
                string tsUnit = "";
                string tsMonitor = "";
                string tstrPlanNull = "";
                string tsUnitNull = "";
                string tsMonitorNull = "";
                 // Each group becomes its header plus the names joined by commas. Names "A" and
                 // "B" give the header plus "A,B,". Removing the last character leaves "A,B", and
                 // a ";" closes the group.
                 if(plan.Count > 0)
                 {
                    string str = "以下计划加载关键词失败:";
                    foreach (string planName in plan)
                    {
                        string temp = planName + ",";
                        str += temp;
                    }
                    str = str.Remove(str.Length - 1);
                    tstrPlan += str;
                }

                 // The separator is only added when the group has text, so groups with no entries
                 // leave nothing in Content.
                 if (!string.IsNullOrEmpty(tstrPlan))
                 {
                     tstrPlan += ";";
                 }

                 Content += tstrPlan;

                if (unit.Count > 0)
                    {
                        string str = "以下单元加载关键词失败:";
                        foreach (string unitName in unit)
                        {
                            string temp = unitName + ",";
                            str += temp;
                        }
                        str = str.Remove(str.Length - 1);
                        tsUnit += str;
                    }

                if (!string.IsNullOrEmpty(tsUnit))
                {
                    tsUnit += ";";
                }

                Content += tsUnit;

                if (monitor.Count > 0)
                {
                    string str = "以下监控文件夹加载重点词失败:";
                    foreach (string monitorName in monitor)
                    {
                        string temp = monitorName + ",";
                        str += temp;
                    }
                    str = str.Remove(str.Length - 1);
                    tsMonitor += str;
                }

                if (!string.IsNullOrEmpty(tsMonitor))
                {
                    tsMonitor += ";";
                }

                Content += tsMonitor;

                // The empty-plan, empty-unit and empty-folder groups follow the same pattern with
                // their own headers.
                if (planNull.Count > 0)
                {
                    string str = "以下计划内容为空：";
                    foreach (string planName in planNull)
                    {
                        string temp = planName + ",";
                        str += temp;
                    }
                    str = str.Remove(str.Length - 1);
                    tstrPlanNull += str;
                }

                if (!string.IsNullOrEmpty(tstrPlanNull))
                {
                    tstrPlanNull += ";";
                }

                Content += tstrPlanNull;
                if (unitNull.Count > 0)
                {
                    string str = "以下单元内容为空:";
                    foreach (string planName in unitNull)
                    {
                        string temp = planName + ",";
                        str += temp;
                    }
                    str = str.Remove(str.Length - 1);
                    tsUnitNull += str;
                }

                if (!string.IsNullOrEmpty(tsUnitNull))
                {
                    tsUnitNull += ";";
                }

                Content += tsUnitNull;

                if (monitorNull.Count > 0)
                {
                    string str = "以下监控文件夹内容为空:";
                    foreach (string planName in monitorNull)
                    {
                        string temp = planName + ",";
                        str += temp;
                    }
                    str = str.Remove(str.Length - 1);
                    tsMonitorNull += str;
                }
                // The empty-folder group is the last one and gets no closing ";" before being
                // appended.
                Content += tsMonitorNull;
                // On success the account's tasks and words are reloaded, the status becomes the
                // completion text, and an empty Content is replaced by the all-downloaded message.
                if (bIsSucc)
                {
                    ReLoadUserTasksWordsInfo();
                    strStatus = "同步完成！";
                    if (string.IsNullOrEmpty(Content))
                    {
                        Content = "全部数据下载成功！";
                    }

                }
                else
                {
                    // On failure with no listed problems, the last status text from CurrentInfo is
                    // used as the message. Only then is the status replaced with the failure text,
                    // so the order of these two steps matters.
                    if (string.IsNullOrEmpty(Content))
                    {
                        Content = strStatus;
                    }
                    strStatus = "同步失败！";
                }
                

                 // Same operation-label rule as SetOperateType, applied here without a separate
                 // call so the window gets the labels together with the end-of-run report.
                 if (!string.IsNullOrEmpty(strType))
                 {
                     OperatType = "重新同步";
                 }
                 else
                 {
                     OperatType = "";
                 }
                 OperatType1 = "完整同步";
                 OperatType2 = "有选择同步";

                 // The status is sent before DataFinish so the window shows the final state when
                 // it gets the summary.
                 Synmanager.XtraFrmSynManage.GetInstance().CurrentInfo(_strAccName, strStatus);
                 Synmanager.XtraFrmSynManage.GetInstance().DataFinish(_strAccName, bIsSucc, Content);
                 bFinish = true;
                }
                finally
                {
                // Releases the lock taken at the top of the method, on every path, including
                // exceptions from the flush or the summary code.
                System.Threading.Monitor.Exit(m_lock);
                }
            }
          
        }

        #endregion
    }
}
