using System;
using System.Collections.Generic;
using DataType;
using Synchronous;
using CommonUtility.BasicQueueManage;
using CommonUtility.BusinessInterface;

namespace Telsavia.DataSource
{
    /// <summary>
    /// 准备队列管理（单例）
    /// </summary>
    class PrepareQueMgr
    {
        private static PrepareQueMgr instance = new PrepareQueMgr();
        private static object _lock = new object();
        private List<PrepareQue> mQues = new List<PrepareQue>();

        private PrepareQueMgr() { }

        public static PrepareQueMgr GetInstance()
        {
            if (instance == null)
            {
                lock (_lock)
                {
                    if (instance == null)
                    {
                        instance = new PrepareQueMgr();
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// Like the other queue managers, each call appends a new queue.
        /// </summary>
        public PrepareQue AddNewQue(string strAccount, string strTaskName)
        {
            PrepareQue pQue = new PrepareQue();
            pQue.Account = strAccount;
            pQue.TaskName = strTaskName;
            mQues.Add(pQue);
            return pQue;
        }
    }

    /// <summary>
    /// 准备队列：流水线的头。任务的关键词在这里变成 SingleWordElement，屏蔽词直接进入完成队列，
    /// 其余的词分批交给关键词更新（WordDataProcess），更新后可用的词进入查排名队列。
    /// 交出去而尚未完成的词数不超过 PostToRenewPool 的 n。
    /// </summary>
    class PrepareQue : IRenewCallBack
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

        /// <summary>
        /// 本次运行的任务参数（设备、再次查排名）
        /// </summary>
        public KES_TSKCONFIG_OPT mConfig;

        private string strAccount = "";
        private string strTaskName = "";
        private List<SingleWordElement> mWords = new List<SingleWordElement>();
        private BasicQueue mRenewQue;
        private WordDataProcess mLoadWord;
        private CheckPosQue mCheckPosQue;
        private FinishQue mFinishQue;
        private ITaskCallBack mTaskCallBack;
        private KES_TASK_FORBIDWORDS_INFO mForbidWords;
        private bool bEnableForbid;
        private int nRuningNum;
        private int nPostNum;
        private bool bRun;
        private object _lock = new object();

        /// <summary>
        /// Only the first call binds the loader; the words posted go into its task queue.
        /// </summary>
        public void InitQue(WordDataProcess loadWord)
        {
            if (mRenewQue == null)
            {
                mRenewQue = new BasicQueue();
                mLoadWord = loadWord;
                mLoadWord.IniTaskInfo(AccountsMgr.GetInstance().GetAccuntByName(strAccount), this, null, mRenewQue, false);
            }
        }

        public void RegisterTaskCallback(ITaskCallBack pTaskCallback)
        {
            mTaskCallBack = pTaskCallback;
        }

        public void RegisterQue(CheckPosQue pCheckPos, FinishQue pFinish)
        {
            mCheckPosQue = pCheckPos;
            mFinishQue = pFinish;
        }

        public void SetFobidWordConfig(KES_TASK_FORBIDWORDS_INFO forbidWords, bool bEnable)
        {
            mForbidWords = forbidWords;
            bEnableForbid = bEnable;
        }

        /// <summary>
        /// Starts a run: the words are appended and the in-flight count restarts at zero.
        /// </summary>
        public void CopyAllToQueFromList(List<REPORT_ENTITY_T> wordList, TaskType taskType, int micAdjustMode)
        {
            lock (_lock)
            {
                bRun = true;
                nRuningNum = 0;
                foreach (REPORT_ENTITY_T word in wordList)
                {
                    mWords.Add(NewElement(word, taskType, micAdjustMode));
                }
            }
        }

        /// <summary>
        /// The words go before those still waiting; a word already waiting is not taken twice.
        /// </summary>
        public void AddReAdjustWordsToQueHead(List<REPORT_ENTITY_T> wordList, TaskType taskType, int micAdjustMode)
        {
            lock (_lock)
            {
                bRun = true;
                HashSet<REPORT_ENTITY_T> reAdjustWords = new HashSet<REPORT_ENTITY_T>(wordList);
                mWords.RemoveAll(e => reAdjustWords.Contains(e.WordInfo));
                mWords.InsertRange(0, wordList.ConvertAll(w => NewElement(w, taskType, micAdjustMode)));
            }
        }

        /// <summary>
        /// Hands words to the loader until n are in flight. Forbidden words count as in flight
        /// too, because they come back through the finish queue like the others.
        /// </summary>
        public void PostToRenewPool(int n)
        {
            BasicQueue forbidQue = new BasicQueue();
            BasicQueue postQue = new BasicQueue();
            lock (_lock)
            {
                nPostNum = n;
                while (bRun && nRuningNum < n && mWords.Count > 0)
                {
                    SingleWordElement pElement = mWords[0];
                    mWords.RemoveAt(0);
                    nRuningNum++;
                    if (bEnableForbid && mForbidWords != null && MoveChooseWord.IsNoToneWords(pElement.WordInfo, mForbidWords.ForbidWords))
                    {
                        forbidQue.Enqueue(pElement);
                        continue;
                    }
                    pElement.ElementProgress = TaskStep.TaskPrepare;
                    pElement.WordInfo.WordProgress = TaskStep.TaskPrepare;
                    postQue.Enqueue(pElement);
                }
            }
            if (forbidQue.Count() > 0)
            {
                mFinishQue.AddBatchToQue(forbidQue);
            }
            if (postQue.Count() > 0)
            {
                foreach (object pElement in postQue.ToArray())
                {
                    mRenewQue.Enqueue(pElement);
                }
                mTaskCallBack.WordRefresh(postQue);
            }
        }

        public void ReduceRuningNum(int n)
        {
            lock (_lock)
            {
                nRuningNum = Math.Max(0, nRuningNum - n);
            }
        }

        /// <summary>
        /// True while the run goes on, words are waiting and fewer than n are in flight.
        /// </summary>
        public bool CheckNeedPostNewWord()
        {
            lock (_lock)
            {
                return bRun && mWords.Count > 0 && nRuningNum < nPostNum;
            }
        }

        /// <summary>
        /// The words not posted yet are finished at once, so the task reaches its total.
        /// </summary>
        public void Stop()
        {
            BasicQueue QueLocal = new BasicQueue();
            lock (_lock)
            {
                bRun = false;
                nRuningNum += mWords.Count;
                mWords.ForEach(e => QueLocal.Enqueue(e));
                mWords.Clear();
            }
            if (mFinishQue != null)
            {
                mFinishQue.AddBatchToQue(QueLocal);
            }
        }

        public void Clear()
        {
            lock (_lock)
            {
                mWords.Clear();
                nRuningNum = 0;
            }
            if (mRenewQue != null)
            {
                mRenewQue.Clear();
            }
        }

        #region IRenewCallBack
        /// <summary>
        /// The loader passes the words it could not use first and the usable ones second
        /// (WordDataProcess.DealTaskWord). Usable words go on to rank checking; the others end.
        /// </summary>
        public void RenewResult(BasicQueue QueUnusable, BasicQueue QueUsable, BasicQueue QueFail)
        {
            mFinishQue.AddBatchToQue(QueUnusable);
            mFinishQue.AddBatchToQue(QueFail);
            if (QueUsable.Count() > 0)
            {
                mCheckPosQue.CopyToQueFromQue(QueUsable);
            }
        }

        public void RenewStopResult(BasicQueue QueWaite, BasicQueue QueSuccess, BasicQueue QueFail)
        {
            mFinishQue.AddBatchToQue(QueWaite);
            mFinishQue.AddBatchToQue(QueSuccess);
            mFinishQue.AddBatchToQue(QueFail);
        }

        public void RenewPauseResult(BasicQueue QueWaite, BasicQueue QueSuccess, BasicQueue QueFail)
        {
        }
        #endregion

        private SingleWordElement NewElement(REPORT_ENTITY_T word, TaskType taskType, int micAdjustMode)
        {
            SingleWordElement pElement = new SingleWordElement();
            pElement.Init();
            pElement.Account = strAccount;
            pElement.TaskName = strTaskName;
            pElement.WordInfo = word;
            pElement.ElementType = taskType;
            pElement.MicAdjustMode = micAdjustMode;
            pElement.ShowTotalRank = SysConfigMgr.GetInstance().GetRankType() == 1;
            if (mConfig != null)
            {
                pElement.Device = mConfig.Device;
                pElement.ReCheckRank = mConfig.ReCheckRank;
            }
            return pElement;
        }
    }
}
