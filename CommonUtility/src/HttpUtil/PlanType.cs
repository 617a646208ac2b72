/*
 * Tells which tree a node belongs to: Plan (0) is the plan, unit and keyword tree, and
 * MonitorFolder (1) is the monitoring folder tree. Every later member is an alias of one of these.
 */
namespace HttpUtil
{
    public enum PlanType
    {
        Plan, 
        MonitorFolder,

        /// <summary>
        /// 计划树（计划、单元、关键词）
        /// </summary>
        PlanType_NORMAL = Plan,
        UNIT = Plan,
        WAIT_SYN = Plan,
        REALTIME_PLAN = Plan,
        eType_HistoryPlans = Plan,
        /// <summary>
        /// 监控文件夹树
        /// </summary>
        PlanType_PAUSE_MONITOR = MonitorFolder,
        WAIT_DEL = MonitorFolder,
        MONITOR_PLAN = MonitorFolder,
        eType_QualityStatistics = MonitorFolder
    }
}
