using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CJsonLibrary
{
    /// <summary>
    /// 后台接口应答的解析。应答 {"status":S,"errorCode":E,...}：S "200" 成功，"500" 服务器中断（重试），
    /// "800" 数据过多（改为分批下载）。返回 false 表示应答不能解析（接口被封）
    /// </summary>
    public static class JSONExtract
    {
        public static bool extractAccountStateInfo(string strReply, ref string strState, ref string status, ref string errorCode)
        {
            JObject reply = Parse(strReply, ref status, ref errorCode);
            if (reply == null)
            {
                return false;
            }
            strState = (string)reply["state"] ?? "";
            return true;
        }

        public static bool extractPlanInfo(string strReply, ref PLAN_INFO_DATA data, ref string status, ref string errorCode)
        {
            return Extract(strReply, ref data, ref status, ref errorCode);
        }

        public static bool extractUnitInfo(string strReply, ref UNIT_INFO_DATA data, ref string status, ref string errorCode)
        {
            return Extract(strReply, ref data, ref status, ref errorCode);
        }

        public static bool extractWordInfo(string strReply, ref WORD_INFO_DATA data, ref string status, ref string errorCode)
        {
            return Extract(strReply, ref data, ref status, ref errorCode);
        }

        public static bool extractMoniFolderInfo(string strReply, ref MONITOR_FOLDER_DATA data, ref string status, ref string errorCode)
        {
            return Extract(strReply, ref data, ref status, ref errorCode);
        }

        public static bool extractMoniWordInfo(string strReply, ref MONITOR_WORD_DATA data, ref string status, ref string errorCode)
        {
            return Extract(strReply, ref data, ref status, ref errorCode);
        }

        /// <summary>
        /// 修改关键词的应答：改成功的关键词（wordid 与其新状态），krs 为状态，stack 为错误码，reqId 为请求编号
        /// </summary>
        public static bool extractDiffBid(string strReply, ref List<EXTRACT_BATCH_RET_DATA> vRet, ref string krs, ref string stack, ref object reqId)
        {
            JObject reply = Parse(strReply, ref krs, ref stack);
            if (reply == null)
            {
                return false;
            }
            reqId = (string)reply["reqid"];
            JArray list = reply["listData"] as JArray;
            vRet = list == null ? new List<EXTRACT_BATCH_RET_DATA>() : list.ToObject<List<EXTRACT_BATCH_RET_DATA>>();
            return true;
        }

        private static bool Extract<T>(string strReply, ref T data, ref string status, ref string errorCode) where T : class
        {
            JObject reply = Parse(strReply, ref status, ref errorCode);
            if (reply == null)
            {
                return false;
            }
            data = reply.ToObject<T>();
            return true;
        }

        /// <summary>
        /// 取出状态和错误码；不是带 status 的 JSON 对象时返回 null
        /// </summary>
        private static JObject Parse(string strReply, ref string status, ref string errorCode)
        {
            JObject reply;
            try
            {
                reply = JToken.Parse(strReply ?? "") as JObject;
            }
            catch (JsonException)
            {
                return null;
            }
            if (reply == null || reply["status"] == null)
            {
                return null;
            }
            status = (string)reply["status"];
            errorCode = (string)reply["errorCode"] ?? "";
            return reply;
        }
    }
}
