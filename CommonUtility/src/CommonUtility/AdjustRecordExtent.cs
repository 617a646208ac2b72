/*
 * Holds the lowest and highest of a set of recorded prices, as filled in by
 * AdjustPriceRecord.GetPriceExtent, and classifies a price against that range. Both bounds start
 * at 0, and IsNull treats that 0/0 state as empty. Bound tests go through
 * CommMethod.IsPermitDeviation, so a price counted as at a bound is reported apart from one inside
 * or outside the range.
 */
using CommonUtility;
using DataType;

namespace CommonUtility
{
    /// <summary>
    /// 极值
    /// </summary>
    public class AdjustRecordExtent
    {
        /// <summary>
        /// 最大
        /// </summary>
        private float fMax;
        /// <summary>
        /// 最小
        /// </summary>
        private float fMin;
        /// <summary>
        /// 是否为空
        /// </summary>
        private bool _isNull;

        /// <summary>
        /// 最大
        /// </summary>
        public float Max
        {
            get
            {
                return fMax;
            }
            set
            {
                fMax = value;
            }
        }

        /// <summary>
        /// 最小
        /// </summary>
        public float Min
        {
            get
            {
                return fMin;
            }
            set
            {
                fMin = value;
            }
        }

        /// <summary>
        /// 是否为空
        /// </summary>
        public bool _IsNull
        {
            // This flag is stored on its own; the IsNull method below does not read it and looks
            // only at the bounds.
            get
            {
                return _isNull;
            }
            set
            {
                _isNull = value;
            }
        }

        /// <summary>
        /// 最大与最小的差值，调价范围
        /// </summary>
        public float D_value
        {
            // Width of the range, e.g. Min 10.5 and Max 11.0 give 0.5; an empty extent gives 0.
            get
            {
                return fMax - fMin;
            }
        }

        public int FindInExtent(float temp)
        {
            // Codes: -2 at either bound within the permitted deviation, 0 strictly inside, 1 above
            // Max, -1 below Min; -2 also stays when no branch applies, as for a NaN temp.
            int result = -2;
            // The bound test runs first, so a price at Max gives -2, not 1 or 0. With Min 10 and
            // Max 12, and the deviation test failing, 11 gives 0, 13 gives 1 and 9 gives -1.
            if (CommonUtility.CommMethod.IsPermitDeviation(temp, fMin) || CommonUtility.CommMethod.IsPermitDeviation(temp, fMax))
            {
                result = -2;
            }
            else if (temp < fMax && fMin < temp)
            {
                result = 0;
            }
            else if (temp > fMax)
            {
                result = 1;
            }
            else if (temp < fMin)
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// 是否为最大价
        /// </summary>
        /// <param name="temp"></param>
        /// <returns></returns>
        public bool IsMax(float temp)
        {
            bool result = false;
            // The fMax > fMin condition makes IsMax and IsMin both false for an empty or
            // single-price extent, where Max equals Min.
            if (CommonUtility.CommMethod.IsPermitDeviation(temp, fMax) && fMax > fMin)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 是否为最小的价格
        /// </summary>
        /// <param name="temp"></param>
        /// <returns></returns>
        public bool IsMin(float temp)
        {
            bool result = false;
            if (CommonUtility.CommMethod.IsPermitDeviation(temp, fMin) && fMax > fMin)
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// 是否最大=最小
        /// </summary>
        /// <returns></returns>
        public bool IsExtentEqual()
        {
            bool result = false;
            // Counts as equal within the permitted deviation, not by exact float equality.
            if (CommonUtility.CommMethod.IsPermitDeviation(fMax, fMin))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 是否为空
        /// </summary>
        /// <returns></returns>
        public bool IsNull()
        {
            bool result = false;
            // The comparison with 0 is exact, so an extent whose prices really are both 0 also
            // reads as empty; the _IsNull flag is not consulted.
            if (fMax == 0 && fMin == 0)
            {
                result = true;
            }
            return result;
        }
    }
}
