// Plain stand-in for the outside servers the program talks to, written for this program (not a copy
// of any real service): the ad platform's console back end, the requests of HttpUtil.BaiduInterface.
//
// Every request carries the sign-in's cookie SESSIONID. Unknown or expired session: HTTP 401 with
// {"status":"401","errorCode":"session"} (BaiduInterface returns 0, the caller re-logs in).
// POST, JSON body (ids as numbers or number strings; "startTime"/"endTime" are accepted, the
// statistics are totals). Answer: HTTP 200 {"status":S,"errorCode":E, ...}; S "200" ok,
// "400" bad request (E says why, no rows), "500" server fault (retry), "800" more than 20000 rows
// (no rows). Rows are objects of strings named as the program's row types (codes: Store.cs).
//   /console/account       {}                              → + "userid","username","state"
//   /console/plans         {} all | {"planids":[..]}       → + "listData":[plan rows]
//       planid planname planstat pausestat mPriceFactor deviceprefer shows clks paysum trans
//       avgprice clkrate showpay showprob("" not modelled)
//   /console/units         {} all | {"planids"} | {"unitids"}  → + "listData":[unit rows]
//       unitid unitname planid planname unitstat pausestat unitbid unitMPriceFactor shows clks
//       paysum trans avgprice
//   /console/words         {"planids"} | {"unitids"} | {"winfoids"}  → + "listData":[word rows]
//       winfoid wordid showword planid planname unitid unitname bid("" = unit bid) unitbid wmatch
//       wctrl pausestat wordstat activestat("0" not modelled) pcqscore mqscore shows clks paysum trans avgprice
//   /console/folders       {}                              → + "listData":[folder rows]
//       folderid foldername fstat moniwordcount shows clks paysum trans avgprice
//   /console/monitorwords  {"folderids":[..]}              → + "listData":[monitor word rows]
//       folderid + the word row's fields (pcqscore as showqstat) + clkrate showpay wurl
//   /console/difbid        {"items":[{"winfoid":..,"bid":"1.50"},..]}          per-word bids
//   /console/modword       {"winfoids":[..], one of: "bid":"1.50" | "wmatch":"15"|"63" |
//                           "pausestat":"0"|"1" | "wctrl":"0"|"1"|"3" with "wmatch":"31"}
//       both → + "reqid":N, "listData":[{"wordid":<winfoid>,"wordinfo":{"winfoid","wordstat",
//       "bid","wmatch","wctrl","pausestat"}}] for each keyword changed; a keyword of another
//       account, or a bid outside 0.01..999.99, is left out (the caller counts it failed).
//   GET /console/main      keep-alive page (heartbeat): {"status":"200","userid","username","token"}.
namespace BaiduServer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using Newtonsoft.Json.Linq;

    public class ConsoleApi
    {
        private const int MaxRows = 20000;
        private readonly Store m_store;
        private readonly SignIn m_signIn;
        private int m_nReqId;

        public ConsoleApi(Store store, SignIn signIn)
        {
            m_store = store;
            m_signIn = signIn;
        }

        public void Handle(HttpListenerContext ctx, string strOp)
        {
            Session s = m_signIn.Check(ctx);
            if (s == null)
            {
                return;
            }
            JObject answer;
            try
            {
                JObject req = strOp == "main" ? new JObject() : Http.ReadJson(ctx);
                lock (m_store)
                {
                    answer = Answer(strOp, s, req);
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is Newtonsoft.Json.JsonException || ex is OverflowException)
            {
                answer = Http.Status("400", ex.Message);
            }
            catch (Exception ex)
            {
                answer = Http.Status("500", ex.Message);
            }
            if (answer == null)
            {
                Http.Json(ctx, 404, Http.Status("404", "no such path"));
                return;
            }
            Http.Json(ctx, 200, answer);
        }

        private JObject Answer(string strOp, Session s, JObject req)
        {
            Account acc = s.Account;
            JObject ok = Http.Status("200", "");
            switch (strOp)
            {
                case "main":
                    ok["userid"] = acc.userid.ToString();
                    ok["username"] = acc.username;
                    ok["token"] = s.Token;
                    return ok;
                case "account":
                    ok["userid"] = acc.userid.ToString();
                    ok["username"] = acc.username;
                    ok["state"] = acc.state;
                    return ok;
                case "plans":
                    {
                        List<long> planIds = Http.Ids(req, "planids");
                        return Rows(acc.plans.Where(p => planIds == null || planIds.Contains(p.planid)).Select(PlanRow));
                    }
                case "units":
                    {
                        List<long> planIds = Http.Ids(req, "planids");
                        List<long> unitIds = Http.Ids(req, "unitids");
                        return Rows(acc.Units().Where(u => (planIds == null || planIds.Contains(u.Plan.planid))
                            && (unitIds == null || unitIds.Contains(u.unitid))).Select(UnitRow));
                    }
                case "words":
                    {
                        List<long> planIds = Http.Ids(req, "planids");
                        List<long> unitIds = Http.Ids(req, "unitids");
                        List<long> wordIds = Http.Ids(req, "winfoids");
                        if (planIds == null && unitIds == null && wordIds == null)
                        {
                            return Http.Status("400", "planids, unitids or winfoids needed");
                        }
                        return Rows(acc.Words().Where(w => (planIds == null || planIds.Contains(w.Unit.Plan.planid))
                            && (unitIds == null || unitIds.Contains(w.Unit.unitid))
                            && (wordIds == null || wordIds.Contains(w.winfoid))).Select(WordRow));
                    }
                case "folders":
                    return Rows(acc.folders.Select(f => FolderRow(acc, f)));
                case "monitorwords":
                    {
                        List<long> folderIds = Http.Ids(req, "folderids");
                        if (folderIds == null)
                        {
                            return Http.Status("400", "folderids needed");
                        }
                        return Rows(acc.folders.Where(f => folderIds.Contains(f.folderid))
                            .SelectMany(f => f.winfoids.Select(acc.FindWord).Where(w => w != null).Select(w => MonitorWordRow(f, w))));
                    }
                case "difbid":
                    {
                        JArray items = req["items"] as JArray;
                        if (items == null)
                        {
                            return Http.Status("400", "items needed");
                        }
                        return Changed(items.Select(it => ApplyBid(acc.FindWord(long.Parse((string)it["winfoid"])), (string)it["bid"])));
                    }
                case "modword":
                    return ModWord(acc, req);
            }
            return null;
        }

        private JObject ModWord(Account acc, JObject req)
        {
            List<long> ids = Http.Ids(req, "winfoids");
            string strBid = (string)req["bid"];
            string strMatch = (string)req["wmatch"];
            string strPause = (string)req["pausestat"];
            string strCtrl = (string)req["wctrl"];
            if (ids == null || (strBid == null && strMatch == null && strPause == null))
            {
                return Http.Status("400", "winfoids and one of bid, wmatch, pausestat, wctrl needed");
            }
            if (strCtrl != null && strMatch != "31")
            {
                return Http.Status("400", "wctrl goes with wmatch 31");
            }
            if (strMatch != null && strMatch != "15" && strMatch != "31" && strMatch != "63")
            {
                return Http.Status("400", "wmatch is 15, 31 or 63");
            }
            IEnumerable<Word> words = ids.Select(acc.FindWord);
            if (strBid != null)
            {
                return Changed(words.Select(w => ApplyBid(w, strBid)));
            }
            return Changed(words.Where(w => w != null).Select(w =>
            {
                if (strMatch != null)
                {
                    w.wmatch = strMatch;
                    w.wctrl = strCtrl ?? w.wctrl;
                }
                if (strPause != null)
                {
                    w.pause = strPause == "1";
                }
                return w;
            }));
        }

        private static Word ApplyBid(Word w, string strBid)
        {
            return w != null && Store.SetBid(w, strBid) ? w : null;
        }

        private JObject Changed(IEnumerable<Word> words)
        {
            JArray list = new JArray();
            foreach (Word w in words.ToList().Where(x => x != null))
            {
                list.Add(new JObject
                {
                    ["wordid"] = w.winfoid.ToString(),
                    ["wordinfo"] = new JObject
                    {
                        ["winfoid"] = w.winfoid.ToString(),
                        ["wordstat"] = Store.WordStat(w).ToString(),
                        ["bid"] = w.bid.HasValue ? Store.Money(w.bid.Value) : "",
                        ["wmatch"] = w.wmatch,
                        ["wctrl"] = w.wctrl,
                        ["pausestat"] = w.pause ? "1" : "0"
                    }
                });
            }
            m_store.Save();
            JObject ok = Http.Status("200", "");
            ok["reqid"] = (++m_nReqId).ToString();
            ok["listData"] = list;
            return ok;
        }

        private static JObject Rows(IEnumerable<JObject> rows)
        {
            List<JObject> list = rows.ToList();
            if (list.Count > MaxRows)
            {
                return Http.Status("800", "more than " + MaxRows + " rows");
            }
            JObject ok = Http.Status("200", "");
            ok["listData"] = new JArray(list);
            return ok;
        }

        private static void AddStats(JObject row, IEnumerable<Word> words)
        {
            List<Word> list = words.ToList();
            long nShows = list.Sum(w => w.shows), nClks = list.Sum(w => w.clks);
            decimal dPay = list.Sum(w => w.paysum);
            row["shows"] = nShows.ToString();
            row["clks"] = nClks.ToString();
            row["paysum"] = Store.Money(dPay);
            row["trans"] = list.Sum(w => w.trans).ToString();
            row["avgprice"] = nClks == 0 ? "0.00" : Store.Money(dPay / nClks);
        }

        private static JObject PlanRow(Plan p)
        {
            IEnumerable<Word> words = p.units.SelectMany(u => u.words);
            JObject row = new JObject
            {
                ["planid"] = p.planid.ToString(),
                ["planname"] = p.planname,
                ["planstat"] = Store.PlanStat(p).ToString(),
                ["pausestat"] = p.pause ? "1" : "0",
                ["mPriceFactor"] = p.mPriceFactor,
                ["deviceprefer"] = p.deviceprefer,
                ["showprob"] = ""
            };
            AddStats(row, words);
            row["clkrate"] = Store.Ratio(words.Sum(w => w.clks), words.Sum(w => w.shows));
            row["showpay"] = Store.Ratio(words.Sum(w => w.paysum) * 1000, words.Sum(w => w.shows));
            return row;
        }

        private static JObject UnitRow(Unit u)
        {
            JObject row = new JObject
            {
                ["unitid"] = u.unitid.ToString(),
                ["unitname"] = u.unitname,
                ["planid"] = u.Plan.planid.ToString(),
                ["planname"] = u.Plan.planname,
                ["unitstat"] = Store.UnitStat(u).ToString(),
                ["pausestat"] = u.pause ? "1" : "0",
                ["unitbid"] = Store.Money(u.unitbid),
                ["unitMPriceFactor"] = u.unitMPriceFactor
            };
            AddStats(row, u.words);
            return row;
        }

        private static JObject WordRow(Word w)
        {
            JObject row = new JObject
            {
                ["winfoid"] = w.winfoid.ToString(),
                ["wordid"] = w.wordid.ToString(),
                ["showword"] = w.showword,
                ["planid"] = w.Unit.Plan.planid.ToString(),
                ["planname"] = w.Unit.Plan.planname,
                ["unitid"] = w.Unit.unitid.ToString(),
                ["unitname"] = w.Unit.unitname,
                ["bid"] = w.bid.HasValue ? Store.Money(w.bid.Value) : "",
                ["unitbid"] = Store.Money(w.Unit.unitbid),
                ["wmatch"] = w.wmatch,
                ["wctrl"] = w.wctrl,
                ["pausestat"] = w.pause ? "1" : "0",
                ["wordstat"] = Store.WordStat(w).ToString(),
                ["activestat"] = "0",
                ["pcqscore"] = w.pcq.ToString(),
                ["mqscore"] = w.mq.ToString()
            };
            AddStats(row, new[] { w });
            return row;
        }

        private static JObject FolderRow(Account acc, Folder f)
        {
            List<Word> words = f.winfoids.Select(acc.FindWord).Where(w => w != null).ToList();
            JObject row = new JObject
            {
                ["folderid"] = f.folderid.ToString(),
                ["foldername"] = f.foldername,
                ["fstat"] = "0",
                ["moniwordcount"] = words.Count.ToString()
            };
            AddStats(row, words);
            return row;
        }

        private static JObject MonitorWordRow(Folder f, Word w)
        {
            JObject row = WordRow(w);
            row["folderid"] = f.folderid.ToString();
            row["showqstat"] = w.pcq.ToString();
            row["clkrate"] = Store.Ratio(w.clks, w.shows);
            row["showpay"] = Store.Ratio(w.paysum * 1000, w.shows);
            row["wurl"] = "http://" + w.Unit.Plan.Account.domain + "/";
            return row;
        }
    }
}
