/*
 * Routes bid-change word elements for an account's task through a posting stage. PostBidQueMgr is
 * a single shared manager that creates one PostBidQue per account and task name. Each PostBidQue
 * owns a BasicQueue, hands it to a ModifyDataTask in InitQue and registers itself as that task's
 * callback; elements enter through AddToQue, and PostBidResult sends posted elements on to the
 * wait or finish queue. Once stopped, a keyword whose bid was adjusted is set back to its earlier
 * price and queued again for posting, and every other element goes to the finish queue. InitQue,
 * RegisterTaskCallback and the wait and finish queues must be set before elements arrive.
 */
using CommonUtility.BasicQueueManage;
using CommonUtility.BusinessInterface;
using DataType;
using ModuleModifyData;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Telsavia.DataSource
{
    class PostBidQueMgr
    {
        /// <summary>
        /// The static initializer creates the single instance, so GetInstance returns this object.
        /// </summary>
        private static PostBidQueMgr instance = new PostBidQueMgr();

        private static object _lock = new object();
        /// <summary>
        /// Holds every queue made by AddNewQue for the life of the manager.
        /// </summary>
        private List<PostBidQue> mQues = new List<PostBidQue>();
        private List<PostBidQue> mAddQues = new List<PostBidQue>();

        private PostBidQueMgr() { }

        public static PostBidQueMgr GetInstance()
        {
            if (instance == null)
            {
                lock (_lock)
                {
                    if (instance == null)
                    {
                        instance = new PostBidQueMgr();
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// Only the account and task name are set here; the caller still has to run InitQue,
        /// register the callback and queues, and call Start for normal posting.
        /// </summary>
        public PostBidQue AddNewQue(string strAccount, string strTaskName)
        {
            PostBidQue pQue = new PostBidQue();
            pQue.Account = strAccount;
            pQue.TaskName = strTaskName;

            mQues.Add(pQue);
            return pQue;
        }
    }

    class PostBidQue : IPostBidCallBack
    {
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

        private string strAccount = "";
        private string strTaskName = "";
        private BasicQueue mWordsQue;
        private FinishQue pFinishQue;
        private WaitQue pWaitQue;

        ITaskCallBack mTaskCallBack;

        private ModifyDataTask pModifyTask;

        private bool bRun;

        public PostBidQue()
        {

        }

        /// <summary>
        /// Relies on InitQue having created mWordsQue.
        /// </summary>
        public int GetPostBidQueSize()
        {
            return mWordsQue.Count();
        }

        public void Clear()
        {
            if (mWordsQue != null)
            {
                mWordsQue.Clear();
            }
        }
        /// <summary>
        /// Only the first call has an effect; later calls keep the first queue and ModifyDataTask,
        /// so a different task passed afterwards is not connected.
        /// </summary>
        public void InitQue(ModifyDataTask modifyTask)
        {
            if (mWordsQue == null)
            {
                mWordsQue = new BasicQueue();

                pModifyTask = modifyTask;
                pModifyTask.SetBidQue(mWordsQue);
                pModifyTask.SetCB(this);
            }
        }

        public void RegisterTaskCallback(ITaskCallBack pTaskCallback)
        {
            mTaskCallBack = pTaskCallback;
        }

        public void RegisterWaitQue(WaitQue pWait)
        {
            pWaitQue = pWait;
        }

        public void RegisterFinishQue(FinishQue pFinish)
        {
            pFinishQue = pFinish;
        }

        /// <summary>
        /// Until this sets bRun, AddToQue and the queue behave as stopped.
        /// </summary>
        public void Start()
        {
            bRun = true;
        }

        public void RegisterQue(WaitQue pWait, FinishQue pFinish)
        {
            pWaitQue = pWait;
            pFinishQue = pFinish;
        }

        /// <summary>
        /// Null elements are dropped. While running, the element is marked Que_Post_Price, queued
        /// for the ModifyDataTask, and a one-element queue is passed to the task callback so only
        /// that word is refreshed.
        /// </summary>
        public void AddToQue(SingleWordElement pElement)
        {
            if (pElement != null)
            {
                if (bRun)
                {
                    pElement.ElementProgress = TaskStep.Que_Post_Price;
                    pElement.WordInfo.WordProgress = TaskStep.Que_Post_Price;
                    mWordsQue.Enqueue(pElement);
                    BasicQueue showQue = new BasicQueue();
                    showQue.Enqueue(pElement);
                    mTaskCallBack.WordRefresh(showQue);
                }
                else
                {
                    // When stopped, only a keyword with an adjusted bid is still queued, so its
                    // earlier price gets posted back. ResumePriceWhenStop is skipped when
                    // ResumeFormalPriceFlag is already set, and clearing AdjustedBidFlag keeps the
                    // element from being restored twice.
                    if (pElement.ElementType == TaskType.keyword)
                    {
                        if (pElement.AdjustedBidFlag)
                        {
                            if (!pElement.ResumeFormalPriceFlag)
                            {
                                pElement.ResumePriceWhenStop();
                            }
                            pElement.AdjustedBidFlag = false;

                            pElement.ElementProgress = TaskStep.Que_Post_Price;
                            pElement.WordInfo.WordProgress = TaskStep.Que_Post_Price;
                            mWordsQue.Enqueue(pElement);
                            BasicQueue showQue = new BasicQueue();
                            showQue.Enqueue(pElement);
                            mTaskCallBack.WordRefresh(showQue);
                            return;
                        }
                    }

                    // Any other element skips posting and goes to ranking through the finish
                    // queue.
                    pElement.ElementProgress = TaskStep.Que_Rank;
                    pElement.WordInfo.WordProgress = TaskStep.Que_Rank;
                    pFinishQue.AddToQue(pElement);
                }
                
            }
        }

        public void PostBidPauseResult(BasicQueue QueWaite, BasicQueue QueSuccess, BasicQueue QueFail)
        {

        }
        /// <summary>
        /// Called back by the posting task. A successful element with an adjusted bid returns to
        /// the wait queue. An unadjusted one also returns there, marked IsReChecked, when
        /// ReCheckRank is set, and otherwise goes to the finish queue. All failures go to the
        /// finish queue as one batch.
        /// </summary>
        public void PostBidResult(BasicQueue QueSuccess, BasicQueue QueFail)
        {
            if (QueSuccess != null)
            {
                while (QueSuccess.Count() > 0)
                {
                    SingleWordElement element = (SingleWordElement)QueSuccess.Dequeue();

                    if (element != null)
                    {
                        if (!element.AdjustedBidFlag)
                        {
                            if (element.ReCheckRank)
                            {
                                element.IsReChecked = true;
                                pWaitQue.AddToQue(element);
                            }
                            else
                            {
                                pFinishQue.AddToQue(element);
                            }
                        }
                        else
                        {
                            pWaitQue.AddToQue(element);
                        }
                    }
                }
            }
            if (QueFail != null)
            {
                pFinishQue.AddBatchToQue(QueFail);
            }
        }

        public void PostBidStopResult(BasicQueue QueWaite, BasicQueue QueSuccess, BasicQueue QueFail)
        {

        }

        public void Stop()
        {
            // Clearing bRun first makes later AddToQue calls take the stopped path.
            bRun = false;
            object pElement = null;

            // Restored keywords are gathered here and put back only after the drain. If they were
            // enqueued straight into mWordsQue, the loop would dequeue them again, and with
            // AdjustedBidFlag now false they would go to the finish queue before their restored
            // price was posted.
            BasicQueue tempQue = new BasicQueue();

            while(mWordsQue.Dequeue(ref pElement))
            {
                if (pElement != null)
                {
                    SingleWordElement element = (SingleWordElement)pElement;
                    if (element.ElementType == TaskType.keyword && element.AdjustedBidFlag)
                    {
                        if (!element.ResumeFormalPriceFlag)
                        {
                            element.ResumePriceWhenStop();
                        }
                        element.AdjustedBidFlag = false;
                        tempQue.Enqueue(element);
                    }
                    else
                    {
                        pFinishQue.AddToQue(element);
                    }
                }
            }

            while(tempQue.Count() > 0)
            {
                SingleWordElement element = (SingleWordElement)tempQue.Dequeue();
                if (element != null)
                {
                    mWordsQue.Enqueue(element);
                }
            }
        }
    }
}
