/*
 * Lets UI code subscribe to task lifecycle notifications (start, pause, stopping, end, status and
 * info changes, selection, disabling, shutdown, per-word progress and account-info updates), and
 * lets subclasses raise them. Each event is paired with a protected virtual raiser that snapshots
 * the delegate and invokes it synchronously on the caller's thread, with this instance as sender.
 * Two counters report how many handlers are attached to the start and end events.
 */
using System;

namespace Telsavia.Imp
{
    /// <summary>
    /// Derived classes notify listeners by calling the On* methods; an override that does not call
    /// the base method stops that event from reaching subscribers.
    /// </summary>
    public class TaskNotifyUIMgrBase
    {
        /// <summary>
        /// Field-like events: each backing delegate is null until a handler subscribes, and becomes
        /// null again once the last one unsubscribes.
        /// </summary>
        public event EventHandler<TaskStartEventArgs> TaskStart;
        public event EventHandler<TaskPauseEventArgs> TaskPause;
        public event EventHandler<TaskEndEventArgs> TaskEnd;
        public event EventHandler<TaskStopingEventArgs> TaskStoping;
        public event EventHandler<TaskInfoChangeEventArgs> TaskInfoChange;
        public event EventHandler<TaskStatusChangeEventArgs> TaskStatusChange;
        public event EventHandler<SingleWordFinishEventArgs> SingleWordFinish;
        public event EventHandler<SingleWordRefreshEventArgs> SingleWordRefresh;
        public event EventHandler<TaskSelectedEventArgs> TaskSelected;
        public event EventHandler<TaskDisableEventArgs> TaskDisable;
        public event EventHandler<TaskShutDownEventArgs> TaskShutDown;
        public event EventHandler<TaskUpdateAccInfoEventArgs> TaskUpdateAccInfo;

        /// <summary>
        /// Returns -1 rather than 0 when nothing is subscribed, because the backing delegate is
        /// null in that case.
        /// </summary>
        public int GetStartLenght()
        {
            if (this.TaskStart == null)
            {
                return -1;
            }

            // With two handlers added to TaskStart, the invocation list holds two entries, so this
            // returns 2.
            return this.TaskStart.GetInvocationList().Length;
        }

        /// <summary>
        /// Same rule as GetStartLenght, applied to TaskEnd: -1 when none, otherwise the handler
        /// count.
        /// </summary>
        public int GetEndLenght()
        {
            if (this.TaskEnd == null)
            {
                return -1;
            }

            return this.TaskEnd.GetInvocationList().Length;
        }

        protected virtual void OnTaskStart(TaskStartEventArgs e)
        {
            // Copying to a local first means a handler removed on another thread between the null
            // check and the call cannot cause a null invocation.
            EventHandler<TaskStartEventArgs> copy = TaskStart;
            if (copy != null)
            {
                // Handlers run in subscription order; an exception from one skips the rest and
                // propagates to the caller.
                copy(this, e);
            }
        }

        protected virtual void OnTaskEnd(TaskEndEventArgs e)
        {
            EventHandler<TaskEndEventArgs> copy = TaskEnd;
            if (copy != null)
            {
                copy(this, e);
            }
        }

        protected virtual void OnTaskStoping(TaskStopingEventArgs e)
        {
            EventHandler<TaskStopingEventArgs> copy = TaskStoping;
            if (copy != null)
            {
                copy(this, e);
            }
        }

        protected virtual void OnTaskPause(TaskPauseEventArgs e)
        {
            EventHandler<TaskPauseEventArgs> copy = TaskPause;
            if (copy != null)
            {
                copy(this, e);
            }
        }

        protected virtual void OnTaskInfoChange(TaskInfoChangeEventArgs e)
        {
            EventHandler<TaskInfoChangeEventArgs> copy = TaskInfoChange;
            if (copy != null)
            {
                copy(this, e);
            }
        }

        protected virtual void OnTaskStatusChange(TaskStatusChangeEventArgs e)
        {
            EventHandler<TaskStatusChangeEventArgs> copy = TaskStatusChange;
            if (copy != null)
            {
                copy(this, e);
            }
        }

        protected virtual void OnSingleWordFinish(SingleWordFinishEventArgs e)
        {
            EventHandler<SingleWordFinishEventArgs> copy = SingleWordFinish;
            if (copy != null)
            {
                copy(this, e);
            }
        }

        protected virtual void OnTaskSelected(TaskSelectedEventArgs e)
        {
            EventHandler<TaskSelectedEventArgs> copy = TaskSelected;
            if (copy != null)
            {
                copy(this, e);
            }
        }

        protected virtual void OnSingleWordRefresh(SingleWordRefreshEventArgs e)
        {
            EventHandler<SingleWordRefreshEventArgs> copy = SingleWordRefresh;
            if (copy != null)
            {
                copy(this, e);
            }
        }

        /// <summary>
        /// Raises TaskDisable; note the method name differs from the event name.
        /// </summary>
        protected virtual void OnTaskDisabled(TaskDisableEventArgs e)
        {
            EventHandler<TaskDisableEventArgs> copy = TaskDisable;
            if (copy != null)
            {
                copy(this, e);
            }
        }

        /// <summary>
        /// Raises the TaskShutDown event.
        /// </summary>
        protected virtual void OnToolTipShutDown(TaskShutDownEventArgs e)
        {
            EventHandler<TaskShutDownEventArgs> copy = TaskShutDown;
            if (copy != null)
            {
                copy(this, e);
            }
        }

        /// <summary>
        /// Raises the TaskUpdateAccInfo event.
        /// </summary>
        protected virtual void OnTaskHeartBeat(TaskUpdateAccInfoEventArgs e)
        {
            EventHandler<TaskUpdateAccInfoEventArgs> copy = TaskUpdateAccInfo;
            if (copy != null)
            {
                copy(this, e);
            }
        }
    }
}
