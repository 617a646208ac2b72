using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using CommonUtility;
using CommonUtility.BasicQueueManage;
using CommonUtility.BusinessInterface;
using DataType;
using LoginDeal;
using QueryRank;
using Xunit;

namespace Telsavia.Tests
{
    /// <summary>
    /// Rank checks through QueryDeal's query tasks against the stand-in's result page, with a query
    /// account logged in as an assist account. "鲜花速递" of huayuan_sem bids 3.0 against competitors
    /// at 5.2, 4.1, 3.5, 2.8, …: the fourth ad.
    /// </summary>
    [Collection("BaiduServer")]
    public class QueryRankTests : IDisposable
    {
        private const string ACC = "huayuan_sem";
        private readonly SharedState m_state = new SharedState();
        private readonly Recorder m_rec = new Recorder();
        private readonly BasicQueue m_words = new BasicQueue();
        private readonly IQueryTask m_task;

        public QueryRankTests()
        {
            QueryDeal.GetInstance().AddAssistAccountToLogin(new List<LoginAccount> { ProgramFixture.NewLoginAccount(ACC, "Hy2024flower", "杭州"), ProgramFixture.NewLoginAccount("nobody_sem", "none", "") });
            QueryDeal.GetInstance().DomainChangeNotify(ACC, "www.huayuan-flower.com");
            QueryDeal.GetInstance().DebarDomainNotify(ACC, "");
            QueryDeal.GetInstance().GroupSiteSetNotify(ACC, new KES_GROUPSITE_OPT { AccName = ACC });
            m_task = QueryDeal.GetInstance().AddTask(ACC, "task", m_rec);
            m_task.Register("task", m_words, m_rec);
            m_task.SetConfig(new KES_TSKCONFIG_OPT { Device = 1 });
            m_task.StartTask();
        }

        public void Dispose()
        {
            m_task.StopTask();
            m_state.Dispose();
        }

        [Fact]
        public void AKeywordIsFoundInTheSlotItsBidGivesAndHigherAfterARaise()
        {
            List<string> vSuc = new List<string>(), vFail = new List<string>();
            for (int i = 0; i < 300 && vSuc.Count + vFail.Count < 2; i++)
            {
                Thread.Sleep(100);
                vSuc.Clear();
                vFail.Clear();
                QueryDeal.GetInstance().GetAssistStatus(ref vSuc, ref vFail);
            }
            Assert.Equal(new[] { ACC }, vSuc);
            Assert.Equal(new[] { "nobody_sem" }, vFail);

            // PC and mobile (ShowTotalRank): PC top 4; the mobile bid is 3.0 × 1.2, third on top
            SingleWordElement se = Check("success", Element("鲜花速递", true));
            Assert.Equal("顶部第4", CommMethod.GeneratePosString(se.GetPosi(se.pPCPosi)));
            Assert.Equal("上方第3", CommMethod.MobileGeneratePosString(se.GetPosi(se.pMPosi)));
            Assert.Equal("www.meihua-shop.com", se.LastPlayer);
            Assert.Equal("www.xianhua88.com", se.NextPlayer);
            // the left column goes on counting below the four on top; mobile 2.04 is the sixth ad
            SetBid(1.7m);
            se = Check("success", Element("鲜花速递", true));
            Assert.Equal("左侧第7", CommMethod.GeneratePosString(se.GetPosi(se.pPCPosi)));
            Assert.Equal("下方第3", CommMethod.MobileGeneratePosString(se.GetPosi(se.pMPosi)));
            // a word checked again after its bid was posted ends in the finish queue; PC only
            se = Element("鲜花速递", false);
            se.IsReChecked = true;
            Check("finish", se);
            Assert.Equal(IntPtr.Zero, se.pMPosi);

            // raised bid, then the task's one-off rank queue (重新查看当前排名) reports it higher
            SetBid(4.5m);
            QueryRankQue que = QueryRankQueMgr.GetInstance().AddRankQue(ACC, "task");
            que.SetConfig(new KES_TSKCONFIG_OPT { Device = 1 });
            que.InitQue(QueryDeal.GetInstance().AddTask(ACC, "task", m_rec));
            que.RegisterTaskCallback(m_rec);
            que.Start();
            que.CopyWordToQue(new REPORT_ENTITY_T { WordID = "2000000001", WordName = "鲜花速递" });
            se = m_rec.Next("requery");
            Assert.Equal("顶部第2", CommMethod.GeneratePosString(se.GetPosi(se.pPCPosi)));
            QueryRankQueMgr.GetInstance().Delete(ACC, "task");
        }

        [Fact]
        public void AnAdUnderTheExcludedOrAnUnknownDomainHasNoRank()
        {
            QueryDeal.GetInstance().DomainChangeNotify(ACC, "huayuan-flower.com");
            SingleWordElement se = Check("success", Element("鲜花速递", false));
            Assert.Equal("顶部第4", CommMethod.GeneratePosString(se.GetPosi(se.pPCPosi)));

            QueryDeal.GetInstance().DebarDomainNotify(ACC, "www.huayuan-flower.com");
            se = Check("success", Element("鲜花速递", false));
            Assert.Equal("没有排名", CommMethod.GeneratePosString(se.GetPosi(se.pPCPosi)));
            Assert.Equal("", se.LastPlayer);

            QueryDeal.GetInstance().DebarDomainNotify(ACC, "");
            QueryDeal.GetInstance().DomainChangeNotify(ACC, "www.unknown-flower.com");
            se = Check("success", Element("鲜花速递", false));
            Assert.Equal("没有排名", CommMethod.GeneratePosString(se.GetPosi(se.pPCPosi)));
            // with the group sites on (the first and third ads, the account's fourth): 压制 counts only the
            // account's domain, 跟随 leaves out the group sites above it, 间隔 counts their ads as the account's
            QueryDeal.GetInstance().DomainChangeNotify(ACC, "www.huayuan-flower.com");
            List<string> ranks = new List<string>();
            foreach (KES_GROUPSITE_OPT.Policy policy in new[] { KES_GROUPSITE_OPT.Policy.Suppress, KES_GROUPSITE_OPT.Policy.Follow, KES_GROUPSITE_OPT.Policy.Insert })
            {
                QueryDeal.GetInstance().GroupSiteSetNotify(ACC, new KES_GROUPSITE_OPT { AccName = ACC, UseGroup = true, GetGroupList = "www.flowerhub.cn\r\nwww.meihua-shop.com", GetPolicy = policy });
                se = Check("success", Element("鲜花速递", false));
                ranks.Add(CommMethod.GeneratePosString(se.GetPosi(se.pPCPosi)));
            }
            Assert.Equal(new[] { "顶部第4", "顶部第2", "顶部第1" }, ranks);

            // no result page: the word fails
            m_state.Server.Stop();
            se = Check("fail", Element("鲜花速递", false));
            Assert.Equal("查询排名失败", se.WordInfo.Status);
            m_state.Server.Start();
        }

        [Fact]
        public void PausedAndStoppedTasksHandTheirWordsBack()
        {
            // one request a second: each word waits about a second before its page is read
            string strRate = CommMethod.ReadValue("COMMUNICATIONRATE", "Rate", "1");
            CommMethod.WriteValue("COMMUNICATIONRATE", "Rate", "2");
            try
            {
                TimeLimit limit = new TimeLimit();
                limit.UpdateLimitParam();
                m_task.SetLimit(limit);
                Check("success", Element("鲜花速递", false));

                SingleWordElement se = Element("鲜花速递", false);
                m_words.Enqueue(se);
                Thread.Sleep(300);
                m_task.PauseTask();
                Assert.Same(se, m_rec.Next("pause"));
                Assert.Null(m_rec.Next(1500));
                m_task.ResumeTask();
                Assert.Same(se, m_rec.Next("success"));

                se = Element("鲜花速递", false);
                m_words.Enqueue(se);
                Thread.Sleep(300);
                m_task.StopTask();
                Assert.Same(se, m_rec.Next("stop"));

                // forced stop: the task is told at once and the word in flight is not handed back
                m_task.StartTask();
                m_words.Enqueue(Element("鲜花速递", false));
                Thread.Sleep(300);
                m_task.ForbideStopTask();
                Assert.Null(m_rec.Next("forbide"));
                Assert.Null(m_rec.Next(2000));
            }
            finally
            {
                CommMethod.WriteValue("COMMUNICATIONRATE", "Rate", strRate);
            }
        }

        private SingleWordElement Check(string strKind, SingleWordElement se)
        {
            m_words.Enqueue(se);
            Assert.Same(se, m_rec.Next(strKind));
            return se;
        }

        private void SetBid(decimal dBid)
        {
            lock (m_state.Server.Store)
            {
                m_state.Server.Store.FindAccount(ACC).FindWord(2000000001).bid = dBid;
            }
        }

        private static SingleWordElement Element(string strWord, bool bShowTotalRank)
        {
            SingleWordElement se = new SingleWordElement();
            se.Init();
            se.Account = ACC;
            se.WordInfo = new REPORT_ENTITY_T { WordName = strWord };
            se.ElementType = TaskType.TT_CHECKPRICE;
            se.ShowTotalRank = bShowTotalRank;
            return se;
        }

        /// <summary>
        /// Records what the query tasks hand back, as CheckPosQue and the task receive it.
        /// </summary>
        private class Recorder : ICheckPosCallBack, ITaskCallBack
        {
            private readonly BlockingCollection<Tuple<string, SingleWordElement>> m_results = new BlockingCollection<Tuple<string, SingleWordElement>>();

            /// <summary>
            /// The next result, which must be of the given kind.
            /// </summary>
            public SingleWordElement Next(string strKind)
            {
                Tuple<string, SingleWordElement> ret = Next(30000);
                Assert.NotNull(ret);
                Assert.Equal(strKind, ret.Item1);
                return ret.Item2;
            }

            public Tuple<string, SingleWordElement> Next(int nTimeout)
            {
                Tuple<string, SingleWordElement> ret;
                return m_results.TryTake(out ret, nTimeout) ? ret : null;
            }

            private void Add(string strKind, BasicQueue que)
            {
                object item = null;
                while (que.Dequeue(ref item))
                {
                    m_results.Add(Tuple.Create(strKind, (SingleWordElement)item));
                }
            }

            public void CheckPosSingleStopResult(SingleWordElement QueStop)
            {
                m_results.Add(Tuple.Create("stop", QueStop));
            }

            public void CheckPosSinglePauseResult(SingleWordElement QuePause)
            {
                m_results.Add(Tuple.Create("pause", QuePause));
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

            public void AddSingleCheckPosResultToPostBidQue(SingleWordElement postBidElement)
            {
                m_results.Add(Tuple.Create("postbid", postBidElement));
            }

            public void BatchFinishSuccessNotify(BasicQueue QueSuccess)
            {
            }

            public void BatchFinishFailNotify(BasicQueue QueFail)
            {
            }

            public void WordRefresh(BasicQueue QueRefresh)
            {
            }

            public void ReQueryRank(BasicQueue ReQueryQue)
            {
                Add("requery", ReQueryQue);
            }

            public void ForbideStopNotify(TASK_MODULE module)
            {
                Assert.Equal(TASK_MODULE.TM_QUERYRANK, module);
                m_results.Add(Tuple.Create("forbide", (SingleWordElement)null));
            }

            public TASK_STATUS GetTaskStatus()
            {
                return TASK_STATUS.TS_RUNNING;
            }
        }
    }
}
