using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using CommonUtility;
using CommonUtility.BasicQueueManage;
using CommonUtility.BusinessInterface;
using DataType;
using DbMgr;
using LoginDeal;
using ModuleModifyData;
using QueryRank;
using Xunit;

namespace Telsavia.Tests
{
    /// <summary>
    /// The bid decisions of adjust tasks, round by round against the stand-in: the task's query task
    /// checks the rank and decides the next bid; a word to be bid again (AdjustedBidFlag) has its
    /// CurrBid sent through the task's modify task, as PostBidQue hands it on, and is checked again.
    /// "鲜花速递" of huayuan_sem bids 3.0 against 5.2, 4.1, 3.5, 2.8, 2.2, …: the fourth ad on top.
    /// </summary>
    [Collection("BaiduServer")]
    public class BidDecisionTests : IDisposable
    {
        private const string ACC = "huayuan_sem";
        private const long WORD = 2000000001;
        private readonly SharedState m_state = new SharedState();
        private readonly Recorder m_rec = new Recorder();
        private readonly BasicQueue m_words = new BasicQueue();
        private readonly BasicQueue m_bids = new BasicQueue();
        private readonly IQueryTask m_task;
        private readonly ModifyDataTask m_modify;
        private readonly PCRecordPrice m_history = new PCRecordPrice { _WordId = WORD.ToString() };
        private SingleWordElement m_se;

        public BidDecisionTests()
        {
            // the keyword's price history starts empty (the one it had is put back at the end)
            DBManager.GetInstance().Add(ACC);
            DBManager.GetInstance().queryPCRecordByWordId(ACC, WORD.ToString(), ref m_history);
            DBManager.GetInstance().insertPCRecordPrice(ACC, new PCRecordPrice { _WordId = WORD.ToString() });

            QueryDeal.GetInstance().AddAssistAccountToLogin(new List<LoginAccount> { Account() });
            QueryDeal.GetInstance().DomainChangeNotify(ACC, "www.huayuan-flower.com");
            QueryDeal.GetInstance().DebarDomainNotify(ACC, "");
            QueryDeal.GetInstance().GroupSiteSetNotify(ACC, new KES_GROUPSITE_OPT { AccName = ACC });
            m_task = QueryDeal.GetInstance().AddTask(ACC, "调价", m_rec);
            m_task.Register("调价", m_words, m_rec);
            m_task.StartTask();

            LoginAccount main = Account();
            DealLogin.GetInstance().AddMustLoginSucAcc(new List<LoginAccount> { main });
            DealLogin.GetInstance().MustOnlineMainAcc(main.m_SingleAccount, 1);
            m_modify = ModifyDataMgr.GetInstance().AddTask(ACC, "调价", 3, true);
            m_modify.SetLimit(new TimeLimit());
            m_modify.mAccount = main.m_SingleAccount;
            m_modify.SetBidQue(m_bids);
            m_modify.SetType(BATCHTYPE.MBT_MODIFY_PRICE);
            m_modify.SetCB(m_rec);
            m_modify.StartTask();
        }

        public void Dispose()
        {
            m_task.StopTask();
            m_modify.StopTask();
            m_modify.UnRegLogin();
            DBManager.GetInstance().insertPCRecordPrice(ACC, m_history);
            m_state.Dispose();
        }

        [Fact]
        public void AWordBelowItsTargetIsRaisedByThePrecisionUntilItIsThereAlsoWithItsStoredHistory()
        {
            KES_TSKCONFIG_OPT config = Config(0, 2, 30f);
            Assert.Equal(new[] { "3 顶部第4", "3.5 顶部第3", "4 顶部第3", "4.5 顶部第2" }, Run(config));
            Assert.Equal(4.5m, ServerBid());
            Assert.Equal("顶部第4", m_se.WordInfo.FormalRank);

            // checked again after the last post (复查): the rank held
            m_se.IsReChecked = true;
            m_words.Enqueue(m_se);
            Assert.Same(m_se, m_rec.Next("finish"));
            Assert.Equal("稳定", m_se.WordInfo.StrRankIsStable);

            // the next run starts from the price history the first one stored
            SetServerBid(3.0m);
            Assert.Equal(new[] { "3 顶部第4", "3.5 顶部第3", "4 顶部第3", "4.5 顶部第2" }, Run(config));

            // a new task's settings (top first within 30, precision 1) raise it too
            SetServerBid(3.0m);
            Assert.Equal(new[] { "3 顶部第4", "4 顶部第3", "5 顶部第2", "6 顶部第1" }, Run(new KES_TSKCONFIG_OPT()));
        }

        [Fact]
        public void AWordAboveItsTargetIsLoweredWhileCheckOnlyAndSkippedWordsKeepTheirBid()
        {
            Assert.Equal(new[] { "3 顶部第4", "2.5 左侧第5", "2 左侧第6" }, Run(Config(6, 0, 30f)));
            Assert.Equal(2.0m, ServerBid());

            // 仅查看排名, though the settings want it on top
            Assert.Equal(new[] { "2 左侧第6" }, Run(Config(0, 2, 30f), TaskType.TT_CHECKPRICE));
            // 跳过排名: 等于 leaves a word at its target, 大于等于 one above it
            Assert.Equal(new[] { "2 左侧第6" }, Run(Config(6, 0, 30f, 0, 1)));
            Assert.Equal(new[] { "2 左侧第6" }, Run(Config(7, 0, 30f, 0, 2)));
            Assert.Equal(2.0m, ServerBid());
            Assert.False(m_se.AdjustedBidFlag);
        }

        [Fact]
        public void ATargetBeyondTheLimitStopsAtTheLimitOrGoesBackToTheOriginalBid()
        {
            // the top ad bids 5.2; the limit is 4.2: 限价内最优排名
            Assert.Equal(new[] { "3 顶部第4", "3.5 顶部第3", "4 顶部第3", "4.2 顶部第2" }, Run(Config(0, 1, 4.2f)));
            Assert.Equal(4.2m, ServerBid());

            // 保持关键词原价
            SetServerBid(3.0m);
            Assert.Equal(new[] { "3 顶部第4", "3.5 顶部第3", "4 顶部第3", "4.2 顶部第2", "3 顶部第4" }, Run(Config(0, 1, 4.2f, 3)));
            Assert.Equal(3.0m, ServerBid());

            // with a price history above the limit (first and second on top, reached within 30): none bid above it
            Run(Config(0, 1, 30f));
            SetServerBid(3.0m);
            KES_TSKCONFIG_OPT config = Config(0, 1, 4.0f);
            config.FaultTolerant = 0.3;
            Assert.All(Run(config), r => Assert.True(float.Parse(r.Split(' ')[0]) <= 4.0f, r));
            Assert.Equal(3.9m, ServerBid());
        }

        [Fact]
        public void ByPrecisionABidMovesAWholeStepARoundStepsBackUpWhenAStepDownLosesTheTargetAndStopsAtTheLowestLimit()
        {
            // one step of 1.0 a round from 5.4 (top 1) toward top 3: 3.4 falls to the 4th, back up to 4.4
            KES_TSKCONFIG_OPT config = Config(0, 3, 30f);
            config.FaultTolerant = 1.0;
            SetServerBid(5.4m);
            Assert.Equal(new[] { "5.4 顶部第1", "4.4 顶部第2", "3.4 顶部第4", "4.4 顶部第2" }, Run(config, TaskType.TT_ADJUSTPRICE, 2));

            // toward 左侧第7, no lower than the enabled 最低限价 2.6
            config = Config(7, 0, 30f);
            config.LowestPriceCheck = true;
            config.LowestPrice = 2.6f;
            SetServerBid(3.0m);
            Assert.Equal(new[] { "3 顶部第4", "2.6 左侧第5" }, Run(config, TaskType.TT_ADJUSTPRICE, 2));
            Assert.Equal(2.6m, ServerBid());
        }

        /// <summary>
        /// Left and top targets (0 忽略), right ignored, one limit, precision 0.5, the over-limit action
        /// and the skip rule.
        /// </summary>
        private static KES_TSKCONFIG_OPT Config(int nLeft, int nTop, float fLimit, int nAfterOver = 0, int nIgnoreCor = 0)
        {
            return new KES_TSKCONFIG_OPT
            {
                Device = 1,
                FaultTolerant = 0.5,
                IgnoreCor = nIgnoreCor,
                sLeftRankSet = new Rank_Set_S { TargetRank = nLeft, Ignore = nLeft == 0, TargetBid = fLimit, AfterOver = nAfterOver },
                sTopRankSet = new Rank_Set_S { TargetRank = nTop, Ignore = nTop == 0, TargetBid = fLimit, AfterOver = nAfterOver },
                sRightRankSet = new Rank_Set_S { Ignore = true, TargetBid = fLimit }
            };
        }

        /// <summary>
        /// The keyword in a task with these settings, from its bid on the server until the task lets it
        /// go: each bid checked and the rank found for it.
        /// </summary>
        private List<string> Run(KES_TSKCONFIG_OPT config, TaskType type = TaskType.TT_ADJUSTPRICE, int nMode = 0)
        {
            m_task.SetConfig(config);
            float fBid = (float)ServerBid();
            m_se = new SingleWordElement();
            m_se.Init();
            m_se.Account = ACC;
            m_se.ElementType = type;
            m_se.MicAdjustMode = nMode;
            m_se.CurrBid = fBid;
            m_se.WordInfo = new REPORT_ENTITY_T { WordID = WORD.ToString(), WordName = "鲜花速递", FormalPrice = fBid.ToString() };
            List<string> vRounds = new List<string>();
            do
            {
                string strBid = m_se.CurrBid.ToString();
                m_words.Enqueue(m_se);
                Assert.Same(m_se, m_rec.Next("success"));
                vRounds.Add(strBid + " " + CommMethod.GeneratePosString(m_se.GetPosi(m_se.pPCPosi)));
                if (m_se.AdjustedBidFlag)
                {
                    m_bids.Enqueue(m_se);
                    Assert.Same(m_se, m_rec.Next("posted"));
                }
            }
            while (m_se.AdjustedBidFlag && vRounds.Count < 20);
            return vRounds;
        }

        private decimal ServerBid()
        {
            lock (m_state.Server.Store)
            {
                return m_state.Server.Store.FindAccount(ACC).FindWord(WORD).bid.Value;
            }
        }

        private void SetServerBid(decimal dBid)
        {
            lock (m_state.Server.Store)
            {
                m_state.Server.Store.FindAccount(ACC).FindWord(WORD).bid = dBid;
            }
        }

        private static LoginAccount Account()
        {
            return ProgramFixture.NewLoginAccount(ACC, "Hy2024flower", "杭州");
        }

        /// <summary>
        /// What the query task and the modify task hand back, as CheckPosQue and PostBidQue receive it.
        /// </summary>
        private class Recorder : ICheckPosCallBack, ITaskCallBack, IPostBidCallBack
        {
            private readonly BlockingCollection<Tuple<string, SingleWordElement>> m_results = new BlockingCollection<Tuple<string, SingleWordElement>>();

            public SingleWordElement Next(string strKind)
            {
                Tuple<string, SingleWordElement> ret;
                Assert.True(m_results.TryTake(out ret, 30000));
                Assert.Equal(strKind, ret.Item1);
                return ret.Item2;
            }

            private void Add(string strKind, BasicQueue que)
            {
                foreach (object item in que.ToArray())
                {
                    m_results.Add(Tuple.Create(strKind, (SingleWordElement)item));
                }
            }

            public void AddCheckPosResultToQues(BasicQueue postBidQue, BasicQueue finishQue)
            {
                Add("success", postBidQue);
                Add("fail", finishQue);
            }

            public void AddSingleCheckPosResultToFinishQue(SingleWordElement finishElement)
            {
                m_results.Add(Tuple.Create("finish", finishElement));
            }

            public void PostBidResult(BasicQueue QueSuccess, BasicQueue QueFail)
            {
                Add("posted", QueSuccess);
                Add("post failed", QueFail);
            }

            public void AddSingleCheckPosResultToPostBidQue(SingleWordElement postBidElement) { }
            public void CheckPosSingleStopResult(SingleWordElement QueStop) { }
            public void CheckPosSinglePauseResult(SingleWordElement QuePause) { }
            public void PostBidStopResult(BasicQueue QueWaite, BasicQueue QueSuccess, BasicQueue QueFail) { }
            public void PostBidPauseResult(BasicQueue QueWaite, BasicQueue QueSuccess, BasicQueue QueFail) { }
            public void BatchFinishSuccessNotify(BasicQueue QueSuccess) { }
            public void BatchFinishFailNotify(BasicQueue QueFail) { }
            public void WordRefresh(BasicQueue QueRefresh) { }
            public void ReQueryRank(BasicQueue ReQueryQue) { }
            public void ForbideStopNotify(TASK_MODULE module) { }

            public TASK_STATUS GetTaskStatus()
            {
                return TASK_STATUS.TS_RUNNING;
            }
        }
    }
}
