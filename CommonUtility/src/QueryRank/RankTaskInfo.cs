using HttpUtil;

namespace QueryRank
{
    /// <summary>
    /// 查看一个关键词的搜索结果页：账户、关键词、地域和设备
    /// </summary>
    public class RankTaskInfo
    {
        public SingleAccount Acc;
        public string strWord = "";
        public bool bLocalMode;
        public int nProvince;
        public int nCity;
        /// <summary>
        /// 1 计算机，2 移动
        /// </summary>
        public int nDevice = 1;
    }
}
