using System.Drawing;
using CommonUtility;

namespace DataType
{
    /// <summary>
    /// 任务中的一个关键词（任务关键词表格的一行）
    /// </summary>
    public class REPORT_ENTITY_T
    {
        public string WordID { get; set; } = "";
        public string WordName { get; set; } = "";
        public string PlanID { get; set; } = "";
        public string PlanName { get; set; } = "";
        public string UnitID { get; set; } = "";
        public string UnitName { get; set; } = "";
        public string CurrentRank { get; set; } = "";
        public string MobileCurrentRank { get; set; } = "";
        public string FormalRank { get; set; } = "";
        public string MobileFormalRank { get; set; } = "";
        public string CurrentPrice { get; set; } = "";
        public string MCurrentPrice { get; set; } = "";
        public string FormalPrice { get; set; } = "";
        public string MFormalPrice { get; set; } = "";
        public string AvgPrice { get; set; } = "";
        public string PaySum { get; set; } = "";
        public string BestHistory { get; set; } = "";
        public string FinishTime { get; set; } = "";
        public string GroupRank { get; set; } = "";
        public Image ImgQuality { get; set; }
        public Image ImgMQuality { get; set; }
        public bool IsRepeatWord { get; set; }
        public bool IsSelect { get; set; }
        public string LastPlayer { get; set; } = "";
        public string NextPlayer { get; set; } = "";
        public string LineTip { get; set; } = "";
        public string Quality { get; set; } = "";
        public string MQuality { get; set; } = "";
        public string MatchPattern { get; set; } = "";
        public string PriceFactor { get; set; } = "";
        public string Progress { get; set; } = "";
        public int RankIsStable { get; set; }
        public string RankOrigin { get; set; } = "";
        public string ReplacedWord { get; set; } = "";
        public string ShowStyl { get; set; } = "";
        public string Status { get; set; } = "";
        public string TickCount { get; set; } = "";
        public string Title { get; set; } = "";
        public string Url { get; set; } = "";
        public string WCtrl { get; set; } = "";
        public TaskStep WordProgress { get; set; }
        public string WordrStat { get; set; } = "";

        #region 数值形式（排序、统计用）
        public float CurrentPriceV { get { return CommMethod.StringToFloat(CurrentPrice); } }
        public float MCurrentPriceV { get { return CommMethod.StringToFloat(MCurrentPrice); } }
        public float FormalPriceV { get { return CommMethod.StringToFloat(FormalPrice); } }
        public float MFormalPriceV { get { return CommMethod.StringToFloat(MFormalPrice); } }
        public int TickCountV { get { return CommMethod.StringToInt(TickCount); } }
        #endregion

        /// <summary>
        /// 排名是否稳定：1 稳定，0 不稳定，其他（-1 未查）为空
        /// </summary>
        public string StrRankIsStable
        {
            get
            {
                if (1 == RankIsStable)
                {
                    return "稳定";
                }
                return 0 == RankIsStable ? "不稳定" : "";
            }
        }

        /// <summary>
        /// 出价变化：-1 降价，1 提价，0 未变
        /// </summary>
        public int RowColor
        {
            get { return CommMethod.CompareValue(CurrentPriceV, FormalPriceV); }
        }

        /// <summary>
        /// 任务开始前清除上次运行的结果
        /// </summary>
        public void ClearForTask()
        {
            FormalRank = "";
            CurrentRank = "";
            CurrentPrice = "";
            MobileFormalRank = "";
            MobileCurrentRank = "";
            MCurrentPrice = "";
            WordProgress = TaskStep.TS_Init;
            LastPlayer = "";
            NextPlayer = "";
            ShowStyl = "";
            Status = "";
            FinishTime = "";
            RankOrigin = "";
            RankIsStable = -1;
        }
    }
}
