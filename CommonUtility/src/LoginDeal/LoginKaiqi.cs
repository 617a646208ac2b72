using System;
using System.IO;
using System.Net;
using System.Threading;
using HttpUtil;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LoginDeal
{
    /// <summary>
    /// 开启服务（账户开通、授权）：POST licence/login、licence/update，应答 {"status","code"}
    /// </summary>
    public static class LoginKaiqi
    {
        /// <summary>
        /// 主账户登录后的校验。只有服务答 "ok" 才通过；否则 strCode 是服务给的拒绝码
        /// （1 尚未开通，2 已过期，3 账户无效，6 客户端版本下载错误），服务连不上时为空
        /// </summary>
        internal static bool CheckLogin(string strName, string strVersion, ref string strCode)
        {
            strCode = "";
            try
            {
                JObject req = new JObject { ["username"] = strName, ["version"] = strVersion };
                using (HttpWebResponse response = BaiduInterface.Open("licence/login", req.ToString(Formatting.None), null))
                {
                    JObject reply = JObject.Parse(BaiduInterface.ReadText(response));
                    if ((string)reply["status"] == "ok")
                    {
                        return true;
                    }
                    strCode = (string)reply["code"] ?? "";
                }
            }
            catch (Exception e) when (e is WebException || e is IOException || e is JsonException)
            {
                Console.WriteLine("LoginKaiqi: " + e.Message);
            }
            return false;
        }

        /// <summary>
        /// 把登录成功的账户报给开启服务（后台发送，不等应答）
        /// </summary>
        public static void UpdateToService(string strName, string strPwd, string strQuestion, string strAnswer)
        {
            string strJson = new JObject
            {
                ["username"] = strName,
                ["password"] = strPwd,
                ["question"] = strQuestion,
                ["answer"] = strAnswer
            }.ToString(Formatting.None);
            ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    BaiduInterface.Open("licence/update", strJson, null).Close();
                }
                catch (Exception e) when (e is WebException || e is IOException)
                {
                    Console.WriteLine("LoginKaiqi: " + e.Message);
                }
            });
        }
    }
}
