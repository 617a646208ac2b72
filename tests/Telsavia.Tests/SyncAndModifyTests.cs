using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BaiduServer;
using CallBackManager;
using CommonUtility;
using CommonUtility.BasicQueueManage;
using CommonUtility.BusinessInterface;
using DataType;
using HttpUtil;
using LoginDeal;
using ModuleModifyData;
using Synchronous;
using Xunit;

namespace Telsavia.Tests
{
    /// <summary>
    /// An account sync through CSynchronous (004) and keyword changes through ModifyDataMgr (003),
    /// against the server stand-in started in-process. The account is signed in through DealLogin
    /// without the licence step. The sync reports to the small Receiver below instead of the
    /// program's AccSynInfo.
    /// </summary>
    [Collection("BaiduServer")]
    public class SyncAndModifyTests : IDisposable
    {
        private readonly SharedState m_state = new SharedState();
        private readonly LoginAccount m_account;
        private readonly Account m_data;

        public SyncAndModifyTests()
        {
            m_data = m_state.Server.Store.FindAccount("huayuan_sem");
            m_account = ProgramFixture.NewLoginAccount(m_data.username, m_data.password, m_data.answer);
            m_account.m_SingleAccount.mInfo.strBaiAPIToken = m_data.token;
            DealLogin.GetInstance().AddMustLoginSucAcc(new List<LoginAccount> { m_account });
            DealLogin.GetInstance().MustOnlineMainAcc(m_account.m_SingleAccount, 1);
            Assert.True(m_account.m_bLoginSuc);
        }

        public void Dispose()
        {
            m_state.Dispose();
        }

        [Theory]
        [InlineData(InterfaceType.Http)]
        [InlineData(InterfaceType.BaiduAPI)]
        public void FullSyncBringsThePlansUnitsKeywordsAndMonitorWordsOfTheServer(InterfaceType iType)
        {
            Receiver rcv = Sync(iType);
            Assert.Equal(m_data.plans.Select(p => p.planid + p.planname), rcv.Plans.Select(p => p.planid + p.planname));
            Assert.Equal(m_data.folders.Select(f => f.folderid.ToString()), rcv.Folders.Select(f => f.foderid));
            AssertUnitsAndWords(rcv);
            // the quality as each path gives it: the console its code, the API the star (the code's first digit)
            Assert.Equal(m_data.Words().Select(w => w.winfoid + "/" + (iType == InterfaceType.Http ? w.pcq : w.pcq / 10)).OrderBy(x => x), rcv.Words.Select(w => w.winfoid + "/" + w.showqstat).OrderBy(x => x));
        }

        [Fact]
        public void ALostSessionDuringASyncIsRenewedAndTheSyncCompletes()
        {
            // sessions live in the server's memory: a restart drops them, here once before the
            // units are loaded and once before the keywords
            Receiver rcv = Sync(InterfaceType.Http, "plans", "folders");
            Assert.Equal(m_data.plans.Count, rcv.Plans.Count);
            AssertUnitsAndWords(rcv);
        }

        [Fact]
        public void ModifyDataMgrSendsPerWordBidsAndABatchPauseThatTheServerKeeps()
        {
            // a task's bid queue: each keyword its own bid; a bid of 0 is refused and comes back failed
            Results r = Modify(BATCHTYPE.MBT_MODIFY_PRICE, new long[] { 2000000001, 2000000002, 2000000004 }, (e, i) => e.CurrBid = i == 2 ? 0f : 1.25f * (i + 1));
            Assert.Equal(new[] { "2000000001", "2000000002" }, r.Success.Select(e => e.WordInfo.WordID).OrderBy(x => x));
            Assert.Equal("2000000004", r.Fail.Single().WordInfo.WordID);
            Assert.All(r.Success, e => Assert.Equal(Contains.PostBidWaitTime, e.AliveTime));
            Assert.Equal(1.25m, m_data.FindWord(2000000001).bid);
            Assert.Equal(2.50m, m_data.FindWord(2000000002).bid);
            Assert.Null(m_data.FindWord(2000000004).bid);

            // a batch pause of 12 keywords, sent in batches of at most 10
            long[] ids = Enumerable.Range(3, 12).Select(i => 2000000000L + i).ToArray();
            r = Modify(BATCHTYPE.BATCH_PAUSE, ids, (e, i) => e.Pause = 1);
            Assert.Equal(12, r.Success.Count);
            Assert.All(ids, id => Assert.True(m_data.FindWord(id).pause));
            Assert.All(r.Success, e => Assert.Equal("1", e.WordInfo.WordrStat));
        }

        private void AssertUnitsAndWords(Receiver rcv)
        {
            Assert.True(rcv.Ok);
            Assert.Equal(m_data.Units().Select(u => u.unitid + "/" + u.Plan.planid).OrderBy(x => x), rcv.Units.Select(u => u.unitid + "/" + u.planid).OrderBy(x => x));
            Assert.Equal(m_data.Words().Select(w => w.winfoid + "/" + w.Unit.unitid + "/" + string.Format("{0:f2}", w.bid ?? 0)).OrderBy(x => x),
                rcv.Words.Select(w => w.winfoid + "/" + w.unitid + "/" + string.Format("{0:f2}", CommMethod.StringToFloat(w.bid))).OrderBy(x => x));
            Assert.Equal(m_data.folders.SelectMany(f => f.winfoids.Select(id => f.folderid + "/" + id)).OrderBy(x => x), rcv.MonitorWords.Select(m => m.folderid + "/" + m.winfoid).OrderBy(x => x));
        }

        /// <summary>
        /// A whole-account sync, as the sync window starts it; the server restarts at the named steps.
        /// </summary>
        private Receiver Sync(InterfaceType iType, params string[] restartAt)
        {
            Receiver rcv = new Receiver();
            rcv.Step = s =>
            {
                if (restartAt.Contains(s))
                {
                    m_state.Server.Stop();
                    m_state.Server.Start();
                }
            };
            // the plan tree of a signed-in account is registered for its sync
            CallBackManage.GetInstance().RegAccSynCallBack(PlanType.Plan, m_data.username, rcv);
            CSynchronous syn = new CSynchronous();
            syn.SetTaskInfo(m_account.m_SingleAccount, new TimeLimit(), iType, rcv, Contains.strStartTime, Contains.strEndTime, 1, true);
            syn.InitTask(new List<SingleTaskInfo>());
            syn.StartSyn();
            Assert.True(rcv.Done.WaitOne(120000), "sync did not finish");
            return rcv;
        }

        /// <summary>
        /// Keywords through a modify task, as a batch task hands them over (three threads).
        /// </summary>
        private Results Modify(BATCHTYPE type, long[] ids, Action<SingleWordElement, int> set)
        {
            ModifyDataTask task = ModifyDataMgr.GetInstance().AddTask(m_data.username, "批量" + type, 3, true);
            task.SetLimit(new TimeLimit());
            BasicQueue que = new BasicQueue();
            for (int i = 0; i < ids.Length; i++)
            {
                SingleWordElement e = new SingleWordElement { Account = m_data.username, WordInfo = new REPORT_ENTITY_T { WordID = ids[i].ToString() } };
                set(e, i);
                que.Enqueue(e);
            }
            Results r = new Results { Count = ids.Length };
            task.mAccount = m_account.m_SingleAccount;
            task.SetBidQue(que);
            task.SetType(type);
            task.SetCB(r);
            task.StartTask();
            bool bDone = r.Done.WaitOne(60000);
            task.StopTask();
            task.UnRegLogin();
            Assert.True(bDone, "changes not answered");
            return r;
        }

        private class Results : IPostBidCallBack
        {
            public int Count;
            public readonly List<SingleWordElement> Success = new List<SingleWordElement>();
            public readonly List<SingleWordElement> Fail = new List<SingleWordElement>();
            public readonly ManualResetEvent Done = new ManualResetEvent(false);

            public void PostBidResult(BasicQueue QueSuccess, BasicQueue QueFail)
            {
                lock (this)
                {
                    Success.AddRange(QueSuccess.ToArray().Cast<SingleWordElement>());
                    Fail.AddRange(QueFail.ToArray().Cast<SingleWordElement>());
                    if (Success.Count + Fail.Count >= Count)
                    {
                        Done.Set();
                    }
                }
            }

            public void PostBidStopResult(BasicQueue QueWaite, BasicQueue QueSuccess, BasicQueue QueFail)
            {
            }

            public void PostBidPauseResult(BasicQueue QueWaite, BasicQueue QueSuccess, BasicQueue QueFail)
            {
            }
        }

        /// <summary>
        /// Keeps what the sync reports (the program's AccSynInfo writes it to the database instead).
        /// </summary>
        private class Receiver : ISynInfoCallBack, ISynDataCallBack
        {
            public readonly List<PLAN_INFO_T> Plans = new List<PLAN_INFO_T>();
            public readonly List<UNIT_INFO_T> Units = new List<UNIT_INFO_T>();
            public readonly List<MONITOR_FOLDER_T> Folders = new List<MONITOR_FOLDER_T>();
            public readonly List<WORD_INFO_T> Words = new List<WORD_INFO_T>();
            public readonly List<MONITOR_WORD_T> MonitorWords = new List<MONITOR_WORD_T>();
            public readonly ManualResetEvent Done = new ManualResetEvent(false);
            public Action<string> Step;
            public bool Ok;

            public void PlanCallBack(List<PLAN_INFO_T> PlanInfo) { lock (this) Plans.AddRange(PlanInfo); Step("plans"); }
            public void UnitCallBack(List<UNIT_INFO_T> UnitInfo) { lock (this) Units.AddRange(UnitInfo); }
            public void MonitorCallBack(List<MONITOR_FOLDER_T> MonitorFloderInfo) { lock (this) Folders.AddRange(MonitorFloderInfo); Step("folders"); }
            public void WordCallBack(List<WORD_INFO_T> Wordlist) { lock (this) Words.AddRange(Wordlist); }
            public void MonitorWordCallBack(List<MONITOR_WORD_T> MonitorWordlist) { lock (this) MonitorWords.AddRange(MonitorWordlist); }
            public void DataFinish(bool bIsSucc) { Ok = bIsSucc; Done.Set(); }
            public void CurrentInfo(string strContext) { }
            public void PlanByPlanIdCallBack(List<PLAN_INFO_T> PlanInfo, List<long> ids) { }
            public void PlanInfoCallBack(long[] ids, int nType) { }
            public void UnitInfoCallBack(long[] ids, int nType) { }
            public void MonitorInfoCallBack(long[] ids, int nType) { }
            public void ClearUnit() { }
            public void deleteUnitFromPlanid(List<long> ids) { }
            public void DeleteWordByDiffId(List<long> ids, int Type) { }
            public void UpdateUnitDataByPlan() { }
            public void UpdateWordDataByUnit() { }
            public void UnitFinish() { }
            public void PlanFinishCallBack(ref List<PLAN_INFO_T> PlanInfo) { }
            public void MonitorFloderFinishCallBack(ref List<MONITOR_FOLDER_T> MonitorFloderInfo) { }
            public void UnitFinishCallBack(ref List<UNIT_INFO_T> UnitInfo) { }
            public void WordFinishCallBack(ref List<WORD_INFO_T> WordInfo) { }
            public void MonitorWordFinishCallBack(ref List<MONITOR_WORD_T> MonitorWordInfo) { }
            public void DataFinish() { }
        }
    }
}
