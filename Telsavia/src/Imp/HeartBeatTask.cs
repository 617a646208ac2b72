/*
 * Runs periodic background work for the accounts held by AccountsMgr. A five-minute timer queues
 * one work item per account whose sync status is set, on a two-thread pool group. Each work item
 * calls fetchFengchaoNirvana, reloads the account's state text and raises OnTaskHeartBeat with the
 * account. A one-minute timer calls NetCookieParam.GenerateNewBaiduID. RegisterParent must be
 * called before ticks do any work, and Start must run first so the pool, the group and _TimeLimit
 * exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Timers;
using System.Threading;
using System.Net;
using System.IO;
using Synchronous;
using Telsavia.DataSource;
using HttpUtil;
using SmartThreadPool;
using CommonUtility;

namespace Telsavia.Imp
{
    public class HeartBeatTask:TaskNotifyUIMgrBase
    {
        /// <summary>
        /// Counts one-minute ticks of mTimer1; it goes back to 0 when it reaches 15.
        /// </summary>
        private int iIndex = 0;
        private System.Timers.Timer mTimer;
        private System.Timers.Timer mTimer1;
        /// <summary>
        /// Shared by every queued work item and refreshed on each five-minute tick before any item
        /// is queued.
        /// </summary>
        private TimeLimit _TimeLimit;
        private IWorkItemsGroup m_workItemGroup;
        private SmartThreadPool.SmartThreadPool _SmartThreadPool;
        private UIArgsAcceptor _Acceptor;

        /// <summary>
        /// instance is already created by its field initializer, so the locked branch runs only
        /// while instance is null.
        /// </summary>
        public static HeartBeatTask GetInstance()
        {
            if (instance == null)//如果对象为空
            {
                lock (m_lock)
                {
                    instance = new HeartBeatTask();
                }
            }
            return instance;
        }

        #region private method

        private SmartThreadPool.SmartThreadPool CreateTreadPool(int MaxWorkerThreads,
            ThreadPriority PriorityType)
        {
            // Worker threads use the given priority and the caller's call context, and
            // post-execute callbacks always run.
            STPStartInfo stp = new STPStartInfo();
            stp.DisposeOfStateObjects = true;
            stp.CallToPostExecute = CallToPostExecute.Always;
            stp.ThreadPriority = PriorityType;
            stp.UseCallerCallContext = true;

            stp.MaxWorkerThreads = MaxWorkerThreads;
            stp.IdleTimeout = 20;
            // The pool is kept in _SmartThreadPool as well as returned, so StopHeartBeatTask can
            // shut it down.
            _SmartThreadPool = new SmartThreadPool.SmartThreadPool(stp);
            return _SmartThreadPool;
        }

        #endregion

        

        #region 对外接口

        public void RegisterParent(UIArgsAcceptor Acceptor)
        {
            _Acceptor = Acceptor;
            // TimeOut does nothing until _Acceptor is set here, so heartbeats begin only after
            // registration.
            Acceptor.RegEvent((TaskNotifyUIMgrBase)this);
        }

        public void Start()
        {
            _TimeLimit = new TimeLimit();
            _SmartThreadPool = CreateTreadPool(2, ThreadPriority.Normal);
            // The group's concurrency of 2 means at most two accounts are loaded at the same time.
            m_workItemGroup = _SmartThreadPool.CreateWorkItemsGroup(2);

            // The old timer is stopped before it is replaced, so calling Start again does not
            // leave two timers firing TimeOut.
            if (mTimer != null)
            {
                mTimer.Stop();
                mTimer.Enabled = false;
            }
            // 5 * 60 * 1000 = 300000 ms, so TimeOut fires every five minutes and repeats because
            // AutoReset is true.
            mTimer = new System.Timers.Timer(5 * 60 * 1000);

            mTimer.Elapsed += new ElapsedEventHandler(TimeOut);

            mTimer.AutoReset = true;
            mTimer.Enabled = true;

            if (mTimer1 != null)
            {
                mTimer1.Stop();
                mTimer1.Enabled = false;
            }
            // 1 * 60 * 1000 = 60000 ms, so TimeOut1 fires every minute.
            mTimer1 = new System.Timers.Timer(1 * 60 * 1000);

            mTimer1.Elapsed += new ElapsedEventHandler(TimeOut1);

            mTimer1.AutoReset = true;
            mTimer1.Enabled = true;
        }

        /// <summary>
        /// Only the timers are halted; the thread pool keeps running until StopHeartBeatTask shuts
        /// it down.
        /// </summary>
        public void Stop()
        {
            if (mTimer != null)
            {
                mTimer.Stop();
                mTimer.Enabled = false;
            }

            if (mTimer1 != null)
            {
                mTimer1.Stop();
                mTimer1.Enabled = false;
            }
        }

        public void StopHeartBeatTask()
        {
            if (_SmartThreadPool != null)
            {
                _SmartThreadPool.Shutdown();
                _SmartThreadPool = null;
            }
        }

        private void TimeOut(object source, ElapsedEventArgs e)
        {
            if (_Acceptor == null)
            {
                return;
            }

            // Limits are refreshed once per tick, before any work item can use them.
            _TimeLimit.UpdateLimitParam();

            List<SingleAccount> AccList = AccountsMgr.GetInstance().GetAccList();

            foreach (var Acc in AccList)
            {
                // LoadAccInfoCallback clears this flag while it works, so an account still loading
                // from an earlier tick is not queued again.
                if (Acc.GetSynStatus())
                {
                    WorkItemCallback wi = new WorkItemCallback(LoadAccInfoCallback);
                    m_workItemGroup.QueueWorkItem(wi, Acc);
                }
            }
        }

        private void TimeOut1(object source, ElapsedEventArgs e)
        {
            iIndex++;
            // Ticks 1 to 14 pass false and tick 15 passes true and resets the counter, so true is
            // sent once every fifteen minutes.
            if (iIndex == 15)
            {
                NetCookieParam.GenerateNewBaiduID(true);
                iIndex = 0;
                return;
            }

            NetCookieParam.GenerateNewBaiduID(false);
        }

        private object LoadAccInfoCallback(object obj)
        {
            SingleAccount Acc = obj as SingleAccount;

            // Clearing the flag first keeps TimeOut from queuing this account while the two retry
            // loops below run.
            Acc.SetSynStatus(false);

            fetchFengchaoNirvana(Acc);

            SynAccInfo(Acc);

            // The flag is restored only after both loops have returned, and the event is raised
            // after the new state is stored.
            Acc.SetSynStatus(true);

            TaskUpdateAccInfoEventArgs ev = new TaskUpdateAccInfoEventArgs(Acc);
            OnTaskHeartBeat(ev);

            return null;
        }

        /// <summary>
        /// Retries until an attempt ends without an exception and with a return other than 0. A
        /// return of 0 calls MustOnlineMainAcc and tries again after 200 ms. Exceptions are written
        /// to the console and also retried after 200 ms.
        /// </summary>
        private void fetchFengchaoNirvana(SingleAccount Acc)
        {
            HttpWebResponse response0 = null;
            StreamReader sRead = null;
            while (true)
            {
                try
                {
                    int iRet = -1;
                    iRet = BaiduInterface.fetchFengchaoNirvana(Acc, _TimeLimit, ref response0);

                    if (iRet == 0)
                    {
                        LoginDeal.DealLogin.GetInstance().MustOnlineMainAcc(Acc, 1);
                        Thread.Sleep(200);
                        continue;
                    }

                    sRead = new StreamReader(response0.GetResponseStream(), Encoding.UTF8);
                    //获取服务器返回的流
                    StringBuilder sbText = new StringBuilder("");

                    // Lines are appended with no separator between them.
                    while (sRead.Peek() >= 0)
                    {
                        sbText.Append(sRead.ReadLine());
                    }

                    string strText = sbText.ToString();
                }
                catch (System.Net.WebException we)
                {
                    Console.WriteLine(we.ToString());
                    Thread.Sleep(200);
                    continue;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                    Thread.Sleep(200);
                    continue;
                }
                finally
                {
                    // The finally block also runs on continue, so the reader and the response are
                    // closed before each retry.
                    if (sRead != null)
                    {
                        sRead.Close();
                        sRead = null;
                    }
                    if (response0 != null)
                    {
                        response0.Close();
                        response0 = null;
                    }
                }
                break;
            }
        }

        /// <summary>
        /// A return of 1 means success and the text is parsed by CommMethod.getAccStateInfo. A
        /// return of 0 re-logs the account and retries. Any other return stores the fixed failure
        /// text. Exceptions are retried after 200 ms.
        /// </summary>
        private void SynAccInfo(SingleAccount Acc)
        {
            string strAccStateInfo = "";
            string strAccSateInfoReal = "";

            int iRet = -1;
            while (true)
            {
                try
                {
                    iRet = LoadAccountInfo.HttpLoadAccountStateInfo(Acc, _TimeLimit, ref strAccStateInfo);
                    if (1 != iRet) //如果失败，继续
                    {
                        if (0 == iRet)
                        {
                            LoginDeal.DealLogin.GetInstance().MustOnlineMainAcc(Acc, 1);
                            Thread.Sleep(200);
                            continue;
                        }
                        strAccSateInfoReal = "状态加载失败";
                        break;
                    }

                    strAccSateInfoReal = CommMethod.getAccStateInfo(strAccStateInfo);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                    Thread.Sleep(200);
                    continue;
                }
                break;
            }

            // The account's state is set every time the loop exits, with either the parsed text or
            // the failure text.
            Acc.SetAccState(strAccSateInfoReal);
        }

        /// <summary>
        /// Returns false if any account still has an active task. The scan visits every account and
        /// does not stop early, and an empty task map gives true.
        /// </summary>
        internal bool CheckTaskFinishedAll()
        {
            bool bFinishedAll = true;
            IDictionary<string, AdjustTasksByAccount> AllTask = AdjustTaskMgr.GetInstance().GetAllTask();
            foreach (var v in AllTask)
            {
                IDictionary<string, TaskBase> Tasks = v.Value.GetTasks();
                if (CheckAccHasTaskActive(Tasks))
                {//表示没有完成
                    bFinishedAll = false;
                }
            }

            return bFinishedAll;
        }

        /// <summary>
        /// Null entries are skipped. Only the WAITING, GETQULIFIED, ADJUSTING and COMMITADJUSTING
        /// statuses count as active, and an empty dictionary gives false.
        /// </summary>
        private bool CheckAccHasTaskActive(IDictionary<string, TaskBase> Tasks)
        {
            bool bHasActive = false;

            foreach (var v in Tasks)
            {
                TaskBase Task = v.Value;
                if (Task == null)
                {
                    continue;
                }

                DataType.TASK_STATUS s = Task.TaskStatus.Status;
                if (DataType.TASK_STATUS.WAITING == s ||
                    DataType.TASK_STATUS.GETQULIFIED == s ||
                    DataType.TASK_STATUS.ADJUSTING == s ||
                    DataType.TASK_STATUS.COMMITADJUSTING == s)
                {
                    bHasActive = true;
                }
            }

            return bHasActive;
        }

        #endregion

        public HeartBeatTask() { }
        private static object m_lock = new object();
        /// <summary>
        /// The instance is created eagerly, but the public constructor still lets callers create
        /// other instances.
        /// </summary>
        private static HeartBeatTask instance = new HeartBeatTask();
    }
}
