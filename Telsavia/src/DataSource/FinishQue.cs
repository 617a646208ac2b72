using System.Collections.Generic;
using System.Threading;
using System.Timers;
using CommonUtility.BasicQueueManage;
using CommonUtility.BusinessInterface;

namespace Telsavia.DataSource
{
    /// <summary>
    /// 完成队列管理（单例）
    /// </summary>
    class FinishQueMgr
    {
        private static FinishQueMgr instance = new FinishQueMgr();
        private static object _lock = new object();
        private List<FinishQue> mQues = new List<FinishQue>();

        private FinishQueMgr() { }

        public static FinishQueMgr GetInstance()
        {
            if (instance == null)
            {
                lock (_lock)
                {
                    if (instance == null)
                    {
                        instance = new FinishQueMgr();
                    }
                }
            }
            return instance;
        }

        public FinishQue AddNewQue(string strAccount, string strTaskName)
        {
            FinishQue pQue = new FinishQue();
            pQue.Account = strAccount;
            pQue.TaskName = strTaskName;
            mQues.Add(pQue);
            return pQue;
        }
    }

    /// <summary>
    /// 完成队列：流水线的尾。各队列送来的完成词先收集起来，定时器每次把收集到的词作为一批
    /// 报给任务（ITaskCallBack.BatchFinishSuccessNotify），任务据此计数、结束或补充新词。
    /// </summary>
    class FinishQue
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
        /// 报告一批完成词的间隔（毫秒）
        /// </summary>
        private const int BATCH_INTERVAL = 500;

        private string strAccount = "";
        private string strTaskName = "";
        private BasicQueue mWordsQue = new BasicQueue();
        private ITaskCallBack mTaskCallBack;
        private System.Timers.Timer mTimer;
        private int nReporting;

        /// <summary>
        /// 初始化：清空收集的词
        /// </summary>
        public void Init()
        {
            mWordsQue.Clear();
        }

        public void RegisterCallBack(ITaskCallBack pTaskCallBack)
        {
            mTaskCallBack = pTaskCallBack;
        }

        /// <summary>
        /// Calling Start again replaces the timer, so one timer reports at a time.
        /// </summary>
        public void Start()
        {
            if (mTimer != null)
            {
                mTimer.Stop();
                mTimer.Enabled = false;
            }
            mTimer = new System.Timers.Timer(BATCH_INTERVAL);
            mTimer.Elapsed += new ElapsedEventHandler(TimeOut);
            mTimer.AutoReset = true;
            mTimer.Enabled = true;
        }

        public void Clear()
        {
            mWordsQue.Clear();
        }

        public void AddToQue(DataType.SingleWordElement pElement)
        {
            if (pElement != null)
            {
                mWordsQue.Enqueue(pElement);
            }
        }

        /// <summary>
        /// Empties the caller's queue into this one.
        /// </summary>
        public void AddBatchToQue(BasicQueue QueFinish)
        {
            object pElement = null;
            while (QueFinish.Dequeue(ref pElement))
            {
                AddToQue(pElement as DataType.SingleWordElement);
            }
        }

        /// <summary>
        /// A tick that comes while the last batch is still being reported is skipped, so the
        /// task gets its batches one after another.
        /// </summary>
        private void TimeOut(object source, ElapsedEventArgs e)
        {
            if (Interlocked.Exchange(ref nReporting, 1) == 1)
            {
                return;
            }
            try
            {
                BasicQueue QueBatch = new BasicQueue();
                object pElement = null;
                while (mWordsQue.Dequeue(ref pElement))
                {
                    QueBatch.Enqueue(pElement);
                }
                if (QueBatch.Count() > 0 && mTaskCallBack != null)
                {
                    mTaskCallBack.BatchFinishSuccessNotify(QueBatch);
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex);
            }
            finally
            {
                Interlocked.Exchange(ref nReporting, 0);
            }
        }
    }
}
