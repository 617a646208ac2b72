using System;
using System.Linq;
using System.Timers;

namespace Telsavia.Imp
{
    /// <summary>
    /// 定时关机：倒计时每秒减一，在剩余 300、60、30、10 秒和开始时发出提醒（TaskShutDown，类型 0），
    /// 到 0 时发出关机通知（类型 1）。关机本身由接收通知的主窗体执行。
    /// 设为“任务完成后关机”时，最后一个任务结束（FinishedToShutDown）后开始倒计时。
    /// </summary>
    public class TimeShutDownTask : TaskNotifyUIMgrBase
    {
        private static TimeShutDownTask instance = new TimeShutDownTask();
        private static object m_lock = new object();

        /// <summary>
        /// 任务完成后到关机的秒数
        /// </summary>
        private const long FINISHED_WAIT_TIME = 60;
        private static readonly long[] WARN_TIMES = { 300, 60, 30, 10 };

        private Timer mTimer;
        private long m_nRestTime;
        private bool m_bFinishedShutDown;
        private TaskShutDownEventArgs mArgs = new TaskShutDownEventArgs(0, 0);

        public static TimeShutDownTask GetInstance()
        {
            if (instance == null)
            {
                lock (m_lock)
                {
                    if (instance == null)
                    {
                        instance = new TimeShutDownTask();
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// The acceptor (the main form) receives the TaskShutDown notices.
        /// </summary>
        public void RegisterParent(UIArgsAcceptor Acceptor)
        {
            Acceptor.RegEvent(this);
        }

        /// <summary>
        /// Starts (or restarts) the countdown; the first notice is raised at once.
        /// </summary>
        public void StartCountDown(long nSeconds)
        {
            lock (m_lock)
            {
                StopCountDown();
                m_nRestTime = nSeconds;
                mTimer = new Timer(1000);
                mTimer.Elapsed += new ElapsedEventHandler(TimeOut);
                mTimer.AutoReset = true;
                mTimer.Enabled = true;
            }
            Notify(0, nSeconds);
        }

        public void StopCountDown()
        {
            lock (m_lock)
            {
                if (mTimer != null)
                {
                    mTimer.Stop();
                    mTimer.Dispose();
                    mTimer = null;
                }
            }
        }

        public void SetFinishedToShutDown(bool bEnable)
        {
            m_bFinishedShutDown = bEnable;
        }

        /// <summary>
        /// Called when a task ends; the countdown starts only when shutdown after the tasks is
        /// set and no task is still active (HeartBeatTask.CheckTaskFinishedAll).
        /// </summary>
        public void FinishedToShutDown()
        {
            if (m_bFinishedShutDown && HeartBeatTask.GetInstance().CheckTaskFinishedAll())
            {
                StartCountDown(FINISHED_WAIT_TIME);
            }
        }

        private void TimeOut(object source, ElapsedEventArgs e)
        {
            long nRest;
            lock (m_lock)
            {
                if (mTimer == null)
                {
                    return;
                }
                nRest = --m_nRestTime;
                if (nRest <= 0)
                {
                    StopCountDown();
                }
            }
            if (nRest <= 0)
            {
                Notify(1, 0);
            }
            else if (WARN_TIMES.Contains(nRest))
            {
                Notify(0, nRest);
            }
        }

        private void Notify(int nType, long nRestTime)
        {
            try
            {
                mArgs.SetEventInfo(nType, nRestTime);
                OnToolTipShutDown(mArgs);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }
    }
}
