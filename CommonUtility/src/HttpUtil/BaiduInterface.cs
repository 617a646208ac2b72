using System;
using System.IO;
using System.Net;
using System.Text;
using CommonUtility;
using Newtonsoft.Json.Linq;

namespace HttpUtil
{
    /// <summary>
    /// 推广后台（网页接口）的请求：带账户的会话 cookie，按 TimeLimit 控制频率。
    /// 返回 1 = 取得应答（在 ref 字符串中），0 = 会话失效（调用者重新登录后重试），-1 = 网络错误或其他应答
    /// </summary>
    public static class BaiduInterface
    {
        #region 后台接口
        /// <summary>
        /// 账户状态
        /// </summary>
        public static int fethMaterial(SingleAccount Acc, TimeLimit cTimeLimit, string strJson, ref string strReply)
        {
            return Post(Acc, cTimeLimit, "console/account", strJson, ref strReply);
        }

        public static int fetchMaterialPlaninfo(SingleAccount Acc, TimeLimit cTimeLimit, string strJson, ref string strReply)
        {
            return Post(Acc, cTimeLimit, "console/plans", strJson, ref strReply);
        }

        public static int fetchMaterialUnitinfo(SingleAccount Acc, TimeLimit cTimeLimit, string strJson, ref string strReply)
        {
            return Post(Acc, cTimeLimit, "console/units", strJson, ref strReply);
        }

        public static int fetchMaterialWordinfo(SingleAccount Acc, TimeLimit cTimeLimit, string strJson, ref string strReply)
        {
            return Post(Acc, cTimeLimit, "console/words", strJson, ref strReply);
        }

        /// <summary>
        /// 监控文件夹
        /// </summary>
        public static int fetchAvatarMonifolders(SingleAccount Acc, TimeLimit cTimeLimit, string strJson, ref string strReply)
        {
            return Post(Acc, cTimeLimit, "console/folders", strJson, ref strReply);
        }

        /// <summary>
        /// 监控文件夹中的关键词
        /// </summary>
        public static int fetchAvatarMoniwords(SingleAccount Acc, TimeLimit cTimeLimit, string strJson, ref string strReply)
        {
            return Post(Acc, cTimeLimit, "console/monitorwords", strJson, ref strReply);
        }

        /// <summary>
        /// 每个关键词各自的出价
        /// </summary>
        public static int fetchWordDifBid(SingleAccount Acc, TimeLimit cTimeLimit, string strJson, ref string strReply)
        {
            return Post(Acc, cTimeLimit, "console/difbid", strJson, ref strReply);
        }

        /// <summary>
        /// 一批关键词同样的出价、匹配方式或暂停状态
        /// </summary>
        public static int fetchModeWord(SingleAccount Acc, TimeLimit cTimeLimit, string strJson, ref string strReply)
        {
            return Post(Acc, cTimeLimit, "console/modword", strJson, ref strReply);
        }

        /// <summary>
        /// 打开后台主页（保持会话）；应答交给调用者读取
        /// </summary>
        public static int fetchFengchaoNirvana(SingleAccount Acc, TimeLimit cTimeLimit, ref HttpWebResponse response)
        {
            try
            {
                return Request(Acc, cTimeLimit, "console/main", null, ref response);
            }
            catch (Exception e) when (e is WebException || e is IOException)
            {
                return -1;
            }
        }
        #endregion

        #region 请求
        /// <summary>
        /// 服务器地址（配置 SERVER/BaseUrl），以 / 结尾
        /// </summary>
        internal static string BaseUrl
        {
            get { return CommMethod.ReadValue("SERVER", "BaseUrl", "http://127.0.0.1:8650/").TrimEnd('/') + "/"; }
        }

        /// <summary>
        /// 发出请求（strJson 为 null 时 GET），返回服务器的应答，包括 4xx/5xx 的应答；连不上时抛出 WebException
        /// </summary>
        public static HttpWebResponse Open(string strPath, string strJson, string strCookie)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(BaseUrl + strPath);
            request.Proxy = null;
            request.Timeout = 30000;
            request.Method = strJson == null ? "GET" : "POST";
            if (!string.IsNullOrEmpty(strCookie))
            {
                request.Headers[HttpRequestHeader.Cookie] = strCookie;
            }
            if (strJson != null)
            {
                byte[] data = Encoding.UTF8.GetBytes(strJson);
                request.ContentType = "application/json; charset=utf-8";
                request.ContentLength = data.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
            }
            try
            {
                return (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e) when (e.Response is HttpWebResponse)
            {
                return (HttpWebResponse)e.Response;
            }
        }

        public static string ReadText(HttpWebResponse response)
        {
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// 账户的 cookie 加上 BAIDUID，拼成 Cookie 头
        /// </summary>
        internal static string CookieHeader(SingleAccount Acc)
        {
            CookieCollection cookies = new CookieCollection();
            Acc.CopyCookie(cookies);
            StringBuilder sb = new StringBuilder("BAIDUID=" + NetCookieParam.GetBaiduID());
            foreach (Cookie cookie in cookies)
            {
                if (cookie.Name != "BAIDUID")
                {
                    sb.Append("; ").Append(cookie.Name).Append('=').Append(cookie.Value);
                }
            }
            return sb.ToString();
        }

        private static int Post(SingleAccount Acc, TimeLimit cTimeLimit, string strPath, string strJson, ref string strReply)
        {
            try
            {
                // 重新登录后 strId、strToken 被清空：从后台主页重新取得
                if (string.IsNullOrEmpty(Acc.mInfo.strId))
                {
                    string strMain = null;
                    int nRet = Send(Acc, cTimeLimit, "console/main", null, ref strMain);
                    if (nRet != 1)
                    {
                        return nRet;
                    }
                    JObject main = JObject.Parse(strMain);
                    Acc.mInfo.strId = (string)main["userid"] ?? "";
                    Acc.mInfo.strToken = (string)main["token"] ?? "";
                }
                return Send(Acc, cTimeLimit, strPath, strJson ?? "{}", ref strReply);
            }
            catch (Exception e) when (e is WebException || e is IOException || e is Newtonsoft.Json.JsonException)
            {
                return -1;
            }
        }

        private static int Send(SingleAccount Acc, TimeLimit cTimeLimit, string strPath, string strJson, ref string strReply)
        {
            HttpWebResponse response = null;
            int nRet = Request(Acc, cTimeLimit, strPath, strJson, ref response);
            if (nRet == 1)
            {
                using (response)
                {
                    strReply = ReadText(response);
                }
            }
            return nRet;
        }

        /// <summary>
        /// 按 TimeLimit 等待后发出请求：1 = 应答为 OK（在 response 中，由调用者关闭），0 = 会话失效，-1 = 其他应答
        /// </summary>
        private static int Request(SingleAccount Acc, TimeLimit cTimeLimit, string strPath, string strJson, ref HttpWebResponse response)
        {
            if (cTimeLimit != null)
            {
                cTimeLimit.Wait();
            }
            HttpWebResponse ret = Open(strPath, strJson, CookieHeader(Acc));
            if (ret.StatusCode == HttpStatusCode.OK)
            {
                response = ret;
                return 1;
            }
            ret.Close();
            return ret.StatusCode == HttpStatusCode.Unauthorized ? 0 : -1;
        }
        #endregion
    }
}
