/*
 * Routes UI commands to the selected task and connects tasks to the UI notification receivers. One
 * shared instance holds the selected task, a statistics callback and a list of UIArgsAcceptor
 * objects. SelectTask sets the selected task; start, stop, pause, resume, ForcedStop,
 * PostQueryRankTask and ReAdjustTaskStart forward to it and do nothing when no task is selected.
 * AllocNewTask and LoadTask register a task's options, create it through AdjustTaskMgr and bind
 * the acceptors to it, while DeleteTask clears the task's data from each store that holds it.
 * Batch operations run as a separate BatchTask built from the selected task's names.
 */
using CommonUtility;
using DataType;
using System.Collections.Generic;
using DbMgr;
using Telsavia.DataSource;
using Telsavia.ParamSetting;
using Telsavia.AdjustColumnManage;
using Telsavia.UIManage;
using CallBackManager;
using Telsavia.Imp;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace Telsavia
{
    /*************************************************************************/
    /* 任务调度类(类Singleton)
     * 
     *  1）消息处理中心，将控件消息转换成任务调度
     *  2）将界面通知注册到当前任务
     ************************************************************************/

    class TaskAllocator
    {
        private TaskAllocator()
        {

        }

        /// <summary>
        /// Double-checked locking: the inner null test stops a thread that waited on the lock from
        /// creating a second instance.
        /// </summary>
        public static TaskAllocator GetInstance()
        {
            // 如果类的实例不存在则创建，否则直接返回
            if (instance == null)
            {
                lock (_lock)
                {
                    if (instance == null)
                        instance = new TaskAllocator();
                }
            }

            return instance;
        }

        //关键词任务统计信息
        public void RegTaskStatisticalInfoCallBack(ITaskStatisticalInfoCallBack p)
        {
            // Only one callback is kept, and a new one replaces the old. A task receives it only
            // when start or ReAdjustTaskStart registers it on that task.
            mTaskStatisticalInfoCallBack = p;
        }
        
        //任务执行中
        public TaskBase _CurrentTask
        {
            get { return mCurrentTask; }
        }
        //任务等待中
        public TaskBase _LastTask
        {
            get { return mLastTask; }
        }

        //手动排词
        public void PostQueryRankTask(REPORT_ENTITY_T Wordinfo)
        {
            // With no selected task, the manual rank query is dropped without notice.
            if (mCurrentTask != null)
            {
                mCurrentTask.PostQueryRankTask(Wordinfo);
            }
        }

        public void start(TaskType taskType, int micAdjustMode = 0)
        {
            // The type, adjust mode and callback are written onto the task before Start, so the
            // same task can start in a different mode each time. With no selection, the user gets
            // a message box instead.
            if (mCurrentTask != null)
            {
                mCurrentTask.TaskType = taskType;
                mCurrentTask.MicAdjustMode = micAdjustMode;
                mCurrentTask.RegTaskInfoCallBack(mTaskStatisticalInfoCallBack);
                mCurrentTask.Start();
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("请选择需要开始的任务！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Requires a selected task, because the batch takes its account and task names from it.
        /// Each call builds a new BatchTask, which is not stored as the current task.
        /// </summary>
        public void startBatch(BATCH_MOD_T t)
        {
            BatchTask batchTask = new BatchTask();

            batchTask.AccountName = this._CurrentTask.AccountName;
            batchTask.TaskName = this._CurrentTask.TaskName;
            batchTask.BatchType = t.type;
            // Maps each BATCHTYPE to its TaskType; for example, CHGBID becomes BatchSameBidTask. A
            // type not listed leaves TaskType as BatchTask set it.
            switch (t.type)
            {
                case DataType.BATCHTYPE.BATCH_QUERYRANK:
                    batchTask.TaskType = DataType.TaskType.BatchQueryRank;
                    break;
                case DataType.BATCHTYPE.BATCH_INIT:
                    batchTask.TaskType = DataType.TaskType.BatchInit;
                    break;
                case DataType.BATCHTYPE.BATCH_PROMOTION:
                    batchTask.TaskType = DataType.TaskType.BatchPromotion;
                    break;
                case DataType.BATCHTYPE.BATCH_DOWN:
                    batchTask.TaskType = DataType.TaskType.BatchDown;
                    break;
                case DataType.BATCHTYPE.CHGBID:
                    batchTask.TaskType = DataType.TaskType.BatchSameBidTask;
                    break;
                case DataType.BATCHTYPE.CHGMATCH:
                    batchTask.TaskType = DataType.TaskType.BatchMatchTask;
                    break;
                case DataType.BATCHTYPE.CHGSTOP:
                    batchTask.TaskType = DataType.TaskType.BatchPauseTask;
                    break;
                case DataType.BATCHTYPE.CHGDIFBID:
                    batchTask.TaskType = DataType.TaskType.BatchDifBidTask;
                    break;
            }
            //任务选词可能已改变了
            batchTask.SetWordList(t);
            // InitTask and Start run only after the word list from t has been set, since the
            // chosen words can differ from the task's own list.
            batchTask.InitTask();
            batchTask.Start();

        }

        public void ReAdjustTaskStart(List<REPORT_ENTITY_T> wordsInfo)
        {
            if (mCurrentTask != null)
            {
                // The callback is registered again before re-pricing, so statistics from this run
                // reach the current callback even if the task was never started.
                mCurrentTask.RegTaskInfoCallBack(mTaskStatisticalInfoCallBack);
                mCurrentTask.ReAdjustPriceWhenTaskIsInitOrStop(wordsInfo);
            }
        }

        /// <summary>
        /// stop, ForcedStop, pause and resume each forward to the selected task and do nothing
        /// without one.
        /// </summary>
        public void stop()
        {
            if (mCurrentTask != null)
            {
                mCurrentTask.Stop();
            }
        }

        public void ForcedStop()
        {
            if (mCurrentTask != null)
            {
                mCurrentTask.ForcedStop();
            }
        }

        public void pause()
        {
            if (mCurrentTask != null)
            {
                mCurrentTask.Pause();
            }
        }

        public void resume()
        {
            if (mCurrentTask != null)
            {
                mCurrentTask.Resume();
            }
        }

        /*************************************************************************/
        /* 中文意思: 分配新的任务
         * 
         * 中文原理：添加任务参数和定时参数，生成任务类并初始化，注册界面通知
         ************************************************************************/
        public void AllocNewTask(string strAccount, string strTaskName, KES_TSKCONFIG_OPT sTaskConfig, KES_TIMING_OPT sOpt)
        {
            //3.1导入任务参数列表(不导入进度，WordsEntryMgr)
            TaskOptMgr.GetInstance().AddTaskConfig(strAccount, strTaskName, sTaskConfig);

            // Task config and timing options are stored before the task object is created, under
            // the same account and task names that AddNewTask receives.
            TimeOptMgr.GetInstance().AddTaskTimeOpt(strAccount, strTaskName, sOpt);


            //3.2生成该任务类
            TaskBase pAllocator = AdjustTaskMgr.GetInstance().AddNewTask(strAccount, strTaskName);

            //设置
            if (pAllocator != null)
            {
                // The task gets the same config object that TaskOptMgr stored.
                pAllocator.TaskConfig = sTaskConfig;
            }
            pAllocator.InitTask();

            // Binds each acceptor currently in mAcceptors with RegMutiEvent. Acceptors added later
            // through AddUIArgAcceptor are not bound to this task.
            RegUIArgAcceptors(pAllocator);
        }

        /* 以下是任务的编辑模式，删除，加载 */
        public void LoadTask(string strAccount, string strTaskName, KES_TSKCONFIG_OPT sTaskConfig, KES_TIMING_OPT sOpt)
        {
            //1.1生成该任务类
            AllocNewTask(strAccount, strTaskName, sTaskConfig, sOpt);

            //1.2从数据中得到关键词信息
            List<REPORT_ENTITY_T> mwordList = DBManager.GetInstance().GetSpecifyTaskWordInfos(strAccount, sTaskConfig.Id);
            // After AllocNewTask, the task's word source gets the list read from the database by
            // the config Id, which replaces its mList.
            WordsEntrySouce d = WordsEntryMgr.GetInstance().GetWordsEntrySouce(strAccount, strTaskName);
            d.mList = mwordList;
        }

        /// <summary>
        /// 删除一个任务，删除的内容包括：
        /// 1、任务的界面数据，包括关键词信息表、各种类型的统计信息表
        /// 2、数据库中任务的关键词信息表
        /// 3、任务参数表及对应的数据库数据
        /// 4、任务运行的状态表
        /// 5、任务的日志信息
        ///  任务的定向群网信息,任务手动录入的禁用词文本文档文件
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="taskName"></param>
        public void DeleteTask(string userName, string taskName)
        {
            //1、任务的界面数据
            WordsEntryMgr.GetInstance().DeleteSpecifyTaskWordsEntrySource(userName, taskName);
            //2、数据库中任务的关键词信息表
            KES_TSKCONFIG_OPT opt = TaskOptMgr.GetInstance().GetTaskConfig(userName, taskName);
            // The config is read before DeleteSpecifyTaskOption removes it, because its Id
            // identifies the database table to drop. With no config, the table step is skipped.
            if (opt != null)
            {
                DBManager.GetInstance().DeleteSpecifyTaskInfoTable(userName, opt.Id);
            }
            //3、任务参数表以及对应的数据库表数据
            TaskOptMgr.GetInstance().DeleteSpecifyTaskOption(userName, taskName);
            //4、任务运行状态表
            TaskStatusMgr.GetInstance().DeleteSpecifyTaskStatus(userName, taskName);
            //5、任务日志信息表
            TaskInfoMgr.GetInstance().DeleteSpecifyTaskInfo(userName, taskName);
            //删除任务的统计信息列表，任务类从任务管理器中删除
            TaskBase pTask = AdjustTaskMgr.GetInstance().GetTask(userName, taskName);
            // The task is fetched and DelTask is called before AdjustTaskMgr drops it from its
            // registry.
            pTask.DelTask();
            //删除指定用户的指定任务
            AdjustTaskMgr.GetInstance().DeleteSpecifyTask(userName, taskName);
            //任务参数记录表删除指定的用户任务
            ParamSettingManager.Manager.DeleteSpecifyUserTaskParamInfo(userName, taskName);
            //任务调整列表信息
            XtraAdjustColumnManager.Manager.DeleteSpecifyTaskGridFormat(userName, taskName);
            //统计列表的调整信息
            UIManager.Manager.DeleteStatisticalFormSpecifyData(userName, taskName);
            //任务定向群网禁用词信息表
            TaskForbidWordsMgr.GetInstance().DeleteSpecifyTaskForbidWordsInfo(userName, taskName);
            //删除任务的手动录入的屏蔽词表
            MoveChooseWord.DeleteSpecifyTaskForbidwordsFile(userName, taskName);
            //删除任务的打印日志
            TaskRecordingMgr.GetInstance().DeleteRecordInfo(userName, taskName);
            //删除任务定时操作信息
            TimeOptMgr.GetInstance().DeleteTimeOpt(userName, taskName, true);

            //任务日志回调接口，删除一个任务；
            CallBackManage.GetInstance().DeleteTaskInRecordCallBack(userName, taskName);
            UnRegUIArgAcceptors(mCurrentTask);

        }

        /***************以下是UI系统的任务通知信息中心*******************/
        public void SelectTask(string strAccount, string strTaskName)
        {
            // The previous selection is not unregistered here; UnSelectTask does that. If no task
            // exists under these names, the selection becomes null.
            mCurrentTask = AdjustTaskMgr.GetInstance().GetTask(strAccount, strTaskName);
            if (mCurrentTask != null)
            {//注册映射，反映任务状态
                RegUIArgAcceptor(mCurrentTask);

                //调整列排序信息
                mCurrentTask.Selected();
            }
        }
        public void UnSelectTask(string strAccount, string strTaskName)
        {
            // Clears the selection whichever names are passed, then removes the single-event
            // registration of the named task.
            mCurrentTask = null;

            TaskBase paTask = AdjustTaskMgr.GetInstance().GetTask(strAccount, strTaskName);
            if (paTask != null)
            {
                UnRegUIArgAcceptor(paTask);
            }
        }
        public void AddUIArgAcceptor(UIArgsAcceptor pUIAccept)
        {
            mAcceptors.Add(pUIAccept);
        }

        /// <summary>
        /// The single-event pair (RegEvent/UnRegEvent) follows selection, while the multi-event
        /// pair (RegMutiEvent/UnRegMutiEvent) follows task creation and deletion.
        /// </summary>
        public void RegUIArgAcceptor(TaskNotifyUIMgrBase pUINotify)
        {
            foreach (UIArgsAcceptor UIArgsAccept in mAcceptors)
            {
                UIArgsAccept.RegEvent(pUINotify);
            }
        }
        public void UnRegUIArgAcceptor(TaskNotifyUIMgrBase pUINotify)
        {
            foreach (UIArgsAcceptor UIArgsAccept in mAcceptors)
            {
                UIArgsAccept.UnRegEvent(pUINotify);
            }
        }

        public void RegUIArgAcceptors(TaskNotifyUIMgrBase pUINotify)
        {
            foreach (UIArgsAcceptor paccent in mAcceptors)
            {
                paccent.RegMutiEvent(pUINotify);
            }
        }
        public void UnRegUIArgAcceptors(TaskNotifyUIMgrBase pUINotify)
        {
            foreach (UIArgsAcceptor paccent in mAcceptors)
            {
                paccent.UnRegMutiEvent(pUINotify);
            }
        }

        public TaskBase GetCurrentTask()
        {
            return mCurrentTask;
        }

        /// <summary> 定义TaskAllocator的私有成员 </summary>
        private static TaskAllocator instance = new TaskAllocator();
        private static object _lock = new object();

        private ITaskStatisticalInfoCallBack mTaskStatisticalInfoCallBack;

        private TaskBase mCurrentTask; //任务执行中
        private TaskBase mLastTask;//任务等待中

        /// <summary>
        /// The receivers that tasks are bound to; they are registered and unregistered in the order
        /// they were added.
        /// </summary>
        private List<UIArgsAcceptor> mAcceptors = new List<UIArgsAcceptor>();
    }
}
