// Plain stand-in for the outside servers the program talks to, written for this program (not a copy
// of any real service): the ad platform's developer API, called by stubs/BaiduAPI.
//
// POST /api/<Service>/<method>, JSON body {"username":N,"token":T, ...parameters}. No sign-in
// session is needed; the name and the account's API token are. Wrong or missing token (or name):
// HTTP 401 {"status":"401","errorCode":"token"}. Unknown method: HTTP 404. Bad parameters: HTTP 200
// {"status":"400","errorCode":E}. Success: HTTP 200 {"status":"200","errorCode":"","data":[...]}.
// Ids are numbers; unknown ids (or ids of another account) are left out of "data".
//   CampaignService/getAllCampaign             {}  → [{campaignId, campaignName, contentPrice}]
//       contentPrice = the plan's mobile price factor (number)
//   AdgroupService/getAdgroupByCampaignId      {"campaignIds":[..]}
//       → [{campaignId, adgroupTypes:[{adgroupId, adgroupName}]}]
//   AdgroupService/getAdgroupIdByCampaignId    {"campaignIds":[..]} → [{campaignId, adgroupIds:[..]}]
//   KeywordService/getKeywordByAdgroupId       {"adgroupIds":[..]}  → [{adgroupId, keywordTypes:[K]}]
//   KeywordService/getKeywordByKeywordId       {"keywordIds":[..]}  → [K]
//       K = {keywordId, adgroupId, keyword, price (number, null = the unit's bid), pause (bool),
//            status (int, wordstat), matchType (int, wmatch), wctrl (int)}
//   KeywordService/getKeywordQuality           {"ids":[..],"idType":3|5|11}  (3 plan ids, 5 unit
//       ids, 11 keyword ids) → [{id (keyword id), campaignId, adgroupId, quality (PC stars 1..3:
//       the first digit of the keyword's code), mobileQuality}]
//   KeywordService/updateKeyword               {"keywordIds":[..], any of "price", "matchType"
//       (15|31|63), "wctrl" (0|1|3), "pause" (bool)} → [K changed]   the same values for all
//   KeywordService/updateKeywordDif            {"keywordTypes":[{"keywordId","price"},..]} → [K]
//   A price outside 0.01..999.99 leaves that keyword out (unchanged).
//   FolderService/getFolder                    {}  → [{folderId, folderName}]
//   FolderService/getMonitorWordByFolderId     {"folderIds":[..]}
//       → [{folderId, monitors:[{monitorId (= the keyword's id)}]}]
namespace BaiduServer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using Newtonsoft.Json.Linq;

    public class DevApi
    {
        private readonly Store m_store;

        public DevApi(Store store)
        {
            m_store = store;
        }

        public void Handle(HttpListenerContext ctx, string strMethod)
        {
            JObject req;
            try
            {
                req = Http.ReadJson(ctx);
            }
            catch (Newtonsoft.Json.JsonException ex)
            {
                Http.Json(ctx, 200, Http.Status("400", ex.Message));
                return;
            }
            JToken data;
            lock (m_store)
            {
                Account acc = m_store.FindAccount((string)req["username"] ?? "");
                if (acc == null || string.IsNullOrEmpty(acc.token) || acc.token != (string)req["token"])
                {
                    Http.Json(ctx, 401, Http.Status("401", "token"));
                    return;
                }
                try
                {
                    data = Call(acc, strMethod, req);
                }
                catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex is OverflowException)
                {
                    Http.Json(ctx, 200, Http.Status("400", ex.Message));
                    return;
                }
            }
            if (data == null)
            {
                Http.Json(ctx, 404, Http.Status("404", "no such method"));
                return;
            }
            JObject ok = Http.Status("200", "");
            ok["data"] = data;
            Http.Json(ctx, 200, ok);
        }

        private JToken Call(Account acc, string strMethod, JObject req)
        {
            switch (strMethod)
            {
                case "CampaignService/getAllCampaign":
                    return new JArray(acc.plans.Select(p => new JObject
                    {
                        ["campaignId"] = p.planid,
                        ["campaignName"] = p.planname,
                        ["contentPrice"] = double.Parse(p.mPriceFactor, System.Globalization.CultureInfo.InvariantCulture)
                    }));
                case "AdgroupService/getAdgroupByCampaignId":
                    return new JArray(Plans(acc, req).Select(p => new JObject
                    {
                        ["campaignId"] = p.planid,
                        ["adgroupTypes"] = new JArray(p.units.Select(u => new JObject { ["adgroupId"] = u.unitid, ["adgroupName"] = u.unitname }))
                    }));
                case "AdgroupService/getAdgroupIdByCampaignId":
                    return new JArray(Plans(acc, req).Select(p => new JObject
                    {
                        ["campaignId"] = p.planid,
                        ["adgroupIds"] = new JArray(p.units.Select(u => u.unitid))
                    }));
                case "KeywordService/getKeywordByAdgroupId":
                    {
                        List<long> ids = Need(req, "adgroupIds");
                        return new JArray(acc.Units().Where(u => ids.Contains(u.unitid)).Select(u => new JObject
                        {
                            ["adgroupId"] = u.unitid,
                            ["keywordTypes"] = new JArray(u.words.Select(Keyword))
                        }));
                    }
                case "KeywordService/getKeywordByKeywordId":
                    return new JArray(Words(acc, Need(req, "keywordIds")).Select(Keyword));
                case "KeywordService/getKeywordQuality":
                    return Quality(acc, Need(req, "ids"), (int?)req["idType"] ?? 0);
                case "KeywordService/updateKeyword":
                    return Update(acc, req);
                case "KeywordService/updateKeywordDif":
                    {
                        JArray items = req["keywordTypes"] as JArray ?? throw new ArgumentException("keywordTypes needed");
                        List<Word> changed = items.Select(it => new { w = acc.FindWord((long)it["keywordId"]), price = (string)it["price"] })
                            .Where(x => x.w != null && Store.SetBid(x.w, x.price)).Select(x => x.w).ToList();
                        m_store.Save();
                        return new JArray(changed.Select(Keyword));
                    }
                case "FolderService/getFolder":
                    return new JArray(acc.folders.Select(f => new JObject { ["folderId"] = f.folderid, ["folderName"] = f.foldername }));
                case "FolderService/getMonitorWordByFolderId":
                    {
                        List<long> ids = Need(req, "folderIds");
                        return new JArray(acc.folders.Where(f => ids.Contains(f.folderid)).Select(f => new JObject
                        {
                            ["folderId"] = f.folderid,
                            ["monitors"] = new JArray(f.winfoids.Where(id => acc.FindWord(id) != null).Select(id => new JObject { ["monitorId"] = id }))
                        }));
                    }
            }
            return null;
        }

        private JArray Update(Account acc, JObject req)
        {
            List<Word> words = Words(acc, Need(req, "keywordIds")).ToList();
            string strPrice = (string)req["price"];
            string strMatch = (string)req["matchType"];
            string strCtrl = (string)req["wctrl"];
            bool? bPause = (bool?)req["pause"];
            if (strMatch != null && strMatch != "15" && strMatch != "31" && strMatch != "63")
            {
                throw new ArgumentException("matchType is 15, 31 or 63");
            }
            if (strPrice != null)
            {
                words = words.Where(w => Store.SetBid(w, strPrice)).ToList();
            }
            foreach (Word w in words)
            {
                w.wmatch = strMatch ?? w.wmatch;
                w.wctrl = strCtrl ?? w.wctrl;
                w.pause = bPause ?? w.pause;
            }
            m_store.Save();
            return new JArray(words.Select(Keyword));
        }

        private static JArray Quality(Account acc, List<long> ids, int nIdType)
        {
            IEnumerable<Word> words;
            switch (nIdType)
            {
                case 3:
                    words = acc.Words().Where(w => ids.Contains(w.Unit.Plan.planid));
                    break;
                case 5:
                    words = acc.Words().Where(w => ids.Contains(w.Unit.unitid));
                    break;
                case 11:
                    words = Words(acc, ids);
                    break;
                default:
                    throw new ArgumentException("idType is 3, 5 or 11");
            }
            return new JArray(words.Select(w => new JObject
            {
                ["id"] = w.winfoid,
                ["campaignId"] = w.Unit.Plan.planid,
                ["adgroupId"] = w.Unit.unitid,
                ["quality"] = w.pcq / 10,
                ["mobileQuality"] = w.mq / 10
            }));
        }

        private static JObject Keyword(Word w)
        {
            return new JObject
            {
                ["keywordId"] = w.winfoid,
                ["adgroupId"] = w.Unit.unitid,
                ["keyword"] = w.showword,
                ["price"] = w.bid.HasValue ? (JToken)w.bid.Value : JValue.CreateNull(),
                ["pause"] = w.pause,
                ["status"] = Store.WordStat(w),
                ["matchType"] = int.Parse(w.wmatch),
                ["wctrl"] = int.Parse(w.wctrl)
            };
        }

        private static IEnumerable<Plan> Plans(Account acc, JObject req)
        {
            List<long> ids = Need(req, "campaignIds");
            return acc.plans.Where(p => ids.Contains(p.planid));
        }

        private static IEnumerable<Word> Words(Account acc, List<long> ids)
        {
            return ids.Select(acc.FindWord).Where(w => w != null);
        }

        private static List<long> Need(JObject req, string strName)
        {
            return Http.Ids(req, strName) ?? throw new ArgumentException(strName + " needed");
        }
    }
}
