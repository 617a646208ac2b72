// A small stand-in for the Smart Thread Pool library, written for this program from the calls it makes.
using System;
using System.Collections.Generic;
using System.Threading;

namespace SmartThreadPool
{
    /// <summary>
    /// A pool of at most MaxWorkerThreads threads. Threads start as work arrives and end after
    /// IdleTimeout ms without work. Work reaches it through work items groups.
    /// </summary>
    public class SmartThreadPool
    {
        internal readonly object m_lock = new object();
        private readonly STPStartInfo m_startInfo;
        private readonly Queue<WorkItem> m_ready = new Queue<WorkItem>();
        private readonly List<WorkItemsGroup> m_groups = new List<WorkItemsGroup>();
        private int m_nThreads;
        private int m_nIdle;
        internal bool m_bShutdown;

        public SmartThreadPool(STPStartInfo startInfo)
        {
            m_startInfo = startInfo;
        }

        public IWorkItemsGroup CreateWorkItemsGroup(int concurrency)
        {
            WIGStartInfo info = new WIGStartInfo();
            info.DisposeOfStateObjects = m_startInfo.DisposeOfStateObjects;
            info.UseCallerCallContext = m_startInfo.UseCallerCallContext;
            return CreateWorkItemsGroup(concurrency, info);
        }

        public IWorkItemsGroup CreateWorkItemsGroup(int concurrency, WIGStartInfo wigStartInfo)
        {
            WorkItemsGroup group = new WorkItemsGroup(this, concurrency, wigStartInfo);
            lock (m_lock)
            {
                m_groups.Add(group);
            }
            return group;
        }

        /// <summary>
        /// Cancels every group's items (running ones are marked canceled, not stopped) and lets the
        /// threads end once no item is left; nothing can be queued afterwards.
        /// </summary>
        public void Shutdown()
        {
            List<WorkItemsGroup> groups;
            lock (m_lock)
            {
                m_bShutdown = true;
                groups = new List<WorkItemsGroup>(m_groups);
                Monitor.PulseAll(m_lock);
            }
            foreach (WorkItemsGroup group in groups)
            {
                group.Cancel(true);
            }
        }

        /// <summary>
        /// Called under m_lock by a group whose item may now run.
        /// </summary>
        internal void Enqueue(WorkItem item)
        {
            m_ready.Enqueue(item);
            if (m_ready.Count > m_nIdle && m_nThreads < m_startInfo.MaxWorkerThreads)
            {
                m_nThreads++;
                Thread thread = new Thread(WorkerLoop);
                thread.IsBackground = true;
                thread.Priority = m_startInfo.ThreadPriority;
                thread.Name = "SmartThreadPool worker";
                thread.Start();
            }
            Monitor.PulseAll(m_lock);
        }

        private void WorkerLoop()
        {
            while (true)
            {
                WorkItem item;
                lock (m_lock)
                {
                    bool bTimedOut = false;
                    while (m_ready.Count == 0 && !m_bShutdown && !bTimedOut)
                    {
                        m_nIdle++;
                        bTimedOut = !Monitor.Wait(m_lock, m_startInfo.IdleTimeout);
                        m_nIdle--;
                    }
                    if (m_ready.Count == 0)
                    {
                        m_nThreads--;
                        return;
                    }
                    item = m_ready.Dequeue();
                    item.Started = true;
                }
                item.Execute();
                item.Group.Finished(item);
            }
        }
    }

    /// <summary>
    /// One queued call and what it needs to run and to report.
    /// </summary>
    internal class WorkItem : IWorkItemResult
    {
        internal WorkItemsGroup Group;
        internal WorkItemCallback Callback;
        internal object State;
        internal PostExecuteWorkItemCallback PostExecute;
        internal CallToPostExecute CallToPostExecute;
        internal ExecutionContext Context;
        internal volatile bool IsCanceled;
        internal bool Started;

        internal void Execute()
        {
            if (!IsCanceled)
            {
                try
                {
                    if (Context != null)
                        ExecutionContext.Run(Context, delegate { Callback(State); }, null);
                    else
                        Callback(State);
                }
                catch (Exception)
                {
                    // A failing item ends like one that returned; the program reads no result.
                }
            }
            CallPostExecute();
        }

        internal void CallPostExecute()
        {
            CallToPostExecute when = IsCanceled ? CallToPostExecute.WhenWorkItemCanceled : CallToPostExecute.WhenWorkItemNotCanceled;
            if (PostExecute != null && (CallToPostExecute & when) != 0)
            {
                try
                {
                    PostExecute(this);
                }
                catch (Exception)
                {
                }
            }
            if (Group.m_startInfo.DisposeOfStateObjects && State is IDisposable)
            {
                try
                {
                    ((IDisposable)State).Dispose();
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
