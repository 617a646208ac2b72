/*
 * Declares the callback interfaces through which background work reports to the caller: rank page
 * text, finished keyword loading, account updates, task recording and statistics rows, and each
 * stage of a data sync. Implementers receive all data as arguments.
 */
using System.Collections.Generic;
using CommonUtility;

namespace CallBackManager
{  
    /// <summary>
    /// 排名回调接口
    /// </summary>
    public interface IRankCallBack
    {
        /// <summary>
        /// 把页面数据传到主窗口
        /// </summary>
        /// <param name="strContent"></param>
        /// <param name="nRankType">0: 周边,1: 首页精确,2: 其他页面精确</param>
        void ShowRankPageContent(string strContent, int nRankType);

        void ShowLocalPageContent(string strContent);
    }

    /// <summary>
    /// 加载关键词回调接口
    /// </summary>
    public interface ILoadWordCallBack
    {
        /// <summary>
        /// 加载关键词成功，启动外围和首页排名查询线程
        /// </summary>
        void LoadWordFinished();
    }

    /// <summary>
    /// 显示帐户信息的回调
    /// </summary>
    public interface IAccInfoCallBack
    {
        void UpdateAccInfo( HttpUtil.SingleAccount Acc );
    }

    public interface ITaskRecordingCallBack
    {
        /// <summary>
        /// Passes a whole list of records for one account and task, while UpdateTaskRecordRow
        /// passes a single item string.
        /// </summary>
        void UpdateTaskRecording(string accountName, string taskName, List<string> Reclist);

        void UpdateTaskRecordRow(string accountName, string taskName, string strSingleItme);
    }

    /// <summary>
    /// Each method addresses one row by the pair of account name and task name.
    /// </summary>
    public interface ITaskStatisticalInfoCallBack
    {
        //清除
        void ClearSpecifyRowDataCallBack(string accountName, string taskName);
        
        //修改
        void UpdateSpecifyRowCallBack(string accountName, string taskName, DataType.StatisticalInfoViewData newInfo);



        /// <summary>
        /// Sets the field named by fieldName to newValue; the batched form takes a map from field
        /// name to value.
        /// </summary>
        void UpdateSpecifyRowCellCallBack(string accountName, string taskName, string fieldName, object newValue);


        //批量动态修改
        void UpdateSpecifyRowCellsCallBack(string accountName, string taskName, Dictionary<string, object> dicUpdateDatas);



    }

    /// <summary>
    /// Each data kind is handed over by ref as a list, and DataFinish marks the end of the sync.
    /// </summary>
    public interface ISynDataCallBack
    {
        void PlanFinishCallBack( ref List<DataType.PLAN_INFO_T> PlanInfo);
        void MonitorFloderFinishCallBack(ref List<DataType.MONITOR_FOLDER_T> MonitorFloderInfo);
        void UnitFinishCallBack(ref List<DataType.UNIT_INFO_T> UnitInfo );
        void WordFinishCallBack(ref List<DataType.WORD_INFO_T> WordInfo);
        void MonitorWordFinishCallBack(ref List<DataType.MONITOR_WORD_T> MonitorWordInfo);
        /// <summary>
        /// 数据同步完成，为避免恶心第三方程序找不到函数报错，建议这个函数加在接口末尾
        /// </summary>
        void DataFinish();
    }
}
