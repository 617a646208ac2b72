// A small stand-in for the Smart Thread Pool library, written for this program from the calls it makes.
using System;
using System.Threading;

namespace SmartThreadPool
{
    /// <summary>
    /// Runs a work item; what it returns is the item's result.
    /// </summary>
    public delegate object WorkItemCallback(object state);

    /// <summary>
    /// Runs after a work item, as its CallToPostExecute allows.
    /// </summary>
    public delegate void PostExecuteWorkItemCallback(IWorkItemResult wir);

    /// <summary>
    /// When a post-execute callback runs: after an item that ran, after one that was canceled, both, or never.
    /// </summary>
    [Flags]
    public enum CallToPostExecute
    {
        Never = 0,
        WhenWorkItemCanceled = 1,
        WhenWorkItemNotCanceled = 2,
        Always = WhenWorkItemCanceled | WhenWorkItemNotCanceled,
    }

    public enum WorkItemPriority
    {
        Normal,
    }

    /// <summary>
    /// Handed to a post-execute callback for the item that ended.
    /// </summary>
    public interface IWorkItemResult
    {
    }

    /// <summary>
    /// Settings of a pool.
    /// </summary>
    public class STPStartInfo
    {
        public int MaxWorkerThreads { get; set; } = 25;
        /// <summary>
        /// Milliseconds an idle worker thread waits for work before it ends.
        /// </summary>
        public int IdleTimeout { get; set; } = 60 * 1000;
        public ThreadPriority ThreadPriority { get; set; } = ThreadPriority.Normal;
        public bool DisposeOfStateObjects { get; set; }
        public bool UseCallerCallContext { get; set; }
        public CallToPostExecute CallToPostExecute { get; set; } = CallToPostExecute.Always;
    }

    /// <summary>
    /// Settings of a work items group.
    /// </summary>
    public class WIGStartInfo
    {
        public bool DisposeOfStateObjects { get; set; }
        public bool UseCallerCallContext { get; set; }
        public CallToPostExecute CallToPostExecute { get; set; } = CallToPostExecute.Always;
        public WorkItemPriority WorkItemPriority { get; set; } = WorkItemPriority.Normal;
    }
}
