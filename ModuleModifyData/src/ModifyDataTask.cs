/*
 * Runs a batch keyword-modification job as a fixed number of worker objects sharing one
 * thread-pool work group, plus a process-wide manager that creates and tracks such jobs.
 * ModifyDataMgr.AddTask builds a ModifyDataTask, gives it a work group drawn from the single
 * SmartThreadPool and calls Init to create the workers. The caller then supplies the queue,
 * callback, account, type and time limit before StartTask, which copies them into every worker and
 * queues each one on the group. ForbideStopTask flags workers to stop and cancels the group.
 * CountDealWord tallies workers that report back, and the callback hears of the stop once every
 * worker has done so.
 */
using System;
using System.Collections.Generic;
using HttpUtil;
using DataType;
using System.Web;
using System.Web.Script.Serialization;
using CJsonLibrary;
using CommonUtility;
using CommonUtility.BasicQueueManage;
using CommonUtility.BusinessInterface;
using ObroTra;

namespace ModuleModifyData
{
    //修改任务
    public class ModifyDataTask
    {
        /// <summary>
        /// Assigned by ModifyDataMgr.AddTask; while it is null, StartTask and PostWortItemToPool
        /// queue nothing and ForbideStopTask skips the cancel.
        /// </summary>
        public SmartThreadPool.IWorkItemsGroup m_workItemGroup = null;

        private int iThreadNum = 5;
        private string strAccount = "";
        private string strTaskName = "";
        public SingleAccount mAccount = null;
        private BasicQueue mPostBidQue;
        private DataType.BATCHTYPE mType;
        private IPostBidCallBack mBidCB;
        public InterfaceType _iType = InterfaceType.OLD;
        private List<ModifyDataTaskThread> mTaskThreadItems;
        private TimeLimit _TimeLimit;                            //时间控制

        /// <summary>
        /// Lock object that serialises CountDealWord, which several pool threads may call at once.
        /// </summary>
        private object obj = new object();
        private ITaskCallBack m_pAjustTask = null;       //关键词操作返回指针
        /// <summary>
        /// Set only by ForbideStopTask and cleared by StartTask, so a stop notice can follow only a
        /// forced stop made during the current run.
        /// </summary>
        private bool m_bClickForbideStop = false;       //关键词
        /// <summary>
        /// Workers counted by CountDealWord since the last StartTask; the notice fires when this
        /// equals iThreadNum.
        /// </summary>
        private int m_CountThreadNum = 0;

        public int ThreadNum { get { return iThreadNum; } set { iThreadNum = value; } }
        public string Account { get { return strAccount; } set { strAccount = value; } }
        public string TaskName { get { return strTaskName; } set { strTaskName = value; } }

        //初始化竞价队列
        public void SetBidQue(BasicQueue PostBidQue)
        {
            mPostBidQue = PostBidQue;
        }

        //初始化竞价回调
        public void SetCB(IPostBidCallBack PostBidCB)
        {
            mBidCB = PostBidCB;
        }

        //设置时间限制
        public void SetLimit(TimeLimit timelimit)
        {
            _TimeLimit = timelimit;
        }

        //注册关键词添加回调
        public void RegisterTaskCallBack(ITaskCallBack pCallBack)
        {
            m_pAjustTask = pCallBack;
        }

        //初始化任务
        public void Init()
        {
            // ThreadNum, Account and _iType are copied into each worker here, so they must be set
            // before Init; later changes do not reach workers already built.
            mTaskThreadItems = new List<ModifyDataTaskThread>();
            for (int i = 0; i < iThreadNum; ++i)
            {
                ModifyDataTaskThread thread = new ModifyDataTaskThread();      //实例化具体的线程
                thread._iType = this._iType;
                thread.strAccount = strAccount;
                thread.RegisterToDealLogin();                               //注册账户
                thread.SetFatherPtr(this);
                mTaskThreadItems.Add(thread);
            }
        }

        //清除注册
        public void UnRegLogin()
        {
            // Walks iThreadNum entries, so it relies on ThreadNum keeping the value it had when
            // Init built the list.
            for (var i = 0; i < iThreadNum; i++)
            {
                var task = mTaskThreadItems[i];
                if (task != null)
                    task.UnRegLogin();
            }
        }

        //初始化操作类型
        public void SetType(DataType.BATCHTYPE Type)
        {
            mType = Type;
        }

        //启动任务
        public void StartTask()
        {
            // Without a work group no worker is queued, though the stop flag and counter are still
            // reset below.
            if (m_workItemGroup != null)
            {
                for (int i = 0; i < mTaskThreadItems.Count; ++i)
                {
                    //初始化任务信息
                    mTaskThreadItems[i].Type = mType;
                    // Fields are copied into each worker at start, so the Set* calls and mAccount
                    // must be made before StartTask to take effect in this run.
                    mTaskThreadItems[i].SetBidQue(mPostBidQue);
                    mTaskThreadItems[i].mAccount = mAccount;
                    mTaskThreadItems[i].SetCB(mBidCB);
                    mTaskThreadItems[i].bRuning = true;
                    mTaskThreadItems[i].SetLimit(_TimeLimit);

                    PostWortItemToPool(mTaskThreadItems[i]);               //添加线程执行任务
                }
            }

            m_bClickForbideStop = false;
            m_CountThreadNum = 0;
        }

        //暂停任务
        public void StopTask()
        {
            for (int i = 0; i < mTaskThreadItems.Count; ++i)
                mTaskThreadItems[i].bRuning = false;
        }
        /**
         * 功能描述： 停止操作
         */
        public void ForbideStopTask()
        {
            // Set before the workers are flagged and the group is cancelled, so any worker that
            // reports through CountDealWord afterwards is counted toward the stop notice.
            m_bClickForbideStop = true;

            //暂停任务
            for (int i = 0; i < mTaskThreadItems.Count; ++i)
                mTaskThreadItems[i].bRuning = false;

            // Cancels the group's work items; passing true also asks the pool to abort items that
            // are already running.
            if (m_workItemGroup != null)
                m_workItemGroup.Cancel(true);
        }

        //统计线程处理数量
        /**
         * 功能描述： 统计线程处理数量
         */
        public void CountDealWord()
        {
            lock (obj)
            {
                m_CountThreadNum++;
                //任务结束统计
                if (m_CountThreadNum == iThreadNum && m_bClickForbideStop == true && m_pAjustTask != null)
                {
                    m_pAjustTask.ForbideStopNotify(DataType.TASK_MODULE.TASK_MODULE_MODIFYDATA);
                }
            }
        }

        //线程池的启动任务
        /**
         * 功能描述：线程池
         */
        public void PostWortItemToPool(ModifyDataTaskThread thread)
        {
            if (m_workItemGroup != null)
            {
                SmartThreadPool.WorkItemCallback func1 = new SmartThreadPool.WorkItemCallback(thread.ThreadPoolCallback);
                // Each worker runs ThreadPoolCallback with no state object, and
                // DoThreadExecuteWork runs after it on every outcome, including cancellation,
                // because of CallToPostExecute.Always.
                m_workItemGroup.QueueWorkItem(func1, null, thread.DoThreadExecuteWork, SmartThreadPool.CallToPostExecute.Always);
            }
        }
        
        
    }

    public class ModifyDataMgr
    {
        /// <summary>
        /// Double-checked lazy singleton: volatile, together with publishing the manager only after
        /// Init, means other threads never see a half-built instance.
        /// </summary>
        private static volatile ModifyDataMgr instance = null;
        private static object _lock = new Object();          //同步锁

        private List<ModifyDataTask> mTasks;                //修改任务队列
        private ModifyDataTaskAllocator mTaskAllocator;     //修改任务分配器
        private SmartThreadPool.SmartThreadPool mSmartThreadPool = null;       //线程池

        public static ModifyDataMgr GetInstance()
        {
            if (instance == null)
            {
                lock (_lock)
                {
                    if (instance == null)
                    {
                        ModifyDataMgr mgr = new ModifyDataMgr();
                        mgr.Init();
                        instance = mgr;
                    }
                }
            }
            return instance;
        }

        public void Init()
        {
            mTaskAllocator = new ModifyDataTaskAllocator();
            mTasks = new List<ModifyDataTask>();
            // All tasks share this one pool; each task is limited further by the concurrency of
            // its own work group.
            CreateThreadPool(20, 1500);
        }

        private Int32 CreateThreadPool(int IdleTimeout, int MaxThreadNum)
        {
            Int32 id = 0;
            SmartThreadPool.STPStartInfo startInfo = new SmartThreadPool.STPStartInfo();
            // State objects are disposed after use, and post-execute callbacks run whatever the
            // outcome; each task repeats the latter when it queues work.
            startInfo.DisposeOfStateObjects = true;
            startInfo.CallToPostExecute = SmartThreadPool.CallToPostExecute.Always;
            startInfo.ThreadPriority = System.Threading.ThreadPriority.Normal;
            startInfo.UseCallerCallContext = true;
            startInfo.MaxWorkerThreads = MaxThreadNum;                //设置最大并发个数
            startInfo.IdleTimeout = IdleTimeout;                      //等待空闲时间         

            mSmartThreadPool = new SmartThreadPool.SmartThreadPool(startInfo);
            return id;
        }
        //对任务进行管理，包括任务进入，任务退出
        public ModifyDataTask AddTask(string strAccount, string strTaskName, int iThread, bool bTemp)
        {
            ModifyDataTask task = new ModifyDataTask();
            task.Account = strAccount;
            task.TaskName = strTaskName;
            task.ThreadNum = iThread;

            //添加线程池
            task.m_workItemGroup = mSmartThreadPool.CreateWorkItemsGroup(iThread);
            task.Init();

            // A temporary task is returned but not tracked, so DelTask can never find or
            // unregister it.
            if (false == bTemp)
                mTasks.Add(task);               //添加任务的修改队列

            return task;
        }

        public void DelTask(string strAccount, string strTaskName)
        {
            for (int i = 0; i < mTasks.Count; ++i)
            {
                // Removes only the first task matching both account and task name; if no task
                // matches, nothing happens.
                if (mTasks[i] != null &&
                    mTasks[i].Account == strAccount &&
                    mTasks[i].TaskName == strTaskName)
                {
                    mTasks[i].UnRegLogin();         //销毁账户
                    mTasks.RemoveAt(i);             //任务修改队列不进行删除，资源回收站进行回收
                    return;
                }
            }
        }

        public void StopPool()
        {
            // Shuts down the pool shared by every task, ending their work groups with it.
            if (mSmartThreadPool != null)
                mSmartThreadPool.Shutdown();
        }
    }
}
