using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BaiduServer;
using DataType;
using DbMgr;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Telsavia.DataSource;
using Telsavia.DXForm;
using Telsavia.Imp;
using Telsavia.ParamSetting;
using Telsavia.UIManage;
using Xunit;

namespace Telsavia.Tests
{
    /// <summary>
    /// J23–J32: running the workspace's 默认任务 as the user does, on the thirteen keywords of the seed
    /// account's plans 鲜花速递-全国 and 婚庆花艺-本地 (地域 北京, where both show), with the ribbon set to
    /// 顶部第二 (left and right 忽略), 限价 4.00, 调价精度 0.50, and 全局设置 交互频率 高, 调价等待时间 0.
    /// Against the stand-in's competitors the words start in different slots (initial bids of the data file).
    /// </summary>
    [Collection("BaiduServer")]
    public class JobsRunTests : IDisposable
    {
        private const string ACC = ProgramFixture.AccName;
        private const long XHSD = 2000000001, WSDH = 2000000003, XHPS = 2000000004, SRSH = 2000000007, KYHL = 2000000012, HLYD = 2000000013;
        /// <summary>
        /// The ranks of the words on the result page at their initial bids (none: no rank checked).
        /// </summary>
        private static readonly Dictionary<string, string> RANKS = new Dictionary<string, string>
        {
            { "鲜花速递", "顶部第4" }, { "同城鲜花速递", "顶部第4" }, { "网上订花", "顶部第1" }, { "鲜花配送", "顶部第4" },
            { "玫瑰花束", "右侧第1" }, { "生日鲜花", "左侧第7" }, { "生日送花", "顶部第2" }, { "送妈妈的花", "" },
            { "婚礼鲜花布置", "顶部第1" }, { "新娘手捧花", "顶部第3" }, { "婚车装饰花", "" }, { "开业花篮", "顶部第3" }, { "花篮预订", "顶部第3" }
        };
        private readonly ProgramFixture m_p;
        private readonly TaskBase m_task;
        private readonly WordsEntrySouce m_ws;
        private readonly KES_TSKCONFIG_OPT m_config;
        private readonly KES_TSKCONFIG_OPT m_savedConfig;
        private readonly int m_nRate = SysConfigMgr.GetInstance().GetCommunicationRate();
        private readonly int m_nWait = SysConfigMgr.GetInstance().GetWaitTime();
        private readonly Dictionary<long, decimal?> m_initialBids;

        public JobsRunTests(ProgramFixture p)
        {
            m_p = p.Open();
            p.Sync();
            m_task = p.SelectTask();
            m_ws = WordsEntryMgr.GetInstance().GetWordsEntrySouce(ACC, m_task.TaskName);
            m_config = TaskOptMgr.GetInstance().GetTaskConfig(ACC, m_task.TaskName);
            m_savedConfig = (KES_TSKCONFIG_OPT)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(m_config, null);
            // the stand-in's keywords at the bids of its data file
            string strWork = Path.GetTempFileName();
            Store initial = Store.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BaiduData.json"), strWork);
            File.Delete(strWork);
            m_initialBids = initial.FindAccount(ACC).Words().ToDictionary(w => w.winfoid, w => w.bid);
            SetStandInBids(m_initialBids);

            Options(0, 0);
            m_p.Words(m_task, 0, 13, "110001", "110002");
            m_p.Ui(() =>
            {
                Ribbon("rCbxArea").EditValue = "北京";
                Ribbon("rCbxLeftRanking").EditValue = "忽略";
                Ribbon("rCbxTopRanking").EditValue = "第二";
                Ribbon("rCbxRightRanking").EditValue = "忽略";
                Ribbon("rTxtTopLimitedPrice").EditValue = "4.00";
                Ribbon("rCbxTopBeyondOperate").EditValue = "限价内最优排名";
                Ribbon("rCbxSkipWords").EditValue = "禁用";
                Ribbon("rTxtHighCapacitanceValue").EditValue = "0.50";
            });
        }

        public void Dispose()
        {
            m_p.Ui(() => Application.OpenForms.OfType<XtraFrmRankIECtrl>().ToList().ForEach(f => f.Close()));
            foreach (FieldInfo field in typeof(KES_TSKCONFIG_OPT).GetFields())
            {
                field.SetValue(m_config, field.GetValue(m_savedConfig));
            }
            DBManager.GetInstance().UpdateParamSettingInfoByTask(ACC, m_config);
            m_p.Ui(() => m_task.Selected());
            Options(m_nRate, m_nWait);
            SetStandInBids(m_initialBids);
        }

        [Fact]
        public void J23CheckRanksOnlyRanksEveryWordAndLeavesTheBids()
        {
            Run("仅查看排名");

            Assert.Equal(RANKS, m_ws.mList.ToDictionary(w => w.WordName, w => w.CurrentRank));
            Assert.Equal(m_initialBids, StandInBids());
            Assert.All(m_ws.mList.Where(w => RANKS[w.WordName] != ""), w => Assert.Equal("", w.CurrentPrice));
            Assert.Equal("查看排名", Stat("OperateType"));
            Assert.Equal("13", Stat("FinishNum"));
        }

        [Fact]
        public void J24SmartBiddingMovesTheBidsTowardTheTargetWithinTheLimit()
        {
            Assert.Equal(BarItemVisibility.Never, m_p.Item("一键快速竞价").Visibility);
            List<decimal> trail = null;
            Trail(2000000005, t => trail = t, () => Run("一键智能竞价"));

            // under the target and reachable: raised to it; above it: lowered to it; at it: kept;
            // beyond the limit (the second ad bids 4.10): the best slot within it (限价内最优排名)
            Assert.Equal(Tuple.Create(2.00m, "顶部第2"), Result(XHPS));
            Assert.Equal(Tuple.Create(4.00m, "顶部第2"), Result(WSDH));
            Assert.Equal(Tuple.Create(2.20m, "顶部第2"), Result(SRSH));
            Assert.Equal(Tuple.Create(3.50m, "顶部第3"), Result(XHSD));
            // 玫瑰花束, from the right side to the top, by the precision at most
            Assert.Equal("顶部第2", Result(2000000005).Item2);
            Assert.True(trail.Count > 2, "one step");
            Assert.All(trail.Skip(1).Zip(trail, (b, a) => Math.Abs(b - a)), d => Assert.InRange(d, 0.01m, 0.50m));
            Assert.All(StandInBids().Where(b => m_initialBids[b.Key] != b.Value), b => Assert.True(b.Value <= 4.00m, b.Key + " beyond the limit"));
            // the paused word and the one with too few searches are left alone
            Assert.Equal(m_initialBids[2000000008], StandInBids()[2000000008]);
            Assert.Equal(m_initialBids[2000000011], StandInBids()[2000000011]);

            Assert.Equal("智能竞价", Stat("OperateType"));
            Assert.Equal("100", Stat("Progress"));
            Assert.NotEqual("0", Stat("RaisePricesNum"));
            Assert.NotEqual("0", Stat("CutPricesNum"));
        }

        [Fact]
        public void J26BidByPrecisionStepsByTheRibbonsPrecision()
        {
            m_p.Words(m_task, 1, 2, "1100022");
            m_p.Ui(() => Ribbon("rTxtHighCapacitanceValue").EditValue = "0.20");
            List<decimal> trail = null;
            Trail(KYHL, t => trail = t, () => Run("按精度调价"));

            Assert.Equal("按精度竞价", Stat("OperateType"));
            // up by the whole precision each round, and no lower once the target is reached
            Assert.Equal(new[] { 2.80m, 3.00m, 3.20m }, trail);
            Assert.Equal(Tuple.Create(3.20m, "顶部第2"), Result(KYHL));
            Assert.Equal(Tuple.Create(1.50m, "顶部第2"), Result(HLYD));
        }

        [Fact]
        public void J27RestoreOriginalBidsPutsEveryKeywordBackAtItsInitialBid()
        {
            Run("仅查看排名");
            // bids changed since the run (its 初始出价 are the bids it started from)
            SetStandInBids(m_initialBids.ToDictionary(b => b.Key, b => (decimal?)3.33m));

            List<Form> before = Balloons();
            m_p.Click("一键恢复原价");
            Balloon(before, "关键词修改完成！");
            Assert.All(m_ws.mList, w => Assert.Equal(decimal.Parse(w.FormalPrice), StandInBids()[long.Parse(w.WordID)]));
            Assert.Equal(1.50m, StandInBids()[XHPS]);
        }

        [Fact]
        public void J28PauseHoldsTheRunningTaskAndResumeFinishesIt()
        {
            m_p.Words(m_task, 1, 2, "1100022");
            ManualResetEventSlim paused = new ManualResetEventSlim();
            EventHandler<SingleWordRefreshEventArgs> pause = (s, e) =>
            {
                if (!paused.IsSet && e.mList.Any(w => w.WordProgress == TaskStep.CHECKPOSITION))
                {
                    paused.Set();
                    m_p.Click("暂停");
                }
            };
            m_task.SingleWordRefresh += pause;
            List<Form> before = Balloons();
            try
            {
                m_p.Click("一键智能竞价");
                Assert.True(paused.Wait(ProgramFixture.Timeout), "the words did not reach the rank check");
            }
            finally
            {
                m_task.SingleWordRefresh -= pause;
            }

            Thread.Sleep(1500);
            Assert.Equal(TASK_STATUS.TS_PAUSE, m_task.GetTaskStatus());
            Assert.Equal(BarItemVisibility.Always, m_p.Item("恢复").Visibility);
            Assert.Equal(BarItemVisibility.Never, m_p.Item("暂停").Visibility);
            Assert.Equal(m_initialBids[KYHL], StandInBids()[KYHL]);
            Assert.Equal(m_initialBids[HLYD], StandInBids()[HLYD]);

            m_p.Click("恢复");
            Balloon(before, "任务已完成");
            Assert.Equal("顶部第2", Result(KYHL).Item2);
            Assert.Equal("顶部第2", Result(HLYD).Item2);
        }

        [Fact]
        public void J29StopPutsTheAdjustedBidsBackForcedStopEndsWithoutWaitingForThem()
        {
            m_p.Words(m_task, 1, 2, "1100022");
            Func<bool> raised = () => StandInBids()[KYHL] != m_initialBids[KYHL] && StandInBids()[HLYD] != m_initialBids[HLYD];
            // stopped while the first raised bid is checked again (the result page held until then)
            m_p.Click("一键智能竞价");
            Assert.True(SpinWait.SpinUntil(() => StandInBids()[KYHL] != m_initialBids[KYHL], ProgramFixture.Timeout), "the first raised bid");
            Run(() =>
            {
                lock (m_p.Server.Store)
                {
                    Thread.Sleep(2000);
                    m_p.Click("停止", false);
                    Thread.Sleep(500);
                }
            });
            Assert.Equal(m_initialBids[KYHL], StandInBids()[KYHL]);

            // the raised bids wait 30 s to be checked again
            SetStandInBids(m_initialBids);
            Options(0, 30);
            m_p.Click("一键智能竞价");
            m_p.WaitFor(raised, "the raised bids");
            Run("停止", () => Assert.Equal(TASK_STATUS.TS_STOP, m_task.GetTaskStatus()));
            Assert.Equal(m_initialBids[KYHL], StandInBids()[KYHL]);
            Assert.Equal(m_initialBids[HLYD], StandInBids()[HLYD]);
            Assert.All(m_ws.mList, w => Assert.Equal("已恢复原价", w.Status));

            m_p.Click("一键智能竞价");
            m_p.WaitFor(raised, "the raised bids");
            DateTime start = DateTime.Now;
            Run("强制停止", () => Assert.False(m_p.Item("强制停止").Enabled));
            Assert.True(DateTime.Now - start < TimeSpan.FromSeconds(20), "the forced stop waited for the words");
            Assert.True(raised());
            Assert.All(m_ws.mList, w => Assert.Equal(TaskStep.TS_Finish, w.WordProgress));
        }

        [Fact]
        public void J30ReAdjustAdjustsOnlyTheSelectedWordsWithTheDialogsSettings()
        {
            m_p.Words(m_task, 0, 5, "110002");
            Run("一键智能竞价");
            Dictionary<long, decimal?> adjusted = StandInBids();
            Select(KYHL, HLYD);

            Popup(KYHL, "重新调价");
            Assert.Equal("是否需要重新调价？", m_p.Answer("Yes"));
            XtraFrmReSetParams dlg = m_p.Dialog<XtraFrmReSetParams>();
            // this time 顶部第一
            m_p.Ui(() => m_p.Find<ComboBoxEdit>(dlg, c => "第二".Equals(c.EditValue)).EditValue = "第一");
            Run(() => m_p.Find<SimpleButton>(dlg, b => b.Text == "确定").PerformClick());

            Assert.Equal("顶部第1", Result(KYHL).Item2);
            Assert.Equal("顶部第1", Result(HLYD).Item2);
            Assert.All(StandInBids().Where(b => b.Key != KYHL && b.Key != HLYD), b => Assert.Equal(adjusted[b.Key], b.Value));
            Assert.Equal("重新调价", Stat("OperateType"));
            Assert.Equal("2", Stat("TotalNum"));
            Assert.Equal(2, m_config.sTopRankSet.TargetRank);

            // after 仅查看排名 the grid offers no 重新调价
            Run("仅查看排名");
            Popup(KYHL, null);
            Assert.False(m_p.Item("重新调价").Enabled);
        }

        [Fact]
        public void J31ReQueryRanksOnlyTheSelectedWords()
        {
            Run("仅查看排名");
            SetStandInBids(new Dictionary<long, decimal?> { { XHSD, 5.50m }, { WSDH, 3.00m } });
            Select(XHSD);

            Popup(XHSD, "重新查看当前排名");
            m_p.WaitFor(() => Word(XHSD).CurrentRank == "顶部第1", "the new rank");
            Thread.Sleep(500);
            Assert.Equal("顶部第1", Word(WSDH).CurrentRank);
            Assert.Equal("顶部第4", Word(XHPS).CurrentRank);
        }

        [Fact]
        public void J32DoubleClickOpensTheResultPageOfTheWordWithItsPosition()
        {
            Mouse(WSDH, "OnMouseDoubleClick", 2);

            XtraFrmRankIECtrl page = m_p.Dialog<XtraFrmRankIECtrl>();
            LabelControl rank = m_p.Find<LabelControl>(page, l => l.Name == "lRank");
            m_p.WaitFor(() => m_p.Ui(() => rank.Text).StartsWith("当前排名：顶部第1"), "the position");
            Assert.StartsWith("关键词：网上订花    设备：计算机    地区：北京", m_p.Ui(() => m_p.Find<LabelControl>(page, l => l.Name == "lWord").Text));
        }

        [Fact]
        public void TheRunsRefuseWithoutDomainWordsOrSelection()
        {
            TASK_STATUS status = m_task.GetTaskStatus();
            DBManager.GetInstance().UpdateDomainInLoginInfo(ACC, "");
            try
            {
                foreach (string strCaption in new[] { "仅查看排名", "一键智能竞价", "按精度调价" })
                {
                    m_p.Click(strCaption, false);
                    Assert.Equal("您的域名为空，请先设置域名！", m_p.Answer("OK"));
                }
            }
            finally
            {
                DBManager.GetInstance().UpdateDomainInLoginInfo(ACC, "www.huayuan-flower.com");
            }
            Assert.Equal(status, m_task.GetTaskStatus());

            m_p.Ui(() => UIManager.Manager.GetTaskInfoGridView().ClearSelection());
            foreach (string strCaption in new[] { "重新调价", "重新查看当前排名" })
            {
                Popup(0, strCaption);
                Assert.Equal("请选择关键词！", m_p.Answer("OK"));
            }

            m_p.Ui(() => m_ws.RemoveAllWord());
            m_p.Click("仅查看排名", false);
            Assert.Equal("请添加关键词！", m_p.Answer("OK"));
            m_p.Click("一键恢复原价", false);
            Assert.Equal("该任务没有关键词！", m_p.Answer("OK"));
            Assert.Equal(m_initialBids, StandInBids());
        }

        #region helpers
        private BarEditItem Ribbon(string strName)
        {
            return m_p.Main.Controls.OfType<RibbonControl>().First().Items.OfType<BarEditItem>().First(i => i.Name == strName);
        }

        /// <summary>
        /// 全局设置: 交互频率 (0 高) and 调价等待时间 (s), as the user sets them.
        /// </summary>
        private void Options(int nRate, int nWait)
        {
            m_p.Click("全局设置", false);
            XtraFrmGloableOption dlg = m_p.Dialog<XtraFrmGloableOption>();
            m_p.Ui(() =>
            {
                m_p.Find<ComboBoxEdit>(dlg, c => c.Name == "cbxCommunicationRate").SelectedIndex = nRate;
                m_p.Find<TextEdit>(dlg, c => c.Name == "textBox1").Text = nWait.ToString();
                m_p.Find<SimpleButton>(dlg, b => b.Text == "确定").PerformClick();
            });
        }

        private void Run(string strCaption, Action whileRunning = null)
        {
            Run(() => m_p.Click(strCaption), whileRunning);
        }

        /// <summary>
        /// Does what ends the task's run and waits for the end: the tray balloon, the log's last line, the status.
        /// </summary>
        private void Run(Action action, Action whileRunning = null)
        {
            List<Form> before = Balloons();
            action();
            whileRunning?.Invoke();
            Balloon(before, "任务已完成");
            List<string> log = TaskRecordingMgr.GetInstance().GetRecordInfo(ACC, m_task.TaskName);
            m_p.WaitFor(() => log.Last().EndsWith("任务结束"), "the log line");
            Assert.EndsWith("开始任务", log[log.Count - 2]);
            Assert.Equal(TASK_STATUS.TS_FINISHED, m_task.GetTaskStatus());
        }

        /// <summary>
        /// Records the word's bid at the stand-in while the action runs (each change once).
        /// </summary>
        private void Trail(long nWord, Action<List<decimal>> result, Action action)
        {
            List<decimal> trail = new List<decimal>();
            bool bDone = false;
            Thread watch = new Thread(() =>
            {
                while (!bDone)
                {
                    decimal dBid = StandInBids()[nWord] ?? 0;
                    if (trail.Count == 0 || trail.Last() != dBid)
                    {
                        trail.Add(dBid);
                    }
                    Thread.Sleep(5);
                }
            });
            watch.Start();
            try
            {
                action();
            }
            finally
            {
                bDone = true;
                watch.Join();
            }
            result(trail);
        }

        private List<Form> Balloons()
        {
            return m_p.Ui(() => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "BalloonWindow").ToList());
        }

        /// <summary>
        /// Waits for a tray balloon of the task with the title, other than those shown before.
        /// </summary>
        private void Balloon(List<Form> before, string strTitle)
        {
            Func<Form, string> title = f => (string)f.GetType().GetProperty("Title").GetValue(f);
            Form balloon = null;
            m_p.WaitFor(() => (balloon = Balloons().Except(before).FirstOrDefault(f => m_p.Ui(() => title(f)) == strTitle)) != null, "the balloon " + strTitle);
            Assert.Equal("账户名: " + ACC + "\r\n任务名: " + m_task.TaskName, m_p.Ui(() => balloon.Text));
        }

        private string Stat(string strField)
        {
            GridView view = m_p.Ui(() => UIManager.Manager.GetStatisticalInfoForm().GetStatisticalInfoGridView());
            return m_p.Ui(() => Convert.ToString(view.GetRowCellValue(Enumerable.Range(0, view.RowCount).First(h => (string)view.GetRowCellValue(h, "TaskName") == m_task.TaskName), strField)));
        }

        private void Select(params long[] words)
        {
            GridView view = m_p.Ui(() => UIManager.Manager.GetTaskInfoGridView());
            m_p.Ui(() =>
            {
                view.ClearSelection();
                foreach (int h in Enumerable.Range(0, view.RowCount).Where(h => words.Contains(long.Parse(((REPORT_ENTITY_T)view.GetRow(h)).WordID))))
                {
                    view.SelectRow(h);
                }
            });
        }

        /// <summary>
        /// A click of the mouse (the Control method raising it) on the word's row, or under the rows (0).
        /// </summary>
        private void Mouse(long nWord, string strMethod, int nClicks, MouseButtons button = MouseButtons.Left)
        {
            GridView view = m_p.Ui(() => UIManager.Manager.GetTaskInfoGridView());
            m_p.Ui(() =>
            {
                GridControl grid = view.GridControl;
                Func<int, bool> at = y => nWord == 0 ? view.CalcHitInfo(60, y).HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.EmptyRow
                    : view.CalcHitInfo(60, y).InRow && view.GetRow(view.CalcHitInfo(60, y).RowHandle) == Word(nWord);
                int nY = Enumerable.Range(0, grid.Height).First(at);
                typeof(Control).GetMethod(strMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new MouseEventArgs(button, nClicks, 60, nY, 0) });
            });
        }

        /// <summary>
        /// The grid's popup menu opened by a right click on the word's row (or under the rows), then its item clicked.
        /// </summary>
        private void Popup(long nWord, string strCaption)
        {
            Mouse(nWord, "OnMouseClick", 1, MouseButtons.Right);
            if (strCaption != null)
            {
                m_p.Click(strCaption, false);
            }
        }

        private REPORT_ENTITY_T Word(long nWord)
        {
            return m_ws.mList.First(w => w.WordID == nWord.ToString());
        }

        /// <summary>
        /// The word's bid at the stand-in and the rank the grid shows; the grid's bid is the same.
        /// </summary>
        private Tuple<decimal, string> Result(long nWord)
        {
            decimal dBid = StandInBids()[nWord].Value;
            Assert.Equal(dBid, decimal.Parse(Word(nWord).CurrentPrice));
            return Tuple.Create(dBid, Word(nWord).CurrentRank);
        }

        private Dictionary<long, decimal?> StandInBids()
        {
            lock (m_p.Server.Store)
            {
                return m_p.Server.Store.FindAccount(ACC).Words().ToDictionary(w => w.winfoid, w => w.bid);
            }
        }

        private void SetStandInBids(Dictionary<long, decimal?> bids)
        {
            lock (m_p.Server.Store)
            {
                foreach (KeyValuePair<long, decimal?> bid in bids)
                {
                    m_p.Server.Store.FindAccount(ACC).FindWord(bid.Key).bid = bid.Value;
                }
            }
        }
        #endregion
    }
}
