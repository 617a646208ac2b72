using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CJsonLibrary
{
    /// <summary>
    /// 后台接口（HttpUtil.BaiduInterface）的请求 JSON；返回 false 表示参数不全
    /// </summary>
    public static class JSONBuild
    {
        #region 下载
        public static bool getAccountinfo(ref string strJson)
        {
            strJson = "{}";
            return true;
        }

        public static bool getMaterialPlaninfo(ref string strJson, string startTime, string endTime)
        {
            return Build(null, null, ref strJson, startTime, endTime);
        }

        public static bool getMaterialPlaninfoFromPlanId(long[] vID, ref string strJson, string startTime, string endTime)
        {
            return Build("planids", vID, ref strJson, startTime, endTime);
        }

        public static bool getMaterialUnitinfo(ref string strJson, string startTime, string endTime)
        {
            return Build(null, null, ref strJson, startTime, endTime);
        }

        public static bool getMaterialUnitinfoFromPlanId(long[] vID, ref string strJson, string startTime, string endTime)
        {
            return Build("planids", vID, ref strJson, startTime, endTime);
        }

        public static bool getMaterialUnitinfoFromUnitId(long[] vID, ref string strJson, string startTime, string endTime)
        {
            return Build("unitids", vID, ref strJson, startTime, endTime);
        }

        public static bool getMaterialWordinfoByPlanId(long[] vID, ref string strJson, string startTime, string endTime)
        {
            return Build("planids", vID, ref strJson, startTime, endTime);
        }

        public static bool getMaterialWordinfoByUnitId(long[] vID, ref string strJson, string startTime, string endTime)
        {
            return Build("unitids", vID, ref strJson, startTime, endTime);
        }

        public static bool getMaterialWordinfoByWInfoId(long[] vID, ref string strJson, string startTime, string endTime)
        {
            return Build("winfoids", vID, ref strJson, startTime, endTime);
        }

        public static bool getAvatarMonifolders(ref string strJson, string startTime, string endTime)
        {
            return Build(null, null, ref strJson, startTime, endTime);
        }

        public static bool getAvatarMoniwordsByFolderId(long[] vID, ref string strJson, string startTime, string endTime)
        {
            return Build("folderids", vID, ref strJson, startTime, endTime);
        }
        #endregion

        #region 修改关键词
        /// <summary>
        /// 每个关键词各自的出价
        /// </summary>
        public static void getBatchMODKeywordDifPrice(List<POST_DIF_BID> vBid, ref string strJson)
        {
            JArray items = new JArray(vBid.Select(b => new JObject
            {
                ["winfoid"] = b.strWinfid,
                ["bid"] = b.dBid.ToString("0.00", CultureInfo.InvariantCulture)
            }));
            strJson = new JObject { ["items"] = items }.ToString(Formatting.None);
        }

        public static void getBatchMODKeywordSamePrice(object[] vWords, string strBid, ref string strJson)
        {
            strJson = ModWord(vWords, "bid", strBid).ToString(Formatting.None);
        }

        /// <summary>
        /// strMatch：15 广泛，63 精确
        /// </summary>
        public static void getBatchMODKeywordSameMatch(object[] vWords, string strMatch, ref string strJson)
        {
            strJson = ModWord(vWords, "wmatch", strMatch).ToString(Formatting.None);
        }

        /// <summary>
        /// strPause：0 启用，1 暂停
        /// </summary>
        public static void getBatchMODKeywordSamePause(object[] vWords, string strPause, ref string strJson)
        {
            strJson = ModWord(vWords, "pausestat", strPause).ToString(Formatting.None);
        }

        /// <summary>
        /// 短语匹配（strMatch 31）及其控制值 strWCtrl：0 同义包含，1 精确包含，3 核心包含
        /// </summary>
        public static void getBatchMODKeywordSameWCtrl(object[] vWords, string strWCtrl, string strMatch, ref string strJson)
        {
            JObject req = ModWord(vWords, "wmatch", strMatch);
            req["wctrl"] = strWCtrl;
            strJson = req.ToString(Formatting.None);
        }
        #endregion

        private static bool Build(string strIdName, long[] vID, ref string strJson, string startTime, string endTime)
        {
            JObject req = new JObject();
            if (strIdName != null)
            {
                if (vID == null)
                {
                    return false;
                }
                req[strIdName] = new JArray(vID);
            }
            req["startTime"] = startTime ?? "";
            req["endTime"] = endTime ?? "";
            strJson = req.ToString(Formatting.None);
            return true;
        }

        private static JObject ModWord(object[] vWords, string strName, string strValue)
        {
            return new JObject
            {
                ["winfoids"] = new JArray(vWords.Select(w => w.ToString())),
                [strName] = strValue
            };
        }
    }
}
