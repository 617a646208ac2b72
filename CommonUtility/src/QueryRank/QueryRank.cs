using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using CommonUtility;
using DataType;
using HttpUtil;

namespace QueryRank
{
    /// <summary>
    /// 搜索结果页上的一条推广：区域（PC top/left/right，移动 top/bottom）、第几位、显示域名、标题
    /// </summary>
    public class RankAd
    {
        public string strArea = "";
        public int nSlot;
        public string strDomain = "";
        public string strTitle = "";

        /// <summary>
        /// 区域和位置换成程序的排名：top → TOP，left → LEFT（左侧接着顶部往下数，5..8），
        /// right（PC 右侧）和 bottom（移动下方）→ RIGHT
        /// </summary>
        public Posi ToPosi()
        {
            Posi posi = new Posi();
            posi.v = nSlot;
            switch (strArea)
            {
                case "top":
                    posi.vType = Layout.TOP;
                    break;
                case "left":
                    posi.vType = Layout.LEFT;
                    break;
                case "right":
                case "bottom":
                    posi.vType = Layout.RIGHT;
                    break;
                default:
                    posi.vType = Layout.NONE;
                    posi.v = 0;
                    break;
            }
            return posi;
        }
    }

    /// <summary>
    /// 查排名的核心：读取搜索结果页（GET s?wd=&amp;device=&amp;province=&amp;city=，要登录的会话），
    /// 运行各查询任务的线程
    /// </summary>
    public class QueryRank
    {
        private static QueryRank m_Instance = new QueryRank();
        private static readonly Regex AD_LINE = new Regex("<div class=\"ad\" data-area=\"(?<area>[a-z]+)\" data-slot=\"(?<slot>\\d+)\" data-domain=\"(?<domain>[^\"]*)\"><a href=\"[^\"]*\">(?<title>.*?)</a></div>");
        private volatile bool m_bStop = false;

        private QueryRank()
        {
        }

        public static QueryRank GetInstance()
        {
            return m_Instance;
        }

        /// <summary>
        /// 程序退出：所有查询线程结束
        /// </summary>
        public void StopThreadPool()
        {
            m_bStop = true;
        }

        internal bool IsStopped
        {
            get { return m_bStop; }
        }

        /// <summary>
        /// 开一个查询线程（线程池停止后不再开）
        /// </summary>
        internal void StartWorker(ThreadStart work, string strName)
        {
            if (!m_bStop)
            {
                new Thread(work) { IsBackground = true, Name = strName }.Start();
            }
        }

        /// <summary>
        /// 用账户的会话读一个关键词的结果页，推广按页面顺序放入 ads。
        /// 返回 1 成功，0 会话失效，-1 失败
        /// </summary>
        internal int GetPage(SingleAccount Acc, string strWord, int nDevice, int nProvince, int nCity, TimeLimit cTimeLimit, out List<RankAd> ads)
        {
            if (cTimeLimit != null)
            {
                cTimeLimit.Wait();
            }
            string strPage;
            int nRet = ReadPage(Acc, strWord, nDevice, nProvince, nCity, out strPage);
            ads = nRet == 1 ? ParseAds(strPage) : null;
            return nRet;
        }

        /// <summary>
        /// 用账户的会话读一个关键词的结果页（地区为 0 时不带地区）。
        /// 返回 1 成功（页面在 strPage），0 会话失效，-1 失败
        /// </summary>
        public int ReadPage(SingleAccount Acc, string strWord, int nDevice, int nProvince, int nCity, out string strPage)
        {
            strPage = null;
            try
            {
                string strPath = "s?wd=" + Uri.EscapeDataString(strWord) + "&device=" + nDevice + "&province=" + nProvince + "&city=" + nCity;
                using (HttpWebResponse response = BaiduInterface.Open(strPath, null, BaiduInterface.CookieHeader(Acc)))
                {
                    if (response.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        return 0;
                    }
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        return -1;
                    }
                    strPage = BaiduInterface.ReadText(response);
                    return 1;
                }
            }
            catch (Exception e) when (e is WebException || e is IOException)
            {
                Console.WriteLine("QueryRank: " + e.Message);
                return -1;
            }
        }

        /// <summary>
        /// 结果页上的推广，按页面顺序
        /// </summary>
        public static List<RankAd> ParseAds(string strPage)
        {
            List<RankAd> ads = new List<RankAd>();
            foreach (Match m in AD_LINE.Matches(strPage))
            {
                RankAd ad = new RankAd();
                ad.strArea = m.Groups["area"].Value;
                ad.nSlot = CommMethod.StringToInt(m.Groups["slot"].Value);
                ad.strDomain = WebUtility.HtmlDecode(m.Groups["domain"].Value);
                ad.strTitle = WebUtility.HtmlDecode(m.Groups["title"].Value);
                ads.Add(ad);
            }
            return ads;
        }
    }
}
