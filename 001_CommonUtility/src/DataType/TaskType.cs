namespace DataType
{
    /// <summary>
    /// Members take implicit values from 0 upward, so inserting or reordering them shifts every
    /// later value.
    /// </summary>
    public enum TaskType
    {
        NormalAdjustTask,
        CheckPosTask,
        TimerAdjustTask,
        BatchSameBidTask,
        BatchMatchTask,
        BatchPauseTask,
        BatchDifBidTask,
        Default
    }

    public enum BATCHTYPE
    {
        BatchUnknow,
        BatchMatch,
        BatchBids,
        BatchPause,
        BatchBidDif
    }
}
