/*
 * Defines the ordered steps of a work cycle, numbered from 0 (TaskInit) to 6 (TaskFinish), with
 * aliases mapped onto those values.
 */
namespace DataType
{
    /// <summary>
    /// 工作流程的步骤定义
    /// </summary>
    public enum TaskStep
    {
        TaskInit,
        TaskPrepare,
        TaskCheckPos,//执行一次查询，采集排名
        TaskAdjustBid,//根据排名变化判断是否进行调价
        TaskWait,//如果没有变化，则sleep限定的时间
        TaskProcessError,
        TaskFinish,

        TS_Init = TaskInit,
        CHECKPOSITION = TaskCheckPos,
        Que_Rank = TaskCheckPos,
        Que_Post_Price = TaskAdjustBid,
        TASK_STATUS_WAITE = TaskWait,
        /// <summary>
        /// NEEDINTERNET is the error step, value 5, and the five finish aliases below all equal 6.
        /// </summary>
        NEEDINTERNET = TaskProcessError,
        TS_Finish = TaskFinish,
        END_JCRW_STATE = TaskFinish,
        TASK_STEP_WORDFINISH = TaskFinish,
        FINISHED = TaskFinish,
        FISISH = TaskFinish
    }

}
