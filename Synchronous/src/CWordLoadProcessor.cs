/*
 * Downloads keyword data for one account and one set of ids on a thread-pool worker. It writes the
 * results back into the caller's word elements and passes them to the info callback. The owner
 * builds a processor, may hand it the word elements to update, registers it for relogin notices,
 * sets the shared stop control and queues ThreadPoolCallback. Afterwards the owner reads NRET, ID,
 * TYPE and SINGLEWORDELEMENT to sort out the outcome. While the download runs, a successful
 * relogin of the same account swaps in new cookies and clears the account's id and token, and a
 * later retry uses them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Net;
using HttpUtil;
using LoginDeal;
using ObroTra;
using CallBackManager;
using DataType;
using CommonUtility;

namespace Synchronous
{
    class CWordLoadProcessor : ILoginCallBack
    {
        /// <summary>
        /// Ids sent in one request. A null or empty array makes ThreadPoolCallback leave at once,
        /// with _nRet still -1.
        /// </summary>
        long[] _ids;
        /// <summary>
        /// Result code of the last download. It is -1 until a download finishes, and it is set back
        /// to -1 after an exception. The owner reads it through NRET.
        /// </summary>
        int _nRet;
        /// <summary>
        /// Kind of ids held in _ids (word, unit, plan, folder or id-area). It chooses both the
        /// request made and how the reply is handled.
        /// </summary>
        int _nType;
        SingleAccount _Acc;
        CommonUtility.TimeLimit _TimeLimt;

        private ISynDataCallBack _DataCallBack;
        private ISynDataCallBack _MonitorDataCallBack;
        private ISynInfoCallBack _InfoCallBack;
        InterfaceType _iType;

        /// <summary>
        /// Word elements to update in place. The list stays empty unless SetSingleElement is
        /// called, and only word-id requests fill its rows.
        /// </summary>
        List<SingleWordElement> _SingleWordElementList = new List<SingleWordElement>();
        private List<WORD_INFO_T> _WordList = new List<WORD_INFO_T>();
        List<WORD_INFO_T> vWordSavelist = new List<WORD_INFO_T>();
        List<MONITOR_WORD_T> _MonitorWordList = new List<MONITOR_WORD_T>();
        private object m_locked = new object();
        private string m_strOnlyFlagID = "";
        string _startTime = "";
        string _endTime = "";
        /// <summary>
        /// Counts downloads in which not every expected word came back. It lives as long as the
        /// processor, so results are sent anyway on the fifth such download.
        /// </summary>
        private int _DataErrTimes;
        /// <summary>
        /// Guards the swap of the account's cookies, id and token in the login callback.
        /// </summary>
        private object m_copyCookie = new object();
        
        /// <summary>
        /// The registration key is a fresh unique id, so this processor can later unregister only
        /// its own entry. Call this before the work is queued, because ThreadPoolCallback
        /// unregisters with this key when it ends.
        /// </summary>
        public void RegisterCallReloginBack()
        {
            m_strOnlyFlagID = CommMethod.GenerateOnlyStringID();
            DealLogin.GetInstance().RegisterMainAccCall(_Acc.mInfo.strAccName,m_strOnlyFlagID, this);
        }
        private ControlFactor _CtrlFactor;

        public List<MONITOR_WORD_T> _MONITORWORD
        {
            get
            {
                return _MonitorWordList;
            }
        }

        public long[] ID
        {
            get
            {
                return _ids;
            }
        }
        public int NRET
        {
            get
            {
                return _nRet;
            }
        }
        public int TYPE
        {
            get
            {
                return _nType;
            }
        }

        public List<SingleWordElement> SINGLEWORDELEMENT
        {
            get
            {
                return _SingleWordElementList;
            }
        }
        /// <summary>
        /// _nRet starts at -1, so a processor that never downloads counts as failed. The two data
        /// callbacks are looked up by account name for the sync and delete plan types.
        /// </summary>
        public CWordLoadProcessor(SingleAccount Acc, TimeLimit cTimeLimt, InterfaceType iType, long[] ids, int nType, ISynInfoCallBack InfoCallBack,string startTime, string endTime, bool bUICallBack = true)
        {
            _nRet = -1;

            _ids = ids;
            _startTime = startTime;
            _endTime = endTime;
            _nType = nType;

            _Acc = Acc;
            _TimeLimt = cTimeLimt;
            _iType = iType;
            _DataCallBack = CallBackManage.GetInstance().GetAccSynCallBack(PlanType.WAIT_SYN, Acc.mInfo.strAccName,bUICallBack);
            _MonitorDataCallBack = CallBackManage.GetInstance().GetAccSynCallBack(PlanType.WAIT_DEL, Acc.mInfo.strAccName,bUICallBack);
            _InfoCallBack = InfoCallBack;
        }
        /// <summary>
        /// 供关键词抢排名特有方法
        /// </summary>
        /// <param name="SingleWordList"></param>
        public void SetSingleElement(List<SingleWordElement> SingleWordList)
        {
            // Keeps the caller's list by reference, so the rows updated later are the caller's own
            // elements.
            _SingleWordElementList = SingleWordList;
            
        }
        public void SetContolFactor(ControlFactor ctrlFactor)
        {
            _CtrlFactor = ctrlFactor;
        }
        /// <summary>
        /// Runs one download and normally leaves after a single pass. The loop repeats only after a
        /// relogin on an authority failure, or when words are missing from the reply. The stop flag
        /// is checked before and right after the request, so a stop that arrives during the request
        /// discards its result. Returns null.
        /// </summary>
        public object ThreadPoolCallback(object threadContext)
        {
            while (true)
            {
                if (_CtrlFactor.IsStop())
                {
                    break;
                }
                if (_ids == null || _ids.Length == 0)
                {
                    break;
                }
                try
                {

                    // Fills _WordList for word requests and _MonitorWordList for id-area requests.
                    // Both lists are passed by ref.
                    _nRet = CLoadWord.LoadWordInfoList(_Acc, _TimeLimt,_iType, _nType, _ids, ref _WordList, ref _MonitorWordList,this._startTime,this._endTime);
                    if (_CtrlFactor.IsStop())
                    {
                        break;
                    }
                    if (_nRet == (int)CommonUtility.DLErrCode.DEAL_FAIL_CODE.FAIL_AUTHORITY)
                    {
                        // Forces the main account online, then downloads again. This branch keeps
                        // no retry count, so it repeats until a different result comes back or a
                        // stop arrives.
                        DealLogin.GetInstance().MustOnlineMainAcc(_Acc, 1);
                        continue;
                    }
                    else if (_nRet == (int)CommonUtility.DLErrCode.DEAL_FAIL_CODE.SUCCESS)
                    {
                        // Id-area requests yield monitor words. The ids' old entries are deleted
                        // through the info callback, then the new monitor words are sent if any
                        // came back.
                        if (_nType == (int)CommConstant.WORD_TYPE.BYIDSAREA)
                        {
                            if (_MonitorWordList != null && _InfoCallBack != null)
                            {
                                _InfoCallBack.DeleteWordByDiffId(_ids.ToList(), _nType);
                                if (_MonitorWordList.Count > 0)
                                {
                                    _InfoCallBack.MonitorWordCallBack(_MonitorWordList);
                                }
                            }
                        }
                        else
                        {
                            if (_WordList != null)
                            {
                                int nResult = 0;

                                for (int i = 0; i < _WordList.Count; i++)
                                {
                                    // The unit's price factor is used first. If the unit has none,
                                    // the plan's factor is used.
                                    string temp2 = PriceFactorMgr.GetUnitInstance().GetPriceFactorById(_Acc.mInfo.strAccName, _WordList[i].unitid);
                                    if (!string.IsNullOrEmpty(temp2))
                                    {
                                        _WordList[i].mPriceFactor = temp2;
                                    }
                                    else
                                    {
                                        _WordList[i].mPriceFactor = PriceFactorMgr.GetInstance().GetPriceFactorById(_Acc.mInfo.strAccName, _WordList[i].planid);
                                    }

                                    // Only word-id requests fill the caller's word elements. For
                                    // other types nResult stays 0, which matches the empty element
                                    // list those processors have.
                                    if (_nType == (int)CommConstant.WORD_TYPE.BYWORDID)
                                    {
                                        // The formal price is bid, or unit bid when bid is empty.
                                        // A parsed bid below 0.001 also falls back to the unit
                                        // bid. Example: bid "0" and unitbid "1.5" give fBid 0 and
                                        // FormalPrice "1.50". Bid "2.3" gives "2.30".
                                        float fBid = 0.00f;
                                        if (_WordList[i].bid == "")
                                        {
                                            fBid = CommMethod.StringToFloat(_WordList[i].unitbid);
                                        }
                                        else
                                        {
                                            fBid = CommMethod.StringToFloat(_WordList[i].bid);
                                        }
                                        float fUnitBid = CommMethod.StringToFloat(_WordList[i].unitbid);

                                        float fAvgPrice = CommMethod.StringToFloat(_WordList[i].avgprice);
                                        float fPaySum = CommMethod.StringToFloat(_WordList[i].paysum);

                                        string str = string.Format("{0:f2}", fUnitBid);

                                        string strBid = "0.00";
                                        if (fBid < 0.001)
                                        {
                                            strBid = string.Format("{0:f2}", fUnitBid);
                                        }
                                        else
                                        {
                                            strBid = string.Format("{0:f2}", fBid);
                                        }
                                        string strCurrentAvgPrice = string.Format("{0:f2}", fAvgPrice);
                                        string strCurrentPaySum = string.Format("{0:f2}", fPaySum);
                                        // Matches the reply row to the element with the same word
                                        // id. Only the first match is updated and counted, and
                                        // reply rows with no element are skipped.
                                        SingleWordElement sItem = _SingleWordElementList.FindAll(x => x.WordInfo.WordID == _WordList[i].winfoid).FirstOrDefault();
                                        if (sItem != null)
                                        {
                                            // Marks the element as refreshed. The owner uses this
                                            // flag to tell updated words from failed ones.
                                            sItem.SynWordSucFlag = true;
                                            REPORT_ENTITY_T tItem = sItem.WordInfo;
                                            tItem.PriceFactor = _WordList[i].mPriceFactor;
                                            tItem.FormalPrice = strBid;

                                            tItem.WCtrl = _WordList[i].wctrl;
                                            tItem.TickCount = _WordList[i].clks;
                                            tItem.AvgPrice = strCurrentAvgPrice;
                                            tItem.MatchPattern = _WordList[i].wmatch;
                                            tItem.PaySum = strCurrentPaySum;
                                            tItem.PlanName = _WordList[i].planname;
                                            tItem.UnitName = _WordList[i].unitname;
                                            tItem.WordName = _WordList[i].showword;
                                            tItem.WordrStat = _WordList[i].wordstat;
                                            tItem.Quality = _WordList[i].showqstat;

                                            tItem.MQuality = _WordList[i].mshowqstat;
                                            tItem.Status = CommMethod.getWordStateInfo(_WordList[i].wordstat);
                                            nResult++;
                                        }
                                    }
                                }
                                // If fewer elements were refreshed than expected, waits seven
                                // seconds and downloads again. On the fifth such shortfall the
                                // counter reaches 5, and the partial results are passed on as they
                                // are.
                                if (nResult != _SingleWordElementList.Count)
                                {
                                    Console.WriteLine(string.Format("下载关键词缺失[类型:{0},返回值:{1}]", GetType(_nType), _nRet));
                                    _DataErrTimes++;
                                    if (_DataErrTimes < 5)
                                    {
                                        Thread.Sleep(7000);
                                        continue;
                                    }
                                }
                                if (_InfoCallBack != null)
                                {
                                    // Old entries for these ids are deleted before the fresh words
                                    // are passed on, so the callback holds only what this download
                                    // returned.
                                    _InfoCallBack.DeleteWordByDiffId(_ids.ToList(), _nType);
                                    if (_WordList.Count > 0)
                                    {
                                        _InfoCallBack.WordCallBack(_WordList);
                                    }
                                }
                            }

                        }
                    }
                    else
                    {
                        // Any other result code is logged and left in _nRet for the owner to read.
                        Console.WriteLine(string.Format("下载关键词失败[类型:{0},返回值:{1}]", GetType(_nType), _nRet));
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(string.Format("下载关键词异常[类型:{0},返回值:{1}]", GetType(_nType), _nRet));
                    Console.WriteLine(e.Message);
                    // An exception leaves the processor marked as failed.
                    _nRet = -1;
                }
                break;
            }
            // Runs on every exit from the loop, including stops and exceptions.
            DealLogin.GetInstance().UnRegisterMainAccCall(_Acc.mInfo.strAccName,m_strOnlyFlagID);
            return null;
        }
        /// <summary>
        /// Turns a type code into a label for log lines, and gives an empty string for unknown
        /// codes. The word, plan and unit constants must all have distinct values for this switch
        /// to compile.
        /// </summary>
        string GetType(int nType)
        {
            string str = string.Empty;
            switch (nType)
            {
                case (int)CommConstant.WORD_TYPE.BYPLANID:
                    str = "WORD_INFO_BYPLANID";
                    break;
                case (int)CommConstant.WORD_TYPE.BYUNITID:
                    str = "WORD_INFO_BYUNITID";
                    break;
                case (int)CommConstant.WORD_TYPE.BYFOLDERID:
                    str = "WORD_INFO_BYFLODERID";
                    break;
                case (int)CommConstant.WORD_TYPE.BYWORDID:
                    str = "WORD_INFO_BYWORDID";
                    break;
                case (int)CommConstant.WORD_TYPE.BYWORDNAME:
                    str = "WORD_INFO_BYWORDNAME";
                    break;
                case (int)CommConstant.PLAN_TYPE.BYACCOUNT:
                    str = "PLAN_INFO_BYACCOUNT";
                    break;
                case (int)CommConstant.PLAN_TYPE.BYPLANID:
                    str = "PLAN_INFO_BYPLANID";
                    break;
                case (int)CommConstant.UNIT_TYPE.BYACCOUNT:
                    str = "UNIT_INFO_BYACCOUNT";
                    break;
                case (int)CommConstant.UNIT_TYPE.BYPLANID:
                    str = "UNIT_INFO_BYPLANID";
                    break;
                case (int)CommConstant.UNIT_TYPE.BYUNITID:
                    str = "UNIT_INFO_BYUNITID";
                    break;
            }
            return str;
        }
        #region ILoginCallBack 成员

        public void LoginErrorCallBack(LoginAccount Account, string strError)
        {
            ;
        }

        public void LoginResuleCallBack(List<LoginAccount> vAccount, LoginError ret, string strContent)
        {
            
        }

        /// <summary>
        /// Acts only on a successful login of this processor's own account. Cookies are first
        /// copied into a new collection outside the lock. The new collection is then swapped in,
        /// and the id and token are cleared, under m_copyCookie.
        /// </summary>
        public void LoginResuleCallBack(LoginAccount Account, LoginError ret, string strContent)
        {
            if (ret == LoginError.LOGIN_SUCC && Account.m_SingleAccount.mInfo.strAccName == _Acc.mInfo.strAccName)
            {   
                if (Account.m_SingleAccount.mInfo.strAccName == _Acc.mInfo.strAccName)
                {
                    Account.m_bLoginSuc = true;

                    CookieCollection cookietmp = new CookieCollection();
                    DealLogin.GetInstance().CopyCookies(Account.m_SingleAccount.mInfo.cookies, cookietmp);
                    lock (m_copyCookie)
                    {
                        _Acc.mInfo.strId = "";
                        _Acc.mInfo.strToken = "";

                        _Acc.mInfo.cookies = cookietmp;
                    }
                }
            }
            
        }

        public void LoginStatusNotify(SingleAccount Account, LoginingStatus status)
        {
            ;
        }

        #endregion
    }
}
