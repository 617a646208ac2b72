namespace CommonUtility
{
    /// <summary>
    /// 下载层的返回码
    /// </summary>
    public class DLErrCode
    {
        public enum DEAL_FAIL_CODE
        {
            SUCCESS = 1,
            /// <summary>
            /// 数据过多（服务状态 "800"），需要分批下载
            /// </summary>
            WRONG_PARAM = 2,
            /// <summary>
            /// 登录已失效（BaiduInterface 对失效的会话返回 0）
            /// </summary>
            FAIL_AUTHORITY = 0
        }
    }

    /// <summary>
    /// SingleTaskInfo.nType 中编号的种类
    /// </summary>
    public class CConst
    {
        public enum TYPE_CONST
        {
            SINGLE_PLAN = 0,
            SINGLE_UNIT = 1,
            ALL_UNIT_BYIDS = 2
        }
    }

    /// <summary>
    /// 一个区域（顶部、左侧、右侧）的目标排名设置
    /// </summary>
    public struct Rank_Set_S
    {
        public int TargetRank;
        public double TargetBid;
        public int AfterOver;
        public bool Ignore;
    }
}
