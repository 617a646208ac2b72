using System.Collections.Generic;
using CommonUtility;
using HttpUtil;

namespace QueryRank
{
    /// <summary>
    /// 用一个账户的会话查一个关键词（不带地域）的结果页：左侧（顶部和左侧下方）与右侧（移动为下方）推广的域名
    /// </summary>
    public class QueryWordInfo
    {
        private SingleAccount m_Account;
        private int m_nDevice;
        private string m_strWord;
        private List<string> m_vLeft = new List<string>();
        private List<string> m_vRight = new List<string>();
        private bool m_bLeftTop;
        private bool m_bLeftBottom;
        private bool m_bRight;

        public QueryWordInfo(SingleAccount Acc, int nDevice, string strWord)
        {
            m_Account = Acc;
            m_nDevice = nDevice;
            m_strWord = strWord;
        }

        /// <summary>
        /// 读结果页；读不到时各列表为空
        /// </summary>
        public void GetWordPos()
        {
            clear();
            List<RankAd> ads;
            if (1 != QueryRank.GetInstance().GetPage(m_Account, m_strWord, m_nDevice, 0, 0, null, out ads))
            {
                return;
            }
            foreach (RankAd ad in ads)
            {
                switch (ad.ToPosi().vType)
                {
                    case Layout.TOP:
                        m_bLeftTop = true;
                        m_vLeft.Add(ad.strDomain);
                        break;
                    case Layout.LEFT:
                        m_bLeftBottom = true;
                        m_vLeft.Add(ad.strDomain);
                        break;
                    case Layout.RIGHT:
                        m_bRight = true;
                        m_vRight.Add(ad.strDomain);
                        break;
                }
            }
        }

        public List<string> getLeft()
        {
            return m_vLeft;
        }

        public List<string> getRight()
        {
            return m_vRight;
        }

        public void getFlag(out bool bLeftTop, out bool bLeftBottom, out bool bRight)
        {
            bLeftTop = m_bLeftTop;
            bLeftBottom = m_bLeftBottom;
            bRight = m_bRight;
        }

        public void clear()
        {
            m_vLeft = new List<string>();
            m_vRight = new List<string>();
            m_bLeftTop = m_bLeftBottom = m_bRight = false;
        }
    }
}
