using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using CommonUtility;
using CommonUtility.BasicQueueManage;
using CommonUtility.BusinessInterface;
using DataType;

namespace QueryRank
{
    /// <summary>
    /// 一个查询任务：几个线程从登记的队列取关键词，查它在结果页上的排名，写入关键词的排名块
    /// （pPCPosi / pMPosi，GetPosi 读出的 Posi），再经 ICheckPosCallBack 交回。
    /// 暂停时正在查的词经 CheckPosSinglePauseResult 交回并留在任务中，恢复后重查；停止时正在查的词
    /// 经 CheckPosSingleStopResult 交回，调过价的词经 AddSingleCheckPosResultToPostBidQue 恢复原价
    /// （队列中剩下的词由队列自己处理）；强制停止时不等正在查的词，
    /// 经 ForbideStopNotify 通知任务。
    /// 调价任务的词查完后在这里决定下一次出价（AdjustBid）
    /// </summary>
    internal class QueryTask : IQueryTask
    {
        /// <summary>
        /// 一个关键词的两个排名块（PC、移动），关键词对象被回收时释放
        /// </summary>
        private sealed class PosiBlocks
        {
            public readonly IntPtr pPC = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Posi)));
            public readonly IntPtr pM = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Posi)));

            ~PosiBlocks()
            {
                Marshal.FreeHGlobal(pPC);
                Marshal.FreeHGlobal(pM);
            }
        }

        private static ConditionalWeakTable<SingleWordElement, PosiBlocks> m_Blocks = new ConditionalWeakTable<SingleWordElement, PosiBlocks>();
        /// <summary>
        /// 调价中的词的历史调价，从第一次查到排名到调价结束
        /// </summary>
        private ConditionalWeakTable<SingleWordElement, AdjustByRecord> m_Adjust = new ConditionalWeakTable<SingleWordElement, AdjustByRecord>();

        private string m_strAccount = "";
        private string m_strTaskName = "";
        private ITaskCallBack m_TaskCallBack;
        private BasicQueue m_WordsQue;
        private ICheckPosCallBack m_CheckPosCallBack;
        private int m_nThread = 1;
        private TimeLimit m_TimeLimit;
        private KES_TSKCONFIG_OPT m_Config = new KES_TSKCONFIG_OPT();
        private volatile bool m_bAccUsingCtl = false;
        private TASK_STATUS m_Status = TASK_STATUS.TS_INIT;
        /// <summary>
        /// 每次停止加一：旧的线程看到后结束
        /// </summary>
        private int m_nRun = 0;
        private int m_nForcedRun = -1;
        private bool m_bThreads = false;
        /// <summary>
        /// 暂停时交回的词，恢复后先查
        /// </summary>
        private List<SingleWordElement> m_Held = new List<SingleWordElement>();
        private object m_lock = new object();

        public QueryTask(string strAccount, string strTaskName, ITaskCallBack callBack)
        {
            m_strAccount = strAccount;
            m_strTaskName = strTaskName;
            m_TaskCallBack = callBack;
        }

        #region IQueryTask
        public void Register(string strTaskName, BasicQueue que, ICheckPosCallBack callBack)
        {
            lock (m_lock)
            {
                m_strTaskName = strTaskName;
                m_WordsQue = que;
                m_CheckPosCallBack = callBack;
            }
        }

        public void SetTaskName(string strTaskName)
        {
            m_strTaskName = strTaskName;
        }

        /// <summary>
        /// 下次开始时的线程数
        /// </summary>
        public void SetThreadNumber(int nThread)
        {
            m_nThread = Math.Max(1, nThread);
        }

        public void SetLimit(TimeLimit limit)
        {
            m_TimeLimit = limit;
        }

        public void SetConfig(KES_TSKCONFIG_OPT config)
        {
            if (config != null)
            {
                m_Config = config;
            }
        }

        public void SetAccUsingCtl(bool bAccUsingCtl)
        {
            m_bAccUsingCtl = bAccUsingCtl;
        }

        public void StartTask()
        {
            lock (m_lock)
            {
                m_Status = TASK_STATUS.TS_RUNNING;
                if (!m_bThreads)
                {
                    m_bThreads = true;
                    int nRun = m_nRun;
                    for (int i = 0; i < m_nThread; i++)
                    {
                        QueryRank.GetInstance().StartWorker(() => Work(nRun), "QueryRank " + m_strTaskName);
                    }
                }
            }
        }

        public void PauseTask()
        {
            lock (m_lock)
            {
                if (m_Status == TASK_STATUS.TS_RUNNING)
                {
                    m_Status = TASK_STATUS.TS_PAUSE;
                }
            }
        }

        public void ResumeTask()
        {
            lock (m_lock)
            {
                if (m_Status == TASK_STATUS.TS_PAUSE)
                {
                    m_Status = TASK_STATUS.TS_RUNNING;
                }
            }
        }

        /// <summary>
        /// 线程查完正在查的词后结束；暂停时留下的词作为停止结果交回
        /// </summary>
        public void StopTask()
        {
            List<SingleWordElement> vHeld;
            ICheckPosCallBack callBack;
            lock (m_lock)
            {
                Stop();
                vHeld = new List<SingleWordElement>(m_Held);
                m_Held.Clear();
                callBack = m_CheckPosCallBack;
            }
            vHeld.ForEach(se => ReportStop(callBack, se));
        }

        /// <summary>
        /// 强制停止：正在查和暂停留下的词都不再交回，随即通知任务
        /// </summary>
        public void ForbideStopTask()
        {
            lock (m_lock)
            {
                m_nForcedRun = m_nRun;
                Stop();
                m_Held.Clear();
            }
            if (m_TaskCallBack != null)
            {
                m_TaskCallBack.ForbideStopNotify(TASK_MODULE.TM_QUERYRANK);
            }
        }
        #endregion

        private void Stop()
        {
            m_Status = TASK_STATUS.TS_STOP;
            m_nRun++;
            m_bThreads = false;
        }

        private void Work(int nRun)
        {
            while (!QueryRank.GetInstance().IsStopped)
            {
                SingleWordElement se = null;
                lock (m_lock)
                {
                    if (nRun != m_nRun)
                    {
                        return;
                    }
                    if (m_Status == TASK_STATUS.TS_RUNNING)
                    {
                        if (m_Held.Count > 0)
                        {
                            se = m_Held[0];
                            m_Held.RemoveAt(0);
                        }
                        else if (m_WordsQue != null)
                        {
                            se = m_WordsQue.Dequeue() as SingleWordElement;
                        }
                    }
                }
                if (se == null)
                {
                    Thread.Sleep(100);
                    continue;
                }
                bool bSuc = false;
                try
                {
                    bSuc = QueryWord(se);
                }
                catch (Exception e)
                {
                    Console.WriteLine("QueryRank: " + e);
                }
                // 回调出错不影响查询线程
                try
                {
                    Report(se, bSuc, nRun);
                }
                catch (Exception e)
                {
                    Console.WriteLine("QueryRank: " + e);
                }
            }
        }

        /// <summary>
        /// 查一个词：任务设置的地域（本地模式时不带地域），元素的设备；ShowTotalRank 时 PC 和移动都查。
        /// 上一名、下一名和标题取自元素设备的页面
        /// </summary>
        private bool QueryWord(SingleWordElement se)
        {
            KES_TSKCONFIG_OPT config = m_Config;
            string strWord = string.IsNullOrEmpty(se.WordInfo.ReplacedWord) ? se.WordInfo.WordName : se.WordInfo.ReplacedWord;
            int nDevice = 2 == se.Device ? 2 : 1;
            int nProvince = config.LocalMode ? 0 : config.Province;
            int nCity = config.LocalMode ? 0 : config.City;
            foreach (int nPage in se.ShowTotalRank ? new int[] { 1, 2 } : new int[] { nDevice })
            {
                List<RankAd> ads;
                if (!QueryDeal.GetInstance().QueryPage(m_strAccount, strWord, nPage, nProvince, nCity, m_TimeLimit, m_bAccUsingCtl, out ads))
                {
                    se.WordInfo.Status = "查询排名失败";
                    return false;
                }
                int nAhead;
                int nIndex = QueryDeal.GetInstance().FindAd(m_strAccount, ads, out nAhead);
                Posi posi = nIndex < 0 ? new Posi { vType = Layout.NONE, v = 0 } : ads[nIndex].ToPosi();
                posi.v -= nAhead;
                PosiBlocks blocks = m_Blocks.GetValue(se, k => new PosiBlocks());
                IntPtr p = 2 == nPage ? blocks.pM : blocks.pPC;
                if (nPage == nDevice && se.IsReChecked && IntPtr.Zero != (2 == nPage ? se.pMPosi : se.pPCPosi))
                {
                    Posi old = se.GetPosi(p);
                    se.WordInfo.RankIsStable = old.vType == posi.vType && old.v == posi.v ? 1 : 0;
                }
                Marshal.StructureToPtr(posi, p, false);
                if (2 == nPage && string.IsNullOrEmpty(se.WordInfo.MobileFormalRank))
                {
                    se.WordInfo.MobileFormalRank = CommMethod.MobileGeneratePosString(posi);
                }
                else if (2 != nPage && string.IsNullOrEmpty(se.WordInfo.FormalRank))
                {
                    se.WordInfo.FormalRank = CommMethod.GeneratePosString(posi);
                }
                if (2 == nPage)
                {
                    se.pMPosi = p;
                }
                else
                {
                    se.pPCPosi = p;
                }
                if (nPage == nDevice)
                {
                    se.Title = nIndex < 0 ? "" : ads[nIndex].strTitle;
                    se.LastPlayer = nIndex > 0 ? ads[nIndex - 1].strDomain : "";
                    se.NextPlayer = nIndex >= 0 && nIndex + 1 < ads.Count ? ads[nIndex + 1].strDomain : "";
                }
            }
            se.iPosSource = 0;
            return true;
        }

        /// <summary>
        /// 交回一个查完的词：任务已停止时作为停止结果（强制停止时不交回），暂停时作为暂停结果并留下，
        /// 复查过的词进完成队列，其余按成功/失败交给队列
        /// </summary>
        private void Report(SingleWordElement se, bool bSuc, int nRun)
        {
            ICheckPosCallBack callBack;
            bool bStop, bPause = false;
            lock (m_lock)
            {
                callBack = m_CheckPosCallBack;
                bStop = nRun != m_nRun;
                if (bStop && nRun == m_nForcedRun)
                {
                    return;
                }
                if (!bStop && m_Status == TASK_STATUS.TS_PAUSE)
                {
                    m_Held.Add(se);
                    bPause = true;
                }
            }
            if (bStop)
            {
                ReportStop(callBack, se);
            }
            else if (bPause)
            {
                callBack.CheckPosSinglePauseResult(se);
            }
            else if (bSuc && se.IsReChecked)
            {
                callBack.AddSingleCheckPosResultToFinishQue(se);
            }
            else
            {
                if (bSuc && se.ElementType == TaskType.TT_ADJUSTPRICE)
                {
                    try
                    {
                        AdjustBid(se);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("QueryRank: " + e);
                    }
                }
                BasicQueue QueSuccess = new BasicQueue();
                BasicQueue QueFail = new BasicQueue();
                (bSuc ? QueSuccess : QueFail).Enqueue(se);
                callBack.AddCheckPosResultToQues(QueSuccess, QueFail);
            }
        }

        /// <summary>
        /// 停止时交回一个词：调过价的词和其他停止的路径一样恢复原价后出价，其余的作为停止结果
        /// </summary>
        private static void ReportStop(ICheckPosCallBack callBack, SingleWordElement se)
        {
            if (se.AdjustedBidFlag)
            {
                callBack.AddSingleCheckPosResultToPostBidQue(se);
            }
            else
            {
                callBack.CheckPosSingleStopResult(se);
            }
        }

        /// <summary>
        /// 调价任务的词查到排名后决定出价：词第一次查到排名时按任务设置建一个历史调价（AdjustByRecord），
        /// 以后每次查到的出价和排名交给它，由它给出下一次出价（按精度竞价时由 PrecisionBid 给出）。
        /// 要出新价时 AdjustedBidFlag 为真，出价后等待、再查。达到目标、跳过排名、限价阻止（按“超过则”的设置
        /// 出价）或历史调价结束时调价结束：新出的价再查一次后、或出价不变时 AdjustedBidFlag 为假并保存调价记录
        /// </summary>
        private void AdjustBid(SingleWordElement se)
        {
            KES_TSKCONFIG_OPT config = m_Config;
            float fBid = se.CurrBid;
            AdjustByRecord record;
            bool bNew = !m_Adjust.TryGetValue(se, out record);
            if (bNew)
            {
                record = new AdjustByRecord();
                record.SetOriginalPrice(fBid);
                record.SetConfig(NewAdjustConfig(se, config));
                record.GetTaskRecordPrice();
                m_Adjust.Add(se, record);
            }
            float fLast = record._RankInfo._CurrPrice;
            RankInfo info = new RankInfo();
            info._CurrPrice = fBid;
            info._Posi = se.GetPosi(2 == se.Device ? se.pMPosi : se.pPCPosi);
            record.CommitRankInfo(info);
            if (bNew && config.IgnoreCor > 0)
            {
                // 跳过排名：1 等于目标，2 等于或高于目标的词不调价
                Posi target = new Posi();
                MatchTargetPosiType type = record.GetTargetPosi(ref target);
                record._RecordAdjustFinished = type == MatchTargetPosiType.EQ || (2 == config.IgnoreCor && type == MatchTargetPosiType.Over);
            }
            float fNew = fBid;
            if (!record._RecordAdjustFinished)
            {
                bool bBeyond;
                if ((int)AutoTask.autoPrecision == se.MicAdjustMode)
                {
                    bBeyond = PrecisionBid(record, info, fLast, ref fNew);
                }
                else
                {
                    // 历史调价给出的价高于该区域的限价时不出价：限价内达不到目标
                    if (1 != record.GetRecordPrice(ref fNew) || 0 == CommMethod.CompareValue(fNew, fBid)
                        || CommMethod.CompareValue(fNew, record._AdjustConfig.GetLowestPrice(info._TargetPosi)) > 0)
                    {
                        fNew = fBid;
                        record._RecordAdjustFinished = true;
                    }
                    bBeyond = record._RecordAdjustFinished && info._MatchTargetPosiType == MatchTargetPosiType.Under;
                }
                if (bBeyond)
                {
                    fNew = BeyondLimitBid(se, config, info._TargetPosi.vType, fNew);
                }
            }
            se.AdjustedBidFlag = 0 != CommMethod.CompareValue(fNew, fBid);
            if (se.AdjustedBidFlag)
            {
                se.CurrBid = (float)Math.Round(fNew, 2);
            }
            else
            {
                m_Adjust.Remove(se);
                record.FinishRecordAdjust();
            }
        }

        /// <summary>
        /// 按精度竞价的一轮：从词的出价向目标排名走一个调价精度，低于目标时加价，高于目标时降价。
        /// 到达目标、降价后失去目标（退回上一次的出价）、加价到限价或降价到最低限价（启用时）时调价结束。
        /// 返回是否在限价处仍低于目标（按“超过则”出价）
        /// </summary>
        private static bool PrecisionBid(AdjustByRecord record, RankInfo info, float fLast, ref float fBid)
        {
            Posi target = new Posi();
            info._MatchTargetPosiType = record.GetTargetPosi(ref target);
            info._TargetPosi = target;
            float fStep = record._AdjustConfig.GetPricePrecision(target);
            bool bUnder = info._MatchTargetPosiType == MatchTargetPosiType.Under;
            bool bBack = bUnder && CommMethod.CompareValue(fBid, fLast) < 0;
            float fNew = fBid;
            if (bBack)
            {
                fNew = fLast;
            }
            else if (bUnder)
            {
                fNew = Math.Max(fBid, Math.Min(fBid + fStep, record._AdjustConfig.GetLowestPrice(target)));
            }
            else if (info._MatchTargetPosiType == MatchTargetPosiType.Over)
            {
                fNew = Math.Min(fBid, Math.Max(fBid - fStep, record._AdjustConfig.GetHighestPrice(target)));
            }
            bool bMoved = CommMethod.CompareValue(fNew, fBid) != 0 && CommMethod.CompareValue(fNew, 0) > 0;
            record._RecordAdjustFinished = !bMoved || bBack;
            if (bMoved)
            {
                fBid = fNew;
            }
            return bUnder && !bMoved;
        }

        /// <summary>
        /// 任务设置换成词的调价配置：各区域的目标排名（忽略为 0，移动设备没有左侧）、限价、
        /// 启用时的最低限价和调价精度
        /// </summary>
        private AdjustConfig NewAdjustConfig(SingleWordElement se, KES_TSKCONFIG_OPT config)
        {
            AdjustConfig adjust = new AdjustConfig();
            adjust._Device = se.Device;
            adjust._WordId = se.WordInfo.WordID;
            adjust._AccName = m_strAccount;
            adjust._RankConfigLeft = NewRankConfig(Layout.LEFT, 2 == se.Device ? new Rank_Set_S() : config.sLeftRankSet, config);
            adjust._RankConfigTop = NewRankConfig(Layout.TOP, config.sTopRankSet, config);
            adjust._RankConfigRight = NewRankConfig(Layout.RIGHT, config.sRightRankSet, config);
            return adjust;
        }

        private static RankConfig NewRankConfig(Layout area, Rank_Set_S set, KES_TSKCONFIG_OPT config)
        {
            RankConfig rank = new RankConfig();
            rank._Posi = new Posi { vType = area, v = set.Ignore ? 0 : set.TargetRank };
            rank._LowestPrice = (float)set.TargetBid;
            rank._HighestPrice = config.LowestPriceCheck ? config.LowestPrice : 0;
            rank._PricePrecision = (float)config.FaultTolerant;
            return rank;
        }

        /// <summary>
        /// 限价内达不到目标区域的排名时，按该区域“超过则”的设置出价：0 限价内最优排名（历史调价给出的价），
        /// 1 最高限价，2 设为起价（最低限价），3 保持关键词原价
        /// </summary>
        private static float BeyondLimitBid(SingleWordElement se, KES_TSKCONFIG_OPT config, Layout area, float fBid)
        {
            Rank_Set_S set = Layout.LEFT == area ? config.sLeftRankSet : (Layout.TOP == area ? config.sTopRankSet : config.sRightRankSet);
            switch (set.AfterOver)
            {
                case 1:
                    return (float)set.TargetBid;
                case 2:
                    return config.LowestPrice;
                case 3:
                    return CommMethod.StringToFloat(se.WordInfo.FormalPrice);
                default:
                    return fBid;
            }
        }
    }
}
