/*
 * Repeatedly starts a task through a TaskBase callback, polling every 2 seconds with a
 * System.Timers.Timer. Expected order: construct with the options, SetCallBack, UsingTimer to
 * enable ticks, then Start. On each idle tick the options pick a mode: type 0 allows starts inside
 * a daily window measured in seconds since midnight, and type 1 starts after a fixed gap up to a
 * run limit. A successful StartByTimer moves the state to TaskQuery, and the callback later
 * reports the end of the run through SetTaskStatus(TaskIdle) or
 * OperationWhenUsingTimer("TaskFinish"). That report counts the run and restarts the gap clock.
 * The Elapsed handler runs on a thread-pool thread and uses the same fields that the public
 * methods change.
 */
using System;
using System.Timers;

namespace Telsavia.Imp
{
    class TimerAdjustTask
    {
        public enum TimerMethod
        {
            TimerAlways,
            TimerOnebyOne
        };
        public enum TaskStatus
        {
            TaskIdle,
            TaskQuery,
            TaskAdjust,
        }

        private System.Timers.Timer mTimer;
        private DataType.KES_TIMING_OPT m_TimerOpt;
        private TimerMethod m_TimerMethod;
        private TaskBase m_pCallBack;
        private TaskStatus m_TaskStatus;
        /// <summary>
        /// m_times counts finished runs; m_beforTimes is the last seen opt.Times, compared by
        /// IsChangeTimes.
        /// </summary>
        private int m_times;
        private int m_beforTimes;
        /// <summary>
        /// Whether a start has been allowed in the current window; the expiry stops in TimeOut1 for
        /// the bounded cases fire only while this is true.
        /// </summary>
        bool m_bStartNow = true;
        /// <summary>
        /// End of the last run; TimeOut1 measures the gap between runs from here.
        /// </summary>
        private DateTime m_LastStopTime = new DateTime();
        /// <summary>
        /// Set by Pause, cleared by Resume and Stop; while set, ticks do nothing.
        /// </summary>
        private bool m_bPauseWhenGap;

        /// <summary>
        /// Set by UsingTimer; ticks do nothing until it is true.
        /// </summary>
        private bool m_bUsingTimer = false;

        public TimerAdjustTask(DataType.KES_TIMING_OPT opt)
        {
            this.m_TimerOpt = opt;
            this.m_beforTimes = opt.Times;
            // Starting the clock here makes the first timed start also wait a full gap (60 s in
            // window mode, SpaceTime in interval mode) after construction.
            this.m_LastStopTime = DateTime.Now;
        }

        public void Start()
        {
            // m_TimerMethod is not assigned in this class, so it keeps its default TimerAlways and
            // this branch runs. Any earlier timer is stopped first so a second Start does not
            // leave two timers ticking.
            if (m_TimerMethod == TimerMethod.TimerAlways)
            {
                if (mTimer != null)
                {
                    mTimer.Stop();
                    mTimer.Enabled = false;
                }
                mTimer = new System.Timers.Timer(2000);	//设置定时间隔(毫秒为单位)
                mTimer.Elapsed += new ElapsedEventHandler(TimeOut1);	//设置执行方法
                mTimer.AutoReset = true;
                mTimer.Enabled = true;
                // The run count restarts with each Start, so the Times limit counts from here.
                m_times = 0;
            }
            else if (m_TimerMethod == TimerMethod.TimerOnebyOne)
            {
            }
            m_TaskStatus = TaskStatus.TaskIdle;
        }

        public void Stop()
        {
            if (mTimer != null)
            {
                mTimer.Stop();
                mTimer.Enabled = false;
            }
        }

        public void SetCallBack(TaskBase pCallBack)
        {
            m_pCallBack = pCallBack;
        }

        public void SetTaskStatus(TaskStatus status)
        {
            // Going idle ends a run: the time is kept for the next gap and the counter advances,
            // e.g. the third finished run takes m_times from 2 to 3.
            if (status == TaskStatus.TaskIdle)
            {
                m_LastStopTime = DateTime.Now;
                System.Console.WriteLine("SetTaskStatus1:{0}", m_times.ToString());
                m_times++;
            }
            m_TaskStatus = status;
        }

        /// <summary>
        /// Returns true once per change of Times and updates the snapshot. Because m_TimerOpt is a
        /// reference, an edit made elsewhere is seen on the next tick.
        /// </summary>
        bool IsChangeTimes()
        {
            if (m_beforTimes == m_TimerOpt.Times)
            {
                return false;
            }
            else
            {
                m_beforTimes = m_TimerOpt.Times;
                return true;
            }
        }

        /// <summary>
        /// The count is written through the ref parameter rather than returned.
        /// </summary>
        public void GetAujustTimes(ref int iDone)//得到已经轮询的次数
        {
            iDone = m_times;
        }

        /// <summary>
        /// Returns true when options for the account and task exist and timing is on, and also
        /// enables ticks. On/off and the mode come from TimeOptMgr, but the window bounds come from
        /// the constructor's options. In window mode bStartNow tells whether now is inside the
        /// window; in other modes it stays as passed and is copied into m_bStartNow.
        /// </summary>
        public bool UsingTimer(string strAccountName, string strTaskName, ref bool bStartNow)
        {
            DataType.KES_TIMING_OPT timingOpt = Telsavia.DataSource.TimeOptMgr.GetInstance().GetTimeOptByAccTask(strAccountName, strTaskName);
            if (timingOpt != null && timingOpt.IsTiming)
            {
                m_bUsingTimer = true;
                if (timingOpt.TimingTaskType == 0)
                {
                    DateTime dtCurrent = DateTime.Now;
                    // Seconds since midnight, compared directly with BeginTime and EndTime:
                    // 14:30:05 gives 5 + 1800 + 50400 = 52205.
                    double fCurrentTime = dtCurrent.Second + dtCurrent.Minute * 60 + dtCurrent.Hour * 60 * 60;
                    double beginTime = m_TimerOpt.BeginTime;
                    double endTime = m_TimerOpt.EndTime;
                    if (m_TimerOpt.IsAssignBeginTime && m_TimerOpt.IsAssignEndTime)
                    {
                        if (beginTime <= fCurrentTime && endTime >= fCurrentTime)
                        {
                            bStartNow = true;
                        }
                        else
                        {
                            // The window is already over today; the early return leaves
                            // m_bStartNow true so a tick's expiry check can end the task.
                            if (endTime < fCurrentTime)
                            {
                                bStartNow = false;
                                m_bStartNow = true;
                                return true;
                            }
                            else
                            {
                                bStartNow = false;
                            }
                        }
                    }
                    else if (m_TimerOpt.IsAssignBeginTime && !m_TimerOpt.IsAssignEndTime)
                    {
                        if (beginTime <= fCurrentTime)
                        {
                            bStartNow = true;
                        }
                        else
                        {
                            bStartNow = false;
                        }
                    }
                    else if (!m_TimerOpt.IsAssignBeginTime && m_TimerOpt.IsAssignEndTime)
                    {
                        if (endTime >= fCurrentTime)
                        {
                            bStartNow = true;
                        }
                        else
                        {
                            bStartNow = false;
                            m_bStartNow = false;
                        }
                    }
                    else
                    {
                        // Neither bound set: returns false, although m_bUsingTimer is already
                        // true.
                        bStartNow = false; 
                        return false;
                    }
                }
                m_bStartNow = bStartNow;
                return true;
            }
            return false;
        }

        //true need retrun not go on 
        public bool OperationWhenUsingTimer(string strOper)//return true need retrun ; false no 
        {
            // Pause and Resume toggle the flag that makes ticks skip. If the task is waiting
            // between runs (TASK_GAP), the callback is told directly and true tells the caller to
            // go no further.
            if (strOper == "Pause")
            {
                this.m_bPauseWhenGap = true;
                if (m_pCallBack.GetTaskStatus() == DataType.TASK_STATUS.TASK_GAP)
                {
                    System.Console.WriteLine("~~~~~~~~~~~~~~Pause GAP~~~~~~~~~~~~~");
                    m_pCallBack.TimerNotify("Pause");
                    return true;
                }
            }
            else if (strOper == "Resume")
            {
                this.m_bPauseWhenGap = false;
                if (m_pCallBack.GetTaskStatus() == DataType.TASK_STATUS.TASK_GAP)
                {
                    System.Console.WriteLine("~~~~~~~~~~~~~~Resume GAP~~~~~~~~~~~~~");
                    m_pCallBack.TimerNotify("Resume");
                    return true;
                }
                
            }
            else if (strOper == "Stop")
            {
                // Acts only while the timer is in use; a task waiting between runs is ended
                // through TaskFinish.
                if (m_bUsingTimer)
                {
                    this.m_bUsingTimer = false;
                    this.Stop();
                    this.m_bPauseWhenGap = false;
                    if (m_pCallBack.GetTaskStatus() == DataType.TASK_STATUS.TASK_GAP)
                    {
                        System.Console.WriteLine("~~~~~~~~~~~~~~Stop GAP~~~~~~~~~~~~~");
                        m_pCallBack.TaskFinish();
                        return true;
                    }
                }
            }
            else if (strOper == "TaskFinish")
            {   
                // Counts the run and restarts the gap clock, but only while the timer is in use.
                if(m_bUsingTimer)
                {
                    System.Console.WriteLine("~~~~~~~~~~~~~~TaskFinish GAP~~~~~~~~~~~~~");
                    this.SetTaskStatus(TaskStatus.TaskIdle);
                    return true;
                    
                }
            }
            // Unmatched strings, including other casing, and cases that did nothing to the
            // callback return false.
            return false;
        }

        /// <summary>
        /// Tick handler. Nothing happens while a run is in progress, before UsingTimer enables
        /// ticks, or while paused. A started run blocks further starts until
        /// SetTaskStatus(TaskIdle).
        /// </summary>
        private void TimeOut1(object source, ElapsedEventArgs e)
        {
            
            if (m_TaskStatus != TaskStatus.TaskIdle)
            {
                return;
            }

            if (m_bUsingTimer == false)
            {
                return;
            }

            if (m_bPauseWhenGap == true)
            {
                return;
            }

            DateTime dtCurrent = DateTime.Now;
            double fCurrentTime = dtCurrent.Second + dtCurrent.Minute * 60 + dtCurrent.Hour * 60 * 60;
            if (m_TimerOpt.IsTiming)
            {
                TimeSpan tsWait = DateTime.Now - m_LastStopTime;
                // Whole seconds since the last run ended, e.g. 1 day 0 h 2 min 5 s gives 86400 +
                // 120 + 5 = 86525.
                int nWaitTime = tsWait.Days * 60 * 60 * 24 + tsWait.Hours * 60 * 60 + tsWait.Minutes * 60 + tsWait.Seconds;
                if (m_TimerOpt.TimingTaskType == 0)
                {
                    double beginTime = m_TimerOpt.BeginTime;
                    double endTime = m_TimerOpt.EndTime;
                    if (m_TimerOpt.IsAssignBeginTime && m_TimerOpt.IsAssignEndTime)
                    {
                        if (beginTime <= fCurrentTime && endTime >= fCurrentTime)
                        {
                            // Inside the window a start needs at least 60 s since the last run
                            // ended. Only a successful StartByTimer moves the state to TaskQuery;
                            // on failure the state stays idle and the next tick retries.
                            if (m_TaskStatus == TaskStatus.TaskIdle && nWaitTime >= 60)
                            {
                                if (m_pCallBack.StartByTimer())
                                {
                                    m_bStartNow = true;
                                    m_TaskStatus = TaskStatus.TaskQuery;
                                }
                                System.Console.WriteLine("TimeOut1:{0}", m_times.ToString());
                                return;
                            }
                        }
                        else
                        {
                            // Outside the window, the timer and task stop only if a start was
                            // allowed earlier and the options say it expires today. Otherwise, for
                            // example before the begin time, ticks keep waiting.
                            if (m_bStartNow && m_TimerOpt.IsExpireToday)
                            {
                                Stop();
                                m_pCallBack.Stop();
                                return;
                            }
                        }
                    }
                    else if (m_TimerOpt.IsAssignBeginTime && !m_TimerOpt.IsAssignEndTime)
                    {
                        if (beginTime <= fCurrentTime)
                        {
                            if (m_TaskStatus == TaskStatus.TaskIdle && nWaitTime >= 60)
                            {
                                if (m_pCallBack.StartByTimer())
                                {
                                    m_bStartNow = true;
                                    m_TaskStatus = TaskStatus.TaskQuery; 
                                }
                                System.Console.WriteLine("TimeOut2:{0}", m_times.ToString());
                                return;
                            }
                        }
                        else
                        {
                            if (m_bStartNow && m_TimerOpt.IsExpireToday)
                            {
                                Stop();
                                m_pCallBack.Stop();
                                return;
                            }
                        }
                    }
                    else if (!m_TimerOpt.IsAssignBeginTime && m_TimerOpt.IsAssignEndTime)
                    {
                        if (endTime >= fCurrentTime)
                        {
                            if (m_TaskStatus == TaskStatus.TaskIdle && nWaitTime >= 60)
                            {
                                if (m_pCallBack.StartByTimer())
                                {
                                    m_bStartNow = true;
                                    m_TaskStatus = TaskStatus.TaskQuery; 
                                }
                                System.Console.WriteLine("TimeOut3:{0}", m_times.ToString());
                                return;
                            }
                        }
                        else
                        {
                            if (m_bStartNow && m_TimerOpt.IsExpireToday)
                            {
                                Stop();
                                m_pCallBack.Stop();
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Neither bound set, so nothing can start here; the task ends if it
                        // expires today, otherwise ticks do nothing.
                        if (m_TimerOpt.IsExpireToday)
                        {
                            Stop();
                            m_pCallBack.Stop();
                            return;
                        }
                    }
                }
                else if (m_TimerOpt.TimingTaskType == 1)
                {
                    // Interval mode: SpaceTime is the gap in seconds, 10 when it is 0. Times is
                    // the run limit, where 0 means no limit.
                    int nSpace = m_TimerOpt.SpaceTime;
                    if (nSpace == 0)
                        nSpace = 10;
                    int nLoopTimes = m_TimerOpt.Times;
                    // A changed limit restarts the count from zero.
                    if (IsChangeTimes())
                    {
                        m_times = 0;
                    }
                    // E.g. with Times = 3, after the third finished run m_times is 3 and this tick
                    // stops both timer and task.
                    if (m_times == nLoopTimes && nLoopTimes != 0)
                    {
                        Stop();
                        m_pCallBack.Stop();
                        return;
                    }
                    {
                        System.Console.WriteLine("wait time > 10 ? {0} secend", nWaitTime.ToString());
                        if (nWaitTime >= nSpace)
                        {
                            if ((nLoopTimes == 0 || m_times < nLoopTimes) && m_TaskStatus == TaskStatus.TaskIdle)
                            {
                                if (m_pCallBack.StartByTimer())
                                {
                                    m_bStartNow = true;
                                    m_TaskStatus = TaskStatus.TaskQuery;
                                }
                                System.Console.WriteLine("TimeOut4:{0}", m_times.ToString());
                                return;
                            }
                        }
                        
                        else
                        {
                            // The gap is not over yet; the callback is notified on every tick
                            // until it is.
                            m_pCallBack.NotifyToNextStart(); 
                            return;
                        }
                    }
                }
            }
            else
            {
                // Timing is switched off in the options held here, so both the timer and the task
                // are stopped.
                Stop();
                m_pCallBack.Stop();
            }   
        }   
    }
}
