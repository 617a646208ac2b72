using System;
using System.Net;

namespace HttpUtil
{
    /// <summary>
    /// 账户的登录信息
    /// </summary>
    public class ACC_INFO
    {
        public string strAccName { get; set; } = "";
        public string strAccPWd = "";
        public string strProtectQuestion = "";
        public string strProtectAnwser = "";
        public string strDomain = "";
        public string strDebarDomain = "";
        public string strBaiAPIToken = "";
        /// <summary>
        /// 账户编号（userid）
        /// </summary>
        public string strId = "";
        public string strToken = "";
        /// <summary>
        /// 账户状态的显示文本
        /// </summary>
        public string strAccState = "";
        public CookieCollection cookies = new CookieCollection();
    }

    /// <summary>
    /// 已登录的账户：登录信息 + 会话 cookie
    /// </summary>
    public class SingleAccount
    {
        private ACC_INFO _mInfo = new ACC_INFO();
        /// <summary>
        /// 是否正在同步
        /// </summary>
        private bool m_bSynStatus = false;
        private object m_lock = new object();

        public ACC_INFO mInfo
        {
            get { return _mInfo; }
            set { _mInfo = value; }
        }

        public string GetId()
        {
            return _mInfo.strId;
        }

        public void SetAPIToken(string strToken)
        {
            _mInfo.strBaiAPIToken = strToken;
        }

        public void SetAccState(string strState)
        {
            _mInfo.strAccState = strState;
        }

        public bool GetSynStatus()
        {
            lock (m_lock)
            {
                return m_bSynStatus;
            }
        }

        public void SetSynStatus(bool bSyn)
        {
            lock (m_lock)
            {
                m_bSynStatus = bSyn;
            }
        }

        #region 会话 cookie
        /// <summary>
        /// 会话被封时换上新的会话 cookie
        /// </summary>
        public void AddSFSSID()
        {
            SetCookie("SFSSID", Guid.NewGuid().ToString("N"));
        }

        public void AddJSESSIONID()
        {
            SetCookie("JSESSIONID", Guid.NewGuid().ToString("N").ToUpper());
        }

        public void AddSAMPLINGID()
        {
            SetCookie("SAMPLINGID", Guid.NewGuid().ToString("N").Substring(0, 16));
        }

        /// <summary>
        /// 把账户的 cookie 复制到 collection
        /// </summary>
        public void CopyCookie(CookieCollection collection)
        {
            lock (m_lock)
            {
                foreach (Cookie cookie in _mInfo.cookies)
                {
                    collection.Add(new Cookie(cookie.Name, cookie.Value, cookie.Path, cookie.Domain));
                }
            }
        }

        /// <summary>
        /// 同名 cookie 被替换
        /// </summary>
        private void SetCookie(string strName, string strValue)
        {
            lock (m_lock)
            {
                CookieCollection cookies = new CookieCollection();
                foreach (Cookie cookie in _mInfo.cookies)
                {
                    if (cookie.Name != strName)
                    {
                        cookies.Add(cookie);
                    }
                }
                cookies.Add(new Cookie(strName, strValue));
                _mInfo.cookies = cookies;
            }
        }
        #endregion
    }
}
