namespace DataType
{
    /// <summary>
    /// 流程类型
    /// </summary>
    public enum TASK_MODULE
    {
        /// <summary>
        /// 自动刷词
        /// </summary>
        TASK_SYNWORD,
        /// <summary>
        /// 查询
        /// </summary>
        TASK_QUERY,
        /// <summary>
        /// 修改数据
        /// </summary>
        TASK_MODIFYDATA
    }
    /// <summary>
    /// 任务状态变量
    /// </summary>
    public enum TASK_STATUS
    {
        /// <summary>
        /// Only TASK_INIT is pinned to 0; the rest follow as 1 to 5, so any new member belongs at
        /// the end to keep stored or compared values stable.
        /// </summary>
        TASK_INIT=0,
        TASK_RUNNING,
        TASK_STOP,
        TASK_STOPING,
        TASK_GAP,
        TASK_PAUSE
    }
}
