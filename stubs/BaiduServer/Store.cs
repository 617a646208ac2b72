// Plain stand-in for the outside servers the program talks to, written for this program (not a copy
// of any real service): its data. Accounts → plans → units → keywords, monitor folders, and per
// keyword a few competitor ads, loaded from a JSON file (BaiduData.json) and written to a working
// copy after every change; the loaded file itself is never written.
//
// Codes used in the answers (all strings on the wire):
// (the codes the program's CommMethod.getAccStateInfo / getWordStateInfo and its plan tree map)
//   account state  as the data file has it: 1 开户金未到, 2 正常生效, 3 余额为零, 4 未通过审核,
//                  6 审核中, 7 被禁用, 11 预算不足
//   planstat       0 有效, 2 暂停推广 (plan paused)
//   unitstat       0 有效, 1 暂停推广 (unit paused), 11 所在推广计划暂停推广
//   wordstat       0 有效, 1 暂停推广 (keyword, its unit or its plan paused), else the keyword's
//                  own status from the data (2 不宜推广, 3 审核中, 4 审核不通过, 5 搜索无效, 6 搜索量过低)
//   wmatch         15 广泛, 31 短语 (with wctrl 0 同义包含, 1 精确包含, 3 核心包含), 63 精确
//   pausestat      0 running, 1 paused
//   quality        pcqscore / mqscore a code per keyword: 11, 12, 13 one star, 21 two stars green,
//                  23 two stars yellow, 30 three stars (the developer API answers the star, its first digit)
//   deviceprefer   0 all devices (mobile bid = bid × mPriceFactor), 1 PC only, 2 mobile bid = bid;
//                  a unit's unitMPriceFactor, when set, replaces the plan's factor.
// An empty keyword bid means the keyword follows its unit's bid.
namespace BaiduServer
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using Newtonsoft.Json;

    public class Competitor
    {
        public string domain;
        public decimal bid;
    }

    public class Word
    {
        public long winfoid;
        public long wordid;
        public string showword;
        public decimal? bid;
        public string wmatch = "15";
        public string wctrl = "0";
        public bool pause;
        public int status;
        public int pcq;
        public int mq;
        public long shows;
        public long clks;
        public long trans;
        public decimal paysum;
        public List<Competitor> competitors = new List<Competitor>();
        [JsonIgnore] public Unit Unit;
    }

    public class Unit
    {
        public long unitid;
        public string unitname;
        public bool pause;
        public decimal unitbid;
        public string unitMPriceFactor = "";
        public List<Word> words = new List<Word>();
        [JsonIgnore] public Plan Plan;
    }

    public class Plan
    {
        public long planid;
        public string planname;
        public bool pause;
        public string mPriceFactor = "1.0";
        public string deviceprefer = "0";
        /// <summary>
        /// Province or city codes the plan is shown in; empty = everywhere.
        /// </summary>
        public List<int> regions = new List<int>();
        public List<Unit> units = new List<Unit>();
        [JsonIgnore] public Account Account;
    }

    public class Folder
    {
        public long folderid;
        public string foldername;
        public List<long> winfoids = new List<long>();
    }

    public class Account
    {
        public long userid;
        public string username;
        public string password;
        public string question;
        public string answer;
        public string token;
        public string domain;
        public string company;
        public string state = "2";
        /// <summary>
        /// The sign-in asks for an SMS code after the answer.
        /// </summary>
        public bool phoneCheck;
        public List<Plan> plans = new List<Plan>();
        public List<Folder> folders = new List<Folder>();

        public IEnumerable<Unit> Units() { return plans.SelectMany(p => p.units); }

        public IEnumerable<Word> Words() { return Units().SelectMany(u => u.words); }

        public Word FindWord(long winfoid) { return Words().FirstOrDefault(w => w.winfoid == winfoid); }
    }

    /// <summary>
    /// The whole data set; callers lock on it while they read or change it.
    /// </summary>
    public class Store
    {
        public List<Account> accounts = new List<Account>();
        [JsonIgnore] private string m_strWorkFile;

        public static Store Load(string strDataFile, string strWorkFile)
        {
            Store store = JsonConvert.DeserializeObject<Store>(File.ReadAllText(strDataFile));
            store.m_strWorkFile = strWorkFile;
            foreach (Account acc in store.accounts)
            {
                foreach (Plan plan in acc.plans)
                {
                    plan.Account = acc;
                    foreach (Unit unit in plan.units)
                    {
                        unit.Plan = plan;
                        unit.words.ForEach(w => w.Unit = unit);
                    }
                }
            }
            store.Save();
            return store;
        }

        /// <summary>
        /// Writes the working copy (whole file, replaced at once).
        /// </summary>
        public void Save()
        {
            string strTmp = m_strWorkFile + ".tmp";
            File.WriteAllText(strTmp, JsonConvert.SerializeObject(this, Formatting.Indented));
            if (File.Exists(m_strWorkFile))
            {
                File.Delete(m_strWorkFile);
            }
            File.Move(strTmp, m_strWorkFile);
        }

        public Account FindAccount(string strName)
        {
            return accounts.FirstOrDefault(a => a.username == strName);
        }

        public static int PlanStat(Plan p) { return p.pause ? 2 : 0; }

        public static int UnitStat(Unit u) { return u.pause ? 1 : (u.Plan.pause ? 11 : 0); }

        public static int WordStat(Word w)
        {
            return w.pause || UnitStat(w.Unit) != 0 ? 1 : w.status;
        }

        /// <summary>
        /// The bid the keyword takes part with on a PC page.
        /// </summary>
        public static decimal Bid(Word w) { return w.bid ?? w.Unit.unitbid; }

        /// <summary>
        /// The bid on a mobile page; 0 = not shown on mobile.
        /// </summary>
        public static decimal MobileBid(Word w)
        {
            Plan plan = w.Unit.Plan;
            string strFactor = plan.mPriceFactor;
            if (!string.IsNullOrEmpty(w.Unit.unitMPriceFactor))
            {
                strFactor = w.Unit.unitMPriceFactor;
            }
            else if (plan.deviceprefer == "1")
            {
                strFactor = "0";
            }
            else if (plan.deviceprefer == "2")
            {
                strFactor = "1";
            }
            decimal dFactor;
            decimal.TryParse(strFactor, NumberStyles.Float, CultureInfo.InvariantCulture, out dFactor);
            return Math.Round(Bid(w) * dFactor, 2);
        }

        /// <summary>
        /// Sets a keyword's bid; false (nothing changed) when it is not a number in 0.01..999.99.
        /// </summary>
        public static bool SetBid(Word w, string strBid)
        {
            decimal dBid;
            if (!decimal.TryParse(strBid, NumberStyles.Float, CultureInfo.InvariantCulture, out dBid)
                || dBid < 0.01m || dBid > 999.99m)
            {
                return false;
            }
            w.bid = Math.Round(dBid, 2);
            return true;
        }

        public static string Money(decimal d) { return d.ToString("F2", CultureInfo.InvariantCulture); }

        public static string Ratio(decimal a, decimal b)
        {
            return b == 0 ? "0" : (a / b).ToString("0.####", CultureInfo.InvariantCulture);
        }
    }
}
