/*
 * Defines the workflow kinds and the task status values shared across modules. Each enum has a few
 * base members followed by aliases set equal to them, so different screens can use their own names
 * while comparing as the same number. Because aliases share values, ToString or a debugger may
 * show any name that holds a given value. A switch also cannot list two aliases of one value as
 * separate cases.
 */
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
        TASK_MODIFYDATA,

        /// <summary>
        /// 各模块使用的同义名称
        /// </summary>
        TM_WORD = TASK_SYNWORD,
        /// <summary>
        /// TASK_SYNWORD is 0, TASK_QUERY 1 and TASK_MODIFYDATA 2, and every alias here resolves to
        /// one of these three.
        /// </summary>
        WORD_CONTEXT = TASK_SYNWORD,
        TM_QUERYRANK = TASK_QUERY,
        TM_BATCH = TASK_MODIFYDATA,
        TASK_MODULE_MODIFYDATA = TASK_MODIFYDATA
    }
    /// <summary>
    /// 任务状态变量
    /// </summary>
    public enum TASK_STATUS
    {
        /// <summary>
        /// Counting from this explicit 0, the values are RUNNING 1, STOP 2, STOPING 3, GAP 4, PAUSE
        /// 5, FINISHED 6 and FAILED 7. Inserting a base member shifts every later value and every
        /// alias that points at it.
        /// </summary>
        TASK_INIT=0,
        TASK_RUNNING,
        TASK_STOP,
        TASK_STOPING,
        TASK_GAP,
        TASK_PAUSE,
        /// <summary>
        /// 任务完成
        /// </summary>
        TASK_FINISHED,
        /// <summary>
        /// 任务失败
        /// </summary>
        TASK_FAILED,

        /// <summary>
        /// 各界面使用的同义名称：未开始
        /// </summary>
        TS_INIT = TASK_INIT,
        TASK_STATUS_INIT = TASK_INIT,
        idle = TASK_INIT,
        BEFORE_START = TASK_INIT,
        TASK_STATUS_UNRUN = TASK_INIT,
        INACTIVE = TASK_INIT,
        TASK_STATUS_Downloaded = TASK_INIT,
        /// <summary>
        /// 运行中
        /// </summary>
        TS_RUNNING = TASK_RUNNING,
        TASK_RUN = TASK_RUNNING,
        TASK_WORKING = TASK_RUNNING,
        TASK_STATUS_RUNNING = TASK_RUNNING,
        TASK_STATUS_Active = TASK_RUNNING,
        TASK_STATUS_Being = TASK_RUNNING,
        ACTIVE = TASK_RUNNING,
        SubKey_Update_Ongoing = TASK_RUNNING,
        SUBMITING_ADJUST = TASK_RUNNING,
        GETQULIFIED = TASK_RUNNING,
        ADJUSTING = TASK_RUNNING,
        COMMITADJUSTING = TASK_RUNNING,
        protect = TASK_RUNNING,
        /// <summary>
        /// 两轮调价之间的等待
        /// </summary>
        TS_WAITING = TASK_GAP,
        TASK_STATUS_WaitingForPrice = TASK_GAP,
        WAITING = TASK_GAP,
        REQUESTING_ADJUST = TASK_GAP,
        /// <summary>
        /// 暂停
        /// </summary>
        TS_PAUSE = TASK_PAUSE,
        TASK_STATUS_PAUSE = TASK_PAUSE,
        pause = TASK_PAUSE,
        FIND_CHANGE_SUSPEND = TASK_PAUSE,
        /// <summary>
        /// 停止中
        /// </summary>
        TASK_STOPPING = TASK_STOPING,
        stoping = TASK_STOPING,
        TASK_STATUS_Canceling = TASK_STOPING,
        /// <summary>
        /// 已停止
        /// </summary>
        TS_STOP = TASK_STOP,
        TASK_STATUS_STOP = TASK_STOP,
        stoped = TASK_STOP,
        /// <summary>
        /// 已完成
        /// </summary>
        TS_FINISHED = TASK_FINISHED,
        /// <summary>
        /// AFTER_START equals TASK_FINISHED, value 6, not a running state.
        /// </summary>
        AFTER_START = TASK_FINISHED,
        finished = TASK_FINISHED,
        TASK_STATUS_END = TASK_FINISHED,
        TASK_STATUS_COMPLETED = TASK_FINISHED,
        TASK_STATUS_Assigned = TASK_FINISHED,
        /// <summary>
        /// Shares value 7 with TASK_FAILED.
        /// </summary>
        TASK_SATUS_FAILED = TASK_FAILED
    }
}
