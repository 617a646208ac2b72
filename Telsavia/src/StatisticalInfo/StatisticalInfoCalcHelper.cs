/*
 * Keeps running statistics for a task as its keywords finish. CalcWordsStatisticalInfo drains a
 * finish queue and feeds each element to CalcSingleWordStatisticalInfo. That method refreshes
 * progress and seconds-per-word speed from the counters already in the statistics object, adds the
 * word's price change and rank outcome, then recomputes the rank placement rate.
 * ReCalcInfoWhenReAdjustPrice subtracts those per-word contributions for words sent back for
 * another price adjustment. Price and rank comparisons read the PC fields when the task's Device
 * is 1 and the mobile fields otherwise.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using CommonUtility;
using DataType;
using System.Timers;
using System.Collections.Generic;
using DataType.DBDefineType.KES.KEY;
using DataType.KES.KEY;
using CommonUtility;
using CommonUtility.BasicQueueManage;
using CommonUtility.BusinessInterface;
using Telsavia.DataSource;


namespace Telsavia.StatisticalInfo
{
    public class StatisticalInfoCalcHelper
    {
        /// <summary>
        /// Set by the static initializer, so the lock in GetInstance is reached only if this field
        /// is null.
        /// </summary>
        static StatisticalInfoCalcHelper instance = new StatisticalInfoCalcHelper();
        static Object _lock = new Object();
        public static StatisticalInfoCalcHelper GetInstance()
        {
            if (StatisticalInfoCalcHelper.instance == null)
            {
                lock (_lock)
                {
                    if (StatisticalInfoCalcHelper.instance == null)
                    {
                        StatisticalInfoCalcHelper.instance = new StatisticalInfoCalcHelper();
                    }
                }
            }
            return StatisticalInfoCalcHelper.instance;
        }
        /// <summary>
        /// Empties finishQue. An entry that is not a SingleWordElement becomes null through the as
        /// cast and is skipped by CalcSingleWordStatisticalInfo. A null queue leaves the statistics
        /// untouched.
        /// </summary>
        public void CalcWordsStatisticalInfo(BasicQueue finishQue, KES_TSKCONFIG_OPT taskParamOpt, ref KES_TASK_STATISTICAL_INFO taskStatisticalInfo)
        {
            try
            {
                if (finishQue == null)
                {
                    return;
                }

                while (finishQue.Count() > 0)
                {
                    SingleWordElement pSingleWordElement = finishQue.Dequeue() as SingleWordElement;
                    CalcSingleWordStatisticalInfo(pSingleWordElement, taskParamOpt, ref taskStatisticalInfo);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Does nothing when any argument is null or WordInfo is not a REPORT_ENTITY_T. FinishNum
        /// is only read here, so progress, speed and the placement rate reflect whatever count the
        /// caller has set. The word's own counters are added after progress and speed are computed.
        /// </summary>
        public void CalcSingleWordStatisticalInfo(SingleWordElement wordElement, KES_TSKCONFIG_OPT taskParamOpt, ref KES_TASK_STATISTICAL_INFO taskStatisticalInfo)
        {

            if (null == wordElement ||
                               null == taskStatisticalInfo ||
                                        null == taskParamOpt)
            {
                return;
            }

            REPORT_ENTITY_T wordInfo = wordElement.WordInfo as REPORT_ENTITY_T;
            if (null == wordInfo)
            {
                return;
            }
            //计算进度
            CalcProgress(ref taskStatisticalInfo);

            //计算速度
            CalcSpeed(ref taskStatisticalInfo);

            //调价数目和价格比较
            float gapPrice = 0.0f;
            int gapRank = -1;
            bool bFlag = false;
            // A set bFlag means the word has no usable current price, so no price counter changes.
            // Example: formal 1.20 and current 1.50 give gapPrice 0.30, which adds 0.30 to
            // RaisePrices and one to RaisePricesNum.
            ComparePrice(wordInfo, taskParamOpt, ref bFlag, ref gapPrice);
            if (!bFlag)
            {
                if (gapPrice > 0)
                {
                    taskStatisticalInfo.RaisePrices += gapPrice;
                    taskStatisticalInfo.RaisePricesNum += 1;
                }
                else if (gapPrice < 0)
                {
                    // gapPrice is negative here, so subtracting it keeps CutPrices a positive
                    // total: a gap of -0.40 adds 0.40. TotalChangePrices keeps the signed net
                    // change.
                    taskStatisticalInfo.CutPrices -= gapPrice;
                    taskStatisticalInfo.CutPricesNum += 1;
                }
                else
                {
                    taskStatisticalInfo.EqulPricesNum += 1;
                }
                taskStatisticalInfo.TotalChangePrices += gapPrice;
            }


            //达标数量和排名比较
            gapRank = CompareRank(wordInfo, taskParamOpt);
            // Positive means better than the target band, negative means worse or unknown, and
            // zero means within the band or no target set.
            if (gapRank > 0)
            {
                taskStatisticalInfo.UpTargetRankNum += 1;
            }
            else if (gapRank < 0)
            {
                taskStatisticalInfo.BelowTargetRankNum += 1;
            }
            else
            {
                taskStatisticalInfo.CorrectRankNum += 1;
            }

            //计算排名就位率
            CalcRankPlaceRate(ref taskStatisticalInfo);
        }
        /// <summary>
        /// Device 1 selects the PC price pair and any other value the mobile pair. gapPrice is
        /// current minus formal and is written even when bFlag marks the current price as missing.
        /// On mobile, a current price string that converts to 0 also counts as missing.
        /// </summary>
        private void ComparePrice(REPORT_ENTITY_T wordInfo, KES_TSKCONFIG_OPT taskParamOpt, ref bool bFlag, ref float gapPrice)
        {
            float fPcFormalPrice = wordInfo.FormalPriceV;
            float fPcCurrentPrice = wordInfo.CurrentPriceV;
            float fMobileFormalPrice = wordInfo.MFormalPriceV;
            float fMobileCurrentPrice = wordInfo.MCurrentPriceV;
            if (1 == taskParamOpt.Device)//pc
            {
                if (string.IsNullOrEmpty(wordInfo.CurrentPrice))
                {
                    bFlag = true;
                }
                gapPrice = fPcCurrentPrice - fPcFormalPrice;
            }
            else
            {
                if (string.IsNullOrEmpty(wordInfo.MCurrentPrice)
                    || 0 == CommMethod.StringToFloat(wordInfo.MCurrentPrice))
                {
                    bFlag = true;
                }
                gapPrice = fMobileCurrentPrice - fMobileFormalPrice;
            }
        }

        /// <summary>
        /// Returns -1 for null input, an empty rank or an unrecognised position prefix. The prefix
        /// picks the left, top or right target from the task settings, and the system-wide
        /// placement condition can widen the accepted band around that target. Example: target 4
        /// with the condition that widens both sides by one gives a band of 3 to 5; a parsed rank
        /// of 6 returns -1, 2 returns 1, and 3, 4 or 5 return 0.
        /// </summary>
        int CompareRank(REPORT_ENTITY_T wordInfo, KES_TSKCONFIG_OPT taskParamOpt)
        {
            if (null == wordInfo || null == taskParamOpt)
            {
                return -1;
            }

            string strRank = string.Empty;
            if (1 == taskParamOpt.Device)//pc
            {
                strRank = wordInfo.CurrentRank;
            }
            else
            {
                strRank = wordInfo.MobileCurrentRank;
            }
            if (string.IsNullOrEmpty(strRank))
            {
                return -1;
            }

            int iPlace = -1;
            //获取分类索引 按侧边排序
            if (strRank.StartsWith("左侧"))
            {
                iPlace = taskParamOpt.sLeftRankSet.TargetRank;
            }
            else if (strRank.StartsWith("顶部"))
            {
                iPlace = taskParamOpt.sTopRankSet.TargetRank;
            }
            else if (strRank.StartsWith("右侧"))
            {
                iPlace = taskParamOpt.sRightRankSet.TargetRank;
            }
            else
            {
                return -1;
            }

            //未设置排名 归为一类;目标排名为0时不调价
            if (0 == iPlace)
            {
                return 0;
            }

            // The number is read from index 3 onward; a remainder that is not an integer makes
            // Convert.ToInt32 throw.
            int iRank = Convert.ToInt32(strRank.Substring(3));
            string strCondition = SysConfigMgr.GetInstance().GetRankPlaceCondition();
            int iRankUp = iPlace;
            int iRankDown = iPlace;
            // Each case moves one or both edges: iRankDown is the smallest rank number still
            // accepted and iRankUp the largest. An unmatched condition keeps the band at exactly
            // the target.
            switch (strCondition)
            {
                case "不浮动":
                    break;
                case "向上浮动两位":
                    iRankDown = iPlace - 2; //上浮两位
                    break;
                case "向下浮动两位":
                    iRankUp = iPlace + 2;//下浮两位
                    break;
                case "上下浮动一位":
                    iRankUp = iPlace + 1;//下浮一位
                    iRankDown = iPlace - 1;//上浮一位
                    break;
                default: break;
            }



            if (iRank > iRankUp)
            {
                return -1;
            }
            else if (iRank < iRankDown)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }


        /// <summary>
        /// Formatting and reparsing the current time drops its fractional seconds before BeginTime
        /// is subtracted. Example: 120 seconds since BeginTime with FinishNum 48 gives 2.50 per
        /// word.
        /// </summary>
        void CalcSpeed(ref KES_TASK_STATISTICAL_INFO taskStatisticalInfo)
        {
            string strCurrentTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            TimeSpan dValue = Convert.ToDateTime(strCurrentTime) - Convert.ToDateTime(taskStatisticalInfo.BeginTime);

            //平均速度(秒/词)
            double dSpeed = Math.Round(dValue.TotalSeconds / taskStatisticalInfo.FinishNum, 2,
                                                       MidpointRounding.AwayFromZero);
            taskStatisticalInfo.Speed = dSpeed.ToString("0.00") + "秒/词";
        }
        /// <summary>
        /// Progress is capped at 99.4 until FinishNum equals TotalNum, so 100 appears only when
        /// every word is done. Example: 199 of 200 computes 99.5, which is stored as 99.4. When
        /// FinishNum exceeds TotalNum, neither branch changes Progress.
        /// </summary>
        public void CalcProgress(ref KES_TASK_STATISTICAL_INFO taskStatisticalInfo)
        {
            if (taskStatisticalInfo.Progress < 99.5 && taskStatisticalInfo.FinishNum < taskStatisticalInfo.TotalNum)
            {
                double dFinishNum = Convert.ToDouble(taskStatisticalInfo.FinishNum);
                double dTotalNum = Convert.ToDouble(taskStatisticalInfo.TotalNum);
                double dProgress = Math.Round(dFinishNum / dTotalNum * 100, 2, MidpointRounding.AwayFromZero);
                if (dProgress >= 99.5)
                {
                    dProgress = 99.4;
                }
                taskStatisticalInfo.Progress = dProgress;
            }
            else if (taskStatisticalInfo.FinishNum == taskStatisticalInfo.TotalNum)
            {
                taskStatisticalInfo.Progress = 100;
            }
        }

        /// <summary>
        /// Share of finished words whose rank landed in the target band; for example, 30 correct of
        /// 40 finished gives 75.00%. A FinishNum of 0 leaves the previous text in place, and
        /// exceptions are written to the console and swallowed.
        /// </summary>
        void CalcRankPlaceRate(ref KES_TASK_STATISTICAL_INFO taskStatisticalInfo)
        {
            try
            {
                double dCorrectRankNum = Convert.ToDouble(taskStatisticalInfo.CorrectRankNum);
                double dFinishNum = Convert.ToDouble(taskStatisticalInfo.FinishNum);
                if (0 == dFinishNum)
                {
                    return;
                }
                double dRankPlaceRate = Math.Round(dCorrectRankNum / dFinishNum * 100, 2, MidpointRounding.AwayFromZero);
                taskStatisticalInfo.RankPlaceRate = dRankPlaceRate.ToString("0.00") + "%";


            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            
        }


        /// <summary>
        /// Reverses the contributions of words sent back for re-adjustment. FinishNum drops by the
        /// list size unless it is already 0, and progress is recomputed. Each word's price and rank
        /// outcome is then subtracted using the same comparisons as when it was added. A counter is
        /// changed only when it is non-zero, so a counter already at 0 is not decremented further.
        /// </summary>
        public void ReCalcInfoWhenReAdjustPrice(KES_TSKCONFIG_OPT taskParamOpt, List<REPORT_ENTITY_T> reAdjustPriceWords, ref KES_TASK_STATISTICAL_INFO taskStatisticalInfo)
        {
            if (null == taskParamOpt ||
                                  reAdjustPriceWords.Count == 0 ||
                                           null == taskStatisticalInfo)
            {
                return;
            }

            if (taskStatisticalInfo.FinishNum != 0)
            {
                taskStatisticalInfo.FinishNum -= reAdjustPriceWords.Count;
            }
            //计算进度
            CalcProgress(ref taskStatisticalInfo);

            foreach (REPORT_ENTITY_T wordInfo in reAdjustPriceWords)
            {
                //调价数目和价格比较
                if (null == wordInfo)
                {
                    continue;
                }
                float gapPrice = 0.0f;
                int gapRank = -1;
                bool bFlag = false;
                ComparePrice(wordInfo, taskParamOpt, ref bFlag, ref gapPrice);
                if (!bFlag)
                {
                    if (gapPrice > 0)
                    {
                        if (0 != taskStatisticalInfo.RaisePrices)
                        {
                            taskStatisticalInfo.RaisePrices -= gapPrice;
                        }
                        if (0 != taskStatisticalInfo.RaisePricesNum)
                        {
                            taskStatisticalInfo.RaisePricesNum -= 1;
                        }
                    }
                    else if (gapPrice < 0)
                    {
                        if (0 != taskStatisticalInfo.CutPrices)
                        {
                            // Adding the negative gap undoes the earlier subtraction that stored
                            // cut amounts as positive values.
                            taskStatisticalInfo.CutPrices += gapPrice;
                        }
                        if (0 != taskStatisticalInfo.CutPricesNum)
                        {
                            taskStatisticalInfo.CutPricesNum -= 1;
                        }
                    }
                    else
                    {
                        if (0 != taskStatisticalInfo.EqulPricesNum)
                        {
                            taskStatisticalInfo.EqulPricesNum -= 1;
                        }
                    }

                    if (0 != taskStatisticalInfo.TotalChangePrices)
                    {
                        taskStatisticalInfo.TotalChangePrices -= gapPrice;
                    }
                }

                //达标数量和排名比较
                gapRank = CompareRank(wordInfo, taskParamOpt);
                if (gapRank > 0 && 0 != taskStatisticalInfo.UpTargetRankNum)
                {
                    taskStatisticalInfo.UpTargetRankNum -= 1;
                }
                else if (gapRank < 0 && 0 != taskStatisticalInfo.BelowTargetRankNum)
                {
                    taskStatisticalInfo.BelowTargetRankNum -= 1;
                }
                else
                {
                    if (0 != taskStatisticalInfo.CorrectRankNum)
                    {
                        taskStatisticalInfo.CorrectRankNum -= 1;
                    }

                }
            }
            //计算排名就位率
            CalcRankPlaceRate(ref taskStatisticalInfo);
        }
    }

}
