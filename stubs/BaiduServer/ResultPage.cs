// Plain stand-in for the outside servers the program talks to, written for this program (not a copy
// of any real service): the search result page, as the platform shows it to a signed-in account.
//
// GET /s?wd=<keyword>&device=1|2&province=<code>&city=<code>   (wd percent-encoded UTF-8;
// device 1 PC, 2 mobile; codes 0 or absent = no region). Needs a live SESSIONID cookie of any
// account; else HTTP 401 {"status":"401","errorCode":"session"}. Answer: a plain HTML page, one line per ad shown:
//   <div class="ad" data-area="A" data-slot="N" data-domain="D"><a href="http://D/">title</a></div>
// in page order. Areas and slots: PC  "top" 1..4, then "left" 5..8 (the left column goes on
// counting), then "right" 1..6; mobile "top" 1..3, then "bottom" 1..3. More ads are not shown.
// Who shows: per account (state 2 正常生效) its keyword that matches the query with the highest bid, if
// the keyword, its unit and plan run (wordstat 0) and the plan's regions hold the province or
// city (no regions = everywhere); the ad's domain is the account's display domain. Match: wmatch
// 63 query = keyword, 31 query contains keyword, 15 either contains the other. Competitors: the
// competitor ads of every keyword the query contains (one per domain, its highest bid, the same on both
// devices). Order: bid (mobile: the mobile bid, see Store.cs) high to low, equal bids by domain.
namespace BaiduServer
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Text;

    public class ResultPage
    {
        private static readonly string[] PcAreas = { "top", "top", "top", "top", "left", "left", "left", "left", "right", "right", "right", "right", "right", "right" };
        private static readonly string[] MobileAreas = { "top", "top", "top", "bottom", "bottom", "bottom" };
        private readonly Store m_store;
        private readonly SignIn m_signIn;

        public ResultPage(Store store, SignIn signIn)
        {
            m_store = store;
            m_signIn = signIn;
        }

        private class Ad
        {
            public string Domain;
            public decimal Bid;
            public string Title;
        }

        public void Handle(HttpListenerContext ctx)
        {
            if (m_signIn.Check(ctx) == null)
            {
                return;
            }
            string strWord = Http.Query(ctx, "wd").Trim();
            bool bMobile = Http.Query(ctx, "device") == "2";
            int nProvince, nCity;
            int.TryParse(Http.Query(ctx, "province"), out nProvince);
            int.TryParse(Http.Query(ctx, "city"), out nCity);

            List<Ad> ads = new List<Ad>();
            lock (m_store)
            {
                if (strWord != "")
                {
                    Collect(ads, strWord, bMobile, nProvince, nCity);
                }
            }
            string[] areas = bMobile ? MobileAreas : PcAreas;
            StringBuilder page = new StringBuilder();
            page.Append("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>").Append(Esc(strWord))
                .Append("</title></head>\n<body data-wd=\"").Append(Esc(strWord)).Append("\" data-device=\"")
                .Append(bMobile ? 2 : 1).Append("\">\n");
            List<Ad> ordered = ads.OrderByDescending(a => a.Bid).ThenBy(a => a.Domain, System.StringComparer.Ordinal).ToList();
            for (int i = 0; i < ordered.Count && i < areas.Length; i++)
            {
                int nSlot = areas[i] == "left" ? i + 1 : i + 1 - areas.Take(i).Count(a => a != areas[i]);
                page.Append("<div class=\"ad\" data-area=\"").Append(areas[i]).Append("\" data-slot=\"").Append(nSlot)
                    .Append("\" data-domain=\"").Append(Esc(ordered[i].Domain)).Append("\"><a href=\"http://")
                    .Append(Esc(ordered[i].Domain)).Append("/\">").Append(Esc(ordered[i].Title))
                    .Append("</a></div>\n");
            }
            page.Append("</body></html>\n");
            Http.Write(ctx, 200, "text/html; charset=utf-8", page.ToString());
        }

        private void Collect(List<Ad> ads, string strWord, bool bMobile, int nProvince, int nCity)
        {
            HashSet<string> accountDomains = new HashSet<string>(m_store.accounts.Select(a => a.domain));
            Dictionary<string, decimal> competitors = new Dictionary<string, decimal>();
            foreach (Account acc in m_store.accounts)
            {
                Ad best = null;
                foreach (Word w in acc.Words())
                {
                    if (strWord.Contains(w.showword))
                    {
                        foreach (Competitor c in w.competitors.Where(c => !accountDomains.Contains(c.domain)))
                        {
                            decimal dOld;
                            competitors[c.domain] = competitors.TryGetValue(c.domain, out dOld) && dOld > c.bid ? dOld : c.bid;
                        }
                    }
                    decimal dBid = bMobile ? Store.MobileBid(w) : Store.Bid(w);
                    List<int> regions = w.Unit.Plan.regions;
                    if (acc.state == "2" && Store.WordStat(w) == 0 && dBid > 0 && Matches(strWord, w)
                        && (regions.Count == 0 || regions.Contains(nProvince) || regions.Contains(nCity))
                        && (best == null || dBid > best.Bid))
                    {
                        best = new Ad { Domain = acc.domain, Bid = dBid, Title = w.showword + "_" + acc.company };
                    }
                }
                if (best != null)
                {
                    ads.Add(best);
                }
            }
            ads.AddRange(competitors.Select(c => new Ad { Domain = c.Key, Bid = c.Value, Title = strWord + "_" + c.Key }));
        }

        private static string Esc(string str)
        {
            return str.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        private static bool Matches(string strQuery, Word w)
        {
            switch (w.wmatch)
            {
                case "63":
                    return strQuery == w.showword;
                case "31":
                    return strQuery.Contains(w.showword);
                default:
                    return strQuery.Contains(w.showword) || w.showword.Contains(strQuery);
            }
        }
    }
}
