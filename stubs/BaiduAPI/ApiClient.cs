// A plain stand-in for the ad platform's developer API client library, written for this program (own
// code, not recalled from any real SDK). It posts each call to the developer API of stubs/BaiduServer
// (protocol at the top of stubs/BaiduServer/DevApi.cs), found through the setting [SERVER] BaseUrl.
using System.IO;
using System.Net;
using System.Text;
using CommonUtility;
using HttpUtil;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BaiduAPI.v2
{
    /// <summary>
    /// 调用开发者接口：账户名 + API 令牌随每个请求发送
    /// </summary>
    internal static class ApiClient
    {
        /// <summary>
        /// 返回应答的 data；服务端报错（参数错误、没有此方法）时返回 null。
        /// 令牌无效被拒绝时抛出 WebException，网络错误的异常原样抛出。
        /// </summary>
        internal static T Call<T>(SingleAccount acc, string strMethod, JObject param) where T : class
        {
            param["username"] = acc.mInfo.strAccName;
            param["token"] = acc.mInfo.strBaiAPIToken;
            string strBaseUrl = CommMethod.ReadValue("SERVER", "BaseUrl", "http://127.0.0.1:8650/");
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strBaseUrl.TrimEnd('/') + "/api/" + strMethod);
            request.Method = "POST";
            request.ContentType = "application/json; charset=utf-8";
            byte[] body = Encoding.UTF8.GetBytes(param.ToString(Formatting.None));
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }

            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse)
            {
                response = (HttpWebResponse)ex.Response;
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    response.Close();
                    throw new WebException("账户 " + acc.mInfo.strAccName + " 的 API 令牌无效，接口拒绝访问", ex, WebExceptionStatus.ProtocolError, null);
                }
            }

            string strReply;
            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                strReply = reader.ReadToEnd();
            }
            JObject reply = JObject.Parse(strReply);
            if ((string)reply["status"] != "200" || reply["data"] == null)
            {
                return null;
            }
            return reply["data"].ToObject<T>();
        }
    }
}
