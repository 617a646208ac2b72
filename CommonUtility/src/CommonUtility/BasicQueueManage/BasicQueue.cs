using System.Collections.Generic;

namespace CommonUtility.BasicQueueManage
{
    /// <summary>
    /// 线程安全的先进先出队列（任务流程中的关键词）
    /// </summary>
    public class BasicQueue
    {
        private Queue<object> m_Queue = new Queue<object>();
        private object m_lock = new object();

        public int Count()
        {
            lock (m_lock)
            {
                return m_Queue.Count;
            }
        }

        public void Enqueue(object item)
        {
            lock (m_lock)
            {
                m_Queue.Enqueue(item);
            }
        }

        /// <summary>
        /// 队列为空时返回 false
        /// </summary>
        public bool Dequeue(ref object item)
        {
            lock (m_lock)
            {
                if (0 == m_Queue.Count)
                {
                    item = null;
                    return false;
                }
                item = m_Queue.Dequeue();
                return true;
            }
        }

        /// <summary>
        /// 队列为空时返回 null
        /// </summary>
        public object Dequeue()
        {
            object item = null;
            Dequeue(ref item);
            return item;
        }

        public object[] ToArray()
        {
            lock (m_lock)
            {
                return m_Queue.ToArray();
            }
        }

        public void Clear()
        {
            lock (m_lock)
            {
                m_Queue.Clear();
            }
        }
    }
}
