namespace CommonUtility.BasicQueueManage
{
    /// <summary>
    /// 队列管理接口
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IQueueManager<T>
    {
        /**********queue operation**************************/
        int Count
        {
            // The number of items queued at the moment of reading.
            get;
        }

        /// <summary>
        /// 入队
        /// </summary>
        /// <param name="account"></param>
        void Enqueue(T account);

        /// <summary>
        /// 出队 get and remove
        /// </summary>
        /// <returns></returns>
        T Dequeue();

        /// <summary>
        /// 清列
        /// </summary>
        void Clear();
    }
}
