/*
 * Lets a task report finished, failed, refreshed and re-query batches as queues, send
 * ForbideStopNotify for a module, and be asked for its status.
 */
using CommonUtility.BasicQueueManage;

namespace CommonUtility.BusinessInterface
{
    /// <summary>
    /// 任务回调
    /// </summary>
    public interface ITaskCallBack
    {
        void BatchFinishSuccessNotify(BasicQueue QueSuccess);

        void BatchFinishFailNotify(BasicQueue QueFail);

        void WordRefresh(BasicQueue QueRefresh);

        void ReQueryRank(BasicQueue ReQueryQue);

        void ForbideStopNotify(DataType.TASK_MODULE module);

        DataType.TASK_STATUS GetTaskStatus();
    }
}
