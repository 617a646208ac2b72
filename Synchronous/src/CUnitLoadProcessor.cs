/*
 * Runs one batch of unit loading as a thread-pool work item and stores the outcome for the
 * scheduler in UnitDataProcess. The scheduler constructs it, registers it for relogin
 * notifications, sets the stop control and queues ThreadPoolCallback. The callback calls
 * CLoadUnit.LoadUnitList for the id batch, reports units through the info callback and unregisters
 * afterwards. Relogin results arrive through LoginResuleCallBack, which swaps new cookies into the
 * account object the next load attempt reads. NRET, ID and the task list are read once the pool is
 * idle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataType;
using CommonUtility;
using HttpUtil;
using LoginDeal;
using System.Net;

namespace Synchronous
{
    class CUnitLoadProcessor : ILoginCallBack
    {
        private List<UNIT_INFO_T> _UnitList = new List<UNIT_INFO_T>();
        private List<SingleTaskInfo> _UnitTaskByPlanList = new List<SingleTaskInfo>();
        /// <summary>
        /// The id batch this work item loads; when it is null or empty the callback loads nothing.
        /// </summary>
        private long[] _id;
        private InterfaceType _iType;
        /// <summary>
        /// Result code of the last LoadUnitList call, or -1 after an exception; read through NRET
        /// once the pool is idle.
        /// </summary>
        private int _nRet = -1;
        private SingleAccount _loginInfo;
        private int _nType = -1;
        private object m_locked = new object();
        private string _startTime = "";
        private string _endTime = "";
        private string m_strOnlyFlagID = "";

        private TimeLimit _TimeLimit;

        private CallBackManager.ISynDataCallBack _DataCallBack;
        private CallBackManager.ISynInfoCallBack _InfoCallBack;

        private ControlFactor _CtrlFactor;

        /// <summary>
        /// Needs _loginInfo from the constructor. The generated id is what ThreadPoolCallback later
        /// passes when it unregisters this instance.
        /// </summary>
        public void RegisterCallReloginBack()
        {
            m_strOnlyFlagID = CommMethod.GenerateOnlyStringID();
            DealLogin.GetInstance().RegisterMainAccCall(_loginInfo.mInfo.strAccName, m_strOnlyFlagID, this);
        }

        public void SetContolFactor(ControlFactor ctrlFactor)
        {
            _CtrlFactor = ctrlFactor;
        }

        public CUnitLoadProcessor(SingleAccount loginInfo,
                                 TimeLimit cTimeLimit,
                                 InterfaceType iType,
                                 int nType,
                                 long[] id,
                                 CallBackManager.ISynInfoCallBack InfoCallBack,
                                 string startTime,
                                 string endTime,
                                 bool bUICallBack = true)
        {
            _startTime = startTime;
            _endTime = endTime;

            _nRet = -1;
            _id = id;

            _DataCallBack = CallBackManager.CallBackManage.GetInstance().GetAccSynCallBack(PlanType.UNIT, loginInfo.mInfo.strAccName, bUICallBack);
            _InfoCallBack = InfoCallBack;
            _loginInfo = loginInfo;
            _TimeLimit = cTimeLimit;
            _iType = iType;
            _nType = nType;
        }

        public List<SingleTaskInfo> _UNITTASKBYPLANLIST
        {
            get
            {
                return _UnitTaskByPlanList;
            }
        }

        public List<UNIT_INFO_T> _UNITList
        {
            get
            {
                return _UnitList;
            }
        }

        public long[] ID
        {
            get
            {
                return _id;
            }
        }

        public int NRET
        {
            get
            {
                return _nRet;
            }
        }

        private object m_copyCookie = new object();
        /// <summary>
        /// Reads _CtrlFactor before anything else, so SetContolFactor has to be called before the
        /// work item runs.
        /// </summary>
        public object ThreadPoolCallback(object threadContext)
        {
            // The loop repeats only on code 0. Any other code, an exception or a stop request ends
            // it after one pass.
            while (true)
            {                
                //是否需要进行强制中断的操作
                if (_CtrlFactor.IsStop() || null == _id || 0 == _id.Length)
                {
                    break;
                }
                try
                {

                    //单元信息只能根据Plan获得，即获取存量单元需要调用两次接口
                    _nRet = CLoadUnit.LoadUnitList(_loginInfo, _TimeLimit, _iType, _nType, _id, ref _UnitList, ref _UnitTaskByPlanList, _startTime, _endTime);
                    //是否需要进行强制中断的操作
                    if (_CtrlFactor.IsStop())
                    {
                        break;
                    }
                    if (0 == _nRet)
                    {
                        //删除过期的cookies
                        DealLogin.GetInstance().MustOnlineMainAcc(_loginInfo, 1);
                        continue;
                    }
                    else if (1 == _nRet)
                    {
                        if ((null != _UnitList) && (null != _InfoCallBack))
                        {
                            //取得计划id列表
                            _InfoCallBack.deleteUnitFromPlanid(_id.ToList());

                            if (_UnitList.Count > 0)
                            {
                                _InfoCallBack.UnitCallBack(_UnitList);
                            }
                        }
                    }

                }
                catch (Exception e)
                {
                    // Exceptions are printed, not rethrown, so the scheduler only sees NRET -1 for
                    // this batch.
                    System.Console.WriteLine(e.ToString());
                    _nRet = -1;
                }
                break;
            }
            // Runs on every exit from the loop, including stop requests and exceptions.
            DealLogin.GetInstance().UnRegisterMainAccCall(_loginInfo.mInfo.strAccName, m_strOnlyFlagID);
            return null;
        }

        public void LoginErrorCallBack(LoginAccount Account, string strError)
        {
        }

        public void LoginResuleCallBack(List<LoginAccount> vAccount, ObroTra.LoginError ret, string strContent)
        {

        }

        public void LoginResuleCallBack(LoginAccount Account, ObroTra.LoginError ret, string strContent)
        {
            // Only a successful login for this processor's account name is applied.
            if (ObroTra.LoginError.success == ret && Account.m_SingleAccount.mInfo.strAccName == _loginInfo.mInfo.strAccName && Account.m_SingleAccount.mInfo.strAccName == _loginInfo.mInfo.strAccName)
            {
                Account.m_bLoginSuc = true;
                CookieCollection cookies = new CookieCollection();
                // The cookies are copied into a fresh collection and swapped in under
                // m_copyCookie, with the id and token cleared, so the next LoadUnitList pass uses
                // the new session.
                DealLogin.GetInstance().CopyCookies(Account.m_SingleAccount.mInfo.cookies, cookies);
                System.Threading.Monitor.Enter(m_copyCookie);
                _loginInfo.mInfo.strId = "";
                _loginInfo.mInfo.strToken = "";
                _loginInfo.mInfo.cookies = cookies;
                System.Threading.Monitor.Exit(m_copyCookie);
            }
        }

        public void LoginStatusNotify(SingleAccount Account, LoginingStatus status)
        {
        }
    }
}
