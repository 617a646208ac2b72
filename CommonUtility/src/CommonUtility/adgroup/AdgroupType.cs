namespace CommonUtility.adgroup
{
    /// <summary>
    /// 推广单元（竞价接口的返回数据）
    /// </summary>
    public class AdgroupType
    {
        public long adgroupId;
        public string adgroupName;
    }

    /// <summary>
    /// 推广计划及其推广单元
    /// </summary>
    public class CampaignAdgroup
    {
        public long campaignId;
        public AdgroupType[] adgroupTypes;
    }

    /// <summary>
    /// 推广计划及其推广单元编号
    /// </summary>
    public class CampaignAdgroupId
    {
        public long campaignId;
        public long[] adgroupIds;
    }
}
