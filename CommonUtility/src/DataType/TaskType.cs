/*
 * Two enums name task kinds and batch-edit kinds; aliases added after each primary list reuse
 * existing numbers, so code that uses different names for the same value still compares and stores
 * as equal.
 */
namespace DataType
{
    /// <summary>
    /// Members take implicit values from 0 upward, so inserting or reordering them shifts every
    /// later value.
    /// </summary>
    public enum TaskType
    {
        /// <summary>
        /// NormalAdjustTask is 0, the default of an unset TaskType field, and seven aliases below
        /// share its value.
        /// </summary>
        NormalAdjustTask,
        CheckPosTask,
        TimerAdjustTask,
        BatchSameBidTask,
        BatchMatchTask,
        BatchPauseTask,
        BatchDifBidTask,
        Default,

        /// <summary>
        /// 新插入的关键词（只查排名，不参与分析）
        /// </summary>
        FIRST,
        /// <summary>
        /// TOP_WORD is 9, following FIRST at 8, and TASKTYPE_LOADTASKLIST closes the distinct
        /// values at 15.
        /// </summary>
        TOP_WORD,
        TASK_TYPE_GRUBBING,
        BatchQueryRank,
        BatchInit,
        BatchPromotion,
        BatchDown,
        TASKTYPE_LOADTASKLIST,

        /// <summary>
        /// 调价（“一键智能竞价”、自动优化）
        /// </summary>
        TT_ADJUSTPRICE = NormalAdjustTask,
        /// <summary>
        /// Because aliases share values, a switch cannot list an alias and its target as separate
        /// case labels, and ToString may return either name.
        /// </summary>
        BID_TYPE = NormalAdjustTask,
        keyword = NormalAdjustTask,
        Mdf = NormalAdjustTask,
        REALTIME_TASK = NormalAdjustTask,
        EAutoTask = NormalAdjustTask,
        /// <summary>
        /// 关键词表格的“重新调价”：调价任务在未开始、已完成或运行中（选中的词已完成）时可用
        /// </summary>
        TaskType_Dispatch = NormalAdjustTask,
        /// <summary>
        /// 仅查看排名
        /// </summary>
        TT_CHECKPRICE = CheckPosTask,
        PCSHOW = CheckPosTask,
        REGULAR_TASK = CheckPosTask
    }

    public enum BATCHTYPE
    {
        BatchUnknow,
        BatchMatch,
        BatchBids,
        BatchPause,
        BatchBidDif,

        /// <summary>
        /// 修改线程组的线程数（ModifyDataMgr.AddTask）
        /// </summary>
        MBT_ADD_GROUP = 5,
        /// <summary>
        /// Counting resumes from the explicit 5, giving BATCH_QUERYRANK 6 through BATCH_DOWN 9.
        /// </summary>
        BATCH_QUERYRANK,
        BATCH_INIT,
        BATCH_PROMOTION,
        BATCH_DOWN,

        BATCH_NONE_MODIFY = BatchUnknow,
        CHGMATCH = BatchMatch,
        BATCH_MATCH = BatchMatch,
        BATCH_MATCH_MODIFY = BatchMatch,
        CHGBID = BatchBids,
        BATCH_MODIFY = BatchBids,
        BATCH_BID_MODIFY = BatchBids,
        WORD = BatchBids,
        /// <summary>
        /// MBT_MODIFY_PRICE maps to BatchBidDif (4), not BatchBids (2).
        /// </summary>
        MBT_MODIFY_PRICE = BatchBidDif,
        CHGSTOP = BatchPause,
        BATCH_PAUSE = BatchPause,
        BATCH_PAUSE_MODIFY = BatchPause,
        CHGDIFBID = BatchBidDif,
        EBATCH_MODIFY_DIF = BatchBidDif,
        BATCH_DIFMODIFY = BatchBidDif,
        BATCH_DIF_MODIFY = BatchBidDif
    }
}
