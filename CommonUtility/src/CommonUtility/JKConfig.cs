/*
 * Holds per-side price settings and moves the target position step by step, plus the per-price
 * result type that AdjustPriceRecord stores. AdjustConfig keeps one RankConfig each for LEFT, TOP
 * and RIGHT, each with its own Posi and a highest price, lowest price and precision. The Get
 * methods choose the side by a Posi's vType and return 0 for any other layout. DepressTargetPosi
 * and DepressToPosi write new v values into the Posi objects held by those RankConfigs, so code
 * that reads _RankConfigLeft._Posi, _RankConfigTop._Posi or _RankConfigRight._Posi afterwards sees
 * the moved target. RankInfo carries one tried price, the Posi it reached, its relation to the
 * target and an exception flag.
 */
using CommonUtility;
using DataType;

namespace CommonUtility
{
    /// <summary>
    /// 调价配置
    /// </summary>
    public class AdjustConfig
    {
        /// <summary>
        /// 设备
        /// </summary>
        private int _device = 1;
        /// <summary>
        /// 锁定名
        /// </summary>
        private string _wordId = "";
        /// <summary>
        /// 调价对象
        /// </summary>
        private string _accName = "";
        /// <summary>
        /// 左侧的价格配置
        /// </summary>
        private RankConfig _rankConfigLeft = new RankConfig();
        /// <summary>
        /// 上面的价格配置
        /// </summary>
        private RankConfig _rankConfigTop = new RankConfig();
        /// <summary>
        /// 右侧的价格配置
        /// </summary>
        private RankConfig _rankConfigRight = new RankConfig();

        /// <summary>
        /// Starts at 1; no method in this class reads it.
        /// </summary>
        public int _Device
        {
            set
            {
                _device = value;
            }
            get
            {
                return _device;
            }
        }

        public string _WordId
        {
            set
            {
                _wordId = value;
            }
            get
            {
                return _wordId;
            }
        }

        public string _AccName
        {
            set
            {
                _accName = value;
            }
            get
            {
                return _accName;
            }
        }

        /// <summary>
        /// DepressTargetPosi and DepressToPosi write through this property, so assigning null here
        /// makes a later call to either of them throw.
        /// </summary>
        public RankConfig _RankConfigLeft
        {
            set
            {
                _rankConfigLeft = value;
            }
            get
            {
                return _rankConfigLeft;
            }
        }

        public RankConfig _RankConfigTop
        {
            set
            {
                _rankConfigTop = value;
            }
            get
            {
                return _rankConfigTop;
            }
        }

        public RankConfig _RankConfigRight
        {
            set
            {
                _rankConfigRight = value;
            }
            get
            {
                return _rankConfigRight;
            }
        }

        /// <summary>
        /// 依次压价，以便找到上一个位置，由于某些位置可能由于balance等原因无法使用，则要依次向上找
        /// </summary>
        /// <returns></returns>
        public bool DepressTargetPosi(Posi targetPosi)
        {
            // Stays true unless the search hits its end value or the layout is not one of the
            // three handled; callers treat false as no further position to try.
            bool bEnable = true;
            // The branch follows the passed Posi's layout, but the new v is written into the
            // stored RankConfig of that side (or into the others when they are cleared), not into
            // targetPosi.
            switch (targetPosi.vType)
            {
                case Layout.LEFT:
                    {
                        // Slots 1 and 2 step to the next slot, e.g. LEFT 2 becomes LEFT 3.
                        if (targetPosi.v >= 1 && targetPosi.v < 3)
                        {
                            // Example: LEFT with v 1 gives 2, v 2 gives 3, and the method returns
                            // true.
                            _RankConfigLeft._Posi.v = targetPosi.v + 1;
                        }
                        else 
                        {
                            // From slot 3 onward the step continues only when no RIGHT slot is
                            // set; reaching 9 ends the search.
                            if (_RankConfigRight._Posi.v == 0)
                            {
                                _RankConfigLeft._Posi.v = targetPosi.v + 1;
                                // Example with no RIGHT slot set: v 3 gives 4 and true, v 8 gives
                                // 9 and false. The 9 is still stored in the config even though
                                // false is returned.
                                if (_RankConfigLeft._Posi.v == 9)
                                {
                                    bEnable = false;
                                }
                            }
                            else
                            {
                                // When a RIGHT slot is set, LEFT and TOP are cleared so that only
                                // the right-side slot stays in effect.
                                _RankConfigLeft._Posi.v = 0;
                                // This path still returns true, so the caller goes on with LEFT
                                // and TOP both at 0.
                                _RankConfigTop._Posi.v = 0;
                            }

                        }
                        break;
                    }
                case Layout.RIGHT:
                    {
                        // Slots 1 to 5 step on and slot 6 or more ends the search. The new value
                        // is written to the RIGHT config.
                        if (targetPosi.v >= 1 && targetPosi.v < 6)
                        {
                            // Example: RIGHT 5 becomes 6 and true; a second call with 6 then
                            // returns false without writing anything.
                            _RankConfigRight._Posi.v = targetPosi.v + 1;
                        }
                        else
                        {
                            bEnable = false;
                        }
                        break;
                    }
                // Same steps and limits as LEFT, but the stepped value goes into the TOP config.
                case Layout.TOP:
                    {
                        if (targetPosi.v >= 1 && targetPosi.v < 3)
                        {
                            _RankConfigTop._Posi.v = targetPosi.v + 1;
                        }
                        else
                        {
                            // As in LEFT, the RIGHT config's v decides whether TOP keeps stepping
                            // or both LEFT and TOP are cleared.
                            if (_RankConfigRight._Posi.v == 0)
                            {
                                _RankConfigTop._Posi.v = targetPosi.v + 1;
                                if (_RankConfigTop._Posi.v == 9)
                                {
                                    bEnable = false;
                                }
                            }
                            else
                            {
                                _RankConfigLeft._Posi.v = 0;
                                _RankConfigTop._Posi.v = 0;
                            }
                        }
                        break;
                    }
                // NONE and any unlisted layout return false and leave all three configs unchanged.
                default:
                    {
                        bEnable = false;
                        break;
                    }
            }
            return bEnable;

        }

        /// <summary>
        /// 压到指定位置
        /// </summary>
        /// <param name="pPosi"></param>
        /// <returns></returns>
        public bool DepressToPosi(Posi pPosi)
        {
            // Only the default branch returns false; the three listed layouts always return true,
            // whatever pPosi.v holds.
            bool bEnable = true;
            switch (pPosi.vType)
            {
                // Each branch zeroes the other two sides before setting its own, so afterwards at
                // most the chosen side holds a nonzero v.
                case Layout.LEFT:
                    {
                        _RankConfigTop._Posi.v = 0;
                        _RankConfigRight._Posi.v = 0;
                        _RankConfigLeft._Posi.v = pPosi.v;
                        break;
                    }
                case Layout.RIGHT:
                    {
                        _RankConfigLeft._Posi.v = 0;
                        _RankConfigTop._Posi.v = 0;
                        _RankConfigRight._Posi.v = pPosi.v;
                        break;
                    }
                case Layout.TOP:
                    {
                        _RankConfigLeft._Posi.v = 0;
                        _RankConfigRight._Posi.v = 0;
                        _RankConfigTop._Posi.v = pPosi.v;
                        break;
                    }
                default:
                    {
                        bEnable = false;
                        break;
                    }
            }
            return bEnable;
        }

        /// <summary>
        /// 获取指定位置的最高价格
        /// </summary>
        /// <param name="pPosi"></param>
        /// <returns></returns>
        public float GetHighestPrice(Posi pPosi)
        {
            // An unlisted layout, or a side whose price was never set, both give 0, because float
            // fields start at 0.
            float fPrice = 0.0f;
            switch (pPosi.vType)
            {
                case Layout.LEFT:
                    {
                        fPrice = _RankConfigLeft._HighestPrice;
                        break;
                    }
                case Layout.RIGHT:
                    {

                        fPrice = _RankConfigRight._HighestPrice;
                        break;
                    }
                case Layout.TOP:
                    {
                        fPrice = _RankConfigTop._HighestPrice;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            return fPrice;
        }

        /// <summary>
        /// 获取指定位置的限价价格
        /// </summary>
        /// <param name="pPosi"></param>
        /// <returns></returns>
        public float GetLowestPrice(Posi pPosi)
        {
            // Returns 0 for an unlisted layout, which IsLowestPrice on that side would also read
            // as no limit set.
            float fPrice = 0.0f;
            switch (pPosi.vType)
            {
                case Layout.LEFT:
                    {
                        fPrice = _RankConfigLeft._LowestPrice;
                        break;
                    }
                case Layout.RIGHT:
                    {
                        fPrice = _RankConfigRight._LowestPrice;
                        break;
                    }
                case Layout.TOP:
                    {
                        fPrice = _RankConfigTop._LowestPrice;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            return fPrice;
        }

        /// <summary>
        /// 获取指定位置的价格精度
        /// </summary>
        /// <param name="pPosi"></param>
        /// <returns></returns>
        public float GetPricePrecision(Posi pPosi)
        {
            // Falls back to 0 like the other getters, so a caller dividing or rounding by this
            // value must handle a 0 precision.
            float fPrecision = 0.0f;
            switch (pPosi.vType)
            {
                case Layout.LEFT:
                    {
                        fPrecision = _RankConfigLeft._PricePrecision;
                        break;
                    }
                case Layout.RIGHT:
                    {
                        fPrecision = _RankConfigRight._PricePrecision;
                        break;
                    }
                case Layout.TOP:
                    {
                        fPrecision = _RankConfigTop._PricePrecision;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            return fPrecision;
        }

    }

    /// <summary>
    /// 指定价格
    /// </summary>
    public class RankConfig
    {
        /// <summary>
        /// All three prices start at 0 until set through their properties.
        /// </summary>
        private float _highestPrice;
        private float _lowestPrice;
        private float _pricePrecision;
        /// <summary>
        /// Created with the config, so _Posi is not null unless a caller assigns null to it.
        /// </summary>
        private Posi _posi = new Posi();
        public Posi _Posi
        {
            set
            {
                _posi = value;
            }
            get
            {
                return _posi;
            }
        }
         
        public float _HighestPrice
        {
            set
            {
                _highestPrice = value;
            }
            get
            {
                return _highestPrice;
            }
        }

        public float _LowestPrice
        {
            set
            {
                _lowestPrice = value;
            }
            get
            {
                return _lowestPrice;
            }
        }

        public float _PricePrecision
        {
            set
            {
                _pricePrecision = value;
            }
            get
            {
                return _pricePrecision;
            }
        }

        /// <summary>
        /// 判断是否设置了限价
        /// </summary>
        /// <returns></returns>
        public bool IsLowestPrice()
        {
            // Written as !(x > 0), so a zero, negative or NaN limit all count as not set.
            if (!(_lowestPrice > 0))
            {
                return false;
            }
            // Any positive value, however small, counts as a set limit.
            return true;
        }
    }

    /// <summary>
    /// 价格信息
    /// </summary>
    public class RankInfo
    {
        /// <summary>
        /// Price that was tried; AdjustPriceRecord keys its records on this value.
        /// </summary>
        private float _currPrice;
        /// <summary>
        /// Compared against the target through ComparePosi in AdjustPriceRecord to choose which
        /// bound a record feeds.
        /// </summary>
        private Posi _posi = new Posi();
        /// <summary>
        /// 价格和目标位置的关系
        /// </summary>
        private MatchTargetPosiType _matchTargetPosiType = MatchTargetPosiType.None;
        private Posi _targetPosi = new Posi();
        /// <summary>
        /// 价格是否为例外
        /// </summary>
        private bool _isException;
        /// <summary>
        /// The dictionary key is taken from this value when the record is added, so changing it
        /// afterwards does not move the record; HasRecord and GetPriceInfo keep finding it under
        /// the old price.
        /// </summary>
        public float _CurrPrice
        {
            set
            {
                _currPrice = value;
            }
            get
            {
                return _currPrice;
            }
        }

        /// <summary>
        /// 价格的位置
        /// </summary>
        public Posi _Posi
        {
            set
            {
                _posi = value;
            }
            get
            {
                return _posi;
            }
        }

        /// <summary>
        /// JudgeByRecord returns this value; its default None is the same result JudgeByRecord
        /// gives when no record matches, so the two cases look alike to a caller.
        /// </summary>
        public MatchTargetPosiType _MatchTargetPosiType
        {
            set
            {
                _matchTargetPosiType = value;
            }
            get
            {
                return _matchTargetPosiType;
            }
        }

        public Posi _TargetPosi
        {
            set
            {
                _targetPosi = value;
            }
            get
            {
                return _targetPosi;
            }
        }

        /// <summary>
        /// AddRecord may reset this to false when a second exception lands on a near-equal price.
        /// GetPriceInfo and JudgeByRecord do not check it, so they still return exception records
        /// that the bound queries skip.
        /// </summary>
        public bool _IsException
        {
            set
            {
                _isException = value;
            }
            get
            {
                return _isException;
            }
        }
    }
}
