/*
 * Builds the view object used to display one task's statistics from a stored
 * KES_TASK_STATISTICAL_INFO record. Each listed field is copied unchanged under the same name, and
 * the account name comes from the caller rather than from the record.
 */
using System;
using DataType;

namespace Telsavia.StatisticalInfo
{
    /// <summary>
    /// 转化统计信息实体
    /// </summary>
    public class ConvertViewDataManage
    {
        /// <summary>
        /// 转换统计历史数据   为  统计数据
        /// </summary>
        /// <param name="info">统计信息实体</param>
        /// <param name="accountName">账户名称</param>
        /// <returns></returns>
        public static StatisticalInfoViewData ConvertStatisticalInfoViewData(KES_TASK_STATISTICAL_INFO info, String accountName)
        {
            // Fields are copied one to one with no conversion or defaults. A property present on
            // both types but left out of this list keeps its default value in the result, and a
            // null info throws on the first property read.
            return new StatisticalInfoViewData()
            {
                AccountName               = accountName,
                TaskName                  = info.TaskName,
                BeginTime                 = info.BeginTime,
                EndTime                   = info.EndTime,
                CutPrices                 = info.CutPrices,
                CutPricesNum              = info.CutPricesNum,
                RaisePrices               = info.RaisePrices,
                RaisePricesNum            = info.RaisePricesNum,
                TotalChangePrices         = info.TotalChangePrices,
                BelowTargetRankNum        = info.BelowTargetRankNum,
                CorrectRankNum            = info.CorrectRankNum,
                UpTargetRankNum           = info.UpTargetRankNum,
                EqulPricesNum             = info.EqulPricesNum,
                FinishNum                 = info.FinishNum,
                TotalNum                  = info.TotalNum,
                Speed                     = info.Speed,
                LoopAdjustFlag            = info.LoopAdjustFlag,
                RemainLoopTime            = info.RemainLoopTime,
                TimeToNextStart           = info.TimeToNextStart,
                Progress                  = info.Progress,
                RankPlaceRate             = info.RankPlaceRate
            };
        }
    }
}
