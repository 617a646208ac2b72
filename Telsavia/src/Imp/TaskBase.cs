/*
 * Runs one account's task: it moves the task's keywords through a chain of stage queues that check
 * rank positions and submit bids, then collects finished words into statistics shown in the UI.
 * InitTask must run first, after AccountName and TaskName are set; it registers every per-task
 * object with its singleton manager under that account/task pair and keeps the returned
 * references. Start links the queues to each other, starts the loader, query and modify workers,
 * and fills the prepare queue from a background thread. The batch-finish callbacks count finished
 * words, refresh the statistics row and post more words until the count reaches the target, which
 * ends the run in TaskFinish. A TimerAdjustTask can take over Stop, Pause, Resume and TaskFinish
 * when timed adjustment is enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.IO;
using Telsavia.DataSource;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DataType;
using CallBackManager;
using ModuleModifyData;
using QueryRank;
using Synchronous;
using CommonUtility;
using CommonUtility.BusinessInterface;
using CommonUtility.BasicQueueManage;
using Telsavia.RecordInfoMgr;


namespace Telsavia.Imp
{
    internal class TaskBase : TaskNotifyUIMgrBase, ITaskCallBack
    {
 
        /// <summary>
        /// Together with TaskName this is the key that InitTask passes to every manager call, so
        /// set both before InitTask.
        /// </summary>
        public string AccountName { get { return strAccountName; } set { strAccountName = value; } }
        /// <summary>
        /// The setter also re-initialises the recording info with whatever account name is stored
        /// at that moment, so assigning AccountName first gives the recording the right account.
        /// </summary>
        public string TaskName { get { return strTaskName; } set { strTaskName = value; mRecording.IniRordingInfo(strAccountName, value); } }
        /// <summary>
        /// Decides the label in UpdateTaskInfoWhenTaskStart and is passed to the prepare queue with
        /// every word; ReAdjustPriceWhenTaskIsInitOrStop overwrites it with TT_ADJUSTPRICE.
        /// </summary>
        public DataType.TaskType TaskType { get { return iTaskType; } set { iTaskType = value; } }
        /// <summary>
        /// Handed to the rank queue in InitTask and to the query task and prepare queue in Start,
        /// so a change made here reaches those workers only at those calls.
        /// </summary>
        public DataType.KES_TSKCONFIG_OPT TaskConfig { get { return mTaskConfig; } set { mTaskConfig = value; } }
        /// <summary>
        /// Holds the object InitTask gets from TaskStatusMgr; Start, Stop, Pause, Resume,
        /// TaskFinish and the worker threads all write its Status.
        /// </summary>
        public DataType.KES_TASK_STATUS TaskStatus { get { return mTaskStatus; } set { mTaskStatus = value; } }


        /// <summary>
        /// Set by ForcedStop and cleared by TaskFinish once it has marked every word as finished.
        /// </summary>
        public bool ForcedStopFlag { get { return _bForcedStopFlag; } }
        /// <summary>
        /// Passed to the prepare queue with the words; for an adjust-price task the values 0, 1 and
        /// 2 select one of three type labels, and any other value leaves the label unchanged.
        /// </summary>
        public int MicAdjustMode { get { return _micAdjustMode; } set { _micAdjustMode = value; } }


        /// <summary>
        /// 关键词变化是否已经处理完，其他相关操作需要关注该属性
        /// </summary>
        public bool WordsModifyRunning
        {
            // When true, a manual Start asks the user whether to continue and aborts on No;
            // timer-driven starts skip that question.
            get
            {
                return _bWordsModifyRunning;
            }
            set
            {
                _bWordsModifyRunning = value;
            }
        }
        /// <summary>
        /// Both names stay empty until assigned, and the pair is the key for every manager lookup
        /// in this class.
        /// </summary>
        protected string strAccountName = "";
        protected string strTaskName = "";

        protected DataType.TaskType iTaskType;

        /// <summary>
        /// The task's full word list; Start refuses to run when it has no entries, and its Count is
        /// the finish target for a normal run.
        /// </summary>
        protected WordsEntrySouce mDataSource;
        protected KES_TSKCONFIG_OPT mTaskConfig;
        protected DataType.KES_TASK_STATUS mTaskStatus;
        /// <summary>
        /// Survives a timer takeover of the stop, so the next TaskFinish still marks every word
        /// finished.
        /// </summary>
        protected bool _bForcedStopFlag = false;
        protected int _micAdjustMode = 0;
        /// <summary>
        /// 关键词变化是否已经处理完，其他相关操作需要关注该属性
        /// </summary>
        protected bool _bWordsModifyRunning = false;

        /// <summary>
        /// Statistics for the current run; FinishNum is raised by both batch callbacks under m_Lock
        /// and compared against the finish target.
        /// </summary>
        protected DataType.KES_TASK_STATISTICAL_INFO mTaskInfo;


        /// <summary>
        /// Batch size given to PostToRenewPool each time more words are released from the prepare
        /// queue.
        /// </summary>
        private int iPostNumPer = 60;
        private List<string> mRecordingList;

        /// <summary>
        /// The five stage queues share one callback, this object; Start and ReAdjustPriceStart hand
        /// each queue references to the others before starting them.
        /// </summary>
        private PrepareQue mPrepareQue;

        private FinishQue mFinishQue;

        private CheckPosQue mCheckPosQue;

        private PostBidQue mPostBidQue;

        private WaitQue mWaitQue;

        /// <summary>
        /// Word loader obtained from CSynWordTask; the prepare queue is initialised with it, and
        /// Pause, Resume and Stop act on it directly.
        /// </summary>
        private WordDataProcess mLoadWord;

        /// <summary>
        /// Position-check worker, run with three threads and the shared time limit, and given to
        /// the check-position queue.
        /// </summary>
        private IQueryTask mQueryTask;

        /// <summary>
        /// Second worker from the same QueryDeal.AddTask call with the same key, limited to one
        /// thread and used only by the rank queue.
        /// </summary>
        private IQueryTask mIQueryRank;

        /// <summary>
        /// Rank queue started in InitTask and not stopped by Stop, so words posted through
        /// PostQueryRankTask are handled whether or not the bidding run is active.
        /// </summary>
        private QueryRankQue mQueryRank;
        /// <summary>
        /// Created with the object because the TaskName setter calls it before InitTask exists to
        /// set things up.
        /// </summary>
        private Recording mRecording = new Recording();
        /// <summary>
        /// Registered as MBT_ADD_GROUP in InitTask and switched to MBT_MODIFY_PRICE on each start
        /// before the post-bid queue receives it.
        /// </summary>
        private ModifyDataTask mModifyTask;

        /// <summary>
        /// Must be registered through RegTaskInfoCallBack before a run reaches TaskInfoStart, which
        /// calls it directly.
        /// </summary>
        private ITaskStatisticalInfoCallBack mTaskInfoCallback;

        /// <summary>
        /// One limit object shared by the query task, the modify task and the word loader;
        /// UpdateLimitParam refreshes it at every start.
        /// </summary>
        private TimeLimit mTimeLimit;

        /// <summary>
        /// Filled by LoadForbid on each run and handed to the prepare queue with the config's
        /// EnableForbidWord switch.
        /// </summary>
        private DataType.KES_TASK_FORBIDWORDS_INFO mTaskForbidWords;
        /// <summary>
        /// Guards the FinishNum increments made by the success and failure callbacks, which can
        /// arrive on different threads.
        /// </summary>
        private object m_Lock = new object();
        /// <summary>
        /// True while Start runs; StartByTimer returns false instead of starting when it is set.
        /// </summary>
        private bool m_bStarting = false;
        /// <summary>
        /// One flag per module reported to ForbideStopNotify; the run is torn down only when all
        /// three are true, and Start clears them again.
        /// </summary>
        private bool m_bForbideStopQuery = false;
        private bool m_bForbideStopSynWord = false;
        private bool m_bForbideStopModifyData = false;
        /// <summary>
        /// Set only through RunTaskContinu and never reset here; a manual Start reads it right
        /// after TaskDisabledProcess and returns while it is false.
        /// </summary>
        private bool _bIsTaskContinu = true;
        
        public TaskBase()
        {
        }
        /// <summary>
        /// Looks up or creates every per-task object under the account/task key and wires the
        /// workers into their queues. It has to run once before Start, Stop or any queue call,
        /// since those use the fields set here without checks.
        /// </summary>
        public virtual void InitTask()
        {
 
            // Created first because the query task, modify task and, later, the word loader all
            // take this same limit object.
            mTimeLimit = TimeLimitMgr.Getinstance().AddTimeLimit(strAccountName, strTaskName);

            mRecordingList = TaskRecordingMgr.GetInstance().AddTaskRecordInfo(strAccountName, strTaskName);

            mTaskStatus = TaskStatusMgr.GetInstance().AddTaskStatus(strAccountName, strTaskName);
            mTaskInfo = TaskInfoMgr.GetInstance().AddTaskInfo(strAccountName, strTaskName);

            mDataSource = WordsEntryMgr.GetInstance().AddNewWordsEntrySouce(strAccountName, strTaskName);
            mPrepareQue = PrepareQueMgr.GetInstance().AddNewQue(strAccountName, strTaskName);
            mFinishQue = FinishQueMgr.GetInstance().AddNewQue(strAccountName, strTaskName);
            mCheckPosQue = CheckPosQueMgr.GetInstance().AddNewQue(strAccountName, strTaskName);
            mPostBidQue = PostBidQueMgr.GetInstance().AddNewQue(strAccountName, strTaskName);
            mWaitQue = WaitQueMgr.GetInstance().AddNewQue(strAccountName, strTaskName);

            // The rank queue gets its config here, once, rather than at each Start.
            mQueryRank = QueryRankQueMgr.GetInstance().AddRankQue(strAccountName, strTaskName);
            mQueryRank.SetConfig(mTaskConfig);
            mQueryTask = QueryDeal.GetInstance().AddTask(strAccountName, strTaskName, this);
            // Position checks use three threads, while the rank queue's own worker below uses one.
            mQueryTask.SetThreadNumber(3);
            mQueryTask.SetLimit(mTimeLimit);
            mIQueryRank = QueryDeal.GetInstance().AddTask(strAccountName, strTaskName, this);
            mIQueryRank.SetThreadNumber(1);
            // This object is passed as the callback, so the loader reports back through the
            // ITaskCallBack methods of this class.
            mLoadWord = CSynWordTask.GetInstance().AddTask(strAccountName, strTaskName, this);
            // Registered as a group-add batch here; Start changes the type to price modification
            // before any bids are posted.
            mModifyTask = ModifyDataMgr.GetInstance().AddTask(strAccountName, strTaskName, (int)DataType.BATCHTYPE.MBT_ADD_GROUP, false);
            mModifyTask.Account = strAccountName;
            mModifyTask.TaskName = strTaskName;
            mModifyTask.SetLimit(mTimeLimit);
            mModifyTask.RegisterTaskCallBack(this);

            // Each queue is given the worker it drives: the loader for the prepare queue, the
            // three-thread query task for the check-position queue.
            mPrepareQue.InitQue(mLoadWord);
            mCheckPosQue.InitQue(mQueryTask);

            mQueryRank.InitQue(mIQueryRank);

            // The rank queue is registered and started here, independently of Start, so rank
            // requests work as soon as InitTask has run.
            mQueryRank.RegisterTaskCallback(this);
            mQueryRank.Start();

            mWaitQue.Init();

            // Repeated here so the recording info uses the account and task names that hold at
            // initialisation time.
            mRecording.IniRordingInfo(strAccountName, strTaskName);
            // Must run before Start, which calls m_TimeAdjustTask without a null check.
            InitTimer();
        }

        /// <summary>
        /// Replaces any earlier callback; only one receiver gets the statistics cells.
        /// </summary>
        public void RegTaskInfoCallBack(ITaskStatisticalInfoCallBack p)
        {
            mTaskInfoCallback = p;
        }
        /// <summary>
        /// Feeds one word into the separate rank queue, outside the bidding pipeline and without
        /// touching FinishNum.
        /// </summary>
        public void PostQueryRankTask(REPORT_ENTITY_T Wordinfo)
        {
            mQueryRank.CopyWordToQue(Wordinfo);
        }
        public void ClearQueryRankTask()
        {
            mQueryRank.Clear();
        }
        /// <summary>
        /// Unregisters the modify task, word loader and rank queue from their managers under this
        /// task's key.
        /// </summary>
        public virtual void DelTask()
        { 
            ModifyDataMgr.GetInstance().DelTask(strAccountName, strTaskName);
            CSynWordTask.GetInstance().Delete(strAccountName,strTaskName);
            QueryRankQueMgr.GetInstance().Delete(strAccountName, strTaskName);
        }
        /// <summary>
        /// Runs a series of gates (account sync finished, at least one word, and for manual starts
        /// the modify-in-progress prompt and the disabled-word pass), then lets the timer defer the
        /// run. It then wires and starts all workers, resets every word, raises the start event and
        /// fills the queues on a new thread. Every early return clears m_bStarting.
        /// </summary>
        public virtual void Start()
        {
            // Marks the start as in progress so StartByTimer will not enter; each return path
            // below clears it again.
            m_bStarting = true;
            // An account still synchronising blocks the start with a message box, even for a
            // timer-driven start.
            if (!SynAccInfoMgr.GetInstance().JudgeSynAccCompleted(strAccountName))
            {
                XtraMessageBox.Show("该账户正在同步，请稍候！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_bStarting = false;
                return;
            }
            // With no words there is nothing for the prepare queue, so the start is refused with a
            // message box.
            if (mDataSource.mList.Count <= 0)
            {
                XtraMessageBox.Show("请添加关键词！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_bStarting = false;
                return;
            }
            // Only a manual start goes through the confirmation prompt and the disabled-word pass;
            // StartByTimer sets m_bStartByTimer so both are skipped.
            if (!m_bStartByTimer)
            {
                if (_bWordsModifyRunning)
                {
                    DialogResult dr = XtraMessageBox.Show("当前任务关键词修改尚未全部完成，是否继续所选操作？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (DialogResult.No == dr)
                    {
                        m_bStarting = false;
                        return;
                    }
                }

                // Raises the disabled event, whose handling may call RunTaskContinu and decide the
                // check just below.
                TaskDisabledProcess();
                if (!_bIsTaskContinu)
                {
                    m_bStarting = false;
                    return;
                }
            }

            // The query task must have the config before StartTask below.
            mQueryTask.SetConfig(mTaskConfig);

            // Stays true unless UsingTimer clears it through the ref parameter.
            bool bStartNow = true;
            if (!m_bStartByTimer)
            {
                // For a task with timing enabled the timer is started; if it says the first run is
                // not due yet, the task only shows as waiting and raises the start event with no
                // worker running. A later StartByTimer call skips this block.
                m_bUsingTimer = m_TimeAdjustTask.UsingTimer(strAccountName, strTaskName, ref bStartNow);
                if (m_bUsingTimer)
                {
                    m_TimeAdjustTask.Start();
                    if (!bStartNow)
                    {
                        mTaskStatus.Status = DataType.TASK_STATUS.TS_WAITING;
                        StartTask();
                        m_bStarting = false;
                        return;
                    }
                }
            }

            // The finish queue is re-initialised and all callbacks registered again on every run
            // that gets this far, including timer-driven ones.
            mFinishQue.Init();
            mFinishQue.RegisterCallBack(this);
            mCheckPosQue.RegisterTaskBack(this);
            mPrepareQue.RegisterTaskCallback(this);
            mPostBidQue.RegisterTaskCallback(this);
            mWaitQue.RegisterTaskCallback(this);

            // Links: prepare gets check-position and finish, check-position gets finish and
            // post-bid, post-bid gets wait and finish, and wait gets check-position, finish and
            // post-bid.
            mPrepareQue.RegisterQue(mCheckPosQue, mFinishQue);
            mCheckPosQue.RegisterQue(mFinishQue, mPostBidQue);
            mPostBidQue.RegisterQue(mWaitQue, mFinishQue);
            mWaitQue.RegisterPrepare(mCheckPosQue, mFinishQue, mPostBidQue);

 
            // Refreshes the shared limit before any worker that uses it is started.
            mTimeLimit.UpdateLimitParam();
            // The account object is looked up by name at each start and the batch type switched to
            // price modification before the post-bid queue takes the modify task.
            mModifyTask.mAccount = AccountsMgr.GetInstance().GetAccuntByName(strAccountName);
            mModifyTask.SetType(DataType.BATCHTYPE.MBT_MODIFY_PRICE);
            mPostBidQue.InitQue(mModifyTask);

            // The prepare queue gets the task config here; ReAdjustPriceStart sets it to the
            // dialog's config instead.
            mPrepareQue.mConfig = mTaskConfig;
            // The finish queue is started ahead of the loader and the other stages.
            mFinishQue.Start();

            HttpUtil.InterfaceType infType = SysConfigMgr.GetInstance().GetInterfaceType();
            // The loader gets the shared limit, the configured interface type and the start and
            // end times held in HttpUtil.Contains.
            mLoadWord.SetTaskInfo(mTimeLimit, infType, HttpUtil.Contains.strStartTime, HttpUtil.Contains.strEndTime);
            mLoadWord.Start();

            mWaitQue.Start();
            mCheckPosQue.Start();
            mPostBidQue.Start();
            int t1 = Environment.TickCount;
            mQueryTask.SetTaskName(strTaskName);
            // A system setting of exactly 1 turns account-usage control on; any other value turns
            // it off.
            mQueryTask.SetAccUsingCtl((SysConfigMgr.GetInstance().GetAccUsingCtl() == 1 ? true : false));
            mQueryTask.StartTask();
            int t2 = Environment.TickCount;
            mModifyTask.StartTask();
            int t3 = Environment.TickCount;
 
            // Clears every word's rank, price, progress and status fields before the start event
            // and before the worker thread queues them.
            ResetWordsInfoOnTaskStart();
            StartTask();

            // Queue clearing and filling runs on its own thread, so Start returns without waiting;
            // the flag resets below can happen while that thread is already running.
            Thread thrStart = new Thread(new ThreadStart(TaskStartByThread));
            thrStart.Start();

            m_bStarting = false;
            // Clears the per-module stop reports so ForbideStopNotify starts counting afresh for
            // this run.
            m_bForbideStopQuery = false;
            m_bForbideStopSynWord = false;
            m_bForbideStopModifyData = false;
            
            // Writes a snapshot of the parameters to a file; an exception from it propagates out
            // of Start after the workers are already running.
            this.ParamSetting();
        }
        #region 记录参数设置情况

        /// <summary>
        /// Joins the main config values into one dash-separated line and writes it to
        /// data/&lt;account&gt;/ParamSettingInfo under the startup folder. The file name is the
        /// task name with invalid file-name characters replaced by '-', followed directly by the
        /// start time with colons turned into dashes. A task named "a/b" thus yields a name
        /// beginning "a-b" and then the time.
        /// </summary>
        public void ParamSetting()
        {
            try
            {
                // Nineteen values in fixed order; values passed through Convert.ToInt32 are
                // written as integers, so a bool flag appears as 1 or 0.
                string StrTaskContent = mTaskConfig.AdjustArea.ToString() + "-" + mTaskConfig.AdjustSpeed + "-" +
                Convert.ToInt32(mTaskConfig.ReCheckRank) + "-" + mTaskConfig.Device + "-" +Convert.ToInt32(mTaskConfig.LocalMode)+ "-"+mTaskConfig.IgnoreCor + "-" +
                mTaskConfig.sLeftRankSet.TargetRank + "-" + mTaskConfig.sTopRankSet.TargetRank + "-" + mTaskConfig.sRightRankSet.TargetRank + "-" +
                mTaskConfig.sLeftRankSet.TargetBid + "-" + mTaskConfig.sTopRankSet.TargetBid + "-" + mTaskConfig.sRightRankSet.TargetBid + "-" + 
                mTaskConfig.sLeftRankSet.AfterOver + "-" + mTaskConfig.sTopRankSet.AfterOver + "-" + mTaskConfig.sRightRankSet.AfterOver + "-" +
                Convert.ToInt32(mTaskConfig.LowestPriceCheck) + "-" + mTaskConfig.LowestPrice + "-" + Convert.ToInt32(mTaskConfig.BaiduYichang) + "-" + mTaskConfig.FaultTolerant;

                //得到非法文件名中的所有非法字符
                char[] chrInvalidChar = Path.GetInvalidFileNameChars();

                //任务名称
                string strTaskNameChange = strTaskName;
                //任务名称格式化：去除非法字符
                for (int i = 0; i < chrInvalidChar.Count(); i++)
                {
                    // Each invalid character is replaced by '-' so the task name can be part of a
                    // file name.
                    strTaskNameChange = strTaskNameChange.Replace(chrInvalidChar[i], '-');
                }


                // The time is appended without a separator, and its colons are replaced because
                // ':' cannot appear in a Windows file name.
                string StrParamContent = Application.StartupPath + "/data/" + strAccountName + "/ParamSettingInfo/" + strTaskNameChange + DateTime.Now.ToString( "yyyy-MM-dd HH:mm:ss" ).Replace( ":", "-" ) + ".txt";
            
                string StrDir = Path.GetDirectoryName(StrParamContent);
                // The per-account folder is created on first use.
                if (!Directory.Exists(StrDir))
                {
                    Directory.CreateDirectory(StrDir);
                }


                // FileMode.Create overwrites an existing file, so two starts of one task within
                // the same second share one file.
                FileStream fs = new FileStream(StrParamContent, FileMode.Create, FileAccess.Write);
                StreamWriter sw = new StreamWriter(fs);
                sw.WriteLine(StrTaskContent);//开始写入
                sw.Close();
                fs.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
        }

        #endregion
        /// <summary>
        /// Puts every word of the full list back to its initial state: text fields empty, progress
        /// TS_Init and RankIsStable -1.
        /// </summary>
        private void ResetWordsInfoOnTaskStart()
        {
            foreach( var item in mDataSource.mList)
            {
                item.FormalRank = "";
                item.CurrentRank = "";
                item.CurrentPrice = "";
                item.MobileFormalRank = "";
                item.MobileCurrentRank = "";
                item.MCurrentPrice = "";
                item.WordProgress = TaskStep.TS_Init;
                item.LastPlayer = "";
                item.NextPlayer = "";
                item.ShowStyl = "";
                item.Status = "";
                item.FinishTime = "";
                item.RankOrigin = "";
                item.RankIsStable = -1;
            }
        }

        /// <summary>
        /// Asks the timer first, even when m_bUsingTimer is false; if the timer takes the operation
        /// nothing else happens. Otherwise it stops the loader, the query worker and four stage
        /// queues and raises the stopping event. The modify task, the finish queue and the rank
        /// queue are not stopped here, and TaskFinish is not called.
        /// </summary>
        public void Stop()
        {
            if (m_TimeAdjustTask.OperationWhenUsingTimer("Stop"))
            {
                return;
            }
            mTaskStatus.Status = DataType.TASK_STATUS.TS_STOP;

            // Stops the source of new words before the query worker and the stages that would
            // process them.
            mLoadWord.StopLoad();
            mQueryTask.StopTask();
            mPrepareQue.Stop();
            mCheckPosQue.Stop();
            mWaitQue.Stop();
            mPostBidQue.Stop();

            // Notifies listeners that the task is stopping; the status is already TS_STOP.
            TaskStopingEventArgs e = new TaskStopingEventArgs(strAccountName, strTaskName);
            OnTaskStoping(e);
        }



        /// <summary>
        /// Like Stop, but the loader, query worker and modify task receive ForbideStopTask instead,
        /// and ForbideStopNotify collects the three module reports that end the run. Any exception
        /// is written to the console and swallowed.
        /// </summary>
        public void ForcedStop()
        {
            try
            {
                // Set before the timer check, so it stays set even when the timer takes the stop
                // and the next TaskFinish still marks every word finished.
                _bForcedStopFlag = true;
                if (m_TimeAdjustTask.OperationWhenUsingTimer("Stop"))
                {
                    return;
                }
                mTaskStatus.Status = DataType.TASK_STATUS.TS_STOP;
                mLoadWord.ForbideStopTask();

                mQueryTask.ForbideStopTask();
                mModifyTask.ForbideStopTask();
                mPrepareQue.Stop();
                mCheckPosQue.Stop();
                mWaitQue.Stop();
                mPostBidQue.Stop();


                TaskStopingEventArgs e = new TaskStopingEventArgs(strAccountName, strTaskName);
                OnTaskStoping(e);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }


        public DataType.TASK_STATUS GetTaskStatus()
        {
            return mTaskStatus.Status;
        }
        /// <summary>
        /// Only the loader and the query worker are paused; the stage queues and the modify task
        /// keep running.
        /// </summary>
        public void Pause()
        {
            if (m_bUsingTimer && m_TimeAdjustTask.OperationWhenUsingTimer("Pause"))
            {
                return;
            }
            mTaskStatus.Status = DataType.TASK_STATUS.TS_PAUSE;
            mLoadWord.Pause();
            mQueryTask.PauseTask();

            TaskPauseEventArgs e = new TaskPauseEventArgs(strAccountName, strTaskName);
            OnTaskPause(e);
        }

        /// <summary>
        /// Both paths restart the loader, resume the query worker and re-add the word task; the
        /// timer path skips the status change and the start event.
        /// </summary>
        public void Resume()
        {
            if (m_bUsingTimer && m_TimeAdjustTask.OperationWhenUsingTimer("Resume"))
            {
                mLoadWord.Start();
                mQueryTask.ResumeTask();
                mLoadWord.AddWordTask();
                return;
            }
            mTaskStatus.Status = DataType.TASK_STATUS.TS_RUNNING;
            mLoadWord.Start();
            mQueryTask.ResumeTask();
            mLoadWord.AddWordTask();
            TaskStartEventArgs e = new TaskStartEventArgs(strAccountName, strTaskName);
            OnTaskStart(e);
        }
        /// <summary>
        /// Raises the start event only; it starts no worker.
        /// </summary>
        public void StartTask()
        {
            TaskStartEventArgs e = new TaskStartEventArgs(strAccountName, strTaskName);
            OnTaskStart(e);
        }
        /// <summary>
        /// Clears the task's statistics row, then writes the five fields known at start.
        /// </summary>
        public void TaskInfoStart()
        {
            mTaskInfoCallback.ClearSpecifyRowDataCallBack(strAccountName, strTaskName);

            mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "BeginTime", mTaskInfo.BeginTime);
            mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "TotalNum", mTaskInfo.TotalNum);
            mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "OperateType", mTaskInfo.TaskType);
            mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "LoopAdjustFlag", mTaskInfo.LoopAdjustFlag);
            mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "RemainLoopTime", mTaskInfo.RemainLoopTime);
        }

        /// <summary>
        /// Sends the end time and, when both times are set, the average seconds per finished word
        /// rounded to two places away from zero. For example, 150 seconds over 60 words gives 2.5,
        /// shown as "2.50" followed by the per-word unit.
        /// </summary>
        public void TaskInfoEnd()
        {
            if (mTaskInfoCallback != null)
            {
                mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "EndTime", mTaskInfo.EndTime);


                if (!string.IsNullOrEmpty(mTaskInfo.BeginTime) && !string.IsNullOrEmpty(mTaskInfo.EndTime))
                {
                    // BeginTime and EndTime are stored as "yyyy-MM-dd HH:mm:ss" strings and parsed
                    // back here with Convert.ToDateTime.
                    TimeSpan MyTimeSpan = Convert.ToDateTime(mTaskInfo.EndTime) - Convert.ToDateTime(mTaskInfo.BeginTime);
                    double MyTimeSpanSeconds = Math.Round(MyTimeSpan.TotalSeconds / mTaskInfo.FinishNum, 2, MidpointRounding.AwayFromZero);
                    mTaskInfo.Speed = MyTimeSpanSeconds.ToString("0.00") + "秒/词";
                    mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "Speed", mTaskInfo.Speed);
                }
            }
             
        }

        /// <summary>
        /// 使用页面上屏蔽词，当没有任何记录时使用文件中的屏蔽词
        /// </summary>
        public void LoadForbid()
        {
            // The manager's entry takes priority; the file is read only when the manager has none,
            // and the result is then registered so later calls find it there.
            mTaskForbidWords = TaskForbidWordsMgr.GetInstance().GetTaskForbidWordsInfo(strAccountName, strTaskName);
            if (mTaskForbidWords == null)
            {
                string strForbidWords = MoveChooseWord.Reade(strAccountName, strTaskName);
                mTaskForbidWords = new KES_TASK_FORBIDWORDS_INFO();
                mTaskForbidWords.TaskName = strTaskName;
                mTaskForbidWords.ForbidWords = strForbidWords;
                mTaskForbidWords.ConvertToList();
                TaskForbidWordsMgr.GetInstance().AddTaskForbidWordsInfo(strAccountName, strTaskName, mTaskForbidWords);
            }
        }
        /// <summary>
        /// Clears all five stage queues, loads the forbidden words, resets the statistics and marks
        /// the run as running, then logs and publishes the start row. Finally it copies every word
        /// into the prepare queue and releases the first batch of iPostNumPer words.
        /// </summary>
        public virtual void TaskStartByThread()
        {

            mPrepareQue.Clear();
            mWaitQue.Clear();
            mCheckPosQue.Clear();
            mPostBidQue.Clear();
            mFinishQue.Clear();
            LoadForbid();
            mPrepareQue.SetFobidWordConfig(mTaskForbidWords, mTaskConfig.EnableForbidWord);
            // Tells the timer that the run has entered its query phase.
            if (m_bUsingTimer)
            {
                m_TimeAdjustTask.SetTaskStatus(TimerAdjustTask.TaskStatus.TaskQuery);
            }

            mTaskInfo.InitInfo();
            UpdateTaskInfoWhenTaskStart();
            // A normal run measures completion against the full word list.
            _bIsReAdjustTask = false;
            mTaskStatus.Status = TASK_STATUS.TS_RUNNING;
            string strstr = string.Format("{0}   开始任务", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));


            // The start line is logged only if a recording callback is registered for this task.
            ITaskRecordingCallBack pCallback = CallBackManage.GetInstance().GetTaskRecordingCallBack(strAccountName, strTaskName);
            if (pCallback != null)
            {
                pCallback.UpdateTaskRecordRow(strAccountName, strTaskName, strstr);
            }
           
            TaskInfoStart();

            

            // Status was set to running a few lines up, so TS_STOP here means Stop or ForcedStop
            // ran meanwhile; FinishNum is then set to TotalNum and the run ends without queuing
            // any word.
            if (mTaskStatus.Status == TASK_STATUS.TS_STOP)
            {
                mTaskInfo.FinishNum = mTaskInfo.TotalNum;
                TaskFinish();
                return;
            }
            mPrepareQue.CopyAllToQueFromList(mDataSource.mList, iTaskType, _micAdjustMode);

            // Releases only the first batch; later batches follow from the finish callbacks via
            // CheckNeedPostNewWord.
            mPrepareQue.PostToRenewPool(iPostNumPer);
        }

        /// <summary>
        /// Resets the account's disable records, runs the plan and unit filters and raises the
        /// disabled event.
        /// </summary>
        private void TaskDisabledProcess()
        {
            AccDisableInfo pDisableInfo = TaskDisableMgr.GetInstance().GetAccountInfo(strAccountName);
            List<REPORT_ENTITY_T> lstWordInfo = new List<REPORT_ENTITY_T>();
            // The filters work on a copy, so removals or reassignment through ref leave
            // mDataSource.mList as it is.
            lstWordInfo.AddRange(mDataSource.mList);
            pDisableInfo.ClearDisableList();

            pDisableInfo.FiltedWordByDisablePlan(ref lstWordInfo);
            pDisableInfo.FiltedWordByDisableUnit(ref lstWordInfo);
            TaskDisableEventArgs e = new TaskDisableEventArgs(strAccountName, strTaskName);
            OnTaskDisabled(e);
        }

        public void RunTaskContinu(bool bIsTaskContinu)
        {
            _bIsTaskContinu = bIsTaskContinu;
        }
        /// <summary>
        /// Fills the start-time fields of the statistics: begin time, total, type label, loop flag
        /// and remaining loops.
        /// </summary>
        private void UpdateTaskInfoWhenTaskStart()
        {
            mTaskInfo.BeginTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            mTaskInfo.TotalNum = mDataSource.mList.Count;


            switch (iTaskType)
            {
                case DataType.TaskType.TT_CHECKPRICE:
                    mTaskInfo.TaskType = "查看排名";
                    break;
                case DataType.TaskType.TT_ADJUSTPRICE:
                    // Checked in the order 0, 2, 1; any other mode leaves the label as InitInfo
                    // left it.
                    if (_micAdjustMode == 0)
                    {
                        mTaskInfo.TaskType = "智能竞价";
                    }
                    else if (_micAdjustMode == 2)
                    {
                        mTaskInfo.TaskType = "按精度竞价";
                    }
                    else if (_micAdjustMode == 1)
                    {
                        mTaskInfo.TaskType = "快速竞价";
                    }

                    break;
                default: break;
            }

            // Filled by the timer with the number of adjustment rounds already done.
            int iDone = 0;
            KES_TIMING_OPT pTimeOpt = TimeOptMgr.GetInstance().GetTimeOptByAccTask(strAccountName, strTaskName);
            if (pTimeOpt != null)
            {
                if (!pTimeOpt.IsTiming)
                {
                    mTaskInfo.LoopAdjustFlag = "否";
                }
                else
                {
                    mTaskInfo.LoopAdjustFlag = "是";
                }
                if ((pTimeOpt.IsTiming) && ((int)DataType.TIMING_TYPE.TIMING_ADJUST == pTimeOpt.TimingTaskType))
                {
                    GetAujustTimes(ref iDone);
                    //如果是0  == 无限调价
                    if (pTimeOpt.Times == 0)
                    {
                        mTaskInfo.RemainLoopTime = "不限次数";
                        return;
                    }
                    // The current round is subtracted too: Times 5 with 2 done gives "2"; a
                    // negative result leaves RemainLoopTime unchanged.
                    if (pTimeOpt.Times - iDone - 1 >= 0)
                    {
                        mTaskInfo.RemainLoopTime = (pTimeOpt.Times - iDone - 1).ToString();
                    }
                }
            }
        }
        public void Selected()
        {
            TaskSelectedEventArgs e = new TaskSelectedEventArgs(strAccountName, strTaskName);
            OnTaskSelected(e);
        }

        /// <summary>
        /// Reads a snapshot with ToArray, so the queue is not drained. While a current task exists
        /// only elements of that account and task go to the refresh event; with none, every element
        /// does. The event is raised even when the list is empty.
        /// </summary>
        public void WordRefresh(BasicQueue QueRefresh)
        {
            List<REPORT_ENTITY_T> lstWordInfo = new List<REPORT_ENTITY_T>();
            foreach (SingleWordElement se in QueRefresh.ToArray())
            {
                TaskBase pCurrentTask = TaskAllocator.GetInstance().GetCurrentTask();
                if (pCurrentTask != null)
                {
                    if (se.Account == pCurrentTask.AccountName && se.TaskName == pCurrentTask.TaskName)
                    {
                        lstWordInfo.Add(se.WordInfo);
                    }
                }
                else
                {
                    lstWordInfo.Add(se.WordInfo);
                }
            }

            SingleWordRefreshEventArgs e = new SingleWordRefreshEventArgs(strAccountName, strTaskName, lstWordInfo);
            OnSingleWordRefresh(e);
        }
        /// <summary>
        /// Dequeues exactly the number of elements present on entry, so elements added meanwhile
        /// stay queued. Every dequeued word goes into the refresh event, matched or not.
        /// </summary>
        public void ReQueryRank(BasicQueue ReQueryQue)
        {
            List<REPORT_ENTITY_T> lstWordInfo = new List<REPORT_ENTITY_T>();

            int iCount = ReQueryQue.Count();
            for (int i = 0; i < iCount; i++)
            {
                SingleWordElement se = ReQueryQue.Dequeue() as SingleWordElement;
                // Find is used for its side effect: on the first word with the same WordID the
                // predicate writes rank data into se.WordInfo and returns true, which stops the
                // search.
                mDataSource.mList.Find(wordinfo =>
                {
                    if (wordinfo.WordID == se.WordInfo.WordID)
                    {
                        Posi oPosi;
                        Posi oMPosi;

                        // With the total-rank option both PC and mobile ranks are written, each
                        // only when its position pointer is non-zero.
                        if (se.ShowTotalRank)//新算法，开启页面总排名
                        {
                            if (IntPtr.Zero != se.pPCPosi)
                            {
                                oPosi = se.GetPosi(se.pPCPosi);
                                se.WordInfo.CurrentRank = CommMethod.GeneratePosString(oPosi);
                            }

                            if (IntPtr.Zero != se.pMPosi)
                            {
                                oMPosi = se.GetPosi(se.pMPosi);
                                se.WordInfo.MobileCurrentRank = CommMethod.MobileGeneratePosString(oMPosi);
                            }
                        }
                        else//老算法，和以前一样
                        {
                            // Otherwise Device 1 takes the PC position and clears the mobile rank,
                            // Device 2 the reverse; any other value changes neither.
                            if (1 == se.Device && IntPtr.Zero != se.pPCPosi)
                            {
                                oPosi = se.GetPosi(se.pPCPosi);
                                se.WordInfo.CurrentRank = CommMethod.GeneratePosString(oPosi);
                                se.WordInfo.MobileCurrentRank = "";
                            }
                            else if (2 == se.Device && IntPtr.Zero != se.pMPosi)
                            {
                                oMPosi = se.GetPosi(se.pMPosi);
                                se.WordInfo.MobileCurrentRank = CommMethod.MobileGeneratePosString(oMPosi);
                                se.WordInfo.CurrentRank = "";
                            }
                        }

                        se.WordInfo.Title = se.Title;
                        se.WordInfo.ShowStyl = se.PcShowStyle;
                        se.WordInfo.LastPlayer = se.LastPlayer;
                        se.WordInfo.NextPlayer = se.NextPlayer;

                        // Position source 0 and 1 each set one origin label; other values leave
                        // RankOrigin unchanged.
                        if (se.iPosSource == 0)
                        {
                            se.WordInfo.RankOrigin = "前台";
                        }
                        else if (1 == se.iPosSource)
                        {
                            se.WordInfo.RankOrigin = "实况";
                        }
                        return true;

                    }
                    return false;
                });
                lstWordInfo.Add(se.WordInfo);
            }
            SingleWordRefreshEventArgs e = new SingleWordRefreshEventArgs(strAccountName, strTaskName, lstWordInfo);
            OnSingleWordRefresh(e);
        }

        object m_objLock = new object();

        /// <summary>
        /// 强制结束通知
        /// </summary>
        public void ForbideStopNotify(TASK_MODULE module)
        {
            // Records which module has reported, and once all three have reported during a run
            // that is neither initialising nor finished it empties the five stage queues and
            // finishes. For example, with the query and word reports already in, the batch report
            // is the third and ends the run.
            Monitor.Enter(m_objLock);
            if (module == TASK_MODULE.TM_QUERYRANK)
            {
                m_bForbideStopQuery = true;
            }
            else if (module == TASK_MODULE.TM_WORD)
            {
                m_bForbideStopSynWord = true;
            }
            else if (module == TASK_MODULE.TM_BATCH)
            {
                m_bForbideStopModifyData = true;
            }
          
            // Reports that arrive before the first run or after the run has finished only set
            // their flags.
            if (mTaskStatus.Status != TASK_STATUS.TS_INIT && mTaskStatus.Status != TASK_STATUS.TS_FINISHED)
            {
                if (m_bForbideStopQuery && m_bForbideStopSynWord && m_bForbideStopModifyData)
                {
                    mPrepareQue.Clear();
                    mWaitQue.Clear();
                    mCheckPosQue.Clear();
                    mPostBidQue.Clear();
                    mFinishQue.Clear();

                    Console.WriteLine("%%%%%%%%%%%%%%%%%%%%ForbideStopNotify:TASK_STATUS%%%%%%%%%%%%%%%%%%%%");
                    TaskFinish();
                }
            }
            Monitor.Exit(m_objLock);
 
        }


        /// <summary>
        /// Serialises WordFinish so two callbacks cannot drain one queue or update the statistics
        /// at the same time.
        /// </summary>
        object obFinish = new object();
        /// <summary>
        /// Drains the queue until it is empty. Check and adjust elements are marked finished and
        /// added to the statistics; every non-null element, whatever its type, goes into the finish
        /// event.
        /// </summary>
        public void WordFinish(BasicQueue QueSuccess)
        {
            lock (obFinish)
            {
                List<REPORT_ENTITY_T> lstWordInfo = new List<REPORT_ENTITY_T>();
                while (QueSuccess.Count() > 0)
                {
                    SingleWordElement singleElem = (SingleWordElement)QueSuccess.Dequeue();
                    if (singleElem != null)
                    {
                        if (singleElem.ElementType == TaskType.TT_CHECKPRICE || singleElem.ElementType == TaskType.TT_ADJUSTPRICE)
                        {
                            SetFinishWordInfo(ref singleElem);
                            // The statistics accumulate directly into mTaskInfo through the ref
                            // parameter.
                            Telsavia.StatisticalInfo.StatisticalInfoCalcHelper.GetInstance().CalcSingleWordStatisticalInfo(singleElem, mTaskConfig, ref this.mTaskInfo);
                        }
                        lstWordInfo.Add(singleElem.WordInfo);
                    }
                }
                SingleWordFinishEventArgs e = new SingleWordFinishEventArgs(strAccountName, strTaskName, lstWordInfo);
                OnSingleWordFinish(e);
            }
        }

        /// <summary>
        /// Copies an element's final result into its word: progress finished, finish time, bid for
        /// adjust tasks, ranks chosen the same way as in ReQueryRank, title, style, players and
        /// origin.
        /// </summary>
        private void SetFinishWordInfo(ref SingleWordElement singleElem)
        {
            if (singleElem == null)
            {
                return;
            }
            singleElem.WordInfo.WordProgress = (DataType.TaskStep.TS_Finish);
            singleElem.WordInfo.FinishTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            if (singleElem.ElementType == DataType.TaskType.TT_ADJUSTPRICE)
            {
                // Only adjust-price words take the current bid as price; check-price words keep
                // the price field unchanged.
                singleElem.WordInfo.CurrentPrice = singleElem.CurrBid.ToString();
            }

            if (singleElem.ShowTotalRank)//新算法，开启页面总排名
            {
                if (IntPtr.Zero != singleElem.pPCPosi)
                {
                    Posi oPosi = singleElem.GetPosi(singleElem.pPCPosi);
                    singleElem.WordInfo.CurrentRank = CommMethod.GeneratePosString(oPosi);
                }

                if (IntPtr.Zero != singleElem.pMPosi)
                {
                    Posi oMPosi = singleElem.GetPosi(singleElem.pMPosi);
                    singleElem.WordInfo.MobileCurrentRank = CommMethod.MobileGeneratePosString(oMPosi);
                }
            }
            else//老算法，和以前一样
            {
                if (1 == singleElem.Device && IntPtr.Zero != singleElem.pPCPosi)
                {
                    Posi oPosi = singleElem.GetPosi(singleElem.pPCPosi);
                    singleElem.WordInfo.CurrentRank = CommMethod.GeneratePosString(oPosi);
                    singleElem.WordInfo.MobileCurrentRank = "";
                }
                else if (2 == singleElem.Device && IntPtr.Zero != singleElem.pMPosi)
                {
                    Posi oMPosi = singleElem.GetPosi(singleElem.pMPosi);
                    singleElem.WordInfo.MobileCurrentRank = CommMethod.MobileGeneratePosString(oMPosi);
                    singleElem.WordInfo.CurrentRank = "";
                }
            }
            singleElem.WordInfo.Title = singleElem.Title;
            singleElem.WordInfo.ShowStyl = singleElem.PcShowStyle;
            singleElem.WordInfo.LastPlayer = singleElem.LastPlayer;
            singleElem.WordInfo.NextPlayer = singleElem.NextPlayer;
            if (singleElem.iPosSource == 0)
            {
                singleElem.WordInfo.RankOrigin = "前台";
            }
            else if (1 == singleElem.iPosSource)
            {
                singleElem.WordInfo.RankOrigin = "实况";
            }
            // Checked last so it overrides the bid written above with the formal price and sets
            // the restored status.
            if (singleElem.ResumeFormalPriceFlag)
            {
                singleElem.WordInfo.CurrentPrice = singleElem.WordInfo.FormalPrice;
                singleElem.WordInfo.Status = "已恢复原价";
            }
        }

        /// <summary>
        /// Stops the query and modify workers and clears the post-bid queue on both paths. When the
        /// timer takes the finish, the task waits for its next round: end time, status and
        /// countdown are set and the method returns without the end event or saving the recording.
        /// Otherwise the run ends fully.
        /// </summary>
        public virtual void TaskFinish()
        {
            if (_bForcedStopFlag)
            {
                // After a forced stop every word is marked finished, and the flag is cleared so
                // later finishes skip this.
                SetAllWordsProgressFinishWhenForcedStop();
                _bForcedStopFlag = false;
            }

            // The timer is asked only when Start found timing enabled.
            if (m_bUsingTimer && m_TimeAdjustTask.OperationWhenUsingTimer("TaskFinish"))
            {
                mTaskInfo.EndTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                mTaskStatus.Status = TASK_STATUS.TS_WAITING;
                mQueryTask.StopTask();
                mModifyTask.StopTask();
                mPostBidQue.Clear();
                TaskInfoEnd();
                SetTimeToNext();
                return;
            }

            mQueryTask.StopTask();
            mModifyTask.StopTask();
            mPostBidQue.Clear();
            // The end event is raised before EndTime and the finished status are set.
            Finish();
            mTaskInfo.EndTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            mTaskStatus.Status = TASK_STATUS.TS_FINISHED;
            TaskInfoEnd();
            string strstr = string.Format("{0}   任务结束", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            ITaskRecordingCallBack pCallback = CallBackManage.GetInstance().GetTaskRecordingCallBack(strAccountName, strTaskName);
            if (pCallback != null)
            {
                pCallback.UpdateTaskRecordRow(strAccountName, strTaskName, strstr);
            }
            // The recording is saved from the whole data source, not only from the words of a
            // re-adjust run.
            mRecording.SaveRecording(mDataSource);

            // Reached only on the normal path, not when the timer keeps the task waiting.
            TimeShutDownTask.GetInstance().FinishedToShutDown();
         }

        /// <summary>
        /// Returns quietly when there is no list or it is empty; any exception is written to the
        /// console.
        /// </summary>
        private void SetAllWordsProgressFinishWhenForcedStop()
        {
            try
            {
                if (mDataSource == null
                    || mDataSource.mList == null
                    || mDataSource.mList.Count == 0)
                {
                    return;
                }

                foreach (REPORT_ENTITY_T wordInfo in mDataSource.mList)
                {
                    wordInfo.WordProgress = TaskStep.TS_Finish;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }
        #region 个数、速度、进度统计值处理

        /// <summary>
        /// 关键词批量完成通知（修改成功/失败） 
        /// </summary>
        /// <param name="QueSuccess"></param>
        public void BatchFinishSuccessNotify(BasicQueue QueSuccess)
        {
            // The count is read before WordFinish drains the queue; afterwards Count would be 0.
            int iFinishNum = QueSuccess.Count();
            mPrepareQue.ReduceRuningNum(iFinishNum);

            // The lock keeps increments from the success and failure callbacks from overwriting
            // each other.
            lock (m_Lock)
            {
                mTaskInfo.FinishNum += iFinishNum;
            }

            WordFinish(QueSuccess);
            // Read after WordFinish so the cells include the statistics just added.
            mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "FinishNum", mTaskInfo.FinishNum);
            mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "CutPrices", mTaskInfo.CutPrices);
            mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "CutPricesNum", mTaskInfo.CutPricesNum);
            mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "RaisePrices", mTaskInfo.RaisePrices);
            mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "RaisePricesNum", mTaskInfo.RaisePricesNum);
            mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "TotalChangePrices", mTaskInfo.TotalChangePrices);
            mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "BelowTargetRankNum", mTaskInfo.BelowTargetRankNum);
            mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "CorrectRankNum", mTaskInfo.CorrectRankNum);
            mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "UpTargetRankNum", mTaskInfo.UpTargetRankNum);
            mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "EqulPricesNum", mTaskInfo.EqulPricesNum);
            mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "Speed", mTaskInfo.Speed);
            mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "Progress", mTaskInfo.Progress);
            mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "RankPlaceRate", mTaskInfo.RankPlaceRate);

            // The target is the full list in a normal run and the re-adjust list in a re-adjust
            // run.
            int iTargetTotalNum = 0;
            if (!_bIsReAdjustTask)
            {
                iTargetTotalNum = mDataSource.mList.Count;
            } 
            else
            {
                iTargetTotalNum = _reAdjustWordsInfo.Count;
            }
            // Greater-or-equal also ends the run if FinishNum overshoots: with 100 words,
            // FinishNum 100 finishes the run.
            if (mTaskInfo.FinishNum >= iTargetTotalNum)
            {
                TaskFinish();
                return;
            }

            // Otherwise the next batch is released only when the prepare queue reports it needs
            // more words.
            if (mPrepareQue.CheckNeedPostNewWord())
            {
                mPrepareQue.PostToRenewPool(iPostNumPer);
            }
        }
        #endregion
        /// <summary>
        /// Raises the end event only.
        /// </summary>
        public void Finish()
        {
            TaskEndEventArgs e = new TaskEndEventArgs(strAccountName, strTaskName);
            OnTaskEnd(e);
        }

        /// <summary>
        /// 关键词批量完成通知（提交失败） 
        /// </summary>
        /// <param name="QueFail"></param>
        public void BatchFinishFailNotify(BasicQueue QueFail)
        {
            // Failed submissions count as finished words, so a run still ends when every word has
            // either succeeded or failed. Unlike the success path, no statistics cells are sent
            // here.
            int iFailNum = QueFail.Count();
            mPrepareQue.ReduceRuningNum(iFailNum);
            lock (m_Lock)
            {
                mTaskInfo.FinishNum += iFailNum;
            }
            WordFinish(QueFail);
            int iTargetTotalNum = _bIsReAdjustTask ? _reAdjustWordsInfo.Count : mDataSource.mList.Count;
            if (mTaskInfo.FinishNum >= iTargetTotalNum)
            {
                TaskFinish();
                return;
            }
            if (mPrepareQue.CheckNeedPostNewWord())
            {
                mPrepareQue.PostToRenewPool(iPostNumPer);
            }
        }


        /// <summary>
        /// Seeds the countdown with the interval of a timed adjustment; for any other timing
        /// setting the value stays as it was.
        /// </summary>
        private void SetTimeToNext()
        {
            KES_TIMING_OPT pTimeOpt = TimeOptMgr.GetInstance().GetTimeOptByAccTask(strAccountName, strTaskName);
            if (pTimeOpt != null
                && (pTimeOpt.IsTiming)
                && ((int)DataType.TIMING_TYPE.TIMING_ADJUST == pTimeOpt.TimingTaskType))
            {
                mTaskInfo.TimeToNextStart = pTimeOpt.SpaceTime.ToString();
            }
        }
        /// <summary>
        /// Each call takes 2 from the countdown and sends it only when the result is not negative.
        /// From "5" it goes to 3, then 1, and then stays at 1.
        /// </summary>
        public void NotifyToNextStart()
        {
            int iTime = Convert.ToInt32(mTaskInfo.TimeToNextStart);
            iTime = iTime - 2;
            if (iTime >= 0)
            {
                mTaskInfo.TimeToNextStart = iTime.ToString();
                mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "TimeToNextStart", mTaskInfo.TimeToNextStart);
            }
        }


        /// <summary>
        /// Re-fetches the list from the manager, so the task sees the list the manager now holds.
        /// </summary>
        public void RefreshDataSourceOrder()
        {
            mDataSource = WordsEntryMgr.GetInstance().GetWordsEntrySouce(strAccountName, strTaskName);
        }

        /// <summary>
        /// Resets the given words, recalculates the statistics for them and puts them ahead of the
        /// words still waiting. The finish target is unchanged because these words are already part
        /// of the list. Exceptions are written to the console.
        /// </summary>
        public void ReAdjustWhenNormalAdjustTaskRunning(List<DataType.REPORT_ENTITY_T> wordsInfo)///调价任务运行过程中插入
        {
            try
            {
                ResetWordsInfoWhenReAdjustPriceStart(wordsInfo);
                RefreshStatisticalInfoWhenReAdjustPrice(wordsInfo);
                AddWordsToPrepareQueWhenReAdjustPrice(wordsInfo);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        private void AddWordsToPrepareQueWhenReAdjustPrice(List<REPORT_ENTITY_T> wordsInfo)
        {
            // Head insertion lets the re-adjusted words go before words not yet started; a batch
            // is released right away.
            mPrepareQue.AddReAdjustWordsToQueHead(wordsInfo, DataType.TaskType.TT_ADJUSTPRICE, _micAdjustMode);
            mPrepareQue.PostToRenewPool(iPostNumPer);
        }

        /// <summary>
        /// Sends the twelve recalculated cells; Speed is not among them.
        /// </summary>
        private void RefreshStatisticalInfoWhenReAdjustPrice(List<REPORT_ENTITY_T> wordsInfo)
        {
            Telsavia.StatisticalInfo.StatisticalInfoCalcHelper.GetInstance()
                .ReCalcInfoWhenReAdjustPrice(mTaskConfig, wordsInfo, ref this.mTaskInfo);
            mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "FinishNum", mTaskInfo.FinishNum);
            mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "CutPrices", mTaskInfo.CutPrices);
            mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "CutPricesNum", mTaskInfo.CutPricesNum);
            mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "RaisePrices", mTaskInfo.RaisePrices);
            mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "RaisePricesNum", mTaskInfo.RaisePricesNum);
            mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "TotalChangePrices", mTaskInfo.TotalChangePrices);
            mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "BelowTargetRankNum", mTaskInfo.BelowTargetRankNum);
            mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "CorrectRankNum", mTaskInfo.CorrectRankNum);
            mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "UpTargetRankNum", mTaskInfo.UpTargetRankNum);
            mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "EqulPricesNum", mTaskInfo.EqulPricesNum);
            mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "Progress", mTaskInfo.Progress);
            mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "RankPlaceRate", mTaskInfo.RankPlaceRate);

        }

        /// <summary>
        /// Used while a re-adjust run is active: the new words are appended to _reAdjustWordsInfo,
        /// which raises the finish target and the total, and the progress is recomputed. A word
        /// passed twice is counted twice.
        /// </summary>
        public void ReAdjustWhenReAdjustTaskRunning(List<DataType.REPORT_ENTITY_T> wordsInfo)///重新调价任务运行过程中插入
        {
            try
            {
                ResetWordsInfoWhenReAdjustPriceStart(wordsInfo);
                _reAdjustWordsInfo.AddRange(wordsInfo);
                AddWordsToPrepareQueWhenReAdjustPrice(wordsInfo);

                mTaskInfo.TotalNum = _reAdjustWordsInfo.Count;
                mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "TotalNum", mTaskInfo.TotalNum);

                Telsavia.StatisticalInfo.StatisticalInfoCalcHelper.GetInstance().CalcProgress(ref this.mTaskInfo);
                mTaskInfoCallback.UpdateSpecifyRowCellCallBack(strAccountName, strTaskName, "Progress", mTaskInfo.Progress);  
                
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        /// <summary>
        /// Holds the caller's list itself, so words appended here also appear in the list the
        /// caller passed in.
        /// </summary>
        private List<REPORT_ENTITY_T> _reAdjustWordsInfo;
        /// <summary>
        /// Set by the re-adjust worker thread and cleared by TaskStartByThread; it selects the
        /// finish target in both batch callbacks.
        /// </summary>
        private bool _bIsReAdjustTask = false;
        /// <summary>
        /// 调价任务处于初始化或者停止状态，重新调价后通知任务开始调价
        /// </summary>
        /// <param name="wordsInfo"></param>
        public void ReAdjustPriceWhenTaskIsInitOrStop(List<DataType.REPORT_ENTITY_T> wordsInfo)
        {
            try
            {
                // Stored before the check, so a null or empty selection still replaces the
                // previous re-adjust list before the prompt and return.
                _reAdjustWordsInfo = wordsInfo;
                if (_reAdjustWordsInfo == null || _reAdjustWordsInfo.Count == 0)
                {
                    XtraMessageBox.Show("请选择关键词！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The type stays adjust-price after this run, so a later Start uses it as well.
                iTaskType = TaskType.TT_ADJUSTPRICE;
                ReAdjustPriceStart(wordsInfo);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        /// <summary>
        /// Checks that the account has finished syncing, asks for confirmation and lets the user
        /// edit parameters; a No or a cancelled dialog stops here. The chosen config goes to the
        /// query worker and the prepare queue only, while mTaskConfig stays as it was. The rest
        /// matches Start, without the timer, account-usage control and module-flag resets.
        /// </summary>
        private void ReAdjustPriceStart(List<DataType.REPORT_ENTITY_T> wordsInfo)
        {
            if (!SynAccInfoMgr.GetInstance().JudgeSynAccCompleted(strAccountName))
            {
                XtraMessageBox.Show("该账户正在同步，请稍候！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Defaults to the task config and is replaced by the dialog's result only on OK.
            DataType.KES_TSKCONFIG_OPT taskConfig = mTaskConfig;
            DialogResult dr = XtraMessageBox.Show("是否需要重新调价？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (DialogResult.No == dr)
            {
                return;
            }
            // The using block disposes the form once its result has been read.
            using (Telsavia.ParamSetting.XtraFrmReSetParams frm = new Telsavia.ParamSetting.XtraFrmReSetParams(mTaskConfig))
            {
                if (DialogResult.OK == frm.ShowDialog())
                {
                    taskConfig = frm.GetReAdjustTaskConfig();
                }
                else
                {
                    return;
                }
            }
            mQueryTask.SetConfig(taskConfig);

            mFinishQue.Init();
            mFinishQue.RegisterCallBack(this);
            mCheckPosQue.RegisterTaskBack(this);
            mPrepareQue.RegisterTaskCallback(this);
            mPostBidQue.RegisterTaskCallback(this);
            mWaitQue.RegisterTaskCallback(this);

            mPrepareQue.RegisterQue(mCheckPosQue, mFinishQue);
            mCheckPosQue.RegisterQue(mFinishQue, mPostBidQue);
            mPostBidQue.RegisterQue(mWaitQue, mFinishQue);
            mWaitQue.RegisterPrepare(mCheckPosQue, mFinishQue, mPostBidQue);

            mTimeLimit.UpdateLimitParam();
            mModifyTask.mAccount = AccountsMgr.GetInstance().GetAccuntByName(strAccountName);
            mModifyTask.SetType(DataType.BATCHTYPE.MBT_MODIFY_PRICE);
            mPostBidQue.InitQue(mModifyTask);

            mPrepareQue.mConfig = taskConfig;
            mFinishQue.Start();

            HttpUtil.InterfaceType infType = SysConfigMgr.GetInstance().GetInterfaceType();
            mLoadWord.SetTaskInfo(mTimeLimit, infType, HttpUtil.Contains.strStartTime, HttpUtil.Contains.strEndTime);
            mLoadWord.Start();
            mWaitQue.Start();
            mCheckPosQue.Start();
            mPostBidQue.Start();
            int t1 = Environment.TickCount;
            mQueryTask.SetTaskName(strTaskName);
            mQueryTask.StartTask();
            int t2 = Environment.TickCount;
            mModifyTask.StartTask();
            int t3 = Environment.TickCount;
            ResetWordsInfoWhenReAdjustPriceStart(wordsInfo);
            StartTask();

            // As in Start, the queues are filled on a separate thread and this method returns at
            // once.
            Thread thrStart = new Thread(new ThreadStart(ReAdjustPriceStartByThread));
            thrStart.Start();
        }

        /// <summary>
        /// Same reset as ResetWordsInfoOnTaskStart, applied only to the given words.
        /// </summary>
        private void ResetWordsInfoWhenReAdjustPriceStart(List<DataType.REPORT_ENTITY_T> wordsInfo)
        {
            foreach (var item in wordsInfo)
            {
                item.FormalRank = "";
                item.CurrentRank = "";
                item.CurrentPrice = "";
                item.MobileFormalRank = "";
                item.MobileCurrentRank = "";
                item.MCurrentPrice = "";
                item.WordProgress = TaskStep.TS_Init;
                item.LastPlayer = "";
                item.NextPlayer = "";
                item.ShowStyl = "";
                item.Status = "";
                item.FinishTime = "";
                item.RankOrigin = "";
                item.RankIsStable = -1;
            }
        }

        /// <summary>
        /// Same steps as TaskStartByThread, but it marks the run as a re-adjust run, logs through
        /// TaskRecordingMgr, skips the timer status and queues only _reAdjustWordsInfo.
        /// </summary>
        private void ReAdjustPriceStartByThread()
        {
            mPrepareQue.Clear();
            mWaitQue.Clear();
            mCheckPosQue.Clear();
            mPostBidQue.Clear();
            mFinishQue.Clear();
            LoadForbid();
            // The forbidden-word switch comes from mTaskConfig, not from the config chosen in the
            // dialog.
            mPrepareQue.SetFobidWordConfig(mTaskForbidWords, mTaskConfig.EnableForbidWord);

            mTaskInfo.InitInfo();
            UpdateTaskInfoWhenReAdjustTaskStart();
            _bIsReAdjustTask = true;
            mTaskStatus.Status = TASK_STATUS.TS_RUNNING;
            string strstr = string.Format("{0}   开始任务", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            Telsavia.DataSource.TaskRecordingMgr.GetInstance().UpdateRecordInfo(strAccountName, strTaskName, strstr);
            TaskInfoStart();

            // As in the normal worker, TS_STOP here means a stop arrived after the running status
            // was set.
            if (mTaskStatus.Status == TASK_STATUS.TS_STOP)
            {
                mTaskInfo.FinishNum = mTaskInfo.TotalNum;
                TaskFinish();
                return;
            }
            
            mPrepareQue.CopyAllToQueFromList(_reAdjustWordsInfo, iTaskType, _micAdjustMode);
            mPrepareQue.PostToRenewPool(iPostNumPer);

        }

        /// <summary>
        /// Only begin time, total and type label are set; the loop fields keep the values from
        /// InitInfo.
        /// </summary>
        private void UpdateTaskInfoWhenReAdjustTaskStart()
        {
            mTaskInfo.BeginTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            mTaskInfo.TotalNum = _reAdjustWordsInfo.Count;
            mTaskInfo.TaskType = "重新调价";
        }

        public bool IsReAdjustTask()
        {
            return _bIsReAdjustTask;
        }

        #region 定时调价功能
        /*定时调价*/
        //参数
        private TimerAdjustTask m_TimeAdjustTask;
        /// <summary>
        /// True only while StartByTimer's call to Start runs, which makes Start skip the dialogs,
        /// the disabled pass and the timer setup.
        /// </summary>
        bool m_bStartByTimer = false;
        /// <summary>
        /// Set by a manual Start from UsingTimer; Pause, Resume and TaskFinish consult the timer
        /// only while it is true.
        /// </summary>
        bool m_bUsingTimer = false;
        /// <summary>
        /// Builds the timer from this task's timing option and registers this object as its
        /// callback.
        /// </summary>
        private void InitTimer()
        {
            KES_TIMING_OPT pOpt = TimeOptMgr.GetInstance().GetTimeOptByAccTask(strAccountName, strTaskName);
            m_TimeAdjustTask = new TimerAdjustTask(pOpt);
            m_TimeAdjustTask.SetCallBack(this);
        }

        /// <summary>
        /// Returns false without starting while another Start is in progress. Otherwise it returns
        /// true, even if Start returned early on one of its gates.
        /// </summary>
        public bool StartByTimer()
        {
            if (m_bStarting)
            {
                return false;
            }
            Console.WriteLine("*************StartByTimer***********");
            m_bStartByTimer = true;
            Start();
            m_bStartByTimer = false;
            return true;
        }
        /// <summary>
        /// Raises the pause or start event for the two known strings and ignores others; no worker
        /// is touched.
        /// </summary>
        public void TimerNotify(string strNotify)
        {
            if (strNotify == "Pause")
            {
                TaskPauseEventArgs e = new TaskPauseEventArgs(strAccountName, strTaskName);
                OnTaskPause(e);
            }
            else if (strNotify == "Resume")
            {
                TaskStartEventArgs e = new TaskStartEventArgs(strAccountName, strTaskName);
                OnTaskStart(e);
            }
        }

        /// <summary>
        /// Passes the request to the timer, which fills iDone.
        /// </summary>
        public void GetAujustTimes(ref int iDone)
        {
            m_TimeAdjustTask.GetAujustTimes(ref iDone);
        }

        #endregion

        #region KES0.6.5优化，停止任务后卸载相关模块及数据源


        /// <summary>
        /// Stops the timer if InitTimer has created one; no other module is touched.
        /// </summary>
        public void RemoveTask()
        {
            
            if  ( m_TimeAdjustTask != null)
            {
                m_TimeAdjustTask.Stop();
            }
           
        }
        #endregion
    }
}
