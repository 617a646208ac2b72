// A small stand-in for the Smart Thread Pool library, written for this program from the calls it makes.
using System;
using System.Collections.Generic;
using System.Threading;

namespace SmartThreadPool
{
    /// <summary>
    /// Items queued in a group run on its pool's threads, at most Concurrency of them at once.
    /// </summary>
    public interface IWorkItemsGroup
    {
        IWorkItemResult QueueWorkItem(WorkItemCallback callback);
        IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state);
        IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state, PostExecuteWorkItemCallback postExecuteWorkItemCallback, CallToPostExecute callToPostExecute);
        void Cancel(bool abortExecution);
        void WaitForIdle();
    }

    internal class WorkItemsGroup : IWorkItemsGroup
    {
        private readonly SmartThreadPool m_pool;
        private readonly int m_nConcurrency;
        internal readonly WIGStartInfo m_startInfo;
        private readonly Queue<WorkItem> m_waiting = new Queue<WorkItem>();
        private readonly List<WorkItem> m_running = new List<WorkItem>();

        internal WorkItemsGroup(SmartThreadPool pool, int concurrency, WIGStartInfo startInfo)
        {
            m_pool = pool;
            m_nConcurrency = Math.Max(1, concurrency);
            m_startInfo = startInfo;
        }

        public IWorkItemResult QueueWorkItem(WorkItemCallback callback)
        {
            return QueueWorkItem(callback, null, null, CallToPostExecute.Never);
        }

        public IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state)
        {
            return QueueWorkItem(callback, state, null, CallToPostExecute.Never);
        }

        public IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state, PostExecuteWorkItemCallback postExecuteWorkItemCallback, CallToPostExecute callToPostExecute)
        {
            WorkItem item = new WorkItem();
            item.Group = this;
            item.Callback = callback;
            item.State = state;
            item.PostExecute = postExecuteWorkItemCallback;
            item.CallToPostExecute = callToPostExecute;
            item.Context = m_startInfo.UseCallerCallContext ? ExecutionContext.Capture() : null;
            lock (m_pool.m_lock)
            {
                if (m_pool.m_bShutdown)
                    throw new InvalidOperationException("The thread pool has been shut down.");
                m_waiting.Enqueue(item);
                Pump();
            }
            return item;
        }

        /// <summary>
        /// Drops the items not yet started (post-execute of those still waiting in the group runs here,
        /// as canceled); with abortExecution the running ones are marked canceled too.
        /// </summary>
        public void Cancel(bool abortExecution)
        {
            List<WorkItem> dropped;
            lock (m_pool.m_lock)
            {
                dropped = new List<WorkItem>(m_waiting);
                m_waiting.Clear();
                foreach (WorkItem item in dropped)
                    item.IsCanceled = true;
                // Items handed to the pool but not started yet end there, canceled, as soon as a thread takes them.
                foreach (WorkItem item in m_running)
                    item.IsCanceled |= abortExecution || !item.Started;
                Monitor.PulseAll(m_pool.m_lock);
            }
            foreach (WorkItem item in dropped)
                item.CallPostExecute();
        }

        /// <summary>
        /// Blocks until the group has no waiting or running item.
        /// </summary>
        public void WaitForIdle()
        {
            lock (m_pool.m_lock)
            {
                while (m_waiting.Count > 0 || m_running.Count > 0)
                    Monitor.Wait(m_pool.m_lock);
            }
        }

        /// <summary>
        /// Called by a pool thread after one of this group's items ended.
        /// </summary>
        internal void Finished(WorkItem item)
        {
            lock (m_pool.m_lock)
            {
                m_running.Remove(item);
                Pump();
                Monitor.PulseAll(m_pool.m_lock);
            }
        }

        /// <summary>
        /// Under the pool's lock: hands waiting items to the pool while the group is under its concurrency.
        /// </summary>
        private void Pump()
        {
            while (m_running.Count < m_nConcurrency && m_waiting.Count > 0 && !m_pool.m_bShutdown)
            {
                WorkItem item = m_waiting.Dequeue();
                m_running.Add(item);
                m_pool.Enqueue(item);
            }
        }
    }
}
