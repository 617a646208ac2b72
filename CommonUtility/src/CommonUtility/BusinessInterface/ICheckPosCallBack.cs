using CommonUtility.BasicQueueManage;

namespace CommonUtility.BusinessInterface
{
    /************************************************************************/
    /* CheckPos： 任务队列回调
    /************************************************************************/
    public interface ICheckPosCallBack
    {
        /// <summary>
        /// 停止查排名结果回调
        /// </summary>
        /// <param name="QueStop">替换WordId</param>
        void CheckPosSingleStopResult(DataType.SingleWordElement QueStop);

        /// <summary>
        /// 暂停查排名结果回调
        /// </summary>
        /// <param name="QuePause">替换WordId</param>
        void CheckPosSinglePauseResult(DataType.SingleWordElement QuePause);

        /// <summary>
        /// 把查排名后的关键词添加到成功/失败晋队列
        /// </summary>
        /// <param name="finishQue"></param>
        void AddCheckPosResultToQues(BasicQueue postBidQue, BasicQueue finishQue);

        /// <summary>
        /// 添加查排名的单个关键词到完成队列
        /// </summary>
        /// <param name="finishElement"></param>
        void AddSingleCheckPosResultToFinishQue(DataType.SingleWordElement finishElement);

        /// <summary>
        /// 添加查排名的单个关键词到投标队列
        /// </summary>
        /// <param name="postBidElement"></param>
        void AddSingleCheckPosResultToPostBidQue(DataType.SingleWordElement postBidElement);
}
}
