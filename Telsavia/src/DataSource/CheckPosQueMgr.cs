/*
 * Routes the keyword elements of one account task through a rank-checking stage. A process-wide
 * CheckPosQueMgr creates one CheckPosQue per call and keeps it in a list. Each CheckPosQue owns a
 * check queue that InitQue registers with an IQueryTask under the task name. The queue must be
 * given a finish queue, a post-bid queue and a task callback before it routes anything. While bRun
 * is set, incoming words are marked CHECKPOSITION and queued for checking. Once stopped, words
 * bypass checking: Mdf words with an adjusted bid go to the post-bid queue, others to the finish
 * queue, and Stop drains the words still waiting by the same rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataType;
using CommonUtility;
using CommonUtility.BasicQueueManage;
using CommonUtility.BusinessInterface;
using CommonUtility.BasicInterface;

namespace Telsavia.DataSource
{
    /// <summary>
    /// Holds every CheckPosQue it has created; callers reach the single object only through
    /// GetInstance.
    /// </summary>
    class CheckPosQueMgr
    {
        /// <summary>
        /// Queues created by AddNewQue, in creation order; nothing in this class removes them.
        /// </summary>
        List<CheckPosQue> mQues = new List<CheckPosQue>();
        List<CheckPosQue> mAddQues = new List<CheckPosQue>();

        private CheckPosQueMgr()
        {
        }
        /// <summary>
        /// Set by the static initializer, so GetInstance normally returns this object without
        /// taking the lock; the locked branch runs only if the field is null.
        /// </summary>
        private static CheckPosQueMgr instance = new CheckPosQueMgr();
        private static Object _lock = new Object();
        public static CheckPosQueMgr GetInstance()
        {
            if (CheckPosQueMgr.instance == null)
            {
                lock (_lock)
                {
                    if (CheckPosQueMgr.instance == null)
                    {
                        CheckPosQueMgr.instance = new CheckPosQueMgr();
                    }
                }
            }
            return CheckPosQueMgr.instance;
        }


        /// <summary>
        /// Creates and records a new queue without looking for an existing one, so two calls with
        /// the same account and task name give two separate queues. The returned queue still needs
        /// InitQue and its Register calls before use.
        /// </summary>
        public CheckPosQue AddNewQue(string strAccount,string strTaskName )
        {
            CheckPosQue pQueLocal = new CheckPosQue();
            pQueLocal.Account = strAccount;
            pQueLocal.TaskName = strTaskName;
            mQues.Add(pQueLocal);
            return pQueLocal;
        }
        
    }
   

    //查排名队列
    class CheckPosQue : ICheckPosCallBack
    {
        private string strAccount = "";
        private string strTaskName = "";
        /// <summary>
        /// Words waiting for a rank check; null until InitQue runs, and GetCheckQueSize and Stop
        /// dereference it without a check.
        /// </summary>
        BasicQueue mWordsQue;
        /// <summary>
        /// Counts results reported back through the finish, stop and pause callbacks; only
        /// AddSingleCheckPosResultToFinishQue increments it under _lock.
        /// </summary>
        private int RuningNum;

        IQueryTask mQueryTask;
        FinishQue pFinishQue;
        PostBidQue pPostBidQue;


        ITaskCallBack mTaskCallBack;
        Object _lock = new object( );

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
 
        /// <summary>
        /// Routing gate, true between Start and Stop; while it is false no word enters mWordsQue.
        /// </summary>
        private bool bRun;
        /// <summary>
        /// 构造函数
        /// </summary>
        public CheckPosQue()
        {
        }
       

        public int GetCheckQueSize()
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
        /// Only the first call does anything; later calls with another IQueryTask are ignored. The
        /// queue is registered under the TaskName held at that moment, so the name has to be set
        /// beforehand.
        /// </summary>
        public void InitQue(IQueryTask IfQueTask)
        {
            if (mWordsQue == null)
            {
                mWordsQue = new BasicQueue();
                mQueryTask = IfQueTask;
                mQueryTask.Register(strTaskName, mWordsQue, this);
            }
        }

        
        public void RegisterTaskBack(ITaskCallBack pTaskCallBack)
        {
            mTaskCallBack = pTaskCallBack;
        }


        public void RegisterQue(FinishQue pFinish)
        {
            pFinishQue = pFinish;
        }


        public void RegisterQue(FinishQue pFinish, PostBidQue pPostBid )
        {
            pFinishQue = pFinish;
            pPostBidQue = pPostBid;
        }
        
        
        /// <summary>
        /// Drains WordQue completely and skips null entries. While running, each word is marked
        /// CHECKPOSITION on both the element and its WordInfo, added to mWordsQue and collected
        /// into a local batch. While stopped, each word is routed as in Stop. WordRefresh is called
        /// once at the end with the batch, which is empty when stopped.
        /// </summary>
        public void CopyToQueFromQue(BasicQueue WordQue)
        {
            BasicQueue QueLocal = new BasicQueue();
            Object pObject = null;
            while (WordQue.Dequeue(ref pObject))
            {
                if (pObject == null)
                {
                    continue;
                }
                SingleWordElement pSingleWord = (SingleWordElement)pObject;
                if (bRun)
                {
                    pSingleWord.ElementProgress = TaskStep.CHECKPOSITION;
                    pSingleWord.WordInfo.WordProgress = TaskStep.CHECKPOSITION;
                    mWordsQue.Enqueue(pSingleWord);
                    QueLocal.Enqueue(pSingleWord);
                }
                else
                {
                    // Stopped path: an Mdf word whose bid was adjusted gets its former price
                    // restored, unless that is already flagged, and then goes to post-bid. Every
                    // other word is finished directly.
                    if (pSingleWord.ElementType == TaskType.Mdf && pSingleWord.AdjustedBidFlag)
                    {
                        if (!pSingleWord.ResumeFormalPriceFlag)
                        {
                            pSingleWord.ResumePriceWhenStop();
                        }
                        pPostBidQue.AddToQue(pSingleWord);
                    }
                    else
                    {
                        pFinishQue.AddToQue(pSingleWord);
                    }
                }
               


            }
            mTaskCallBack.WordRefresh(QueLocal );
        }
        /// <summary>
        /// Single-word form of CopyToQueFromQue. If InitQue has not run, the word is neither queued
        /// nor routed. While running, WordRefresh receives a one-item batch.
        /// </summary>
        public void AddSingleToQue(SingleWordElement wordElement)
        {
            if (mWordsQue != null)
            {
                if (bRun)
                {
                    wordElement.ElementProgress = TaskStep.CHECKPOSITION;
                    wordElement.WordInfo.WordProgress = TaskStep.CHECKPOSITION;
                    mWordsQue.Enqueue(wordElement);
                    BasicQueue QueLocal = new BasicQueue();
                    QueLocal.Enqueue(wordElement);
                    mTaskCallBack.WordRefresh(QueLocal);
                }
                else
                {
                    if (wordElement.ElementType == TaskType.Mdf && wordElement.AdjustedBidFlag)
                    {
                        if (!wordElement.ResumeFormalPriceFlag)
                        {
                            wordElement.ResumePriceWhenStop();
                        }
                        pPostBidQue.AddToQue(wordElement);
                    }
                    else
                    {
                        pFinishQue.AddToQue(wordElement);
                    }
                }
            }
        }

        /// <summary>
        /// Handles a batch of check results. Successful Mdf words go to post-bid while running and
        /// follow the adjusted-bid rule after Stop. Successful words of other types go to the
        /// finish queue, and the whole fail queue is moved there in one batch.
        /// </summary>
        public void AddCheckPosResultToQues(BasicQueue QueSuccess, BasicQueue QueFail)
        {


            
            while (QueSuccess.Count() > 0)
            {
                SingleWordElement pSingleWord = (SingleWordElement)QueSuccess.Dequeue() ;
                if (pSingleWord == null)
                {
                    continue;
                }
                if (pSingleWord.ElementType == TaskType.Mdf)
                {
                    if (bRun)
                    {
                        pPostBidQue.AddToQue(pSingleWord);
                    }
                    else 
                    {
                        if (pSingleWord.AdjustedBidFlag)
                        {
                            if (!pSingleWord.ResumeFormalPriceFlag)
                            {
                                pSingleWord.ResumePriceWhenStop();
                            }
                            pPostBidQue.AddToQue(pSingleWord); 
                        }
                        else
                        {
                            pFinishQue.AddToQue(pSingleWord);
                        }
                    }
                   
                }
                else
                {
                    pFinishQue.AddToQue(pSingleWord);
                }
            }
            pFinishQue.AddBatchToQue(QueFail);
        }



        /// <summary>
        /// Null elements are ignored and not counted; the lock keeps the enqueue and the RuningNum
        /// increment together for concurrent callers.
        /// </summary>
        public void AddSingleCheckPosResultToFinishQue(SingleWordElement finishElement)
        {
            lock(_lock)
            {
                if (finishElement != null)
                {
                    pFinishQue.AddToQue(finishElement);
                   RuningNum++ ;
                }
            }
        }
        /// <summary>
        /// While running, every element goes to post-bid regardless of type; once stopped, the
        /// adjusted-bid rule decides between post-bid and finish.
        /// </summary>
        public void AddSingleCheckPosResultToPostBidQue(SingleWordElement postBidElement)
        {
            lock (_lock)
            {
                if (bRun)
                {
                    pPostBidQue.AddToQue(postBidElement);
                }
               
                else 
                {
                    if (postBidElement.ElementType == TaskType.Mdf && postBidElement.AdjustedBidFlag)
                    {
                        if (!postBidElement.ResumeFormalPriceFlag)
                        {
                            postBidElement.ResumePriceWhenStop();
                        }
                        pPostBidQue.AddToQue(postBidElement);
                    }
                    else
                    {
                        pFinishQue.AddToQue(postBidElement);
                    }
                }
            }
        }
        public void CheckPosSingleStopResult(SingleWordElement QueStop)
        {
            pFinishQue.AddToQue(QueStop);
            RuningNum++;
        }

        /// <summary>
        /// Only counts the pause; this method places the element in no queue.
        /// </summary>
        public void CheckPosSinglePauseResult(SingleWordElement QuePause)
        {
            RuningNum++;
        }
        public void Start()
        {
            bRun = true; 
        }

        /// <summary>
        /// Clearing bRun first makes AddSingleToQue and CopyToQueFromQue send new words straight to
        /// finish or post-bid, so the loop only has to empty what was queued earlier. Example: a
        /// queued Mdf word with AdjustedBidFlag set and ResumeFormalPriceFlag clear gets
        /// ResumePriceWhenStop and goes to post-bid, while a non-Mdf word goes to finish.
        /// </summary>
        public void Stop()
        {
            bRun = false;
            Object QueLocal = null;
            while (mWordsQue.Dequeue(ref QueLocal))
            {
                SingleWordElement pSingleWord = (SingleWordElement)QueLocal;
                if (pSingleWord == null)
                {
                    continue;
                }
                if (pSingleWord.ElementType == TaskType.Mdf)
                {
                    if (pSingleWord.AdjustedBidFlag)
                    {
                        if (!pSingleWord.ResumeFormalPriceFlag)
                        {
                            pSingleWord.ResumePriceWhenStop();
                        }
                        pPostBidQue.AddToQue(pSingleWord);
                    }
                    else
                    {
                        pFinishQue.AddToQue(pSingleWord);
                    }

                }
                else
                {
                    pFinishQue.AddToQue(pSingleWord);
                }
            }
            
        }



    }
}
