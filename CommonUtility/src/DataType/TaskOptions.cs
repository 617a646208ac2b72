using System.Collections.Generic;
using CommonUtility;

namespace DataType
{
    /// <summary>
    /// 任务的调价设置（目标排名、设备、地域、容错等）；新任务从功能区的初始值开始
    /// </summary>
    public class KES_TSKCONFIG_OPT
    {
        public string Id = "";
        public string TaskName = "";
        /// <summary>
        /// 1 计算机，2 移动
        /// </summary>
        public int Device = 1;
        public int Province;
        public int City;
        public int AdjustArea;
        public int AdjustSpeed;
        public int IgnoreCor;
        public bool ReCheckRank;
        public bool LocalMode;
        public bool EnableForbidWord;
        public bool LowestPriceCheck;
        public float LowestPrice = 1;
        public bool BaiduYichang;
        public double FaultTolerant = 1;
        public Rank_Set_S sLeftRankSet = new Rank_Set_S { TargetRank = 1, TargetBid = 30 };
        public Rank_Set_S sTopRankSet = new Rank_Set_S { TargetRank = 1, TargetBid = 30 };
        public Rank_Set_S sRightRankSet = new Rank_Set_S { TargetRank = 1, TargetBid = 10 };
    }

    /// <summary>
    /// 任务的定时调价设置
    /// </summary>
    public class KES_TIMING_OPT
    {
        public string TaskName = "";
        public bool IsTiming;
        /// <summary>
        /// TIMING_TYPE
        /// </summary>
        public int TimingTaskType;
        public bool IsAssignBeginTime;
        public double BeginTime;
        public bool IsAssignEndTime;
        public double EndTime;
        public bool IsExpireToday;
        public int Times;
        public int SpaceTime;
    }

    /// <summary>
    /// 账户的定向群网设置
    /// </summary>
    public class KES_GROUPSITE_OPT
    {
        /// <summary>
        /// 策略：0 压制，1 跟随，2 间隔
        /// </summary>
        public enum Policy
        {
            Suppress = 0,
            Follow = 1,
            Insert = 2
        }

        public string AccName = "";
        public bool UseGroup;
        public string GetGroupList = "";
        public Policy GetPolicy;
    }

    /// <summary>
    /// 任务状态
    /// </summary>
    public class KES_TASK_STATUS
    {
        public string TaskName = "";
        public TASK_STATUS Status;
    }

    /// <summary>
    /// 任务的屏蔽词
    /// </summary>
    public class KES_TASK_FORBIDWORDS_INFO
    {
        public string TaskName = "";
        /// <summary>
        /// 屏蔽词，以逗号或换行分隔
        /// </summary>
        public string ForbidWords = "";
        public List<string> ForbidWordList = new List<string>();

        public void ConvertToList()
        {
            ForbidWordList.Clear();
            foreach (string word in ForbidWords.Split(new char[] { ',', '，', '\r', '\n' }))
            {
                if (word.Trim().Length > 0)
                {
                    ForbidWordList.Add(word.Trim());
                }
            }
        }
    }

    /// <summary>
    /// 任务运行的统计信息；成员名与统计表格的列名相同
    /// </summary>
    public class KES_TASK_STATISTICAL_INFO
    {
        public string TaskName = "";
        public string TaskType = "";
        public string BeginTime = "";
        public string EndTime = "";
        public string LoopAdjustFlag = "";
        public string RemainLoopTime = "";
        public string TimeToNextStart = "";
        public string Speed = "";
        public string RankPlaceRate = "";
        public int TotalNum;
        public int FinishNum;
        public int RaisePricesNum;
        public int CutPricesNum;
        public int EqulPricesNum;
        public int BelowTargetRankNum;
        public int CorrectRankNum;
        public int UpTargetRankNum;
        public float RaisePrices;
        public float CutPrices;
        public float TotalChangePrices;
        public double Progress;

        /// <summary>
        /// 任务开始时清零（任务名不变）
        /// </summary>
        public void InitInfo()
        {
            TaskType = "";
            BeginTime = "";
            EndTime = "";
            LoopAdjustFlag = "";
            RemainLoopTime = "";
            TimeToNextStart = "";
            Speed = "";
            RankPlaceRate = "";
            TotalNum = 0;
            FinishNum = 0;
            RaisePricesNum = 0;
            CutPricesNum = 0;
            EqulPricesNum = 0;
            BelowTargetRankNum = 0;
            CorrectRankNum = 0;
            UpTargetRankNum = 0;
            RaisePrices = 0;
            CutPrices = 0;
            TotalChangePrices = 0;
            Progress = 0;
        }
    }

    public class TELSAVIA_TASK_STATISTICAL_INFO : KES_TASK_STATISTICAL_INFO
    {
    }

    /// <summary>
    /// 统计表格的一行
    /// </summary>
    public class StatisticalInfoViewData
    {
        public string AccountName { get; set; } = "";
        public string TaskName { get; set; } = "";
        public string OperateType { get; set; } = "";
        public string BeginTime { get; set; } = "";
        public string EndTime { get; set; } = "";
        public string LoopAdjustFlag { get; set; } = "";
        public string RemainLoopTime { get; set; } = "";
        public string TimeToNextStart { get; set; } = "";
        public string Speed { get; set; } = "";
        public string RankPlaceRate { get; set; } = "";
        public int TotalNum { get; set; }
        public int FinishNum { get; set; }
        public int RaisePricesNum { get; set; }
        public int CutPricesNum { get; set; }
        public int EqulPricesNum { get; set; }
        public int BelowTargetRankNum { get; set; }
        public int CorrectRankNum { get; set; }
        public int UpTargetRankNum { get; set; }
        public float RaisePrices { get; set; }
        public float CutPrices { get; set; }
        public float TotalChangePrices { get; set; }
        public double Progress { get; set; }

        /// <summary>
        /// 清除一行的数据（账户和任务名不变）
        /// </summary>
        public void Init()
        {
            OperateType = "";
            BeginTime = "";
            EndTime = "";
            LoopAdjustFlag = "";
            RemainLoopTime = "";
            TimeToNextStart = "";
            Speed = "";
            RankPlaceRate = "";
            TotalNum = 0;
            FinishNum = 0;
            RaisePricesNum = 0;
            CutPricesNum = 0;
            EqulPricesNum = 0;
            BelowTargetRankNum = 0;
            CorrectRankNum = 0;
            UpTargetRankNum = 0;
            RaisePrices = 0;
            CutPrices = 0;
            TotalChangePrices = 0;
            Progress = 0;
        }
    }
}
