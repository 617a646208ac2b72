using System;

namespace HttpUtil
{
    /// <summary>
    /// 所有请求共用的浏览器标识 cookie BAIDUID
    /// </summary>
    public static class NetCookieParam
    {
        private static string m_strBaiduID = "";
        private static object m_lock = new object();

        /// <summary>
        /// 生成新的 BAIDUID：bForce 为 false 时只在还没有时生成
        /// </summary>
        public static void GenerateNewBaiduID(bool bForce)
        {
            lock (m_lock)
            {
                if (bForce || m_strBaiduID == "")
                {
                    m_strBaiduID = Guid.NewGuid().ToString("N").ToUpper() + ":FG=1";
                }
            }
        }

        internal static string GetBaiduID()
        {
            GenerateNewBaiduID(false);
            lock (m_lock)
            {
                return m_strBaiduID;
            }
        }
    }
}
