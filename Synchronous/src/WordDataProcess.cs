/*
 * Refreshes keywords for one account through a group of thread-pool work items, in two modes. In
 * queue mode, Start launches a producer thread that takes all queued word elements and downloads
 * them in batches of up to 15 ids. It then sorts each element into a finish, success or fail queue
 * and reports all three to the renew callback. In direct mode, LoadWordByID downloads each listed
 * id on its own and sends failures to a fail handler, turning some failures into per-unit
 * downloads. Both modes share one ControlFactor as a stop flag, which Stop sets and every loop and
 * worker checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CommonUtility.BasicQueueManage;
using HttpUtil;
using DataType;
using LoginDeal;
using CommonUtility;
using CallBackManager;
using ObroTra;
using CommonUtility.BusinessInterface;



namespace Synchronous
{
    public class WordDataProcess
    {
        /// <summary>
        /// Created on first use, then reused by both modes and by nested LoadWordByID calls.
        /// </summary>
        private SmartThreadPool.IWorkItemsGroup _workItemsGroup;
        private SingleAccount _Acc;
        private ISynDataCallBack _DataCallBack;
        private ISynDataCallBack _MonitorDataCallBack;
        private ISynInfoCallBack _InfoCallBack;
        private IRenewCallBack _RenewCallBack;
        private List<CWordLoadProcessor> _WordSynProcessor = new List<CWordLoadProcessor>();
        private BasicQueue _WordTask;
        /// <summary>
        /// Static, so dequeues are serialized across every instance, not only this one.
        /// </summary>
        public static Object m_Lock=new object();
        /// <summary>
        /// Cleared while a round of batches is processed, and set again after that round's results
        /// are reported.
        /// </summary>
        private bool bIsFinished = true;
        Thread workItemsProducerThread;
        /// <summary>
        /// Size argument passed when the work group is created.
        /// </summary>
        private int m_nItemMaxNum = 10;
        InterfaceType _iType;
        bool _bSynAccInfo=false;//是否是全账户同步
        private TimeLimit _TimeLimit;
        private ControlFactor _CtrlFactor;
        private ITaskCallBack m_pAjustTask=null;
        string _startTime = "";
        string _endTime = "";
        
        public void RegisterTaskCallBack(ITaskCallBack pCallBack)
        {
            m_pAjustTask = pCallBack;
        }

        public void SetContolFactor(ControlFactor ctrlFactor)
        {
            _CtrlFactor = ctrlFactor;
        }

        public void SetTaskInfo(TimeLimit cTimeLimit, InterfaceType iType,string startTime,string endTime)
        {
            _iType = iType;
            _TimeLimit = cTimeLimit;
            _startTime = startTime;
            _endTime = endTime;
        }

        /// <summary>
        /// With a renew callback, the instance is set up for queue mode and keeps only that
        /// callback and the queue. Without one, it is set up for direct mode and keeps the info and
        /// data callbacks instead. The processor list is reset either way.
        /// </summary>
        public void IniTaskInfo(SingleAccount Acc,IRenewCallBack RenewCallBack,ISynInfoCallBack InfoCallBack, BasicQueue wordTask,bool bSynAccInfo, bool bUICallBack = true)
        {
            _Acc = Acc;
            _bSynAccInfo = bSynAccInfo;
            if (RenewCallBack != null)
            {
                _RenewCallBack = RenewCallBack;
                _WordTask = wordTask;
            }
            else
            {
                _MonitorDataCallBack = CallBackManage.GetInstance().GetAccSynCallBack(PlanType.WAIT_DEL, Acc.mInfo.strAccName,bUICallBack);
                _DataCallBack = CallBackManage.GetInstance().GetAccSynCallBack(PlanType.WAIT_SYN, Acc.mInfo.strAccName,bUICallBack);
                _InfoCallBack = InfoCallBack;
            }
            _WordSynProcessor = new List<CWordLoadProcessor>();
        }
        /// <summary>
        /// 开始
        /// </summary>
        public void Start()
        {
            // Starts the producer only when the control factor reports stopped, so calling Start
            // while running does nothing. SetContolFactor must be called first. The stop flag is
            // cleared before the thread starts, so its loop does not exit at once.
            if (_CtrlFactor.IsStop())
            {
                _CtrlFactor.Stop(false);
                workItemsProducerThread = new Thread(DealWordTask);
                workItemsProducerThread.Start();
            }
        }
        /// <summary>
        /// Stops the workers first, then reports the original queue together with the success and
        /// fail queues. Needs the renew callback that queue-mode IniTaskInfo stores.
        /// </summary>
        public void StopLoad()
        {
            Stop();
            _RenewCallBack.RenewStopResult(_WordTask, _WordTaskSucc, _WordTaskFail);
        }
        /// <summary>
        /// Stops the workers, then reports the success, finish and fail queues, as each round does.
        /// </summary>
        public void Pause()
        {
            Stop();
            _RenewCallBack.RenewResult(_WordTaskSucc, _WordTaskFinish, _WordTaskFail);
        }
        /// <summary>
        /// 完全停止，生命周期结束
        /// </summary>
        public void StopSynWord()
        {
            // Stops the work, then aborts the producer thread and drops it. This ends the
            // instance's run.
            Stop();
            if (workItemsProducerThread != null)
            {
                workItemsProducerThread.Abort();
                workItemsProducerThread = null;
            }
        }
        public void ForbideStopTask()
        {
            Stop();
        }
        /// <summary>
        /// 停止
        /// </summary>
        public void ForbideStop()
        {
            Stop();
        }

        /// <summary>
        /// Result queues are never emptied here, so they build up across rounds. Each report passes
        /// everything collected so far.
        /// </summary>
        private BasicQueue _WordTaskSucc = new BasicQueue();
        private BasicQueue _WordTaskFail = new BasicQueue();
        private BasicQueue _WordTaskFinish = new BasicQueue();
        private static int nWordtaskCount = 0;
        /// <summary>
        /// Producer loop. Without a task queue it reports the empty result queues once and returns.
        /// Otherwise it polls every 100 ms until stopped. When it leaves, it tells the task
        /// callback that the word module has stopped.
        /// </summary>
        private void DealWordTask()
        {
            if (_WordTask == null)
            {
                _RenewCallBack.RenewResult(_WordTaskSucc, _WordTaskFinish, _WordTaskFail);
                return;
            }
            if (_workItemsGroup == null)
            {
                _workItemsGroup = SmartThreadPoolMgr.GetInstance().AddWorkTaskGroup(m_nItemMaxNum, SmartThreadPool.WorkItemPriority.Normal);
            }
            
            while (true)
            {
                if (_CtrlFactor.IsStop())
                {
                    break;
                }
                if (_WordTask.Count() == 0)
                {
                    Thread.Sleep(100);
                    continue;
                }
                else
                {
                    if (bIsFinished)
                    {
                        bIsFinished = false;
                    }
                    else
                    {
                        continue;
                    }
                    List<SingleWordElement> swList = new List<SingleWordElement>();
                    // Only elements present now are taken this round. Elements added later wait
                    // for the next round.
                    int nCount = _WordTask.Count();
                    List<long> idList = new List<long>();
                    _WordSynProcessor = new List<CWordLoadProcessor>();
                    for (int i = 0; i < nCount; i++)
                    {
                        // nCount % 15 is always below 15, so the second test holds on the last
                        // element and sends the remainder as a batch. Example: 32 elements make
                        // batches of 15, 15 and 2.
                        int nJudge = nCount % 15;
                        SingleWordElement sItem;
                        lock (m_Lock)
                        {
                            sItem = (SingleWordElement)_WordTask.Dequeue();
                        }
                        REPORT_ENTITY_T tItem = sItem.WordInfo;
                        idList.Add(CommMethod.StringToLong(tItem.WordID));
                        swList.Add(sItem);
                        if (idList.Count == 15 || (nJudge < 15 && i == nCount - 1))
                        {
                            // Each batch gets its own processor holding that batch's element list,
                            // which it updates in place. Relogin registration and the control
                            // factor are set before the item is queued.
                            CWordLoadProcessor cProc = new CWordLoadProcessor(_Acc, _TimeLimit, _iType, idList.ToArray(), (int)CommConstant.WORD_TYPE.BYWORDID, _InfoCallBack,_startTime,_endTime, true);
                            cProc.SetSingleElement(swList);
                            cProc.RegisterCallReloginBack();
                            cProc.SetContolFactor(_CtrlFactor);
                            _WordSynProcessor.Add(cProc);
                            SmartThreadPool.WorkItemCallback cb = new SmartThreadPool.WorkItemCallback(cProc.ThreadPoolCallback);
                            _workItemsGroup.QueueWorkItem(cb);

                            // Fresh lists for the next batch; the processor keeps the old ones.
                            idList = new List<long>();
                            swList = new List<SingleWordElement>();
                        }
                    }

                    // Blocks until every queued batch has ended, so the processors' results are
                    // complete when read below.
                    _workItemsGroup.WaitForIdle();

                    try
                    {
                        // Exceptions here are logged, and the results are still reported
                        // afterwards.
                        DealTaskWord(_WordSynProcessor);

                        LoadWordFinish();
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.ToString());
                    }
                    _RenewCallBack.RenewResult(_WordTaskSucc, _WordTaskFinish, _WordTaskFail);
                    bIsFinished = true;
                }
            }
            if (m_pAjustTask != null)
            {
                m_pAjustTask.ForbideStopNotify(TASK_MODULE.WORD_CONTEXT);
            }
        }
        public void AddWordTask()
        {
            
            
        }
        private void DealTaskWord(List<CWordLoadProcessor> vList)
        {
            // Counts the non-null processors. Every entry added by DealWordTask is non-null.
            int nCount = vList.Where(s => s != null).Count();
            for (int i = 0; i < nCount; i++)
            {
                CWordLoadProcessor cProc = vList[i];
                if (cProc.ID.Length <= 0)
                {
                    continue;
                }
                // When a batch succeeded, every element is marked finished and its current bid is
                // set from the formal price. Refreshed elements whose state is usable go to the
                // finish queue, and the rest go to the success queue. Elements missing from the
                // reply go to the fail queue. When a batch failed, all its elements go to the fail
                // queue.
                if ((int)DLErrCode.DEAL_FAIL_CODE.SUCCESS == cProc.NRET)
                {
                    for (int j = 0; j < cProc.SINGLEWORDELEMENT.Count; j++)
                    {
                        cProc.SINGLEWORDELEMENT[j].WordInfo.WordProgress = TaskStep.FINISHED;
                        cProc.SINGLEWORDELEMENT[j].CurrBid = CommonUtility.CommMethod.StringToFloat(cProc.SINGLEWORDELEMENT[j].WordInfo.FormalPrice);
                        if (cProc.SINGLEWORDELEMENT[j].SynWordSucFlag == true)
                        {
                            if (JudgeAvailble(cProc.SINGLEWORDELEMENT[j]))
                            {
                                _WordTaskFinish.Enqueue(cProc.SINGLEWORDELEMENT[j]);
                            }
                            else
                            {
                                _WordTaskSucc.Enqueue(cProc.SINGLEWORDELEMENT[j]);
                            }
                        }
                        else
                        {
                            cProc.SINGLEWORDELEMENT[j].WordInfo.Status = "关键词更新失败";
                            _WordTaskFail.Enqueue(cProc.SINGLEWORDELEMENT[j]);
                        }
                    }
                }
                else
                {
                    for (int j = 0; j < cProc.SINGLEWORDELEMENT.Count; j++)
                    {
                        cProc.SINGLEWORDELEMENT[j].WordInfo.Status = "关键词更新失败";
                        _WordTaskFail.Enqueue(cProc.SINGLEWORDELEMENT[j]);
                    }
                }

            }
        }
        /// <summary>
        /// Decides from the word state code whether the word can be acted on. Codes "0", "13" and
        /// "14" give true, and "3" gives true except for TOP_WORD tasks. All other codes, including
        /// unknown codes and null, give false.
        /// </summary>
        private bool JudgeAvailble(SingleWordElement SingleWord)
        {
            bool bIsby = false;

            string strStat = SingleWord.WordInfo.WordrStat;
            switch (strStat)
            {
                //正常有效
                case "0":
                    bIsby = true;
                    break;
                case "1":
                    bIsby = false;
                    break;
                case "2":
                    bIsby = false;
                    break;
                //审核中
                case "3":
                    if(SingleWord.ElementType==TaskType.TOP_WORD)
                    {
                        bIsby = false;
                    }
                    else
                    {
                        bIsby = true;
                    }
                    break;
                case "4":
                //审核不通过
                    bIsby = false;
                    break;
                case "5":
                    bIsby = false;
                    break;
                case "6":
                    bIsby = false;
                    break;
                //先擦亮的词
                case "13":
                        bIsby = true;
                    break;
                //先推后抢的词
                case "14":
                        bIsby = true;
                    break;
                default:
                    break;
            }

            return bIsby;
        }

        /// <summary>
        /// Direct mode: one processor per id, using its entry's type, all queued and then awaited
        /// together. Returns -1 without handling results if stopped before the start or after the
        /// wait, and returns 1 otherwise. These processors get no word elements.
        /// </summary>
        public int LoadWordByID(List<SingleTaskInfo> mapWordID)
        {
            if (_CtrlFactor.IsStop())
            {
                return -1;
            }
            if (_workItemsGroup == null)
            {
                _workItemsGroup = SmartThreadPoolMgr.GetInstance().AddWorkTaskGroup(m_nItemMaxNum, SmartThreadPool.WorkItemPriority.Normal);
            }
            List<CWordLoadProcessor> vWordProcessArr = new List<CWordLoadProcessor>();
            _WordSynProcessor.AddRange(vWordProcessArr);
            int nCount = mapWordID.Count;
            for (int i = 0; i < nCount; i++)
            {
                int nType = mapWordID[i].nType;

                for (int m = 0; m < mapWordID[i].ids.Count; m++)
                {
                    SingleInfo SInfo = mapWordID[i].ids[m];
                    // Sends progress text to the UI before each download.
                    CallBackSynDetail(SInfo.name, nType);
                    CWordLoadProcessor cProc = new CWordLoadProcessor(_Acc, _TimeLimit, _iType, new long[] { SInfo.id }, nType, _InfoCallBack,_startTime,_endTime, true);
                    cProc.RegisterCallReloginBack();
                    cProc.SetContolFactor(_CtrlFactor);
                    vWordProcessArr.Add(cProc);

                    SmartThreadPool.WorkItemCallback cb = new SmartThreadPool.WorkItemCallback(cProc.ThreadPoolCallback);
                    _workItemsGroup.QueueWorkItem(cb);

                }
            }


            // Blocks until every download queued above has ended.
            _workItemsGroup.WaitForIdle();

            if (_CtrlFactor.IsStop())
            {
                return -1;
            }

            DealWordInfo(vWordProcessArr);
            Console.WriteLine("关键词任务完成！");
            return 1;
        }
        /// <summary>
        /// A successful download needs nothing more, since its data already went out through the
        /// processor's own callbacks. Failures go to JudgeFailCallBack, except a wrong-parameter
        /// result for the SETUP_UNITTYPE type.
        /// </summary>
        private void DealWordInfo(List<CWordLoadProcessor> vList)
        {
            int nCount = vList.Where(s => s != null).Count();
            for (int i = 0; i < nCount; i++)
            {
                CWordLoadProcessor cProc = vList[i];
                if (cProc.ID.Length <= 0)
                {
                    continue;
                }
                if ((int)DLErrCode.DEAL_FAIL_CODE.SUCCESS == cProc.NRET)
                {
                    ;
                }
                else if((int)DLErrCode.DEAL_FAIL_CODE.WRONG_PARAM == cProc.NRET)
                {
                    // For this type, the failed id is used as a plan id. Its units are loaded, and
                    // words are then downloaded unit by unit through LoadWordByID.
                    if (cProc.TYPE == (int)CONST_TASKTYPE.TYPE.SETUP_UNITTYPE)
                    {
                        try
                        {
                            long lId = cProc.ID[0];
                            List<UNIT_INFO_T> vUnitList = new List<UNIT_INFO_T>();
                            int nRet = -1;
                            List<SingleTaskInfo> vInfo = new List<SingleTaskInfo>();
                            bool bRelogined = false;
                            // Retries once after a forced relogin if the load fails on authority.
                            // A second authority failure, any other error, or a stop ends the
                            // loop. Example: FAIL_AUTHORITY then SUCCESS leaves nRet at SUCCESS.
                            // Two FAIL_AUTHORITY results in a row leave nRet at FAIL_AUTHORITY.
                            while ((int)ObroTra.DealLogicError.SUCCESS != (nRet = CLoadUnit.LoadUnitList(_Acc, _TimeLimit,_iType, (int)DataType.CommConstant.UNIT_TYPE.BYPLANID, cProc.ID, ref vUnitList, ref  vInfo, _startTime, _endTime)))
                            {
                                if ((int)DLErrCode.DEAL_FAIL_CODE.FAIL_AUTHORITY == nRet && !bRelogined && !_CtrlFactor.IsStop())
                                {
                                    bRelogined = true;
                                    LoginDeal.DealLogin.GetInstance().MustOnlineMainAcc(_Acc, 1);
                                    continue;
                                }
                                else
                                {
                                    break;
                                }
                            }
                            if ((int)ObroTra.DealLogicError.SUCCESS == nRet)
                            {
                                List<SingleTaskInfo> vtmp = new List<SingleTaskInfo>();
                                // Builds one single-unit task per unit returned. Each task carries
                                // one id and name, with ChildLenth set to 0.
                                for (int j = 0; j < vUnitList.Count; j++)
                                {
                                    SingleTaskInfo tmpInfo = new SingleTaskInfo();

                                    tmpInfo.nType = (int)CConst.TYPE_CONST.SINGLE_UNIT;

                                    SingleInfo SInfo = new SingleInfo();
                                    SInfo.id = CommMethod.StringToLong(vUnitList[j].unitid);
                                    SInfo.name = vUnitList[j].unitname;
                                    SInfo.ChildLenth = 0;

                                    tmpInfo.ids.Add(SInfo);

                                    vtmp.Add(tmpInfo);
                                }
                                // This nested call runs after the outer wait has ended, so it
                                // reuses the same work group. If it returns -1 because of a stop,
                                // failure is reported for the original ids with nRet, which is
                                // SUCCESS at this point.
                                if (-1 == LoadWordByID(vtmp))
                                {
                                    CommMethod.JudgeFailCallBack(_Acc, _InfoCallBack, cProc.ID, cProc.TYPE, nRet);
                                }
                            }
                            else
                            {
                                CommMethod.JudgeFailCallBack(_Acc, _InfoCallBack, cProc.ID, cProc.TYPE, nRet);
                            }
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e.ToString());
                            // An exception reports failure for the original ids with code -1.
                            CommMethod.JudgeFailCallBack(_Acc, _InfoCallBack, cProc.ID, cProc.TYPE, -1);
                        }
                    }
                    else
                    {
                        CommMethod.JudgeFailCallBack(_Acc, _InfoCallBack, cProc.ID, cProc.TYPE, cProc.NRET);
                    }
                }
                else
                {
                    CommMethod.JudgeFailCallBack(_Acc, _InfoCallBack, cProc.ID, cProc.TYPE, cProc.NRET);
                }
            }
        }
        /// <summary>
        /// Sends progress text for the folder-by-ids, single-unit and single-plan types; other
        /// types send nothing. Callback exceptions are logged, so they do not stop loading.
        /// </summary>
        private void CallBackSynDetail(string Name, int nType)
        {
            if (_InfoCallBack == null)
            {
                return;
            }
            try
            {
                string strInfo = "";
                switch (nType)
                {
                    case (int)CConst.TYPE_CONST.ALL_UNIT_BYIDS:
                        strInfo = string.Format("正在下载监控文件夹:{0}", Name);
                        _InfoCallBack.CurrentInfo(strInfo);
                        break;
                    case (int)CConst.TYPE_CONST.SINGLE_UNIT:
                        strInfo = string.Format("正在下载单元:{0}", Name);
                        _InfoCallBack.CurrentInfo(strInfo);
                        break;
                    case (int)CConst.TYPE_CONST.SINGLE_PLAN:
                        strInfo = string.Format("正在下载计划列表:{0}", Name);
                        _InfoCallBack.CurrentInfo(strInfo);
                        break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Does nothing when already stopped. Otherwise it sets the stop flag that workers and
        /// loops check, then calls Cancel(true) on the work group.
        /// </summary>
        public void Stop()
        {
            if (_CtrlFactor.IsStop())
            {
                return;
            }
            _CtrlFactor.Stop(true);
            if (_workItemsGroup != null)
            {
                _workItemsGroup.Cancel(true);
            }
        }
        /// <summary>
        /// Tells the info callback that the data is finished. Exceptions go back to the caller, and
        /// DealWordTask logs them.
        /// </summary>
        public void LoadWordFinish()
        {
            if (_InfoCallBack != null)
            {
                try
                {
                    _InfoCallBack.DataFinish(true);
                }
                catch
                {
                    throw;
                }
            }
        }
                
    }
}
