using System.Windows.Forms;
using System.Xml.Serialization;

namespace CommonUtility
{
    /// <summary>
    /// Rank settings for each layout area, plus a tolerance value applied around them.
    /// </summary>
    public struct Single_Entity_Config_S
    {
        public Rank_Set_S sLeftRankSet;
        public Rank_Set_S sRightRankSet;
        public Rank_Set_S sTopRankSet;
        public float fFaultTolerant;


    }

    public enum PosiOfRecordExtent
    {
        //位置在范围内部（根据参数）
        MinAndLower,      //小于或等于最小值

        /// <summary>
        /// Both ends are inclusive, so a value equal to a bound falls in MinAndLower or
        /// MaxAndHigher, never in BetweenExtent.
        /// </summary>
        MaxAndHigher,    //大于或等于最大值

        BetweenExtent,    //在范围内，不包括最小值和最大值

        //None为无效值
        None
    }

    //    匹配的目标位置，ZB推广组给出的目标位置
    public enum MatchTargetPosiType
    {
        //超目标位置（通常应该降价）
        Over,
        //低于目标位置（有一定的可拉升空间）

        Under,

        //位于目标位置
        EQ,

        //None为无效值
        None
    }

    /// <summary>
    ///  判断记录结果
    /// </summary>
    public enum JudgeRecordResult
    {
        /// <summary>
        /// 0调价
        /// </summary>
        T0ADJUST,

        /// <summary>
        /// 调价完成
        /// </summary>
        FINISHED,

        /// <summary>
        ///得分调价完成
        /// </summary>
        FINISHAFTERADJUST,

        /// <summary>
        /// 超过调价周期进入seach360复查
        /// </summary>
        TOESA,

        /// <summary>
        /// 继续调价
        /// </summary>
        CONTINUE,

        /// <summary>
        /// 无调价
        /// </summary>
        NULL
    }

    /// <summary>
    /// 四种类型
    /// </summary>
    public enum Layout
    {
        TOP,
        LEFT,
        RIGHT,
        NONE
    }

    /// <summary>
    /// 每种类型包含两种状态，MqrMethod会根据用户设置类型决定状态
    /// </summary>
    public enum Pvs
    {
        /// <summary>
        /// EQ, LO and HI describe where the current position sits relative to the target.
        /// </summary>
        EQ,
        LO,
        HI
    }
}
