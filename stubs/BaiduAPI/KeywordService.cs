// A plain stand-in for the ad platform's developer API client library, written for this program (own
// code, not recalled from any real SDK): the keyword service.
using System;
using System.Collections.Generic;
using System.Linq;
using CJsonLibrary;
using CommonUtility.keyword;
using DataType;
using HttpUtil;
using Newtonsoft.Json.Linq;

namespace BaiduAPI.v2
{
    /// <summary>
    /// 关键词接口
    /// </summary>
    public static class KeywordService
    {
        /// <summary>
        /// 各推广单元的关键词；失败时返回 null
        /// </summary>
        public static GroupKeyword[] getKeywordByAdgroupId(SingleAccount acc, long[] adgroupIds)
        {
            return ApiClient.Call<GroupKeyword[]>(acc, "KeywordService/getKeywordByAdgroupId", new JObject { ["adgroupIds"] = new JArray(adgroupIds) });
        }

        /// <summary>
        /// 按关键词编号取关键词；失败时返回 null
        /// </summary>
        public static KeywordType[] getKeywordByKeywordId(SingleAccount acc, long[] keywordIds)
        {
            return ApiClient.Call<KeywordType[]>(acc, "KeywordService/getKeywordByKeywordId", new JObject { ["keywordIds"] = new JArray(keywordIds) });
        }

        /// <summary>
        /// 关键词质量度；idType：3 计划编号，5 单元编号，11 关键词编号。失败时返回 null
        /// </summary>
        public static QualityType[] getKeywordQuality(SingleAccount acc, long[] ids, int idType)
        {
            return ApiClient.Call<QualityType[]>(acc, "KeywordService/getKeywordQuality", new JObject { ["ids"] = new JArray(ids), ["idType"] = idType });
        }

        /// <summary>
        /// 批量修改：同一出价（BATCH_BID_MODIFY）或同一暂停状态（BATCH_PAUSE_MODIFY）。
        /// 返回修改后的关键词，失败时返回 null
        /// </summary>
        public static KeywordType[] updateKeyword(SingleAccount acc, BATCH_MOD_T1 batch)
        {
            JObject param = new JObject { ["keywordIds"] = new JArray(batch.vList) };
            switch (batch.type)
            {
                case BATCHTYPE.BATCH_BID_MODIFY:
                    param["price"] = Math.Round((double)batch.content.Bid, 2);
                    break;
                case BATCHTYPE.BATCH_PAUSE_MODIFY:
                    param["pause"] = batch.content.WordPause == 1;
                    break;
            }
            return ApiClient.Call<KeywordType[]>(acc, "KeywordService/updateKeyword", param);
        }

        /// <summary>
        /// 逐词出价。返回修改后的关键词（出价无效的不在其中），失败时返回 null
        /// </summary>
        public static KeywordType[] updateKeywordDif(SingleAccount acc, List<POST_DIF_BID> bids)
        {
            JArray items = new JArray(bids.Select(b => new JObject { ["keywordId"] = b.strWinfid, ["price"] = Math.Round(b.dBid, 2) }));
            return ApiClient.Call<KeywordType[]>(acc, "KeywordService/updateKeywordDif", new JObject { ["keywordTypes"] = items });
        }
    }
}
