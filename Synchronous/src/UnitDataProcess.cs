/*
 * Schedules unit loading for an account. LoadUnitByID splits the incoming ids into batches and
 * queues one CUnitLoadProcessor per batch on a thread-pool work group created with m_nItemMaxNum.
 * It waits for all of them, then gathers the task entries of successful batches and reports failed
 * ones. IniTaskInfo and SetContolFactor have to be called first. Stop and ForbidStop request
 * cancellation through the shared ControlFactor, which every processor also checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonUtility;
using DataType;
using HttpUtil;

namespace Synchronous
{
    public class UnitDataProcess
    {
        private SmartThreadPool.IWorkItemsGroup _workItemsGroup;
        private SingleAccount _Acc;
        private InterfaceType _iType;

        private CallBackManager.ISynDataCallBack _DataCallBack;
        private CallBackManager.ISynInfoCallBack _InfoCallBack;
        private List<UNIT_INFO_T> _UnitInfo = new List<UNIT_INFO_T>();

        //所有需要线程池执行的数据处理，都必须放入线程池结果列表
        private List<CUnitLoadProcessor> _UnitLoadProcessor = new List<CUnitLoadProcessor>();

        private string _startTime = "";
        private string _endTime = "";

        private ControlFactor _CtrlFactor;
        
        private TimeLimit _TimeLimit;

        /// <summary>
        /// Passed to AddWorkTaskGroup only when the work group is first created.
        /// </summary>
        private int m_nItemMaxNum = 10;

        private static object _lock = new object();

        public void SetContolFactor(ControlFactor ctrlFactor)
        {
            _CtrlFactor = ctrlFactor;
        }

        public void IniTaskInfo(SingleAccount Acc,
                                TimeLimit cTimeLimit,
                                InterfaceType iType,
                                CallBackManager.ISynInfoCallBack InfoCallBack,
                                string startTime,
                                string endTime,
                                bool bUICallBack = true)
        {
            _iType = iType;
            _Acc = Acc;
            _TimeLimit = cTimeLimit;
            
            _startTime = startTime;
            _endTime = endTime;

            // Only checked for null in LoadUnitByID, where a null callback makes loading return
            // -1.
            _DataCallBack = CallBackManager.CallBackManage.GetInstance().GetAccSynCallBack(PlanType.UNIT, _Acc.mInfo.strAccName, bUICallBack);
            _InfoCallBack = InfoCallBack;
            _UnitInfo = new List<UNIT_INFO_T>();
            // Resetting the processor list here means LoadUnitByID collects results from every
            // batch queued since this call.
            _UnitLoadProcessor = new List<CUnitLoadProcessor>();
        }

        public void Stop()
        {
            // Only raises the flag; running processors notice it between their own steps.
            _CtrlFactor.Stop(true);
        }

        public void ForbidStop()
        {
            Stop();

            if (null != _workItemsGroup)
            {
                // Also cancels the work group's items, passing true to Cancel.
                _workItemsGroup.Cancel(true);
            }
        }

        //池中增加任务
        private void AddTask(int nType, long[] TaskIds)
        {
            //增加判断是否需要中断
            if (_CtrlFactor.IsStop())
            {
                return;
            }

            // Every batch gets its own processor sharing the account, time limit and stop control.
            // It is kept in _UnitLoadProcessor so its result can be read after WaitForIdle.
            CUnitLoadProcessor unitLoadProcessor = new CUnitLoadProcessor(_Acc, _TimeLimit, _iType, nType, TaskIds, _InfoCallBack, _startTime, _endTime);
            unitLoadProcessor.RegisterCallReloginBack();
            unitLoadProcessor.SetContolFactor(_CtrlFactor);
            _UnitLoadProcessor.Add(unitLoadProcessor);

            SmartThreadPool.WorkItemCallback workItemCallback = new SmartThreadPool.WorkItemCallback(unitLoadProcessor.ThreadPoolCallback);
            _workItemsGroup.QueueWorkItem(workItemCallback);
        }

        public int LoadUnitByID(List<HttpUtil.SingleTaskInfo> mapWordID,
                                ref List<UNIT_INFO_T> UnitInfo,
                                ref List<HttpUtil.SingleTaskInfo> TaskList)
        {
            if (_CtrlFactor.IsStop())
            {
                return -1;
            }
            // The work group is created once and reused by later calls.
            if (null==_workItemsGroup)
            {
                //添加任务队列
                _workItemsGroup = SmartThreadPoolMgr.GetInstance().AddWorkTaskGroup(m_nItemMaxNum, SmartThreadPool.WorkItemPriority.Normal);
            }

            if (null == _DataCallBack)
            {
                return -1;
            }

            UnitInfo.Clear();

            int nPlanLen = mapWordID.Count;
            // Running total of ChildLenth values; it is not reset between task entries, only when
            // it passes 5000.
            int nUnit = 0;
            List<long> vID = new List<long>();

            for (int i = 0; i < nPlanLen; ++i)
            {
                HttpUtil.SingleTaskInfo SingleTask = mapWordID[i];
                int nType = SingleTask.nType;

                for (int j = 0; j < mapWordID[i].ids.Count; ++j)
                {
                    HttpUtil.SingleInfo SingleInfo = SingleTask.ids[j];
                    // Example with one entry whose ids have ChildLenth 3000, 3000 and 1000. The
                    // first id is held (total 3000). The second raises the total to 6000, so the
                    // held id is queued alone, the total is reset and the second id revisited
                    // (3000). The third brings it to 4000 and, being last, is queued together with
                    // the second.
                    nUnit += SingleInfo.ChildLenth;

                    //切分为3步
                    //1:为0 表示任务没有下会有分割（表示是记划）了
                    //2:不超过5000 表示在5000之内要分割下载
                    //3:大于5000表示在5000之外要进行分割下载
                    if (nUnit == 0)
                    {
                        // A zero total queues this id as its own batch, after reporting the plan
                        // name.
                        vID.Add(SingleInfo.id);
                        if (_InfoCallBack != null)
                        {
                            string StrInfo = string.Format("通过计划:{0}下载单元", mapWordID[i].ids[j].name);
                            _InfoCallBack.CurrentInfo(StrInfo);
                        }

                        AddTask(nType, vID.ToArray());
                        vID.Clear();
                    }
                    else if (nUnit > 0 && nUnit <= 5000)
                    {
                        vID.Add(SingleInfo.id);
                        // Held ids are flushed as one batch at the last id of the current entry.
                        if (j == SingleTask.ids.Count - 1)
                        {
                            AddTask(nType, vID.ToArray());
                            vID.Clear();
                        }
                    }
                    else if (nUnit > 5000)
                    {
                        // Over 5000: a lone id is queued by itself; otherwise the held ids are
                        // queued and j-- makes the loop revisit this id with the total restarted.
                        nUnit = 0;
                        if (vID.Count == 0)
                        {
                            vID.Add(SingleInfo.id);
                            AddTask(nType, vID.ToArray());
                            vID.Clear();
                            continue;
                        }
                        AddTask(nType, vID.ToArray());
                        vID.Clear();
                        j--;
                    }
                }
            }

            if (_InfoCallBack != null)
            {
                _InfoCallBack.CurrentInfo("正在加载单元数据！");
            }
            // Blocks until every queued processor has finished, including any repeats inside them.
            _workItemsGroup.WaitForIdle();
            if (_CtrlFactor.IsStop())
            {
                return -1;
            }

            // Processors without ids are skipped. Successful ones contribute their task entries,
            // and any other result reports its ids through JudgeFailCallBack; the method still
            // returns 1.
            for (int i = 0; i < _UnitLoadProcessor.Count; ++i)
            {
                CUnitLoadProcessor Processor = _UnitLoadProcessor[i];
                if (Processor.ID != null)
                {
                    if (1 == Processor.NRET)
                    {
                        TaskList.AddRange(Processor._UNITTASKBYPLANLIST);
                    }
                    else
                    {
                        CommMethod.JudgeFailCallBack(_Acc, _InfoCallBack, Processor.ID, 0, -1);
                    }
                }
            }

            System.Console.WriteLine("单元任务完成！");
            return 1;
        }

    }
}
