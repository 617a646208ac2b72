using System;

namespace HttpUtil
{
    /// <summary>
    /// 常量
    /// </summary>
    public static class Contains
    {
        /// <summary>
        /// 价格记录的初始值（空记录）
        /// </summary>
        public static string DefaultRecord = "";
        /// <summary>
        /// 每个位置保存的价格记录数
        /// </summary>
        public static int defaultRecordCount = 3;
        /// <summary>
        /// 出价后等待再查排名的秒数
        /// </summary>
        public static int PostBidWaitTime = 3;
        /// <summary>
        /// 下载报表数据的时间段：最近 7 天
        /// </summary>
        public static string strStartTime = DateTime.Today.AddDays(-7).ToString("yyyy-MM-dd");
        public static string strEndTime = DateTime.Today.ToString("yyyy-MM-dd");
    }
}
