/*
 * Holds a task's word elements for a set number of one-second ticks and then passes them on.
 * WaitQueMgr is a single process-wide list that creates and keeps WaitQue objects. Before Start
 * begins ticking, a WaitQue needs Init to build its internal queue, RegisterPrepare for the
 * check-position, finish and post-bid queues it forwards to, and RegisterTaskCallback for display
 * refreshes. Elements come in through AddToQue or AddBatchToQue. While running, expired elements
 * go to the check-position queue; once stopped, adjusted bid elements go to the post-bid queue
 * with their price restored, and everything else goes to the finish queue.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using CommonUtility.BasicQueueManage;
using CommonUtility.BusinessInterface;

namespace Telsavia.DataSource
{
    /// <summary>
    /// 队列管理
    /// </summary>
    class WaitQueMgr
    {
        #region 共有方法
        /// <summary>
        /// 获取管理类实例指针(单例)
        /// </summary>
        /// <returns></returns>
        public static WaitQueMgr GetInstance()
        {
            //实例化了类对象
            if (instance == null)
            {
                //为空，则保证线程安全性
                lock (_lock)
                {
                    //再次判断是否为空
                    if (instance == null)
                    {
                        // Checked again inside the lock so that concurrent first callers still get
                        // one shared manager.
                        instance = new WaitQueMgr();
                    }
                }
            }

            // 返回单先存在的实例
            return instance;
        }

        /// <summary>
        /// The returned queue is already kept in mQues but has no internal queue or targets yet;
        /// Init, RegisterPrepare, RegisterTaskCallback and Start must still be called on it.
        /// </summary>
        public WaitQue AddNewQue(string strAccount, string strTaskName)
        {
            WaitQue pNewQue = new WaitQue();
            mQues.Add(pNewQue);

            return pNewQue;
        }
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        private WaitQueMgr()
        {

        }
        /// <summary>
        /// 队列管理类实例指针
        /// </summary>
        private static WaitQueMgr instance = new WaitQueMgr();

        /// <summary>
        /// 线程安全Lock
        /// </summary>
        private static object _lock = new object();

        /// <summary>
        /// 暂时作为静态的用
        /// </summary>
        List<WaitQue> mQues = new List<WaitQue>();
    }

    /// <summary>
    /// 任务管理
    /// </summary>
    class WaitQue
    {
        #region 属性

        public string Account
        {
            get { return strAccount; }
            set { strAccount = value; }
        }

        public string TaskName
        {
            get { return strTaskName; }
            set { strTaskName = value; }
        }

        #endregion

        #region 方法

        public WaitQue()
        {

        }

        /// <summary>
        /// 初始化配置
        /// </summary>
        public void Init()
        {
            // Must run before Start's first tick, Stop, AddToQue or AddBatchToQue, which all use
            // mWordsQue without checking for null; only Clear tolerates a missing queue.
            mWordsQue = new BasicQueue();
        }

        /// <summary>
        /// 清除
        /// </summary>
        public void Clear()
        {
            if (mWordsQue != null)
            {
                mWordsQue.Clear();
            }
        }

        /// <summary>
        /// 注册队列
        /// </summary>
        /// <param name="pCheckPosQ"></param>
        /// <param name="pFinishQ"></param>
        /// <param name="pPostBidQ"></param>
        public void RegisterPrepare(CheckPosQue pCheckPosQ, FinishQue pFinishQ, PostBidQue pPostBidQ)
        {
            // These are the only exits for elements, so they must be set before an element
            // expires, is added after Stop, or is drained by Stop.
            mCheckPosQue = pCheckPosQ;
            mFinishQue = pFinishQ;
            mPostBidQue = pPostBidQ;
        }

        /// <summary>
        /// 任务刷新函数
        /// </summary>
        /// <param name="pTaskCallback"></param>
        public void RegisterTaskCallback(ITaskCallBack pTaskCallback)
        {
            mTaskCallBack = pTaskCallback;
        }

        /// <summary>
        /// 时间队列开始计时
        /// </summary>
        public void Start()
        {
            // A repeated Start stops and disables the previous timer so that only the new one goes
            // on ticking this queue.
            if (mTimer != null)
            {
                mTimer.Stop();
                mTimer.Enabled = false;
            }

            // With AutoReset true, Elapsed fires every 1000 ms on a thread-pool thread, so
            // AliveTime is counted in these ticks.
            mTimer = new System.Timers.Timer(1000);
            mTimer.Elapsed += new ElapsedEventHandler(TimeOut);
            mTimer.AutoReset = true;
            mTimer.Enabled = true;
            // bRun decides whether expired elements go on to position checking or are routed out.
            bRun = true;
        }

        /// <summary>
        /// 任务停止 清除数据 并将任务推送 出价任务推送到竞价队列 非出价任务直接推送到完成队列
        /// </summary>
        public void Stop()
        {
            // Cleared first so that a tick or AddToQue running from now on routes elements out
            // instead of sending them to position checking; the timer itself is left running.
            bRun = false;
            object pOut = null;
            while (mWordsQue.Dequeue(ref pOut))
            {
                if (pOut != null)
                {
                    DataType.SingleWordElement pElement = (DataType.SingleWordElement)pOut;
                    // Only bid elements whose bid was adjusted go to the post-bid queue, after
                    // ResumePriceWhenStop unless ResumeFormalPriceFlag is already set; all other
                    // elements, including unadjusted bids, go straight to the finish queue.
                    if (pElement.ElementType == DataType.TaskType.BID_TYPE && pElement.AdjustedBidFlag)
                    {
                        if (!pElement.ResumeFormalPriceFlag)
                        {
                            pElement.ResumePriceWhenStop();
                        }
                        mPostBidQue.AddToQue(pElement);
                    }
                    else
                    {
                        mFinishQue.AddToQue(pElement);
                    }
                }
            }
        }

        /// <summary>
        /// 加入到队列中
        /// </summary>
        /// <param name="QueFinish"></param>
        public void AddBatchToQue(BasicQueue QueFinish)
        {
            // QueTemp gathers exactly this batch for the callback while QueFinish is emptied; null
            // entries are dropped, and WordRefresh is still called once even when the batch is
            // empty.
            BasicQueue QueTemp = new BasicQueue();
            while (QueFinish.Count() > 0)
            {
                DataType.SingleWordElement element = (DataType.SingleWordElement)QueFinish.Dequeue();
                if (element != null)
                {
                    // Both the element and its word are marked END_JCRW_STATE before they wait.
                    element.ElementProgress = DataType.TaskStep.END_JCRW_STATE;
                    element.WordInfo.WordProgress = DataType.TaskStep.END_JCRW_STATE;
                    mWordsQue.Enqueue(element);
                    QueTemp.Enqueue(element);
                }

            }

            mTaskCallBack.WordRefresh(QueTemp);
        }

        /// <summary>
        /// 加到任务队列
        /// </summary>
        /// <param name="pElement"></param>
        public void AddToQue(DataType.SingleWordElement pElement)
        {
            if (pElement != null)
            {
                // While running, the element waits here and the callback gets a one-element queue;
                // once stopped, it skips waiting and is routed out at once by the same rule Stop
                // uses.
                if (bRun)
                {
                    i++;
                    pElement.ElementProgress = DataType.TaskStep.END_JCRW_STATE;
                    pElement.WordInfo.WordProgress = DataType.TaskStep.END_JCRW_STATE;
                    mWordsQue.Enqueue(pElement);
                    BasicQueue QueTemp = new BasicQueue();
                    QueTemp.Enqueue(pElement);
                    mTaskCallBack.WordRefresh(QueTemp);
                }
                else
                {
                    if (pElement.ElementType == DataType.TaskType.BID_TYPE && pElement.AdjustedBidFlag)
                    {
                        if (!pElement.ResumeFormalPriceFlag)
                        {
                            pElement.ResumePriceWhenStop();
                        }
                        mPostBidQue.AddToQue(pElement);
                    }
                    else
                    {
                        mFinishQue.AddToQue(pElement);
                    }
                }
            }
        }

        /// <summary>
        /// 队列时间超时
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void TimeOut(object source, System.Timers.ElapsedEventArgs e)
        {
            // QueList holds the elements that are still alive, so the loop drains mWordsQue
            // completely without meeting survivors again in the same tick.
            BasicQueue QueList = new BasicQueue();
            object pOut = null;
            while (mWordsQue.Dequeue(ref pOut))
            {
                if (pOut != null)
                {
                    DataType.SingleWordElement pElement = (DataType.SingleWordElement)pOut;
                    // Example: an element added with AliveTime 3 drops to 2, 1 and then 0 over
                    // three ticks and leaves on the third; one added with 0 or less leaves on the
                    // next tick.
                    pElement.AliveTime -= 1;
                    if (pElement.AliveTime <= 0)
                    {
                        if (bRun)
                        {
                            mCheckPosQue.AddSingleToQue(pElement);
                        }
                        else
                        {
                            // 如果任务队列为false, 任务不再进行，此时需要根据任务类型投入到不通的队列
                            if (pElement.ElementType == DataType.TaskType.BID_TYPE && pElement.AdjustedBidFlag)
                            {
                                if (!pElement.ResumeFormalPriceFlag)
                                {
                                    pElement.ResumePriceWhenStop();
                                }
                                mPostBidQue.AddToQue(pElement);
                            }
                            else
                            {
                                mFinishQue.AddToQue(pElement);
                            }
                        }
                    }
                    else
                    {
                        QueList.Enqueue(pElement);
                    }
                }
            }


            // Survivors are put back in the order they were taken out.
            while (QueList.Count() > 0)
            {
                DataType.SingleWordElement obj = (DataType.SingleWordElement)QueList.Dequeue();
                if (obj != null)
                {
                    mWordsQue.Enqueue(obj);
                }
            }
        }
        #endregion

        #region 数据 队列
        /// <summary>
        /// 任务显示队列
        /// </summary>
        BasicQueue mWordsQue;
        int i = 0;
        System.Timers.Timer mTimer = null;//定时器
        string strAccount;
        string strTaskName;

        /// <summary>
        /// 任务管理刷新回调函数
        /// </summary>
        ITaskCallBack mTaskCallBack = null;

        /// <summary>
        /// 下面是几种队列
        /// </summary>
        CheckPosQue mCheckPosQue = null;
        FinishQue mFinishQue = null;
        PostBidQue mPostBidQue = null;

        /// <summary>
        /// Set by Start and cleared by Stop; read both on the caller's thread and on the timer
        /// thread.
        /// </summary>
        bool bRun = false;//是否运行
        #endregion
    }
}
