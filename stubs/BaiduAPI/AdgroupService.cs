// A plain stand-in for the ad platform's developer API client library, written for this program (own
// code, not recalled from any real SDK): the unit (ad group) service.
using CommonUtility.adgroup;
using HttpUtil;
using Newtonsoft.Json.Linq;

namespace BaiduAPI.v2
{
    /// <summary>
    /// 推广单元接口
    /// </summary>
    public static class AdgroupService
    {
        /// <summary>
        /// 各推广计划的推广单元（编号和名称）；失败时返回 null
        /// </summary>
        public static CampaignAdgroup[] getAdgroupByCampaignId(SingleAccount acc, long[] campaignIds)
        {
            return ApiClient.Call<CampaignAdgroup[]>(acc, "AdgroupService/getAdgroupByCampaignId", new JObject { ["campaignIds"] = new JArray(campaignIds) });
        }

        /// <summary>
        /// 各推广计划的推广单元编号；失败时返回 null
        /// </summary>
        public static CampaignAdgroupId[] getAdgroupIdByCampaignId(SingleAccount acc, long[] campaignIds)
        {
            return ApiClient.Call<CampaignAdgroupId[]>(acc, "AdgroupService/getAdgroupIdByCampaignId", new JObject { ["campaignIds"] = new JArray(campaignIds) });
        }
    }
}
