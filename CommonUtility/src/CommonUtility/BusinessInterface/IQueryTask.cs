using CommonUtility.BasicQueueManage;

namespace CommonUtility.BusinessInterface
{
    /// <summary>
    /// 任务的查排名引擎
    /// </summary>
    public interface IQueryTask
    {
        /// <summary>
        /// 登记任务的查排名队列和结果回调
        /// </summary>
        void Register(string strTaskName, BasicQueue que, ICheckPosCallBack callBack);

        void SetTaskName(string strTaskName);
        void SetThreadNumber(int nThread);
        void SetLimit(TimeLimit limit);
        void SetConfig(DataType.KES_TSKCONFIG_OPT config);
        void SetAccUsingCtl(bool bAccUsingCtl);

        void StartTask();
        void PauseTask();
        void ResumeTask();
        void StopTask();
        void ForbideStopTask();
    }
}
