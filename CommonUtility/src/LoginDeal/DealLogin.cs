using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using HttpUtil;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ObroTra;

namespace LoginDeal
{
    /// <summary>
    /// 账户登录：登录线程按顺序登录 AddMainAccountList 交来的账户，MustOnlineMainAcc 在调用者线程上重新登录
    /// 会话失效的账户。登录步骤（推广平台 passport/login、answer、sms，应答 {"status",...}）：
    /// 用户名和密码 → 需要时图片验证码 → 密保问题的答案 → 需要时手机验证码 → 会话 cookie；
    /// 主账户（m_bLoginKaiqiService）还要经开启服务校验。结果和步骤通知所有登记的 ILoginCallBack。
    /// </summary>
    public class DealLogin
    {
        private static DealLogin m_Instance = null;
        private static object m_InstanceLock = new object();
        /// <summary>
        /// 窗口登记的回调
        /// </summary>
        private static Dictionary<LoginWindowType, ILoginCallBack> m_WindowCallBacks = new Dictionary<LoginWindowType, ILoginCallBack>();

        /// <summary>
        /// 账户名 → (唯一ID → 回调)，账户任务登记的回调
        /// </summary>
        private Dictionary<string, Dictionary<string, ILoginCallBack>> m_AccCallBacks = new Dictionary<string, Dictionary<string, ILoginCallBack>>();
        /// <summary>
        /// 知道的账户（重新登录时用）
        /// </summary>
        private Dictionary<string, LoginAccount> m_Accounts = new Dictionary<string, LoginAccount>();
        /// <summary>
        /// 账户最后一次登录成功的时间
        /// </summary>
        private Dictionary<string, DateTime> m_LastOnline = new Dictionary<string, DateTime>();
        private Dictionary<string, object> m_ReloginLocks = new Dictionary<string, object>();
        private Queue<LoginAccount> m_LoginQueue = new Queue<LoginAccount>();
        private Thread m_Thread = null;
        private volatile bool m_bAbort = false;
        /// <summary>
        /// 手机验证窗口打开中
        /// </summary>
        private volatile bool m_bMobileWindow = false;
        private string m_strVersion = "";
        private object m_lock = new object();

        public static DealLogin GetInstance()
        {
            lock (m_InstanceLock)
            {
                if (m_Instance == null)
                {
                    m_Instance = new DealLogin();
                }
                return m_Instance;
            }
        }

        #region 登记
        public static void RegLoginCallBack(LoginWindowType type, ILoginCallBack callBack)
        {
            lock (m_WindowCallBacks)
            {
                m_WindowCallBacks[type] = callBack;
            }
        }

        public void RegisterMainAccCall(string strAccName, string strOnlyID, ILoginCallBack callBack)
        {
            lock (m_lock)
            {
                if (!m_AccCallBacks.ContainsKey(strAccName))
                {
                    m_AccCallBacks[strAccName] = new Dictionary<string, ILoginCallBack>();
                }
                m_AccCallBacks[strAccName][strOnlyID] = callBack;
            }
        }

        public void UnRegisterMainAccCall(string strAccName, string strOnlyID)
        {
            lock (m_lock)
            {
                if (m_AccCallBacks.ContainsKey(strAccName))
                {
                    m_AccCallBacks[strAccName].Remove(strOnlyID);
                }
            }
        }

        /// <summary>
        /// 客户端版本，开启服务校验时带上
        /// </summary>
        public void SetVersion(string strVersion)
        {
            m_strVersion = strVersion ?? "";
        }

        /// <summary>
        /// 登记所有保存的账户；已知并已登录的账户保持不变，没能登录的（例如开启服务拒绝的主账户）换成这里的
        /// </summary>
        public void AddAccountForList(List<LoginAccount> vAccount)
        {
            lock (m_lock)
            {
                LoginAccount known;
                foreach (LoginAccount pAccount in vAccount.Where(a => !m_Accounts.TryGetValue(a.m_SingleAccount.mInfo.strAccName, out known) || !known.m_bLoginSuc))
                {
                    m_Accounts[pAccount.m_SingleAccount.mInfo.strAccName] = pAccount;
                }
            }
        }

        /// <summary>
        /// 登录成功、须保持在线的账户：会话失效时按它们重新登录
        /// </summary>
        public void AddMustLoginSucAcc(List<LoginAccount> vAccount)
        {
            lock (m_lock)
            {
                vAccount.ForEach(a => m_Accounts[a.m_SingleAccount.mInfo.strAccName] = a);
            }
        }
        #endregion

        #region 登录线程
        public void Start()
        {
            lock (m_lock)
            {
                if (m_Thread != null && m_Thread.IsAlive)
                {
                    return;
                }
                m_bAbort = false;
                m_Thread = new Thread(Run) { IsBackground = true, Name = "DealLogin" };
                m_Thread.SetApartmentState(ApartmentState.STA);
                m_Thread.Start();
            }
        }

        /// <summary>
        /// 程序退出：登录线程结束
        /// </summary>
        public void Abort()
        {
            lock (m_LoginQueue)
            {
                m_bAbort = true;
                m_LoginQueue.Clear();
                Monitor.PulseAll(m_LoginQueue);
            }
        }

        /// <summary>
        /// 取消等待登录的账户；手机验证窗口打开时不能取消，返回 false
        /// </summary>
        public bool StopLogin()
        {
            if (m_bMobileWindow)
            {
                return false;
            }
            lock (m_LoginQueue)
            {
                m_LoginQueue.Clear();
            }
            return true;
        }

        /// <summary>
        /// 登录这些账户；每个账户的结果经 LoginResuleCallBack 通知
        /// </summary>
        public void AddMainAccountList(List<LoginAccount> vAccount)
        {
            lock (m_lock)
            {
                vAccount.ForEach(a => m_Accounts[a.m_SingleAccount.mInfo.strAccName] = a);
            }
            lock (m_LoginQueue)
            {
                vAccount.ForEach(m_LoginQueue.Enqueue);
                Monitor.PulseAll(m_LoginQueue);
            }
        }

        private void Run()
        {
            while (true)
            {
                LoginAccount pAccount;
                lock (m_LoginQueue)
                {
                    while (m_LoginQueue.Count == 0 && !m_bAbort)
                    {
                        Monitor.Wait(m_LoginQueue);
                    }
                    if (m_bAbort)
                    {
                        return;
                    }
                    pAccount = m_LoginQueue.Dequeue();
                }
                // 取消手机验证时，等待登录的其他账户也不再登录
                if (Login(pAccount) == LoginError.LOGIN_ERROR_CANCEL)
                {
                    StopLogin();
                }
            }
        }
        #endregion

        #region 重新登录
        /// <summary>
        /// 会话失效后重新登录账户（最多 nTimes 次），返回时新的 cookie 已在 Acc 和登记的回调中。
        /// 等锁期间别的线程已重新登录成功时不再登录。
        /// </summary>
        public void MustOnlineMainAcc(SingleAccount Acc, int nTimes)
        {
            DateTime dtCall = DateTime.Now;
            string strName = Acc.mInfo.strAccName;
            LoginAccount pAccount;
            object accLock;
            lock (m_lock)
            {
                if (!m_Accounts.TryGetValue(strName, out pAccount))
                {
                    Console.WriteLine("MustOnlineMainAcc: 未知账户 " + strName);
                    return;
                }
                if (!m_ReloginLocks.TryGetValue(strName, out accLock))
                {
                    accLock = m_ReloginLocks[strName] = new object();
                }
            }
            lock (accLock)
            {
                DateTime dtLast;
                bool bSuc;
                lock (m_lock)
                {
                    bSuc = m_LastOnline.TryGetValue(strName, out dtLast) && dtLast >= dtCall;
                }
                for (int i = 0; !bSuc && i < Math.Max(1, nTimes); i++)
                {
                    bSuc = Login(pAccount) == LoginError.LOGIN_ERROR_SUC;
                }
                if (bSuc && Acc != pAccount.m_SingleAccount)
                {
                    CookieCollection cookies = new CookieCollection();
                    CopyCookies(pAccount.m_SingleAccount.mInfo.cookies, cookies);
                    Acc.mInfo.strId = pAccount.m_SingleAccount.mInfo.strId;
                    Acc.mInfo.strToken = pAccount.m_SingleAccount.mInfo.strToken;
                    Acc.mInfo.cookies = cookies;
                }
            }
        }

        public void CopyCookies(CookieCollection from, CookieCollection to)
        {
            foreach (Cookie cookie in from)
            {
                to.Add(new Cookie(cookie.Name, cookie.Value, cookie.Path, cookie.Domain));
            }
        }
        #endregion

        #region 登录过程
        /// <summary>
        /// 登录一个账户并通知结果
        /// </summary>
        private LoginError Login(LoginAccount pAccount)
        {
            string strContent = "";
            LoginError ret;
            try
            {
                ret = SignIn(pAccount, ref strContent);
            }
            catch (Exception e)
            {
                ret = LoginError.LOGIN_ERROR_EXCEPTION;
                foreach (ILoginCallBack callBack in GetCallBacks(pAccount.m_SingleAccount.mInfo.strAccName))
                {
                    Call(() => callBack.LoginErrorCallBack(pAccount, e.Message));
                }
            }
            pAccount.m_bLoginSuc = ret == LoginError.LOGIN_ERROR_SUC;
            if (pAccount.m_bLoginSuc)
            {
                lock (m_lock)
                {
                    m_LastOnline[pAccount.m_SingleAccount.mInfo.strAccName] = DateTime.Now;
                }
            }
            foreach (ILoginCallBack callBack in GetCallBacks(pAccount.m_SingleAccount.mInfo.strAccName))
            {
                Call(() => callBack.LoginResuleCallBack(pAccount, ret, strContent));
            }
            return ret;
        }

        private LoginError SignIn(LoginAccount pAccount, ref string strContent)
        {
            ACC_INFO info = pAccount.m_SingleAccount.mInfo;
            string strSetCookie = null;
            StatusNotify(pAccount, LoginingStatus.LOGIN_STATUS_LOGIN);
            JObject req = new JObject { ["username"] = info.strAccName, ["password"] = info.strAccPWd };
            JObject reply = Passport("login", req, ref strSetCookie);
            if ((string)reply["status"] == "captcha")
            {
                // 验证码图片（本地服务给出的是文本）
                StatusNotify(pAccount, LoginingStatus.LOGIN_STATUS_BAIAPI_VERCODE);
                using (HttpWebResponse response = BaiduInterface.Open("passport/captcha?username=" + Uri.EscapeDataString(info.strAccName), null, null))
                {
                    req["captcha"] = BaiduInterface.ReadText(response).Trim();
                }
                reply = Passport("login", req, ref strSetCookie);
            }
            if ((string)reply["status"] == "question")
            {
                reply = Passport("answer", new JObject { ["loginid"] = reply["loginid"], ["answer"] = info.strProtectAnwser }, ref strSetCookie);
            }
            if ((string)reply["status"] == "sms")
            {
                StatusNotify(pAccount, LoginingStatus.LOGIN_STATUS_MOBILEMSG);
                string strCode;
                m_bMobileWindow = true;
                try
                {
                    strCode = FrmMobileCode.Ask(info.strAccName);
                }
                finally
                {
                    m_bMobileWindow = false;
                }
                if (strCode == null)
                {
                    return LoginError.LOGIN_ERROR_CANCEL;
                }
                reply = Passport("sms", new JObject { ["loginid"] = reply["loginid"], ["code"] = strCode }, ref strSetCookie);
            }
            if ((string)reply["status"] != "ok")
            {
                switch ((string)reply["error"])
                {
                    case "password":
                        return LoginError.LOGIN_ERROR_USERNAME;
                    case "answer":
                        return LoginError.LOGIN_ERROR_ANWSER;
                    case "captcha":
                        return LoginError.LOGIN_ERROR_VERCODE;
                    case "sms":
                        return LoginError.LOGIN_ERROR_MOBILE_VERCODE;
                    default:
                        return LoginError.LOGIN_ERROR_EXCEPTION;
                }
            }
            if (pAccount.m_bLoginKaiqiService && !LoginKaiqi.CheckLogin(info.strAccName, m_strVersion, ref strContent))
            {
                return LoginError.LOGIN_ERROR_NOT_KAIQI;
            }
            // 会话 cookie：Set-Cookie: 名=值; Path=/
            string[] pair = (strSetCookie ?? "").Split(';')[0].Split(new[] { '=' }, 2);
            if (pair.Length != 2)
            {
                return LoginError.LOGIN_ERROR_EXCEPTION;
            }
            CookieCollection cookies = new CookieCollection();
            cookies.Add(new Cookie(pair[0].Trim(), pair[1].Trim(), "/"));
            info.strId = (string)reply["userid"] ?? "";
            info.strToken = (string)reply["token"] ?? "";
            if (string.IsNullOrEmpty(info.strDomain))
            {
                info.strDomain = (string)reply["domain"] ?? "";
            }
            info.cookies = cookies;
            return LoginError.LOGIN_ERROR_SUC;
        }

        /// <summary>
        /// 登录的一步：POST passport/strStep，返回应答；有 Set-Cookie 时放到 strSetCookie
        /// </summary>
        private static JObject Passport(string strStep, JObject req, ref string strSetCookie)
        {
            using (HttpWebResponse response = BaiduInterface.Open("passport/" + strStep, req.ToString(Formatting.None), null))
            {
                strSetCookie = response.Headers["Set-Cookie"] ?? strSetCookie;
                return JObject.Parse(BaiduInterface.ReadText(response));
            }
        }

        private void StatusNotify(LoginAccount pAccount, LoginingStatus status)
        {
            foreach (ILoginCallBack callBack in GetCallBacks(pAccount.m_SingleAccount.mInfo.strAccName))
            {
                Call(() => callBack.LoginStatusNotify(pAccount.m_SingleAccount, status));
            }
        }

        /// <summary>
        /// 窗口的回调和这个账户任务的回调
        /// </summary>
        private List<ILoginCallBack> GetCallBacks(string strAccName)
        {
            List<ILoginCallBack> vCallBack;
            lock (m_WindowCallBacks)
            {
                vCallBack = m_WindowCallBacks.Values.ToList();
            }
            lock (m_lock)
            {
                Dictionary<string, ILoginCallBack> accCallBacks;
                if (m_AccCallBacks.TryGetValue(strAccName, out accCallBacks))
                {
                    vCallBack.AddRange(accCallBacks.Values);
                }
            }
            return vCallBack;
        }

        /// <summary>
        /// 一个回调出错不影响其他回调和登录线程
        /// </summary>
        private static void Call(Action call)
        {
            try
            {
                call();
            }
            catch (Exception e)
            {
                Console.WriteLine("DealLogin callback: " + e.Message);
            }
        }
        #endregion
    }
}
