/*
 * Runs a rank-checking task over a keyword list. Each selected keyword is wrapped as a
 * SingleWordElement and pushed into a check-position queue for the query task. The finish queue
 * then calls back through ITaskCallBack with batches of completed elements. InitTask must run
 * before StartTask, because it creates the time limit, the status object, both queues and the
 * query task from the account and task names. StartTask resets the counters and queues and fills
 * the check queue. The batch callbacks count finished words, copy rank, style and price results
 * into each keyword's REPORT_ENTITY_T, and ask the query task to stop once every queued word is
 * counted.
 */
using CommonUtility;
using CommonUtility.BasicQueueManage;
using CommonUtility.BusinessInterface;
using CommonUtility.FormMgrUtils;
using DataType;
using DbMgr;
using Telsavia.Tools;
using QueryRank;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telsavia.Imp
{
    class NoExistWordTask:ITaskCallBack
    {
        protected string strAccountName = "";
        protected string strTaskName = "";
        protected TaskType iTaskType = TaskType.PCSHOW;
        /// <summary>
        /// This is the same list object the caller passed to InitTask. Results are written into its
        /// entries, so the owning form sees them when RefreshList runs.
        /// </summary>
        protected List<REPORT_ENTITY_T> mDataSource = null;
        /// <summary>
        /// Must be set through TaskConfig before StartTask. StartTask hands it to the query task,
        /// and CopyWordListToQue reads its Device for every queued word.
        /// </summary>
        protected KES_TSKCONFIG_OPT mTaskConfig = null;
        protected KES_TASK_STATUS mTaskStatus = null;

        private int iPostNumPer = 30;

        protected bool _bForcedStopFlag = false;
        protected bool _bWordsModifyRunning = false;

        private DataSource.FinishQue mFinishQue = null;
        private DataSource.CheckPosQue mCheckPosQue = null;
        private IQueryTask mQueryTask = null;
        private TimeLimit mTimeLimit = null;

        /// <summary>
        /// FinishNum counts elements reported by both batch callbacks. TotalNum counts elements
        /// queued by CopyWordListToQue. StartTask zeroes both before queuing.
        /// </summary>
        private int FinishNum;
        private int TotalNum;
        /// <summary>
        /// The owning form is optional, and every use of it checks for null first.
        /// </summary>
        private XtraFrmNotExistWordsAnalysis _father = null;
        /// <summary>
        /// Set once the query module reports a forced stop, and never cleared on this object. After
        /// that, a notification from any module runs the stop cleanup.
        /// </summary>
        private bool m_bForbideStopQuery = false;
        /// <summary>
        /// Guards only the FinishNum increments in the two batch callbacks.
        /// </summary>
        private object m_Lock = new object();

        public string AccountName
        {
            get
            {
                return strAccountName;
            }
            set
            {
                strAccountName = value;
            }
        }
        public string TaskName
        {
            get
            {
                return strTaskName;
            }
            set
            {
                strTaskName = value;
            }
        }

        public TaskType TaskType
        {
            get
            {
                return iTaskType;
            }
            set
            {
                this.iTaskType = value;
            }
        }

        public KES_TSKCONFIG_OPT TaskConfig
        {
            get
            {
                return mTaskConfig;
            }
            set
            {
                mTaskConfig = value;
            }
        }

        public KES_TASK_STATUS TaskStatus
        {
            get
            {
                return mTaskStatus;
            }
            set
            {
                mTaskStatus = value;
            }
        }

        public bool ForcedStopFlag
        {
            get
            {
                return _bForcedStopFlag;
            }
        }

        public bool WordsModifyRunning
        {
            get
            {
                return _bWordsModifyRunning;
            }
            set
            {
                _bWordsModifyRunning = value;
            }
        }

        //------------------------------------
        //描述：初始化任务
        //------------------------------------
        public void InitTask(List<REPORT_ENTITY_T> list)
        {
            //初始化任务时间参数
            mTimeLimit = DataSource.TimeLimitMgr.Getinstance().AddTimeLimit(strAccountName, strTaskName);

            //初始化任务状态
            mTaskStatus = DataSource.TaskStatusMgr.GetInstance().AddTaskStatus(strAccountName, strTaskName);

            //初始化数据源
            mDataSource = list;

            //初始化随机分配的完成队列
            mFinishQue = DataSource.FinishQueMgr.GetInstance().AddNewQue(strAccountName, strTaskName);

            //查排名队列
            mCheckPosQue = DataSource.CheckPosQueMgr.GetInstance().AddNewQue(strAccountName, strTaskName);

            //查询队列
            mQueryTask = QueryDeal.GetInstance().AddTask(strAccountName, strTaskName, this);
            // Ten query threads and the time limit created above are applied to the query task.
            // The check queue is then bound to that task.
            mQueryTask.SetThreadNumber(10);               //设置查询线程数
            mQueryTask.SetLimit(mTimeLimit);
            mCheckPosQue.InitQue(mQueryTask);
        }

        //开启任务
        public bool StartTask()
        {
            //查看全部关键词数量
            if (mDataSource.Count == 0)
            {
                // With an empty list the user is prompted to add keywords, and nothing is started
                // or reset.
                DevExpress.XtraEditors.XtraMessageBox.Show("请添加关键词！", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }

            Boolean isFlag = false;

            //查看是否有关键词被勾选
            foreach (REPORT_ENTITY_T reportT in mDataSource)
            {
                if (reportT.IsSelect == true)
                {
                    isFlag = true;
                    break;
                }
            }

            // A non-empty list with no selected keyword is also refused. This means at least one
            // word is queued below and TotalNum ends at one or more.
            if (isFlag == false)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("请选择查询关键词！", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }

            //初始化完成计数
            this.FinishNum = 0;
            mQueryTask.SetConfig(this.mTaskConfig);

            //=========设置回调==============
            this.mFinishQue.Init();
            // Both queues get this object as their callback, and the check queue is linked to the
            // finish queue.
            this.mFinishQue.RegisterCallBack(this);
            this.mCheckPosQue.RegisterTaskBack(this);
            this.mCheckPosQue.RegisterQue(this.mFinishQue);
            this.mTimeLimit.UpdateLimitParam();

            //完成队列开启
            this.mFinishQue.Start();
            //查排名队列开启
            this.mCheckPosQue.Start();

            this.mQueryTask.SetTaskName(this.strTaskName);
            this.mQueryTask.StartTask();

            // The queues are cleared after they are started but before the words are copied in.
            // Leftovers from an earlier run are dropped, and the new words still arrive.
            this.mCheckPosQue.Clear();
            this.mFinishQue.Clear();

            // Status becomes TASK_WORKING here. StopTask moves it to TASK_STOPPING, and only
            // ForbideStopNotify sets TASK_STOP.
            mTaskStatus.Status = TASK_STATUS.TASK_WORKING;
            // The counters are reset again just before CopyWordListToQue adds each queued word to
            // TotalNum.
            FinishNum = 0; TotalNum = 0;
            CopyWordListToQue(this.mDataSource);
            #region //数据捆绑

            if (this._father != null)
            {
                _father.RefreshList();
            }
            #endregion

            return true;
        }

        //------------------------------------
        //描述：拷贝word数据到查询相关队列
        //------------------------------------
        public void CopyWordListToQue(List<REPORT_ENTITY_T> WordinfoList)
        {
            foreach (REPORT_ENTITY_T reportT in WordinfoList)
            {
                // Every entry is cleared for the task, selected or not, but only selected entries
                // are queued. For five words with two selected, all five are cleared and TotalNum
                // rises by two.
                reportT.ClearForTask();

                if (reportT.IsSelect == false) continue;

                SingleWordElement singleElem = new SingleWordElement();
                singleElem.Init();
                singleElem.Account = this.AccountName;
                singleElem.TaskName = this.strTaskName;
                singleElem.WordInfo = reportT;
                singleElem.Device = this.mTaskConfig.Device;
                //由于任务中所有新插入的元素都不参与分析和量化处理，所以不会影响之前的结果，同时也能加速查询
                singleElem.ElementType = TaskType.FIRST;
               
                //加入队列
                this.mCheckPosQue.AddSingleToQue(singleElem);

                TotalNum++;
            }
        }

        //停止任务
        public void StopTask()
        {
            // Stopping only asks the query task to stop and marks the status as stopping; the
            // final stopped state comes from ForbideStopNotify.
            this.mQueryTask.ForbideStopTask();
            mTaskStatus.Status = TASK_STATUS.TASK_STOPPING;
        }

        public void SetFather(XtraFrmNotExistWordsAnalysis father)
        {
            this._father = father;
        }

        #region ITaskCallBack 成员

        /// <summary>
        /// 批量完成通知
        /// </summary>
        /// <param name="QueSuccess"></param>
        public void BatchFinishSuccessNotify(BasicQueue QueSuccess)
        {
            // The count is taken before WordFinish, because WordFinish dequeues every element and
            // leaves the queue empty.
            int iQueCount = QueSuccess.Count();
            lock (this.m_Lock)
            {
                FinishNum += iQueCount;
            }
            WordFinish(QueSuccess);

            if (_father != null)
            {
                _father.RefreshList();
            }

            // Once all queued words are counted, the query task is asked to stop. For example,
            // with TotalNum 3, batches of 2 and then 1 reach 3 on the second call and trigger the
            // stop.
            if (FinishNum >= TotalNum)
            {
                mQueryTask.ForbideStopTask();
            }
        }

        /// <summary>
        /// 完成失败通知
        /// </summary>
        /// <param name="QueFail"></param>
        public void BatchFinishFailNotify(BasicQueue QueFail)
        {
            // Failed words still count toward FinishNum and get their results recorded. They do
            // not refresh the list, but they do trigger the stop check.
            lock (this.m_Lock)
            {
                FinishNum += QueFail.Count();
            }
            WordFinish(QueFail);

            if (FinishNum >= TotalNum)
            {
                mQueryTask.ForbideStopTask();
            }
        }

        /// <summary>
        /// 刷新词
        /// </summary>
        /// <param name="QueRefresh"></param>
        public void WordRefresh(BasicQueue QueRefresh)
        { }

        /// <summary>
        /// 重新 查
        /// </summary>
        /// <param name="ReQueryQue"></param>
        public void ReQueryRank(BasicQueue ReQueryQue)
        { }

        /// <summary>
        /// 强制停止的通知
        /// </summary>
        /// <param name="module"></param>
        public void ForbideStopNotify(TASK_MODULE module)
        {
            // A notification from another module runs the cleanup only if a query-module
            // notification has already been seen.
            if(module == TASK_MODULE.TASK_QUERY)
            {
                m_bForbideStopQuery = true;
            }
            if (m_bForbideStopQuery)
            {
                mCheckPosQue.Clear();
                mFinishQue.Clear();
                // Clearing both queues drops any words still waiting, so FinishNum can end below
                // TotalNum after a forced stop.
                mTaskStatus.Status = TASK_STATUS.TASK_STOP;

                if (_father != null)
                {
                    _father.SetUIStatus(strAccountName, TASK_STATUS.TASK_STOP);
                }
            }
        }
        #endregion

        public TASK_STATUS GetTaskStatus()
        {
            return this.mTaskStatus.Status;
        }

        //任务完成
        public void WordFinish(BasicQueue QueSuccess)
        {
            while (QueSuccess.Count() > 0)
            {
                // Null entries are skipped. Only PCSHOW and FIRST elements are written back, but
                // every element is removed from the queue either way.
                SingleWordElement singleElem = (SingleWordElement)(QueSuccess.Dequeue());
                if (singleElem == null)
                    continue;

                if (singleElem.ElementType == TaskType.PCSHOW || singleElem.ElementType == TaskType.FIRST)
                {
                    SetFinishWordInfo(ref singleElem);
                }
            }
        }

        //标志完成一个词
        private void SetFinishWordInfo(ref SingleWordElement singleElem)
        {
            if (singleElem == null)
                return;

            singleElem.WordInfo.WordProgress = TaskStep.TASK_STEP_WORDFINISH;
            // The finish time is local time stored as text, using a 24-hour clock.
            singleElem.WordInfo.FinishTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            // Only PCSHOW elements copy the current bid. FIRST elements, which is how
            // CopyWordListToQue queues them, keep their existing price text.
            if (singleElem.ElementType == TaskType.PCSHOW)
            {
                singleElem.WordInfo.CurrentPrice = singleElem.CurrBid.ToString();
            }

            //设置排名
            if (singleElem.ShowTotalRank == true)
            {
                //pc排名
                if (IntPtr.Zero != singleElem.pPCPosi)
                {
                    // With ShowTotalRank set, the PC and mobile ranks are each filled when their
                    // pointer is non-zero, and neither one is blanked.
                    Posi posi = singleElem.GetPosi(singleElem.pPCPosi);
                    singleElem.WordInfo.CurrentRank = CommonUtility.CommMethod.GeneratePosString(posi);
                }

                //mobile排名
                if (IntPtr.Zero != singleElem.pMPosi)
                {
                    Posi posi = singleElem.GetPosi(singleElem.pMPosi);
                    singleElem.WordInfo.MobileCurrentRank = CommonUtility.CommMethod.GeneratePosString(posi);
                }
            }
            else
            {
                //pc排名
                if (1 == singleElem.Device)
                {
                    if (IntPtr.Zero != singleElem.pPCPosi)
                    {
                        // Otherwise only the rank for the element's Device is written: device 1
                        // fills the PC rank and blanks the mobile one, and device 2 does the
                        // reverse. Any other Device value, or a zero pointer, leaves both ranks
                        // unchanged.
                        Posi posi = singleElem.GetPosi(singleElem.pPCPosi);
                        singleElem.WordInfo.CurrentRank = CommonUtility.CommMethod.GeneratePosString(posi);
                        singleElem.WordInfo.MobileCurrentRank = "";
                    }
                }
                else if (2 == singleElem.Device)
                {
                    if (IntPtr.Zero != singleElem.pMPosi)
                    {
                        Posi posi = singleElem.GetPosi(singleElem.pMPosi);
                        singleElem.WordInfo.MobileCurrentRank = CommonUtility.CommMethod.GeneratePosString(posi);
                        singleElem.WordInfo.CurrentRank = "";
                    }
                }
            }

            //设置展现位置
            singleElem.WordInfo.ShowStyl = singleElem.PcShowStyle;

            //设置大小车
            singleElem.WordInfo.LastPlayer = singleElem.LastPlayer;
            singleElem.WordInfo.NextPlayer = singleElem.NextPlayer;

            // iPosSource values 0 and 1 each map to a rank-origin label. Any other value leaves
            // RankOrigin as it was.
            if (0 == singleElem.iPosSource)
            {
                singleElem.WordInfo.RankOrigin = "前台";
            }
            else if (1 == singleElem.iPosSource)
                singleElem.WordInfo.RankOrigin = "实况";

            //恢复原价后设置状态及最新价格
            if (singleElem.ResumeFormalPriceFlag)
            {
                // A resumed original price overrides the bid copied above for PCSHOW elements, and
                // the status text records the change.
                singleElem.WordInfo.CurrentPrice = singleElem.WordInfo.FormalPrice;
                singleElem.WordInfo.Status = "已恢复原价";
            }
        }

        public void TaskFinish()
        {
            // Unlike StopTask, this stops the query task directly and does not touch the task
            // status.
            this.mQueryTask.StopTask();
        }
    }
}
