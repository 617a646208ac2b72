/*
 * Collects plan, unit and word records per account from a synchronization engine across two
 * consecutive runs, keeping the first run's results in the OneWeek lists and the second run's in
 * the TwoMonth lists. A singleton manager keeps one SynDataInAccExamination per account name,
 * created on first request, and can stop one or all of them or report whether an account's last
 * run finished. Each SynDataInAccExamination registers itself as the engine's callback in
 * SetTaskInfo; the callbacks then append data under a lock, and DataFinish sorts the run's lists
 * and sets bFinish. Callers set the task info, call InitTask, then StartSyn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Synchronous;
using HttpUtil;
using CallBackManager;
using DataType;
using CommonUtility;

namespace Telsavia.DataSource
{
    class SynDataInAccExaminationMgr
    {
        static private object m_lock = new object();
        /// <summary>
        /// Created when the type is initialized, so GetInstance normally returns it directly; the
        /// null branch creates one under the lock.
        /// </summary>
        static private SynDataInAccExaminationMgr instance = new SynDataInAccExaminationMgr();
        static public SynDataInAccExaminationMgr GetInstance()
        {
            if (instance == null)
            {
                lock (m_lock)
                {
                    instance = new SynDataInAccExaminationMgr();
                }
            }
            return instance;
        }
        /// <summary>
        /// Keyed by account name and filled by GetSynTask; Clear drops every entry without stopping
        /// any synchronization.
        /// </summary>
        private Dictionary<string, SynDataInAccExamination> _dicAccSynData = new Dictionary<string, SynDataInAccExamination>();

        /// <summary>
        /// Returns the existing entry for the account or adds a new one with _strAccName set to the
        /// key, so repeated calls with the same name share one object.
        /// </summary>
        public SynDataInAccExamination GetSynTask(string strAccName)
        {
            SynDataInAccExamination data = null;
            if (_dicAccSynData.ContainsKey(strAccName))
            {
                data = _dicAccSynData[strAccName];
            }
            else
            {
                data = new SynDataInAccExamination();
                _dicAccSynData.Add(strAccName, data);
                data._strAccName = strAccName;
            }
            return data;
        }
        public void Clear()
        {
            _dicAccSynData.Clear();
        }
        public void StopThreadPool()
        {
            foreach (KeyValuePair<string, SynDataInAccExamination> pair in _dicAccSynData)
            {
                SynDataInAccExamination data = pair.Value;
                data.StopSyn();
            }
        }
        public void StopTaskByAccName(string strAccName)
        {
            if (_dicAccSynData.ContainsKey(strAccName))
            {
                SynDataInAccExamination data = _dicAccSynData[strAccName];
                data.StopSyn();
            }
        }
        /// <summary>
        /// Scans every entry for a matching _strAccName and returns its bFinish, or false when no
        /// entry matches. Because GetSynTask sets the name to the key, this finds the same entry a
        /// key lookup would.
        /// </summary>
        public bool JudgeSynAccCompleted(string strAccName)
        {

            bool hasFinish = false;
            foreach (KeyValuePair<string, SynDataInAccExamination> pair in _dicAccSynData)
            {
                if (pair.Value._strAccName == strAccName )
                {
                    hasFinish = pair.Value.bFinish;
                }
            }
            return hasFinish;
        }
    }
    internal class SynDataInAccExamination : ISynInfoCallBack
    {
        private object m_lock = new object();
        public string _strAccName = "";
        /// <summary>
        /// Counts StartSyn calls and selects which lists the callbacks fill: 1 means the OneWeek
        /// lists and 2 the TwoMonth lists. DataFinish resets it to 0 after the second run.
        /// </summary>
        private int _synTimes = 0;
        public List<PLAN_INFO_T> PlanListOneWeek = new List<PLAN_INFO_T>();
        public List<UNIT_INFO_T> UnitListOneWeek = new List<UNIT_INFO_T>();
        public List<WORD_INFO_T> WordListOneWeek = new List<WORD_INFO_T>();
        public List<PLAN_INFO_T> PlanListTwoMonth = new List<PLAN_INFO_T>();
        public List<UNIT_INFO_T> UnitListTwoMonth = new List<UNIT_INFO_T>();
        public List<WORD_INFO_T> WordListTwoMonth = new List<WORD_INFO_T>();
        /// <summary>
        /// False while a run is in progress; DataFinish sets it to true whatever bIsSucc says.
        /// </summary>
        public bool bFinish = false;
        public CSynchronous _synAccInfo = null;
        public SynDataInAccExamination()
        {
            _synAccInfo = new CSynchronous();
        }
        /// <summary>
        /// 设置任务信息
        /// </summary>
        /// <param name="loginInfo">账户信息</param>
        /// <param name="cTimeLimit">回调时间间隔</param>
        /// <param name="iType">任务类型</param>
        /// <param name="startTime">开始日期</param>
        /// <param name="endTime">结束日期</param>
        public void SetTaskInfo(SingleAccount loginInfo, TimeLimit cTimeLimit, InterfaceType iType, string startTime, string endTime, int LoadWordType)
        {
            if (_synAccInfo != null)
            {
                // Passes this object as the callback target, which is how PlanCallBack,
                // UnitCallBack, WordCallBack and DataFinish get called; the last argument is fixed
                // to false.
                _synAccInfo.SetTaskInfo(loginInfo, cTimeLimit, iType, this, startTime, endTime, LoadWordType, false);
            }
        }
        public void InitTask(List<SingleTaskInfo> TaskInfoList)
        {
            if (_synAccInfo != null)
            {
                _synAccInfo.InitTask(TaskInfoList);
            }
        }
        /// <summary>
        /// Increments the run counter and clears bFinish before starting, so callbacks from this
        /// run already see the new count. For example, the first call gives 1 and data goes to the
        /// OneWeek lists; the second gives 2 and data goes to the TwoMonth lists.
        /// </summary>
        public void StartSyn()
        {
            if (_synAccInfo != null)
            {
                _synTimes++;
                bFinish = false;
                _synAccInfo.StartSyn();
            }
        }
        public void StopSyn()
        {
            if (_synAccInfo != null)
            {
                _synAccInfo.StopSyn();
            }
        }
      
        /// <summary>
        /// Empties the six lists but leaves _synTimes and bFinish as they are.
        /// </summary>
        public void Clear()
        {
            PlanListOneWeek.Clear();
            UnitListOneWeek.Clear();
            WordListOneWeek.Clear();
            PlanListTwoMonth.Clear();
            UnitListTwoMonth.Clear();
            WordListTwoMonth.Clear();
        }

        
        /// <summary>
        /// These members have empty bodies, so these notifications are not acted on here.
        /// </summary>
        public void UpdateUnitDataByPlan()
        {
        }
        public void UpdateWordDataByUnit()
        {
        }
        public void deleteUnitFromPlanid(List<long> ids)
        {
        }
        
        public void DeleteWordByDiffId(List<long> ids, int Type)
        {
        }

        /// <summary>
        /// Null or empty batches are ignored. Otherwise the batch is appended to the list chosen by
        /// _synTimes, under the same lock DataFinish takes, so appends and sorting on this object
        /// do not interleave.
        /// </summary>
        public void PlanCallBack(List<PLAN_INFO_T> PlanInfo)
        {
            lock (m_lock)
            {
                if (PlanInfo != null && PlanInfo.Count > 0)
                {
                    if (_synTimes < 2)
                    {
                        PlanListOneWeek.AddRange(PlanInfo);
                    }
                    else
                    {
                        PlanListTwoMonth.AddRange(PlanInfo);
                    }
                }
            }


        }

        public void PlanByPlanIdCallBack(List<PLAN_INFO_T> PlanInfo, List<long> ids)
        {
            lock (m_lock)
            {
                if (PlanInfo != null && PlanInfo.Count > 0)
                {
                    if (_synTimes < 2)
                    {
                        PlanListOneWeek.AddRange(PlanInfo);
                    }
                    else
                    {
                        PlanListTwoMonth.AddRange(PlanInfo);
                    }
                }
            }
        }

        public void ClearUnit()
        {
        }

        public void UnitCallBack(List<UNIT_INFO_T> UnitInfo)
        {
            lock (m_lock)
            {
                // Only null is checked here; an empty list adds nothing through AddRange.
                if (UnitInfo != null)
                {
                    if (_synTimes < 2)
                    {
                        UnitListOneWeek.AddRange(UnitInfo);
                    }
                    else
                    {
                        UnitListTwoMonth.AddRange(UnitInfo);
                    }

                }
            }
        }

        /// <summary>
        /// Monitor, context and id notifications are ignored.
        /// </summary>
        public void MonitorCallBack(List<MONITOR_FOLDER_T> MonitorFloderInfo)
        {
        }

        public void CurrentInfo(string strContext)
        {
        }

        public void UnitInfoCallBack(long[] ids, int nType)
        {
        }

        public void PlanInfoCallBack(long[] ids, int nType)
        {
        }

        public void MonitorInfoCallBack(long[] ids, int nType)
        {
        }

        public void WordCallBack(List<WORD_INFO_T> Wordlist)
        {
            lock (m_lock)
            {
                if (Wordlist != null && Wordlist.Count > 0)
                {
                    if (_synTimes < 2)
                    {
                        WordListOneWeek.AddRange(Wordlist);
                    }
                    else
                    {
                        WordListTwoMonth.AddRange(Wordlist);
                    }
                }
            }

        }

        public void MonitorWordCallBack(List<MONITOR_WORD_T> MonitorWordlist)
        {
        }

        public void UnitFinish()
        {
        }

        /// <summary>
        /// After the second run, the TwoMonth lists are sorted by id and the counter returns to 0,
        /// so the next StartSyn begins a OneWeek run again; otherwise the OneWeek lists are sorted.
        /// OrderBy with ToList builds new lists and reassigns the fields, so a reference obtained
        /// earlier still points to the unsorted list.
        /// </summary>
        public void DataFinish(bool bIsSucc)
        {
            lock (m_lock)
            {
                if (2 == _synTimes)
                {
                    _synTimes = 0;
                    PlanListTwoMonth = PlanListTwoMonth.OrderBy(x => x.planid).ToList();
                    UnitListTwoMonth = UnitListTwoMonth.OrderBy(x => x.unitid).ToList();
                    WordListTwoMonth = WordListTwoMonth.OrderBy(x => x.winfoid).ToList();
                }
                else
                {
                    PlanListOneWeek = PlanListOneWeek.OrderBy(x => x.planid).ToList();
                    UnitListOneWeek = UnitListOneWeek.OrderBy(x => x.unitid).ToList();
                    WordListOneWeek = WordListOneWeek.OrderBy(x => x.winfoid).ToList();
                }
                bFinish = true;
            }
        }
    }
}
