using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using HttpUtil;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Telsavia.DXForm;

namespace Telsavia.AccountExpire
{
    /// <summary>
    /// 账户到期检查：登录成功的账户逐个询问服务端（SERVER/BaseUrl 下的 licence/expire），
    /// 服务端拒绝的账户通过主窗体的托盘气泡（AccountExpireTip）提醒。启动后每小时再查一次。
    /// </summary>
    class AccExpireDeal
    {
        #region Singleton
        private static AccExpireDeal instance = new AccExpireDeal();
        private static object _lock = new object();

        AccExpireDeal() { }

        public static AccExpireDeal GetInstance()
        {
            if (instance == null)
            {
                lock (_lock)
                {
                    if (instance == null)
                    {
                        instance = new AccExpireDeal();
                    }
                }
            }
            return instance;
        }
        #endregion

        private const double CHECK_INTERVAL = 60 * 60 * 1000;
        private List<string> mAccounts = new List<string>();
        private XtraMainForm mMainForm;
        private System.Timers.Timer mTimer;

        public void RegisterMainForm(XtraMainForm mainForm)
        {
            mMainForm = mainForm;
        }

        public void AddAccExpire(string strAccName)
        {
            lock (_lock)
            {
                if (!mAccounts.Contains(strAccName))
                {
                    mAccounts.Add(strAccName);
                }
            }
        }

        /// <summary>
        /// Calling it again replaces the timer.
        /// </summary>
        public void StartTimer()
        {
            if (mTimer != null)
            {
                mTimer.Stop();
                mTimer.Enabled = false;
            }
            mTimer = new System.Timers.Timer(CHECK_INTERVAL);
            mTimer.Elapsed += (s, e) => CheckAllAccounts();
            mTimer.AutoReset = true;
            mTimer.Enabled = true;
        }

        /// <summary>
        /// Checks every account now, on a background thread.
        /// </summary>
        public void Start()
        {
            Thread thrCheck = new Thread(new ThreadStart(CheckAllAccounts));
            thrCheck.IsBackground = true;
            thrCheck.Start();
        }

        private void CheckAllAccounts()
        {
            List<string> accounts;
            lock (_lock)
            {
                accounts = new List<string>(mAccounts);
            }
            foreach (string strAccName in accounts)
            {
                string strTip = QueryExpire(strAccName);
                if (strTip != null && mMainForm != null)
                {
                    try
                    {
                        mMainForm.AccountExpireTip(strTip);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the tip text when the service refuses the account, else null (also when the
        /// service cannot be reached). The codes read as in the login manager: 2 expired, 3
        /// invalid, others not opened.
        /// </summary>
        internal string QueryExpire(string strAccName)
        {
            try
            {
                JObject req = new JObject { ["username"] = strAccName };
                using (HttpWebResponse response = BaiduInterface.Open("licence/expire", req.ToString(Formatting.None), null))
                {
                    JObject reply = JObject.Parse(BaiduInterface.ReadText(response));
                    if ((string)reply["status"] != "refused")
                    {
                        return null;
                    }
                    string strCode = (string)reply["code"];
                    string strInfo = "2" == strCode ? "您的账户已过期!" : ("3" == strCode ? "账户无效!" : "您登录的账户尚未开通!");
                    return "账户：" + strAccName + "\r\n" + strInfo;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }
    }
}
