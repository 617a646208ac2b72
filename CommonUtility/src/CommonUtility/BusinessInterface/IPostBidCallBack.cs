/*
 * Declares how a bid task hands back its queues: a normal result passes waiting and finished
 * queues, while stop and pause pass waiting, success and fail queues.
 */
using CommonUtility.BasicQueueManage;

namespace CommonUtility.BusinessInterface
{
    /************************************************************************/
    /* Adjust： 出价队列回调

    /************************************************************************/

    public interface IPostBidCallBack
    {

        /// <summary>
        /// 竞价任务成功结果
        /// </summary>
        void PostBidResult(BasicQueue waitQue, BasicQueue finishQue);

        void PostBidStopResult(BasicQueue QueWaite, BasicQueue QueSuccess, BasicQueue QueFail);

        void PostBidPauseResult(BasicQueue QueWaite, BasicQueue QueSuccess, BasicQueue QueFail);

    }
}
