using System.Collections.Generic;
using HttpUtil;

namespace CallBackManager
{
    /// <summary>
    /// 同步过程的进度和结果回调
    /// </summary>
    public interface ISynInfoCallBack
    {
        void CurrentInfo(string strContext);

        void PlanCallBack(List<DataType.PLAN_INFO_T> PlanInfo);
        void PlanByPlanIdCallBack(List<DataType.PLAN_INFO_T> PlanInfo, List<long> ids);
        void UnitCallBack(List<DataType.UNIT_INFO_T> UnitInfo);
        void MonitorCallBack(List<DataType.MONITOR_FOLDER_T> MonitorFloderInfo);
        void WordCallBack(List<DataType.WORD_INFO_T> Wordlist);
        void MonitorWordCallBack(List<DataType.MONITOR_WORD_T> MonitorWordlist);

        /// <summary>
        /// 下载失败或为空的编号：nType 为 4 表示空，其他表示失败
        /// </summary>
        void PlanInfoCallBack(long[] ids, int nType);
        void UnitInfoCallBack(long[] ids, int nType);
        void MonitorInfoCallBack(long[] ids, int nType);

        void ClearUnit();
        void deleteUnitFromPlanid(List<long> ids);
        void DeleteWordByDiffId(List<long> ids, int Type);
        void UpdateUnitDataByPlan();
        void UpdateWordDataByUnit();
        void UnitFinish();
        void DataFinish(bool bIsSucc);
    }

    /// <summary>
    /// 回调的登记处：同步模块通过它找到界面对象（计划树、子窗口、任务记录）
    /// </summary>
    public class CallBackManage
    {
        private static CallBackManage instance = new CallBackManage();
        private object m_lock = new object();
        /// <summary>
        /// 计划树：键为 (PlanType, 账户)
        /// </summary>
        private Dictionary<KeyValuePair<PlanType, string>, ISynDataCallBack> m_AccSynCallBack = new Dictionary<KeyValuePair<PlanType, string>, ISynDataCallBack>();
        private IAccInfoCallBack m_ChildFrmCallBack;
        /// <summary>
        /// 任务记录：键为 (账户, 任务)
        /// </summary>
        private Dictionary<KeyValuePair<string, string>, ITaskRecordingCallBack> m_TaskRecordingCallBack = new Dictionary<KeyValuePair<string, string>, ITaskRecordingCallBack>();

        private CallBackManage() { }

        public static CallBackManage GetInstance()
        {
            return instance;
        }

        public void RegAccSynCallBack(PlanType type, string strAccName, ISynDataCallBack callBack)
        {
            lock (m_lock)
            {
                m_AccSynCallBack[new KeyValuePair<PlanType, string>(type, strAccName)] = callBack;
            }
        }

        /// <summary>
        /// 不需要界面回调（bUICallBack 为 false）或没有登记时返回 null
        /// </summary>
        public ISynDataCallBack GetAccSynCallBack(PlanType type, string strAccName, bool bUICallBack)
        {
            ISynDataCallBack callBack = null;
            if (bUICallBack)
            {
                lock (m_lock)
                {
                    m_AccSynCallBack.TryGetValue(new KeyValuePair<PlanType, string>(type, strAccName), out callBack);
                }
            }
            return callBack;
        }

        public void RegChildFrmCallBack(IAccInfoCallBack callBack)
        {
            lock (m_lock)
            {
                m_ChildFrmCallBack = callBack;
            }
        }

        public IAccInfoCallBack GetChildFrmCallBack(bool bUICallBack)
        {
            lock (m_lock)
            {
                return bUICallBack ? m_ChildFrmCallBack : null;
            }
        }

        public void RegTaskRecordingCallBack(string strAccName, string strTaskName, ITaskRecordingCallBack callBack)
        {
            lock (m_lock)
            {
                m_TaskRecordingCallBack[new KeyValuePair<string, string>(strAccName, strTaskName)] = callBack;
            }
        }

        public ITaskRecordingCallBack GetTaskRecordingCallBack(string strAccName, string strTaskName)
        {
            ITaskRecordingCallBack callBack = null;
            lock (m_lock)
            {
                m_TaskRecordingCallBack.TryGetValue(new KeyValuePair<string, string>(strAccName, strTaskName), out callBack);
            }
            return callBack;
        }

        public void DeleteTaskInRecordCallBack(string strAccName, string strTaskName)
        {
            lock (m_lock)
            {
                m_TaskRecordingCallBack.Remove(new KeyValuePair<string, string>(strAccName, strTaskName));
            }
        }

        /// <summary>
        /// 任务改名后，记录回调跟随新名称
        /// </summary>
        public void UpdateTaskNameInRecordCallBack(string strAccName, string strOldName, string strNewName)
        {
            lock (m_lock)
            {
                KeyValuePair<string, string> oldKey = new KeyValuePair<string, string>(strAccName, strOldName);
                ITaskRecordingCallBack callBack;
                if (m_TaskRecordingCallBack.TryGetValue(oldKey, out callBack))
                {
                    m_TaskRecordingCallBack.Remove(oldKey);
                    m_TaskRecordingCallBack[new KeyValuePair<string, string>(strAccName, strNewName)] = callBack;
                }
            }
        }
    }
}
