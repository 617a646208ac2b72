namespace DataType
{
    /// <summary>
    /// 同步模块的下载类型（同一个 switch 中使用，取值互不相同）
    /// </summary>
    public static class CommConstant
    {
        public enum WORD_TYPE
        {
            BYPLANID = 0,
            BYUNITID = 1,
            BYFOLDERID = 2,
            /// <summary>
            /// 按编号下载监控文件夹中的关键词
            /// </summary>
            BYIDSAREA = 2,
            BYWORDID = 3,
            BYWORDNAME = 4
        }

        public enum PLAN_TYPE
        {
            BYACCOUNT = 5,
            BYPLANID = 6
        }

        public enum UNIT_TYPE
        {
            BYACCOUNT = 7,
            BYPLANID = 8,
            BYUNITID = 9
        }
    }

    public static class CONST_TASKTYPE
    {
        /// <summary>
        /// 编号为计划编号的关键词下载（= CommConstant.WORD_TYPE.BYPLANID）
        /// </summary>
        public enum TYPE
        {
            SETUP_UNITTYPE = CommConstant.WORD_TYPE.BYPLANID
        }
    }

    public enum DeviceSelect
    {
        PC = 1
    }

    /// <summary>
    /// 短语匹配的两种修改（BATCH_CONTENT.MatchMode）：3163 发送控制值 1，3166 发送控制值 3
    /// </summary>
    public enum WordMatch
    {
        BROAD = 3163,
        EXACT = 3166
    }

    public enum WordPause
    {
        PAUSE = 1
    }

    public enum BatchOperateSource
    {
        /// <summary>
        /// 单个关键词的出价修改
        /// </summary>
        Word = 1
    }

    public enum TIMING_TYPE
    {
        TIMING_ADJUST = 0
    }

    /// <summary>
    /// 自动任务的调价方式（TaskBase 的 MicAdjustMode：1 快速竞价，2 按精度竞价）
    /// </summary>
    public enum AutoTask
    {
        autoAdjust = 1,
        autoPrecision = 2
    }

    public enum KEYWORDTYPE
    {
    }
}
