using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using CommonUtility;
using CommonUtility.BusinessInterface;
using DataType;
using DbMgr;
using HttpUtil;
using LoginDeal;

namespace QueryRank
{
    /// <summary>
    /// 查排名的管理：查询账户（辅助账户）的登录和轮换、各账户的域名设置、查询任务。
    /// 查询账户经 DealLogin 登录，不经开启服务校验（m_bLoginKaiqiService 为 false 的账户）
    /// </summary>
    public class QueryDeal
    {
        /// <summary>
        /// 账号使用频率“控制”时，同一查询账户两次查询之间至少间隔的毫秒数
        /// </summary>
        private const int ACC_USING_INTERVAL = 1000;
        private const int STATE_WAIT = 0;
        private const int STATE_ONLINE = 1;
        private const int STATE_FAIL = 2;

        /// <summary>
        /// 一个查询账户：等待登录、在线或登录失败
        /// </summary>
        private class QueryAccount
        {
            public LoginAccount Acc;
            public volatile int nState = STATE_WAIT;
            public DateTime LastUse = DateTime.MinValue;
        }

        private static QueryDeal m_Instance = new QueryDeal();
        private List<QueryAccount> m_Accounts = new List<QueryAccount>();
        private Dictionary<string, string> m_Domains = new Dictionary<string, string>();
        private Dictionary<string, string> m_DebarDomains = new Dictionary<string, string>();
        private Dictionary<string, KES_GROUPSITE_OPT> m_GroupSites = new Dictionary<string, KES_GROUPSITE_OPT>();
        private List<QueryTask> m_Tasks = new List<QueryTask>();
        private QueryMethod m_Method = QueryMethod.QUERY_METHOD_MAIN_FIRST;
        private DealLogin m_LoginDeal = null;
        private bool m_bAccUsingCtl = false;
        private Thread m_LoginThread = null;
        private bool m_bStopLogin = false;
        private int m_nNext = 0;
        private object m_lock = new object();

        private QueryDeal()
        {
        }

        public static QueryDeal GetInstance()
        {
            return m_Instance;
        }

        #region 查询任务
        /// <summary>
        /// 每次调用都新建一个查询任务（同一任务可以有几个，各有自己的线程和队列）
        /// </summary>
        public IQueryTask AddTask(string strAccount, string strTaskName, ITaskCallBack callBack)
        {
            QueryTask task = new QueryTask(strAccount, strTaskName, callBack);
            lock (m_lock)
            {
                task.SetAccUsingCtl(m_bAccUsingCtl);
                m_Tasks.Add(task);
                if (!m_Domains.ContainsKey(strAccount))
                {
                    LoadDomains(strAccount);
                }
            }
            return task;
        }

        /// <summary>
        /// 还没有通知过域名的账户：取数据库中保存的域名和排除域名
        /// </summary>
        private void LoadDomains(string strAccount)
        {
            try
            {
                m_Domains[strAccount] = DBManager.GetInstance().QueryDomainInLoginInfo(strAccount);
                if (!m_DebarDomains.ContainsKey(strAccount))
                {
                    m_DebarDomains[strAccount] = DBManager.GetInstance().QueryLoginInfoDebarDomain(strAccount);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("QueryDeal: " + e.Message);
            }
        }

        /// <summary>
        /// 全局的账号使用频率设置，对已有和以后的查询任务都有效
        /// </summary>
        public void SetAccUsingCtl(bool bAccUsingCtl)
        {
            lock (m_lock)
            {
                m_bAccUsingCtl = bAccUsingCtl;
                m_Tasks.ForEach(t => t.SetAccUsingCtl(bAccUsingCtl));
            }
        }

        public void SetQueryMethod(QueryMethod method)
        {
            lock (m_lock)
            {
                m_Method = method;
            }
        }
        #endregion

        #region 账户设置
        public void DomainChangeNotify(string strAccount, string strDomain)
        {
            lock (m_lock)
            {
                m_Domains[strAccount] = strDomain ?? "";
            }
        }

        public void DebarDomainNotify(string strAccount, string strDebarDomain)
        {
            lock (m_lock)
            {
                m_DebarDomains[strAccount] = strDebarDomain ?? "";
            }
        }

        /// <summary>
        /// 新的 API 令牌交给同名的查询账户
        /// </summary>
        public void TokenChangeNotify(string strAccount, string strToken)
        {
            lock (m_lock)
            {
                foreach (QueryAccount qa in m_Accounts.Where(a => a.Acc.m_SingleAccount.mInfo.strAccName == strAccount))
                {
                    qa.Acc.m_SingleAccount.SetAPIToken(strToken);
                }
            }
        }

        public void GroupSiteSetNotify(string strAccount, KES_GROUPSITE_OPT opt)
        {
            lock (m_lock)
            {
                m_GroupSites[strAccount] = opt;
            }
        }

        /// <summary>
        /// 账户的推广在页面上的序号，没有时为 -1：显示域名是账户的域名或它的下级域名，并且不在排除域名之下。
        /// 启用集团网址时按策略：压制时集团网址是别的推广者；跟随时排在账户前面、同一区域的集团网址不算
        /// （nAhead 为它们的个数）；间隔时集团网址的推广也算账户的
        /// </summary>
        internal int FindAd(string strAccount, List<RankAd> ads, out int nAhead)
        {
            List<string> vSites = new List<string>();
            List<string> vGroup = new List<string>();
            string strDomain, strDebarDomain;
            KES_GROUPSITE_OPT opt;
            lock (m_lock)
            {
                if (m_Domains.TryGetValue(strAccount, out strDomain))
                {
                    vSites.Add(strDomain);
                }
                if (m_GroupSites.TryGetValue(strAccount, out opt) && opt != null && opt.UseGroup)
                {
                    vGroup.AddRange((opt.GetGroupList ?? "").Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
                }
                m_DebarDomains.TryGetValue(strAccount, out strDebarDomain);
            }
            KES_GROUPSITE_OPT.Policy policy = vGroup.Count > 0 ? opt.GetPolicy : KES_GROUPSITE_OPT.Policy.Suppress;
            if (policy == KES_GROUPSITE_OPT.Policy.Insert)
            {
                vSites.AddRange(vGroup);
            }
            int nIndex = ads.FindIndex(ad => !UnderDomain(ad.strDomain, strDebarDomain) && vSites.Any(s => UnderDomain(ad.strDomain, s)));
            nAhead = policy != KES_GROUPSITE_OPT.Policy.Follow || nIndex < 0 ? 0
                : ads.Take(nIndex).Count(ad => ad.strArea == ads[nIndex].strArea && vGroup.Any(s => UnderDomain(ad.strDomain, s)));
            return nIndex;
        }

        /// <summary>
        /// 推广的域名与所给域名相同，或是它的下级域名（www.a.com 属于 a.com）
        /// </summary>
        public static bool UnderDomain(string strAdDomain, string strDomain)
        {
            string strHost = Host(strDomain);
            string strAdHost = Host(strAdDomain);
            return strHost.Length > 0 && (strAdHost == strHost || strAdHost.EndsWith("." + strHost));
        }

        /// <summary>
        /// 网址的主机名：小写，去掉 http:// 和路径
        /// </summary>
        private static string Host(string strUrl)
        {
            string str = (strUrl ?? "").Trim().ToLower();
            int n = str.IndexOf("://");
            if (n >= 0)
            {
                str = str.Substring(n + 3);
            }
            n = str.IndexOf('/');
            return n >= 0 ? str.Substring(0, n) : str;
        }
        #endregion

        #region 查询账户的登录
        public void SetLoginDeal(DealLogin loginDeal)
        {
            m_LoginDeal = loginDeal;
        }

        /// <summary>
        /// 加入要登录的查询账户（同名的账户被替换，已在线的保持不变）
        /// </summary>
        public void AddLoginAccount(List<LoginAccount> vAccount)
        {
            AddAccounts(vAccount, false);
        }

        /// <summary>
        /// 辅助账户的完整列表：不在列表中的账户不再用于查询；然后开始登录
        /// </summary>
        public void AddAssistAccountToLogin(List<LoginAccount> vAccount)
        {
            AddAccounts(vAccount, true);
            StartLogin();
        }

        private void AddAccounts(List<LoginAccount> vAccount, bool bReplace)
        {
            lock (m_lock)
            {
                Func<QueryAccount, LoginAccount, bool> same = (qa, a) => qa.Acc.m_SingleAccount.mInfo.strAccName == a.m_SingleAccount.mInfo.strAccName;
                List<QueryAccount> vNew = bReplace ? new List<QueryAccount>() : m_Accounts.Where(qa => !vAccount.Any(a => same(qa, a))).ToList();
                foreach (LoginAccount pAccount in vAccount)
                {
                    QueryAccount online = m_Accounts.Find(qa => same(qa, pAccount) && qa.nState == STATE_ONLINE);
                    vNew.Add(online ?? new QueryAccount { Acc = pAccount });
                }
                m_Accounts = vNew;
            }
        }

        /// <summary>
        /// 登录线程按顺序登录等待登录的查询账户
        /// </summary>
        public void StartLogin()
        {
            lock (m_lock)
            {
                m_bStopLogin = false;
                if (m_LoginThread == null)
                {
                    m_LoginThread = new Thread(LoginRun) { IsBackground = true, Name = "QueryDeal" };
                    // 手机验证码窗口
                    m_LoginThread.SetApartmentState(ApartmentState.STA);
                    m_LoginThread.Start();
                }
            }
        }

        private void LoginRun()
        {
            while (true)
            {
                QueryAccount qa;
                lock (m_lock)
                {
                    qa = m_bStopLogin ? null : m_Accounts.Find(a => a.nState == STATE_WAIT);
                    if (qa == null)
                    {
                        m_LoginThread = null;
                        return;
                    }
                }
                Login(qa, null);
            }
        }

        /// <summary>
        /// 经 DealLogin 登录一个查询账户；used 是查询时失效的会话，别的线程已经重新登录过时不再登录
        /// </summary>
        private void Login(QueryAccount qa, CookieCollection used)
        {
            DealLogin loginDeal = m_LoginDeal ?? DealLogin.GetInstance();
            ACC_INFO info = qa.Acc.m_SingleAccount.mInfo;
            lock (qa)
            {
                if (used != null && info.cookies != used)
                {
                    return;
                }
                info.cookies = new CookieCollection();
                loginDeal.AddAccountForList(new List<LoginAccount> { qa.Acc });
                loginDeal.MustOnlineMainAcc(qa.Acc.m_SingleAccount, 1);
                qa.Acc.m_bLoginSuc = info.cookies.Count > 0;
                qa.nState = qa.Acc.m_bLoginSuc ? STATE_ONLINE : STATE_FAIL;
            }
        }

        /// <summary>
        /// 登录成功和登录失败的查询账户（还在等待登录的两边都不列）
        /// </summary>
        public void GetAssistStatus(ref List<string> vSucName, ref List<string> vFailName)
        {
            lock (m_lock)
            {
                foreach (QueryAccount qa in m_Accounts)
                {
                    if (qa.nState == STATE_ONLINE)
                    {
                        vSucName.Add(qa.Acc.m_SingleAccount.mInfo.strAccName);
                    }
                    else if (qa.nState == STATE_FAIL)
                    {
                        vFailName.Add(qa.Acc.m_SingleAccount.mInfo.strAccName);
                    }
                }
            }
        }

        /// <summary>
        /// 程序退出：登录线程登录完当前账户后结束
        /// </summary>
        public void StopThreadPool()
        {
            lock (m_lock)
            {
                m_bStopLogin = true;
            }
        }
        #endregion

        #region 查询
        /// <summary>
        /// 用一个在线的查询账户读结果页。会话失效时重新登录后再读一次，别的失败换一个账户再读一次
        /// </summary>
        internal bool QueryPage(string strTaskAccount, string strWord, int nDevice, int nProvince, int nCity, TimeLimit cTimeLimit, bool bAccUsingCtl, out List<RankAd> ads)
        {
            ads = null;
            for (int i = 0; i < 2; i++)
            {
                QueryAccount qa = TakeAccount(strTaskAccount, bAccUsingCtl);
                if (qa == null)
                {
                    return false;
                }
                CookieCollection used = qa.Acc.m_SingleAccount.mInfo.cookies;
                int nRet = QueryRank.GetInstance().GetPage(qa.Acc.m_SingleAccount, strWord, nDevice, nProvince, nCity, cTimeLimit, out ads);
                if (1 == nRet)
                {
                    return true;
                }
                if (0 == nRet)
                {
                    Login(qa, used);
                }
            }
            return false;
        }

        /// <summary>
        /// 选一个在线的查询账户：QUERY_METHOD_MAIN_FIRST 时先选任务自己的账户，否则轮流；
        /// 控制账号使用频率时选最久没用的账户，并等到它的间隔过去。没有在线账户但还有账户在登录时
        /// 等它们（最多一分钟）
        /// </summary>
        private QueryAccount TakeAccount(string strTaskAccount, bool bAccUsingCtl)
        {
            for (int nWait = 0; !QueryRank.GetInstance().IsStopped; nWait++)
            {
                QueryAccount qa = null;
                TimeSpan wait = TimeSpan.Zero;
                lock (m_lock)
                {
                    List<QueryAccount> vOnline = m_Accounts.Where(a => a.nState == STATE_ONLINE).ToList();
                    if (vOnline.Count > 0)
                    {
                        DateTime now = DateTime.Now;
                        if (m_Method == QueryMethod.QUERY_METHOD_MAIN_FIRST)
                        {
                            qa = vOnline.Find(a => a.Acc.m_SingleAccount.mInfo.strAccName == strTaskAccount
                                && (!bAccUsingCtl || a.LastUse.AddMilliseconds(ACC_USING_INTERVAL) <= now));
                        }
                        if (qa == null && bAccUsingCtl)
                        {
                            qa = vOnline.OrderBy(a => a.LastUse).First();
                        }
                        if (qa == null)
                        {
                            m_nNext = (m_nNext + 1) % vOnline.Count;
                            qa = vOnline[m_nNext];
                        }
                        DateTime use = bAccUsingCtl && qa.LastUse.AddMilliseconds(ACC_USING_INTERVAL) > now ? qa.LastUse.AddMilliseconds(ACC_USING_INTERVAL) : now;
                        qa.LastUse = use;
                        wait = use - now;
                    }
                    else if (nWait >= 300 || !m_Accounts.Any(a => a.nState == STATE_WAIT))
                    {
                        return null;
                    }
                }
                if (qa != null)
                {
                    if (wait > TimeSpan.Zero)
                    {
                        Thread.Sleep(wait);
                    }
                    return qa;
                }
                Thread.Sleep(200);
            }
            return null;
        }
        #endregion
    }
}
