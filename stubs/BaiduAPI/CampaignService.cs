// A plain stand-in for the ad platform's developer API client library, written for this program (own
// code, not recalled from any real SDK): the plan (campaign) service.
using CommonUtility.campaign;
using HttpUtil;
using Newtonsoft.Json.Linq;

namespace BaiduAPI.v2
{
    /// <summary>
    /// 推广计划接口
    /// </summary>
    public static class CampaignService
    {
        /// <summary>
        /// 账户的全部推广计划；失败时返回 null
        /// </summary>
        public static CampaignType[] getAllCampaign(SingleAccount acc)
        {
            return ApiClient.Call<CampaignType[]>(acc, "CampaignService/getAllCampaign", new JObject());
        }
    }
}
