using System;
using System.Runtime.InteropServices;
using CommonUtility;

namespace DataType
{
    /// <summary>
    /// 排名位置：区域 + 第几位（0 表示没有排名）
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class Posi
    {
        public Layout vType;
        public int v;
    }

    /// <summary>
    /// 任务队列中的一个关键词（查排名 → 出价 → 等待 → 完成）
    /// </summary>
    public class SingleWordElement
    {
        public string Account;
        public string TaskName;
        public REPORT_ENTITY_T WordInfo;
        /// <summary>
        /// 1 计算机，2 移动
        /// </summary>
        public int Device = 1;
        public TaskType ElementType;
        /// <summary>
        /// 调价方式（AutoTask：0 智能竞价，2 按精度竞价）
        /// </summary>
        public int MicAdjustMode;
        public TaskStep ElementProgress;
        public bool AdjustedBidFlag;
        public int AliveTime;
        public float CurrBid;
        public int Match;
        public int Pause;
        public bool IsReChecked;
        public bool ReCheckRank;
        public bool ResumeFormalPriceFlag;
        public bool ShowTotalRank;
        public bool SynWordSucFlag;
        public string LastPlayer = "";
        public string NextPlayer = "";
        public string PcShowStyle = "";
        public string Title = "";
        /// <summary>
        /// 0 前台，1 实况
        /// </summary>
        public int iPosSource;
        public IntPtr pPCPosi = IntPtr.Zero;
        public IntPtr pMPosi = IntPtr.Zero;

        public void Init()
        {
            ElementProgress = TaskStep.TaskInit;
            AdjustedBidFlag = false;
            AliveTime = 0;
            CurrBid = 0.0f;
            IsReChecked = false;
            ResumeFormalPriceFlag = false;
            SynWordSucFlag = false;
            LastPlayer = "";
            NextPlayer = "";
            PcShowStyle = "";
            Title = "";
            iPosSource = 0;
            pPCPosi = IntPtr.Zero;
            pMPosi = IntPtr.Zero;
        }

        /// <summary>
        /// 读取查排名结果中的位置
        /// </summary>
        public Posi GetPosi(IntPtr p)
        {
            Posi posi = new Posi();
            if (IntPtr.Zero != p)
            {
                Marshal.PtrToStructure(p, posi);
            }
            return posi;
        }

        /// <summary>
        /// 任务停止时恢复原价：下一次出价使用原价
        /// </summary>
        public void ResumePriceWhenStop()
        {
            CurrBid = CommMethod.StringToFloat(WordInfo.FormalPrice);
            ResumeFormalPriceFlag = true;
        }
    }
}
