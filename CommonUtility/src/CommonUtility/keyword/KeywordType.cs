namespace CommonUtility.keyword
{
    /// <summary>
    /// 关键词（竞价接口的返回数据）
    /// </summary>
    public class KeywordType
    {
        public long keywordId;
        public long adgroupId;
        public string keyword;
        /// <summary>
        /// 关键词出价；null 表示使用单元出价
        /// </summary>
        public double? price;
        public bool pause;
        public int status;
        public int matchType;
    }

    /// <summary>
    /// 关键词质量度
    /// </summary>
    public class QualityType
    {
        public long id;
        public long campaignId;
        public int quality;
    }

    /// <summary>
    /// 推广单元及其关键词
    /// </summary>
    public class GroupKeyword
    {
        public long adgroupId;
        public KeywordType[] keywordTypes;
    }
}
