/*
 * Runs one batch change to keywords (pause state, match type, bid, or bid by difference) for an
 * account's task through a ModifyDataTask worker. A caller sets the word list and BatchType, calls
 * InitTask to create the worker, time limit and statistics, then Start. Start checks the list and
 * launches a thread that turns each word into a queued element whose fields depend on the batch
 * type, then hands the queue and this object as callback to the worker. The worker reports batches
 * to PostBidResult, which writes successful changes back into the word records, passes both queues
 * to the adjusting task, and finishes once the processed count reaches the word count. Queue
 * building reads the type from the batch parameters while result handling reads BatchType, so both
 * carry the batch's type.
 */
using System;
using System.Linq;

using System.Threading;
using Telsavia.UIManage;
using Telsavia.DataSource;
using CommonUtility;
using CommonUtility.BasicQueueManage;
using CommonUtility.BusinessInterface;

using DevExpress;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Columns;

using System.Windows.Forms;
using ModuleModifyData;

namespace Telsavia.Imp
{
    //批量操作模块
    class BatchTask :TaskBase, CommonUtility.BusinessInterface.IPostBidCallBack
    {
        /// <summary>
        /// Words and change values; set by SetWordList and read by Start, the worker thread and the
        /// completion test in PostBidResult.
        /// </summary>
        private DataType.BATCH_MOD_T mBatchParam;
        /// <summary>
        /// Serializes the FinishNum additions in PostBidResult.
        /// </summary>
        private object m_Lock = new object();
        /// <summary>
        /// The task under the same account and task name; it supplies TaskConfig.Device, the
        /// WordsModifyRunning flag and WordFinish for list updates.
        /// </summary>
        private TaskBase mTask;
        private DataType.BATCHTYPE iBatchType;
        /// <summary>
        /// Shared with the worker through SetLimit in InitTask and refreshed in Start before each
        /// run.
        /// </summary>
        private CommonUtility.TimeLimit batchLimit;
        private ModuleModifyData.ModifyDataTask mModifyDataTask;
        /// <summary>
        /// 批量操作的类型
        /// </summary>
        public DataType.BATCHTYPE BatchType
        {
            get { return iBatchType; }
            set { iBatchType = value; }
        }

        /// <summary>
        /// 总队列
        /// </summary>
        private CommonUtility.BasicQueueManage.BasicQueue TotalQue = new CommonUtility.BasicQueueManage.BasicQueue();
        
        /// <summary>
        /// Must be called before Start, which rejects a missing or empty vList.
        /// </summary>
        public void SetWordList(DataType.BATCH_MOD_T t)
        {
            mBatchParam = t;
        }

        public override void InitTask()
        {
            // InitTask must run before Start, since Start and the thread use the worker, task and
            // limit created here.
            mModifyDataTask = ModuleModifyData.ModifyDataMgr.GetInstance().AddTask(strAccountName, strTaskName, 3, true);
            mTask = AdjustTaskMgr.GetInstance().GetTask(strAccountName, strTaskName);

            mTaskInfo = new DataType.KES_TASK_STATISTICAL_INFO();
            mTaskStatus = new DataType.KES_TASK_STATUS();

            batchLimit = new TimeLimit();
            mModifyDataTask.SetLimit(batchLimit);
        }
        /// <summary>
        /// 启动界面初始化
        /// </summary>
        public override void Start()
        {
            // With no words a message is shown and no thread starts, so no callbacks follow.
            if (mBatchParam.vList == null || mBatchParam.vList.Count <= 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("请添加关键词！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            batchLimit.UpdateLimitParam();
            // The batch runs on a new thread, so Start returns at once.
            Thread trd = new Thread(this.TaskStartByThread);
            trd.Start();
        }

        /// <summary>
        /// 启动任务
        /// </summary>
        public override void TaskStartByThread()
        {
            // Raised for the whole run and cleared again in TaskFinish.
            mTask.WordsModifyRunning = true;
            mTaskInfo.InitInfo();
            mTaskInfo.BeginTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            mTaskStatus.Status = DataType.TASK_STATUS.TASK_RUN;

            // TotalNum is the word count that PostBidResult later compares FinishNum against.
            mTaskInfo.TotalNum = mBatchParam.vList.Count;
            mTaskInfo.TaskType = "批量改价";

            //任务启动
            StartTask();

            CopyAllToQueFromList(mBatchParam, iTaskType);

            // The account is looked up when the thread runs, not in InitTask.
            mModifyDataTask.mAccount = AccountsMgr.GetInstance().GetAccuntByName(strAccountName);
            //放置出价队列
            mModifyDataTask.SetBidQue(TotalQue);
            mModifyDataTask.SetType(mBatchParam.type);
            //放置回调
            mModifyDataTask.SetCB(this);
            //启动
            mModifyDataTask.StartTask();
        }

        /// <summary>
        /// 准备出价队列
        /// </summary>
        private void CopyAllToQueFromList(DataType.BATCH_MOD_T BatchParam, DataType.TaskType pTaskType)
        {
            foreach (DataType.REPORT_ENTITY_T item in BatchParam.vList)
            {
                // One element per word, marked as waiting and typed with the task's iTaskType.
                DataType.SingleWordElement m = new DataType.SingleWordElement();
                m.Account = strAccountName;
                m.TaskName = strTaskName;
                m.WordInfo = item;
                m.ElementProgress = DataType.TaskStep.TASK_STATUS_WAITE;
                m.ElementType = pTaskType;
                SetBatchContent(m, BatchParam);
                TotalQue.Enqueue(m);
            }
        }
        /// <summary>
        /// 设置出价队列内容
        /// </summary>
        private void SetBatchContent(DataType.SingleWordElement m, DataType.BATCH_MOD_T BatchParam)
        {
            // Batch types not listed here leave the element's change fields as constructed.
            switch (BatchParam.type)
            {
                //设置暂停文本框内容
                case DataType.BATCHTYPE.BATCH_PAUSE:
                    m.Pause = BatchParam.content.WordPause;
                    break;
                //修改匹配方式
                case DataType.BATCHTYPE.BATCH_MATCH:
                    m.Match = BatchParam.content.MatchMode;
                    break;
                //修改出价
                case DataType.BATCHTYPE.BATCH_MODIFY:
                    // Bids entered for the PC device or from the word source are used as is;
                    // otherwise they are divided by the word's PriceFactor, so Bid 2.0 with factor
                    // "0.8" becomes 2.5.
                    if (mTask.TaskConfig.Device == (int)DataType.DeviceSelect.PC || BatchParam.OperateSource == (int)DataType.BatchOperateSource.Word)
                    {
                        m.CurrBid = BatchParam.content.Bid;
                    }
                    else
                    {
                        m.CurrBid = BatchParam.content.Bid / CommMethod.StringToFloat(m.WordInfo.PriceFactor);
                    }                    
                    break;
                //差价修改
                case DataType.BATCHTYPE.BATCH_DIFMODIFY:
                    // Modes 0 and 1 add DifBid to FormalPrice or CurrentPrice, divided by
                    // PriceFactor off the PC device (FormalPrice "2", DifBid 0.5, factor "0.5"
                    // gives 3); modes 10 and 11 scale by 1 + DifBid (FormalPrice "3", DifBid 0.2
                    // gives 3.6).
                    switch (BatchParam.content.DifBidMode)
                    {
                        //全部匹配价格
                        case 0:
                            if (mTask.TaskConfig.Device == (int)DataType.DeviceSelect.PC)
                            {
                                m.CurrBid = CommMethod.StringToFloat(m.WordInfo.FormalPrice) + BatchParam.content.DifBid;
                            }
                            else
                            {
                                m.CurrBid = CommMethod.StringToFloat(m.WordInfo.FormalPrice) + (BatchParam.content.DifBid / CommMethod.StringToFloat(m.WordInfo.PriceFactor));
                            }
                            break;
                        //全部当前出价
                        case 1:
                            if (mTask.TaskConfig.Device == (int)DataType.DeviceSelect.PC)
                            {
                                m.CurrBid = CommMethod.StringToFloat(m.WordInfo.CurrentPrice) + BatchParam.content.DifBid;
                            }
                            else
                            {
                                m.CurrBid = CommMethod.StringToFloat(m.WordInfo.CurrentPrice) + (BatchParam.content.DifBid / CommMethod.StringToFloat(m.WordInfo.PriceFactor));
                            }
                            break;
                        //推广价格
                        case 10:
                            float Formalprice = CommMethod.StringToFloat(m.WordInfo.FormalPrice);
                            m.CurrBid = Formalprice * (1 + BatchParam.content.DifBid);;
                            break;
                        //当前出价
                        case 11:
                            float CurrBid = CommMethod.StringToFloat(m.WordInfo.CurrentPrice);
                            m.CurrBid = CurrBid * (1 + BatchParam.content.DifBid);
                            break;
                        // Any other mode leaves CurrBid as constructed.
                        default:
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// 设置返回队列
        /// </summary>
        public void SetBatchRet(DataType.SingleWordElement element, DataType.BATCHTYPE type)
        {
            //暂停修改
            //匹配方式修改
            //出价修改
            //差价修改
            switch (type)
            {
                //修改出价
                case DataType.BATCHTYPE.BATCH_MODIFY:
                    // The new bid is copied into CurrentPrice as text so the word record shows the
                    // submitted value.
                    element.WordInfo.CurrentPrice = element.CurrBid.ToString();
                    break;
                //修改匹配方式
                case DataType.BATCHTYPE.BATCH_MATCH:
                    // BROAD maps to "1", EXACT to "3" and every other match to "0"; only WCtrl is
                    // then written to the database.
                    if (element.Match == (int)DataType.WordMatch.BROAD)
                    {
                        element.WordInfo.WCtrl = "1";
                    }
                    else if (element.Match == (int)DataType.WordMatch.EXACT)
                    {
                        element.WordInfo.WCtrl = "3";
                    }
                    else//精确否
                    {
                        element.WordInfo.WCtrl = "0";
                    }
                    // a phrase with a control value reads as the sync gives it: match 31
                    element.WordInfo.MatchPattern = element.WordInfo.WCtrl == "0" ? element.Match.ToString() : "31";
                    DbMgr.DBManager.GetInstance().UpdateWctrlByWordId(strAccountName, element.WordInfo.WCtrl, element.WordInfo.WordID);
                    break;
                //设置暂停文本框
                case DataType.BATCHTYPE.BATCH_PAUSE:
                    // Both status texts are set together, to the paused text or to the active
                    // text.
                    if (element.Pause == (int)DataType.WordPause.PAUSE)
                    {
                        element.WordInfo.WordrStat = "暂停推广";
                        element.WordInfo.Status = "暂停推广";
                    }
                    else
                    {
                        element.WordInfo.WordrStat = "有效";
                        element.WordInfo.Status = "有效";
                    }
                    break;
                //差价修改
                case DataType.BATCHTYPE.BATCH_DIFMODIFY:

                    element.WordInfo.CurrentPrice = element.CurrBid.ToString();
                    break;
                default:
                    break;
            }

        }
        #region 出价回调
        /// <summary>
        /// 出价结果
        /// </summary>
        public void PostBidResult(BasicQueue QueSuccess, BasicQueue QueFail)
        {
            //计算当前出价完成数
            int iSuccessNum = QueSuccess.Count();
            int iFailNum = QueFail.Count();
            lock (m_Lock)
            {
                // Successes and failures both count as finished: with 100 words, reports of 60+5
                // and then 30+5 reach 100 and end the task.
                mTaskInfo.FinishNum = mTaskInfo.FinishNum + iSuccessNum;
                mTaskInfo.FinishNum = mTaskInfo.FinishNum + iFailNum;
            }
            //转换出价成功和失败队列
            object[] success = QueSuccess.ToArray();
            object[] fail = QueFail.ToArray();

            //处理成功出价列表
            foreach (object Temp in success)
            {
                // Only successful elements are written back; failed ones keep their old word
                // values.
                DataType.SingleWordElement element = (DataType.SingleWordElement)Temp;
                if (element != null)
                {
                    SetBatchRet(element, iBatchType);
                }
            }
            #region 更新界面列表信息
            if (mTask != null)
            {
                // Both queues go to the adjusting task so its list reflects every processed word.
                mTask.WordFinish(QueSuccess);
                mTask.WordFinish(QueFail);
            }
            #endregion
            #region 任务结束判断条件
            // The worker is stopped before TaskFinish clears the running flag and notifies the
            // main form.
            if (mTaskInfo.FinishNum >= mBatchParam.vList.Count)
            {
                mModifyDataTask.StopTask();
                TaskFinish();
            }
            #endregion
        }

        public override void TaskFinish()
        {
            Finish();
            // End time and stopped status are set before TaskInfoEnd and the UI refresh use the
            // statistics.
            mTaskInfo.EndTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            mTaskStatus.Status = DataType.TASK_STATUS.TASK_STOP;
            //初始化任务信息
            TaskInfoEnd();
            mTask.WordsModifyRunning = false;
            UIManager.Manager.ShowMainFormNotify(strAccountName, strTaskName, "关键词修改完成！");
            UIManager.Manager.RefreshTaskInfoGrid();
        }

        /// <summary>
        /// Stop and pause reports are ignored, so finishing depends only on PostBidResult.
        /// </summary>
        public void PostBidStopResult(BasicQueue QueWaite, BasicQueue QueSuccess, BasicQueue QueFail)
        {
        }

        public void PostBidPauseResult(BasicQueue QueWaite, BasicQueue QueSuccess, BasicQueue QueFail)
        {
        }
        #endregion
    }
}
