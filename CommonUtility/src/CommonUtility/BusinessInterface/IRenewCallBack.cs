using CommonUtility.BasicQueueManage;

namespace CommonUtility.BusinessInterface
{
    /// <summary>
    /// On completion, a renewal hands back words still to check position for, plus finished and
    /// failed ones; stop and pause pass waiting, success and fail queues.
    /// </summary>
    public interface IRenewCallBack
    {

        /// <summary>
        /// 续费任务结果返回
        /// </summary>
        /// <param name="checkPosQue"></param>
        /// <param name="finishQue"></param>
        /// <param name="failQue"></param>
        void RenewResult(BasicQueue checkPosQue, BasicQueue finishQue, BasicQueue failQue);

        void RenewStopResult(BasicQueue QueWaite, BasicQueue QueSuccess, BasicQueue QueFail);
        void RenewPauseResult(BasicQueue QueWaite, BasicQueue QueSuccess, BasicQueue QueFail);
    }
}
