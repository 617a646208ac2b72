/*
 * Holds one process-wide SmartThreadPool. The static constructor creates the manager and a pool
 * limited to 2000 worker threads. GetInstance and GetTreadPool recreate either one under _lock if
 * it is null, so after ThreadPoolShutdown clears the pool, the next call to either builds a new
 * pool. AddWorkTaskGroup reads the pool field directly, so after a shutdown GetInstance or
 * GetTreadPool must run before new groups are created.
 */
using SmartThreadPool;
namespace Synchronous
{
    using CommonUtility;
    using System.Threading;

    public class SmartThreadPoolMgr
    {
        private static object _lock;
        private static int _MaxWorkerThreads;
        private static SmartThreadPoolMgr _SmartThreadPoolMgr;
        private static SmartThreadPool.SmartThreadPool _SmartThreadPool;

        static SmartThreadPoolMgr()
        {
            _lock = new object();
            _MaxWorkerThreads = 0x7d0;
            _SmartThreadPoolMgr = new SmartThreadPoolMgr();
            _SmartThreadPool = CreateTreadPool(_MaxWorkerThreads, ThreadPriority.Normal);
        }

        /// <summary>
        /// Stores the new pool in the static field as well as returning it. Post-execute callbacks
        /// run whether a work item was canceled or not, and state objects are disposed by the pool.
        /// </summary>
        private static SmartThreadPool.SmartThreadPool CreateTreadPool(int MaxWorkerThreads, ThreadPriority PriorityType)
        {
            STPStartInfo info = new STPStartInfo();
            info.DisposeOfStateObjects = true;
            info.CallToPostExecute = CallToPostExecute.WhenWorkItemCanceled | CallToPostExecute.WhenWorkItemNotCanceled;
            info.ThreadPriority = PriorityType;
            info.UseCallerCallContext = true;
            info.MaxWorkerThreads = MaxWorkerThreads;
            info.IdleTimeout = 20;
            _SmartThreadPool = new SmartThreadPool.SmartThreadPool(info);
            return _SmartThreadPool;
        }

        /// <summary>
        /// The manager itself is stateless. Calling GetTreadPool here ensures a pool exists again
        /// after a shutdown.
        /// </summary>
        public static SmartThreadPoolMgr GetInstance()
        {
            if (_SmartThreadPoolMgr == null)
            {
                object obj2;
                Monitor.Enter(obj2 = _lock);
                try
                {
                    if (_SmartThreadPoolMgr == null)
                    {
                        _SmartThreadPoolMgr = new SmartThreadPoolMgr();
                    }
                }
                finally
                {
                    Monitor.Exit(obj2);
                }
            }
            GetTreadPool();
            return _SmartThreadPoolMgr;
        }

        public static SmartThreadPool.SmartThreadPool GetTreadPool()
        {
            if (_SmartThreadPool == null)
            {
                object obj2;
                Monitor.Enter(obj2 = _lock);
                try
                {
                    if (_SmartThreadPool == null)
                    {
                        _SmartThreadPool = CreateTreadPool(_MaxWorkerThreads, ThreadPriority.Normal);
                    }
                }
                finally
                {
                    Monitor.Exit(obj2);
                }
            }
            return _SmartThreadPool;
        }

        /// <summary>
        /// Shuts down the current pool and clears the field without taking _lock.
        /// </summary>
        public void ThreadPoolShutdown()
        {
            _SmartThreadPool.Shutdown();
            _SmartThreadPool = null;
        }

        /// <summary>
        /// nItemMaxNum limits how many of the group's work items run at once on the shared pool.
        /// The group uses the same dispose and post-execute settings as the pool.
        /// </summary>
        public IWorkItemsGroup AddWorkTaskGroup(int nItemMaxNum, WorkItemPriority ItemPriority)
        {
            WIGStartInfo info = new WIGStartInfo();
            info.DisposeOfStateObjects = true;
            info.CallToPostExecute = CallToPostExecute.WhenWorkItemCanceled | CallToPostExecute.WhenWorkItemNotCanceled;
            info.UseCallerCallContext = true;
            info.WorkItemPriority = ItemPriority;
            return _SmartThreadPool.CreateWorkItemsGroup(nItemMaxNum, info);
        }
    }
}
