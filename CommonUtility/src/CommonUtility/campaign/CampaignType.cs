namespace CommonUtility.campaign
{
    /// <summary>
    /// 推广计划（竞价接口的返回数据）
    /// </summary>
    public class CampaignType
    {
        public long campaignId;
        public string campaignName;
        public double contentPrice;
    }
}
