/*
 * Runs one account's synchronization on a background thread. SetTaskInfo stores the account, time
 * window, interface type and info callback, and clears all task lists. InitTask can then split
 * caller-supplied tasks into plan and unit work, and StartSyn launches MainThreadPoolCallback.
 * That worker loads plans and units; when no word tasks were supplied, it runs a full account load
 * through StartLoad. It then notifies the UI and hands the collected word tasks to
 * WordDataProcess. A ControlFactor shared with both loaders acts as the stop flag checked between
 * steps, and every loader call is retried after a forced re-login whenever it returns 0.
 */
namespace Synchronous
{
    using DataType;
    using System;
    using System.Collections.Generic;
    using System.Net;

    public class CSynchronous : LoginDeal.ILoginCallBack, IDisposable
    {
        /// <summary>
        /// Per-account data callbacks fetched from CallBackManage, in InitTask or StartLoad.
        /// UpdateUI calls DataFinish on each one that is set.
        /// </summary>
        private CallBackManager.ISynDataCallBack _DataCallBack;
        private CallBackManager.ISynDataCallBack _MonitorDataCallBack;
        private CallBackManager.ISynInfoCallBack _InfoCallBack;
        /// <summary>
        /// Set only in StartLoad, so SynAccInfo publishes the account state only during a full
        /// load.
        /// </summary>
        private CallBackManager.IAccInfoCallBack _AccInfoCallBack;
        private HttpUtil.SingleAccount _Acc;
        private HttpUtil.InterfaceType _iType;
        /// <summary>
        /// 0 builds the word task list from unit-derived tasks. Any other value makes StartLoad use
        /// plan-derived tasks instead.
        /// </summary>
        private int _LoadWordType;
        private bool _bUICallBack;
        private string m_strOnlyFlagID;
        /// <summary>
        /// Both loaders receive _CtrlFactor in SetTaskInfo, so StopSyn and every IsStop check apply
        /// to them too.
        /// </summary>
        private WordDataProcess _LoadWord;
        private UnitDataProcess _LoadUnit;
        private CJsonLibrary.PLAN_INFO_DATA m_planInfo;
        private CJsonLibrary.UNIT_INFO_DATA m_unitInfo;
        private CJsonLibrary.MONITOR_FOLDER_DATA m_monitorfloder;
        /// <summary>
        /// nType 6 entries created by InitTask: plans requested by id.
        /// </summary>
        private List<HttpUtil.SingleTaskInfo> _PlantaskByPlanList;
        /// <summary>
        /// nType 9 entries created by InitTask: units requested by id.
        /// </summary>
        private List<HttpUtil.SingleTaskInfo> _UnittaskByUnitList;
        /// <summary>
        /// Final input to _LoadWord.LoadWordByID. It is filled by InitTask, StartLoad or the
        /// _LoadWordType 0 replacement.
        /// </summary>
        private List<HttpUtil.SingleTaskInfo> _wordtaskByTotalList;
        private List<HttpUtil.SingleTaskInfo> _wordtaskByPlanList;
        private List<HttpUtil.SingleTaskInfo> _wordtaskByUnitList;
        private List<HttpUtil.SingleTaskInfo> _MonitorwordtaskByFolderList;
        /// <summary>
        /// nType 8 entries for loading units per plan. They are filled by InitTask from type 0
        /// tasks and by StartLoad from plan word tasks.
        /// </summary>
        private List<HttpUtil.SingleTaskInfo> _UinttaskByPlanList;
        private List<DataType.PLAN_INFO_T> _PlanInfo;
        private List<DataType.UNIT_INFO_T> _UnitInfo;
        private List<DataType.MONITOR_FOLDER_T> _MonitorFloderInfo;
        private System.Threading.Thread workItemsProducerThread;
        private string _startTime;
        private string _endTime;
        /// <summary>
        /// Shared stop flag. StartSyn only runs while it reports stopped, and every successful or
        /// failed run sets it back to stopped.
        /// </summary>
        private DataType.ControlFactor _CtrlFactor;
        /// <summary>
        /// Set true only when the full account load runs. It is passed to _LoadWord.IniTaskInfo.
        /// </summary>
        private bool bSynAccInfo;
        private CommonUtility.TimeLimit _TimeLimit;
        /// <summary>
        /// Lock object held while LoginResuleCallBack replaces the account's cookies, id and token.
        /// </summary>
        private object m_copyCookie;
        private static object m_Lock = new object();

        /// <summary>
        /// All lists are created here so later Clear and AddRange calls need no null checks. _Acc
        /// and the callbacks stay null until SetTaskInfo runs.
        /// </summary>
        public CSynchronous()
        {
            this._LoadWord = new WordDataProcess();
            this._LoadUnit = new UnitDataProcess();
            this.m_planInfo = new CJsonLibrary.PLAN_INFO_DATA();
            this.m_unitInfo = new CJsonLibrary.UNIT_INFO_DATA();
            this.m_monitorfloder = new CJsonLibrary.MONITOR_FOLDER_DATA();
            this._PlantaskByPlanList = new List<HttpUtil.SingleTaskInfo>();
            this._UnittaskByUnitList = new List<HttpUtil.SingleTaskInfo>();
            this._wordtaskByTotalList = new List<HttpUtil.SingleTaskInfo>();
            this._wordtaskByPlanList = new List<HttpUtil.SingleTaskInfo>();
            this._wordtaskByUnitList = new List<HttpUtil.SingleTaskInfo>();
            this._MonitorwordtaskByFolderList = new List<HttpUtil.SingleTaskInfo>();
            this._UinttaskByPlanList = new List<HttpUtil.SingleTaskInfo>();
            this._PlanInfo = new List<DataType.PLAN_INFO_T>();
            this._UnitInfo = new List<DataType.UNIT_INFO_T>();
            this._MonitorFloderInfo = new List<DataType.MONITOR_FOLDER_T>();
            this._bUICallBack = true;
            this.m_strOnlyFlagID = "";
            this._startTime = "";
            this._endTime = "";
            this._CtrlFactor = new DataType.ControlFactor();
            this.m_copyCookie = new object();
        }

        public void LoginErrorCallBack(LoginDeal.LoginAccount Account, string strError)
        {
        }

        public void LoginResuleCallBack(List<LoginDeal.LoginAccount> vAccount, ObroTra.LoginError ret, string strContent)
        {
        }

        /// <summary>
        /// Acts only on a successful login for the same account name as _Acc. Cookies are copied
        /// into a new collection before m_copyCookie is taken. The id and token are then cleared
        /// and the cookie collection is swapped in. This object receives these calls because
        /// SetTaskInfo registers it through RegisterMainAccCall.
        /// </summary>
        public void LoginResuleCallBack(LoginDeal.LoginAccount Account, ObroTra.LoginError ret, string strContent)
        {
            if ((ret == ObroTra.LoginError.eLogin_Success) && (Account.m_SingleAccount.mInfo.strAccName == this._Acc.mInfo.strAccName))
            {
                CookieCollection outcookie = new CookieCollection();
                Account.m_bLoginSuc = true;
                LoginDeal.DealLogin.GetInstance().CopyCookies(Account.m_SingleAccount.mInfo.cookies, outcookie);
                System.Threading.Monitor.Enter(this.m_copyCookie);
                this._Acc.mInfo.strId = "";
                this._Acc.mInfo.strToken = "";
                this._Acc.mInfo.cookies = outcookie;
                System.Threading.Monitor.Exit(this.m_copyCookie);
            }
        }

        public void LoginStatusNotify(HttpUtil.SingleAccount Account, LoginDeal.LoginingStatus status)
        {
        }

        /// <summary>
        /// Must run before InitTask and StartSyn, since both read _Acc. Each call generates a new
        /// flag id and registers this object under it; only a successful MainThreadPoolCallback
        /// unregisters it. All task and result lists are cleared so the object can be reused for
        /// another run.
        /// </summary>
        public void SetTaskInfo(HttpUtil.SingleAccount loginInfo, CommonUtility.TimeLimit cTimeLimit, HttpUtil.InterfaceType iType, CallBackManager.ISynInfoCallBack InfoCallBack, string startTime, string endTime, int LoadWordType = 1, bool bUICallBack = true)
        {
            this._LoadWord.SetContolFactor(this._CtrlFactor);
            this._LoadUnit.SetContolFactor(this._CtrlFactor);
            this._startTime = startTime;
            this._endTime = endTime;
            this._bUICallBack = bUICallBack;
            this._LoadWordType = LoadWordType;
            this._iType = iType;
            this._Acc = loginInfo;
            this._TimeLimit = cTimeLimit;
            this._InfoCallBack = InfoCallBack;
            this.m_strOnlyFlagID = CommonUtility.CommMethod.GenerateOnlyStringID();
            LoginDeal.DealLogin.GetInstance().RegisterMainAccCall(this._Acc.mInfo.strAccName, this.m_strOnlyFlagID, this);
            this._PlantaskByPlanList.Clear();
            this._UnittaskByUnitList.Clear();
            this._wordtaskByTotalList.Clear();
            this._UinttaskByPlanList.Clear();
            this._wordtaskByPlanList.Clear();
            this._wordtaskByUnitList.Clear();
            this._MonitorwordtaskByFolderList.Clear();
            this._PlanInfo.Clear();
            this._UnitInfo.Clear();
            this._MonitorFloderInfo.Clear();
        }

        public void ForbidStop()
        {
            this.StopSyn();
        }

        /// <summary>
        /// Does nothing unless the stop flag is set. The flag is cleared before the thread starts
        /// so the worker's IsStop checks pass. A previous worker that is still alive is aborted
        /// first.
        /// </summary>
        public void StartSyn()
        {
            if (this._CtrlFactor.IsStop())
            {
                this._CtrlFactor.Stop(false);
                if ((this.workItemsProducerThread != null) && this.workItemsProducerThread.IsAlive)
                {
                    this.workItemsProducerThread.Abort();
                }
                if (this._InfoCallBack != null)
                {
                    this._InfoCallBack.CurrentInfo("开始同步,正在下载数据......");
                }
                this.workItemsProducerThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.MainThreadPoolCallback));
                this.workItemsProducerThread.Start();
            }
        }

        /// <summary>
        /// Sets the stop flag before telling both loaders to stop, so the worker's next IsStop
        /// check ends the run.
        /// </summary>
        public void StopSyn()
        {
            if (!this._CtrlFactor.IsStop())
            {
                this._CtrlFactor.Stop(true);
                if (this._LoadWord != null)
                {
                    this._LoadWord.ForbideStop();
                }
                if (this._LoadUnit != null)
                {
                    this._LoadUnit.ForbidStop();
                }
            }
        }

        /// <summary>
        /// Tasks with empty ids are skipped. nType 2 only fetches the monitor callback. nType 0
        /// adds a plan-by-plan task (6) and a unit-by-plan task (8), and nType 1 adds a
        /// unit-by-unit task (9). For example, a type 0 task with ids {11,12} yields one type 6 and
        /// one type 8 entry with those ids. The original task also goes into _wordtaskByTotalList.
        /// </summary>
        public void InitTask(List<HttpUtil.SingleTaskInfo> TaskInfoList)
        {
            for (int i = 0; i < TaskInfoList.Count; i++)
            {
                HttpUtil.SingleTaskInfo item = TaskInfoList[i];
                if (item.ids.Count != 0)
                {
                    if (item.nType == 2)
                    {
                        this._MonitorDataCallBack = CallBackManager.CallBackManage.GetInstance().GetAccSynCallBack(HttpUtil.PlanType.PlanType_PAUSE_MONITOR, this._Acc.mInfo.strAccName, this._bUICallBack);
                    }
                    else
                    {
                        this._DataCallBack = CallBackManager.CallBackManage.GetInstance().GetAccSynCallBack(HttpUtil.PlanType.PlanType_NORMAL, this._Acc.mInfo.strAccName, this._bUICallBack);
                        if (item.nType == 0)
                        {
                            HttpUtil.SingleTaskInfo info2 = new HttpUtil.SingleTaskInfo();
                            HttpUtil.SingleTaskInfo info3 = new HttpUtil.SingleTaskInfo();
                            info2.nType = 6;
                            info2.ids = item.ids;
                            this._PlantaskByPlanList.Add(info2);
                            info3.nType = 8;
                            info3.ids = item.ids;
                            this._UinttaskByPlanList.Add(info3);
                        }
                        else if (item.nType == 1)
                        {
                            HttpUtil.SingleTaskInfo info = new HttpUtil.SingleTaskInfo();
                            info.nType = 9;
                            info.ids = item.ids;
                            this._UnittaskByUnitList.Add(info);
                        }
                    }
                    if (((item != null) && (item.ids != null)) && (item.ids.Count > 0))
                    {
                        this._wordtaskByTotalList.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Worker thread body. Steps run in order: plans by id, units per plan, units by id, then
        /// either a full load or a word-list rebuild. After that come the UI notification and word
        /// loading. Any failing step calls SynFail and returns, so later steps are skipped and the
        /// login callback stays registered.
        /// </summary>
        public void MainThreadPoolCallback()
        {
            if (!this._CtrlFactor.IsStop())
            {
                List<long> vId;
                // All ids from the type 6 tasks are merged into one array so the plans load in a
                // single SynPlanList call.
                if ((this._PlantaskByPlanList != null) && (this._PlantaskByPlanList.Count > 0))
                {
                    vId = new List<long>();
                    foreach (HttpUtil.SingleTaskInfo info in this._PlantaskByPlanList)
                    {
                        foreach (HttpUtil.SingleInfo info2 in info.ids)
                        {
                            vId.Add(info2.id);
                        }
                    }
                    if (!this.SynPlanList(6, vId.ToArray()))
                    {
                        this.SynFail();
                        return;
                    }
                    if (this._InfoCallBack != null)
                    {
                        try
                        {
                            this._InfoCallBack.PlanByPlanIdCallBack(this._PlanInfo, vId);
                        }
                        catch (Exception exception)
                        {
                            this.SynFail();
                            Console.WriteLine(exception.ToString());
                            this._InfoCallBack.CurrentInfo("保存计划信息出现异常！");
                            return;
                        }
                    }
                    // Processed lists are cleared so a later StartSyn without a new SetTaskInfo or
                    // InitTask skips this step.
                    this._PlantaskByPlanList.Clear();
                }
                if ((this._UinttaskByPlanList != null) && (this._UinttaskByPlanList.Count > 0))
                {
                    // Units loaded here accumulate in _UnitInfo and _wordtaskByUnitList, which the
                    // _LoadWordType 0 branch uses below.
                    this._LoadUnit.IniTaskInfo(this._Acc, this._TimeLimit, this._iType, this._InfoCallBack, this._startTime, this._endTime, true);
                    if (-1 == this._LoadUnit.LoadUnitByID(this._UinttaskByPlanList, ref this._UnitInfo, ref this._wordtaskByUnitList))
                    {
                        this.SynFail();
                        return;
                    }
                    this._UinttaskByPlanList.Clear();
                }
                if ((this._UnittaskByUnitList != null) && (this._UnittaskByUnitList.Count > 0))
                {
                    this._LoadUnit.IniTaskInfo(this._Acc, this._TimeLimit, this._iType, this._InfoCallBack, this._startTime, this._endTime, true);
                    if (-1 == this._LoadUnit.LoadUnitByID(this._UnittaskByUnitList, ref this._UnitInfo, ref this._wordtaskByUnitList))
                    {
                        this.SynFail();
                        return;
                    }
                    this._UnittaskByUnitList.Clear();
                }
                if (this._wordtaskByTotalList != null)
                {
                    // An empty total list means InitTask supplied no tasks. In that case the whole
                    // account is loaded and the word list is built by StartLoad.
                    if (this._wordtaskByTotalList.Count == 0)
                    {
                        this.bSynAccInfo = true;
                        if (!this.StartLoad())
                        {
                            this.SynFail();
                            return;
                        }
                    }
                    else if (this._LoadWordType == 0)
                    {
                        this._wordtaskByTotalList.Clear();
                        this._wordtaskByTotalList.AddRange(this._wordtaskByUnitList);
                    }
                }
                if (!this.UpdateUI())
                {
                    this.SynFail();
                }
                else
                {
                    // The login callback is unregistered only on this success path.
                    this.StartWordTask();
                    LoginDeal.DealLogin.GetInstance().UnRegisterMainAccCall(this._Acc.mInfo.strAccName, this.m_strOnlyFlagID);
                }
            }
        }

        /// <summary>
        /// Returns false if stopped or if any callback throws. The exception is printed and not
        /// rethrown.
        /// </summary>
        private bool UpdateUI()
        {
            if (this._CtrlFactor.IsStop())
            {
                return false;
            }
            bool flag = false;
            try
            {
                if (this._InfoCallBack != null)
                {
                    this._InfoCallBack.UnitFinish();
                    this._InfoCallBack.UpdateWordDataByUnit();
                }
                if (this._DataCallBack != null)
                {
                    this._DataCallBack.DataFinish();
                }
                if (this._MonitorDataCallBack != null)
                {
                    this._MonitorDataCallBack.DataFinish();
                }
                flag = true;
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.ToString());
            }
            return flag;
        }

        /// <summary>
        /// Only requests a garbage collection. It neither stops the worker thread nor unregisters
        /// the login callback.
        /// </summary>
        public void Dispose()
        {
            GC.Collect();
        }

        /// <summary>
        /// Full account load, in this order: callbacks, account state, then all plans (type 5 with
        /// an empty id array). Each plan word task is turned into a type 8 unit-by-plan task before
        /// SynUnitList runs, because its BAIDU branch and LoadUnit's fallback read
        /// _UinttaskByPlanList. Plan results are then reported, followed by units and monitor
        /// folders. Finally the total list is extended with monitor-folder word tasks plus either
        /// unit or plan word tasks.
        /// </summary>
        public bool StartLoad()
        {
            this._DataCallBack = CallBackManager.CallBackManage.GetInstance().GetAccSynCallBack(HttpUtil.PlanType.PlanType_NORMAL, this._Acc.mInfo.strAccName, this._bUICallBack);
            this._MonitorDataCallBack = CallBackManager.CallBackManage.GetInstance().GetAccSynCallBack(HttpUtil.PlanType.PlanType_PAUSE_MONITOR, this._Acc.mInfo.strAccName, this._bUICallBack);
            this._AccInfoCallBack = CallBackManager.CallBackManage.GetInstance().GetChildFrmCallBack(this._bUICallBack);
            if (!this.SynAccInfo())
            {
                return false;
            }
            long[] vId = new long[0];
            if (!this.SynPlanList(5, vId))
            {
                return false;
            }
            foreach (HttpUtil.SingleTaskInfo info in this._wordtaskByPlanList)
            {
                HttpUtil.SingleTaskInfo item = new HttpUtil.SingleTaskInfo();
                item.nType = 8;
                // The ids are copied into the new task's own list instead of sharing the plan
                // task's list.
                item.ids.AddRange(info.ids);
                this._UinttaskByPlanList.Add(item);
            }
            if (this._InfoCallBack != null)
            {
                try
                {
                    this._InfoCallBack.PlanCallBack(this._PlanInfo);
                    this._InfoCallBack.UpdateUnitDataByPlan();
                }
                catch (Exception exception)
                {
                    Console.WriteLine(exception.ToString());
                    this._InfoCallBack.CurrentInfo("保存计划信息出现异常！");
                    return false;
                }
            }
            if (!this.SynUnitList())
            {
                return false;
            }
            if (!this.SynMonitorFloder())
            {
                return false;
            }
            if (this._InfoCallBack != null)
            {
                try
                {
                    this._InfoCallBack.MonitorCallBack(this._MonitorFloderInfo);
                }
                catch (Exception exception2)
                {
                    Console.WriteLine(exception2.ToString());
                    this._InfoCallBack.CurrentInfo("保存监控文件夹信息出现异常！");
                    return false;
                }
            }
            // Monitor-folder word tasks are always included, whatever _LoadWordType is.
            this._wordtaskByTotalList.AddRange(this._MonitorwordtaskByFolderList);
            if (this._LoadWordType == 0)
            {
                this._wordtaskByTotalList.AddRange(this._wordtaskByUnitList);
            }
            else
            {
                this._wordtaskByTotalList.AddRange(this._wordtaskByPlanList);
            }
            return true;
        }

        /// <summary>
        /// Retries until the state loader returns 1 or a code other than 0. On 0 the session is
        /// treated as expired, a re-login is forced and the call is retried after 200 ms.
        /// </summary>
        private bool SynAccInfo()
        {
            if (this._CtrlFactor.IsStop())
            {
                return false;
            }
            string strAccState = "";
            string str2 = "";
            int num = -1;
            try
            {
                // Any other non-1 result ends the loop, and "状态加载失败" is kept as the state
                // text.
                while (1 != (num = LoadAccountInfo.HttpLoadAccountStateInfo(this._Acc, this._TimeLimit, ref strAccState)))
                {
                    if (this._CtrlFactor.IsStop())
                    {
                        return false;
                    }
                    if (num == 0)
                    {
                        LoginDeal.DealLogin.GetInstance().MustOnlineMainAcc(this._Acc, 1);
                        System.Threading.Thread.Sleep(200);
                    }
                    else
                    {
                        str2 = "状态加载失败";
                        break;
                    }
                }
                // The raw state is translated only when num is 1. Otherwise the failure text
                // set in the loop is kept.
                if (1 == num)
                {
                    str2 = CommonUtility.CommMethod.getAccStateInfo(strAccState);
                }
            }
            catch (Exception exception)
            {
                // Exceptions reach here after LoadAccountInfo's own attempts are used up. The
                // message is shown and the run fails.
                Console.WriteLine("SynAccInfo  HttpLoadAccountStateInfo(异常)  {0}", "同步失败");
                Console.WriteLine(exception.Message);
                if (this._InfoCallBack != null)
                {
                    this._InfoCallBack.CurrentInfo(exception.Message);
                }
                return false;
            }
            if (this._CtrlFactor.IsStop())
            {
                return false;
            }
            // The state text is written into _Acc only when an account-info callback exists to
            // publish it.
            if (this._AccInfoCallBack != null)
            {
                this._Acc.mInfo.strAccState = str2;
                this._AccInfoCallBack.UpdateAccInfo(this._Acc);
            }
            return true;
        }

        /// <summary>
        /// Fills _MonitorFloderInfo and _MonitorwordtaskByFolderList. It uses the same retry rule:
        /// 1 succeeds, 0 forces a re-login and retries after 200 ms, and any other code fails with
        /// a UI message. An exception is printed and fails without a UI message.
        /// </summary>
        private bool SynMonitorFloder()
        {
            if (this._CtrlFactor.IsStop())
            {
                return false;
            }
            if (this._InfoCallBack != null)
            {
                this._InfoCallBack.CurrentInfo("正在下载监控文件夹!");
            }
            try
            {
                int num = -1;
                while (1 != (num = CLoadMonitorFloder.LoadMonitorFloderList(this._Acc, this._TimeLimit, this._iType, ref this._MonitorFloderInfo, ref this._MonitorwordtaskByFolderList, this._startTime, this._endTime)))
                {
                    if (this._CtrlFactor.IsStop())
                    {
                        return false;
                    }
                    if (num == 0)
                    {
                        LoginDeal.DealLogin.GetInstance().MustOnlineMainAcc(this._Acc, 1);
                        System.Threading.Thread.Sleep(200);
                        continue;
                    }
                    if (this._InfoCallBack != null)
                    {
                        this._InfoCallBack.CurrentInfo("下载监控文件夹失败!");
                    }
                    return false;
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
                return false;
            }
            if (this._CtrlFactor.IsStop())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// nType 6 loads the plans whose ids are in vId, and nType 5 is called with an empty array
        /// for the full list. Results accumulate in _PlanInfo and _wordtaskByPlanList. The retry
        /// rule matches SynMonitorFloder, and the stop flag is checked on every retry.
        /// </summary>
        private bool SynPlanList(int nType, long[] vId)
        {
            if (this._CtrlFactor.IsStop())
            {
                return false;
            }
            if (this._InfoCallBack != null)
            {
                this._InfoCallBack.CurrentInfo("正在下载计划列表!");
            }
            try
            {
                int num = -1;
                while (1 != (num = CLoadPlan.LoadPlanList(this._Acc, this._TimeLimit, this._iType, nType, vId, ref this._PlanInfo, ref this._wordtaskByPlanList, this._startTime, this._endTime)))
                {
                    if (this._CtrlFactor.IsStop())
                    {
                        return false;
                    }
                    if (num == 0)
                    {
                        LoginDeal.DealLogin.GetInstance().MustOnlineMainAcc(this._Acc, 1);
                        System.Threading.Thread.Sleep(200);
                        continue;
                    }
                    Console.WriteLine("SynPlanList  LoadPlanList(下载计划列表失败)  {0}", "同步失败");
                    if (this._InfoCallBack != null)
                    {
                        this._InfoCallBack.CurrentInfo("下载计划列表失败!");
                    }
                    return false;
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine("SynPlanList  LoadPlanList(异常)  {0}", "同步失败");
                Console.WriteLine(exception.Message);
                if (this._InfoCallBack != null)
                {
                    this._InfoCallBack.CurrentInfo(exception.Message);
                }
                return false;
            }
            if (this._CtrlFactor.IsStop())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// On the BAIDU interface, units are loaded per plan from the type 8 tasks that StartLoad
        /// built. Other interfaces request the full unit list through LoadUnit with type 7.
        /// </summary>
        private bool SynUnitList()
        {
            if (this._CtrlFactor.IsStop())
            {
                return false;
            }
            if (this._InfoCallBack != null)
            {
                this._InfoCallBack.CurrentInfo("正在下载单元列表!");
            }
            long[] vId = null;
            if (this._iType == HttpUtil.InterfaceType.InterfaceType_BAIDU)
            {
                this._LoadUnit.IniTaskInfo(this._Acc, this._TimeLimit, this._iType, this._InfoCallBack, this._startTime, this._endTime, true);
                if (-1 == this._LoadUnit.LoadUnitByID(this._UinttaskByPlanList, ref this._UnitInfo, ref this._wordtaskByUnitList))
                {
                    return false;
                }
            }
            else
            {
                vId = new long[0];
                if (!this.LoadUnit(7, vId))
                {
                    return false;
                }
            }
            if (this._CtrlFactor.IsStop())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Retries while LoadUnitList returns 0, forcing a re-login each time. A result of 2, or an
        /// exception, switches to per-plan LoadUnitByID and returns without the ClearUnit and
        /// UnitCallBack step. Only a result of 1 reaches the unit report below, and any other code
        /// fails with a UI message.
        /// </summary>
        private bool LoadUnit(int nType, long[] vId)
        {
            try
            {
                int num = -1;
                while (1 != (num = CLoadUnit.LoadUnitList(this._Acc, this._TimeLimit, this._iType, nType, vId, ref this._UnitInfo, ref this._wordtaskByUnitList, this._startTime, this._endTime)))
                {
                    if (num == 0)
                    {
                        LoginDeal.DealLogin.GetInstance().MustOnlineMainAcc(this._Acc, 1);
                        System.Threading.Thread.Sleep(200);
                        continue;
                    }
                    if (2 == num)
                    {
                        this._LoadUnit.IniTaskInfo(this._Acc, this._TimeLimit, this._iType, this._InfoCallBack, this._startTime, this._endTime, true);
                        if (-1 == this._LoadUnit.LoadUnitByID(this._UinttaskByPlanList, ref this._UnitInfo, ref this._wordtaskByUnitList))
                        {
                            return false;
                        }
                        return true;
                    }
                    if (this._InfoCallBack != null)
                    {
                        this._InfoCallBack.CurrentInfo("下载单元列表失败!");
                    }
                    return false;
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.ToString());
                this._LoadUnit.IniTaskInfo(this._Acc, this._TimeLimit, this._iType, this._InfoCallBack, this._startTime, this._endTime, true);
                if (-1 == this._LoadUnit.LoadUnitByID(this._UinttaskByPlanList, ref this._UnitInfo, ref this._wordtaskByUnitList))
                {
                    return false;
                }
                return true;
            }
            if (this._InfoCallBack != null)
            {
                try
                {
                    this._InfoCallBack.ClearUnit();
                    this._InfoCallBack.UnitCallBack(this._UnitInfo);
                }
                catch (Exception exception2)
                {
                    Console.WriteLine(exception2.ToString());
                    this._InfoCallBack.CurrentInfo("保存单元信息出现异常！");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Runs LoadWordByID only when there are word tasks. A -1 result goes to SynFail, and
        /// otherwise LoadWordFinish follows. An exception reports DataFinish(false) directly. Every
        /// path ends with the stop flag set, so StartSyn can start a new run.
        /// </summary>
        private void StartWordTask()
        {
            if (!this._CtrlFactor.IsStop())
            {
                try
                {
                    if ((this._wordtaskByTotalList != null) && (this._wordtaskByTotalList.Count > 0))
                    {
                        this._LoadWord.IniTaskInfo(this._Acc, null, this._InfoCallBack, null, this.bSynAccInfo, true);
                        this._LoadWord.SetTaskInfo(this._TimeLimit, this._iType, this._startTime, this._endTime);
                        if (-1 == this._LoadWord.LoadWordByID(this._wordtaskByTotalList))
                        {
                            this.SynFail();
                            return;
                        }
                        this._LoadWord.LoadWordFinish();
                    }
                }
                catch (Exception exception)
                {
                    Console.WriteLine(exception.Message);
                    if (this._InfoCallBack != null)
                    {
                        this._InfoCallBack.CurrentInfo("下载关键词失败，请重试！");
                        this._InfoCallBack.DataFinish(false);
                    }
                }
                this._CtrlFactor.Stop(true);
            }
            else
            {
                this.SynFail();
            }
        }

        /// <summary>
        /// Reports failure through DataFinish(false) and prints any exception that callback throws.
        /// It then sets the stop flag so StartSyn can run again.
        /// </summary>
        private void SynFail()
        {
            if (this._InfoCallBack != null)
            {
                try
                {
                    this._InfoCallBack.DataFinish(false);
                }
                catch (Exception exception)
                {
                    Console.WriteLine(exception.ToString());
                }
            }
            this._CtrlFactor.Stop(true);
        }
    }
}
