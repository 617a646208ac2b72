/*
 * Keeps a table of tried prices, each keyed by its price and mapped to the RankInfo reached at
 * that price, and answers which prices landed at, ahead of or behind a target Posi. AddRecord is
 * the write path: before adding, it replaces any record whose price CommMethod.CompareValue
 * reports as equal, so records added through it keep one entry per such price. GetPriceExtent and
 * the Get...Price queries all scan the table and skip records flagged _IsException. They rate each
 * remaining record's Posi against the target through ComparePosi, sort the qualifying prices and
 * take the smallest or largest, giving 0 or an empty extent when nothing qualifies. GetPriceInfo
 * and JudgeByRecord instead look up one record by a price CompareValue reports as equal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonUtility;
using DataType;

namespace CommonUtility
{
    /// <summary>
    /// 价格调整到指定位置时的价格记录
    /// </summary>
    public class AdjustPriceRecord
    {
        /// <summary>
        /// 记录价格以及它的排名（最好是排名的集合）
        /// </summary>
        private Dictionary<float, RankInfo> _recordPricesInfo = new Dictionary<float, RankInfo>();
        /// <summary>
        /// Exposes the live dictionary, so entries added, or a whole table swapped in, through this
        /// property skip AddRecord's replacement step, and two keys that CompareValue reports as
        /// equal can then coexist.
        /// </summary>
        public Dictionary<float, RankInfo> _RecordPricesInfo
        {
            set
            {
                _recordPricesInfo = value;
            }
            get
            {
                return _recordPricesInfo;
            }
        }

        /// <summary>
        /// 添加一个记录
        /// </summary>
        /// <param name="rankinfo"></param>
        public void AddRecord(RankInfo rankinfo)
        {
            // Works on a copy of the keys, so removing an entry inside the loop does not disturb
            // the enumeration.
            List<float> lstPrice = _recordPricesInfo.Keys.ToList();
            if (null != lstPrice && lstPrice.Count > 0)
            {
                foreach (float price in lstPrice)
                {
                    // Matching uses CommMethod.CompareValue returning 0 rather than exact key
                    // equality, so a stored record can be replaced even when its float key differs
                    // from the new price.
                    if (CommonUtility.CommMethod.CompareValue(rankinfo._CurrPrice, price) == 0)
                    {
                        // When both the stored record and the new one at this price are flagged as
                        // exceptions, the new one is kept unflagged, so a price flagged twice
                        // takes part in the queries again.
                        if (rankinfo._IsException && _recordPricesInfo[price]._IsException)
                        {
                            rankinfo._IsException = false;
                        }
                        // The old entry has to go before the Add below, because Dictionary.Add
                        // throws on a duplicate key; only the first matching key is removed.
                        _recordPricesInfo.Remove(price);
                        break;
                    }
                }
            }
            // The new record is stored under its own _CurrPrice, which may differ slightly from
            // the key it replaced.
            _recordPricesInfo.Add(rankinfo._CurrPrice, rankinfo);
        }

        /// <summary>
        /// 判断是否有记录
        /// </summary>
        /// <param name="price"></param>
        /// <returns></returns>
        public bool HasRecord(float price)
        {
            // Uses exact float key equality, unlike AddRecord and GetPriceInfo, which match
            // through CommMethod.CompareValue.
            return _recordPricesInfo.ContainsKey(price);
        }

        /// <summary>
        /// 获取与指定位置相同的排名的价格的极值（包括最大值和最小值）
        /// </summary>
        /// <returns></returns>
        public AdjustRecordExtent GetPriceExtent(Posi targetPosi)
        {
            // With no qualifying record the extent keeps its default Min and Max of 0, which
            // AdjustRecordExtent.IsNull reports as empty.
            AdjustRecordExtent data = new AdjustRecordExtent();
            List<float> lstTemp = new List<float>();
            foreach (KeyValuePair<float, RankInfo> itera in _recordPricesInfo)
            {
                // Only non-exception records whose Posi ComparePosi rates EQ to the target count;
                // for example, prices 10.5 and 11.0 at the target plus 12.0 flagged as an
                // exception give Min 10.5 and Max 11.0.
                if (ComparePosi(itera.Value._Posi, targetPosi) == MatchTargetPosiType.EQ
                    && !itera.Value._IsException)
                {
                    lstTemp.Add(itera.Key);
                }
            }
            if (null != lstTemp && lstTemp.Count > 0)
            {
                lstTemp.Sort();
                int nCount = lstTemp.Count - 1;
                data.Min = lstTemp[0];
                data.Max = lstTemp[nCount];
            }
            return data;
        }
        /// <summary>
        /// 与目标位置相同的最小价格
        /// </summary>
        /// <param name="targetPosi"></param>
        /// <returns></returns>
        public float GetMinMatchPrice(Posi targetPosi)
        {
            // 0 doubles as the result when no non-exception record sits exactly at the target.
            float price = 0.0f;
            List<float> lstTemp = new List<float>();
            foreach (KeyValuePair<float, RankInfo> itera in _recordPricesInfo)
            {
                if (ComparePosi(itera.Value._Posi, targetPosi) == MatchTargetPosiType.EQ
                && !itera.Value._IsException)
                {
                    lstTemp.Add(itera.Key);
                }
            }
            if (null != lstTemp && lstTemp.Count > 0)
            {
                lstTemp.Sort();
                price = lstTemp[0];
            }
            return price;

        }

        /// <summary>
        /// 获取相对目标位置为Under的记录中的最大价格
        /// </summary>
        /// <param name="targetPosi"></param>
        /// <returns></returns>
        public float GetMaxUnderPrice(Posi targetPosi)
        {
            float price = 0.0f;
            List<float> lstTemp = new List<float>();
            foreach (KeyValuePair<float, RankInfo> itera in _recordPricesInfo)
            {
                // The arguments are reversed here, with the target passed as Low. Under then holds
                // when the record has the larger v in the same group, e.g. target LEFT 2 and
                // record LEFT 5, or in the cross-group pairings ComparePosi leaves at Under.
                if (ComparePosi(targetPosi, itera.Value._Posi) == MatchTargetPosiType.Under
                && !itera.Value._IsException)
                {
                    lstTemp.Add(itera.Key);
                }
            }
            if (null != lstTemp && lstTemp.Count > 0)
            {
                lstTemp.Sort();
                var tempCount = lstTemp.Count - 1;
                // After the ascending sort, the last element is the highest qualifying price.
                price = lstTemp[tempCount];
            }
            return price;
        }

        /// <summary>
        /// 获取与目标位置相等或相对目标位置为Over的记录中的最小价格
        /// </summary>
        /// <param name="targetPosi"></param>
        /// <returns></returns>
        public float GetMinEQorOverPrice(Posi targetPosi)
        {
            float price = 0.0f;
            List<float> lstTemp = new List<float>();
            foreach (KeyValuePair<float, RankInfo> itera in _recordPricesInfo)
            {
                // A record qualifies when it sits at the target (EQ) or, with the target as Low,
                // is rated Over, e.g. target LEFT 5 and record LEFT 3.
                if ((ComparePosi(itera.Value._Posi, targetPosi) == MatchTargetPosiType.EQ
                    ||
                    ComparePosi(targetPosi, itera.Value._Posi) == MatchTargetPosiType.Over)
                    && (!itera.Value._IsException))
                {
                    lstTemp.Add(itera.Key);
                }
            }
            if (null != lstTemp && lstTemp.Count > 0)
            {
                lstTemp.Sort();
                price = lstTemp[0];
            }
            return price;
        }

        /// <summary>
        /// 获取目标位置之上位置对应的价格列表中的最小价格
        /// </summary>
        /// <param name="targetPosi"></param>
        /// <returns></returns>
        public float GetMinOverPrice(Posi targetPosi)
        {
            float price = 0.0f;
            List<float> lstTemp = new List<float>();
            foreach (KeyValuePair<float, RankInfo> itera in _recordPricesInfo)
            {
                // This is the same Over test as in GetMinEQorOverPrice without the EQ case, so a
                // record exactly at the target is excluded.
                if (ComparePosi(targetPosi, itera.Value._Posi) == MatchTargetPosiType.Over
                && (!itera.Value._IsException))
                {
                    lstTemp.Add(itera.Key);
                }
            }
            if (null != lstTemp && lstTemp.Count > 0)
            {
                lstTemp.Sort();
                // Smallest qualifying price after the ascending sort; 0 when nothing qualifies.
                price = lstTemp[0];
            }
            return price;
        }

        /// <summary>
        /// 通过价格获取价格信息
        /// </summary>
        /// <param name="fPrice"></param>
        /// <returns></returns>
        public RankInfo GetPriceInfo(float fPrice)
        {
            // Returns null for an empty table or when CompareValue reports no key as equal;
            // otherwise the first such key in dictionary enumeration order wins.
            RankInfo rankInfo = null;
            List<float> lstTemp = _recordPricesInfo.Keys.ToList();
            if (null == lstTemp)
            {
                return rankInfo;
            }
            if (0 == lstTemp.Count)
            {
                return rankInfo;
            }
            foreach (float f in lstTemp)
            {
                if (CommonUtility.CommMethod.CompareValue(fPrice, f) == 0)
                {
                    rankInfo = _recordPricesInfo[f];
                    break;
                }
            }
            return rankInfo;
        }

        /// <summary>
        /// 根据价格记录判定价格和目标位置的关系
        /// </summary>
        /// <param name="fPrice"></param>
        /// <returns></returns>
        public MatchTargetPosiType JudgeByRecord(float fPrice)
        {
            // None is returned for an empty table or no matching price; otherwise it returns the
            // MatchTargetPosiType stored on the matching record, not one recomputed through
            // ComparePosi.
            MatchTargetPosiType result = MatchTargetPosiType.None;
            List<float> lstTemp = _recordPricesInfo.Keys.ToList();
            if (null == lstTemp)
            {
                return result;
            }
            if (0 == lstTemp.Count)
            {
                return result;
            }
            foreach (float f in lstTemp)
            {
                if (CommonUtility.CommMethod.CompareValue(f, fPrice) == 0)
                {
                    RankInfo rankInfo = _recordPricesInfo[f];
                    result = rankInfo._MatchTargetPosiType;
                    break;
                }
            }
            return result;
        }


        /// <summary>
        /// Low是否在High靠前的位置，或者是重合的位置
        /// </summary>
        /// <param name="Low"></param>
        /// <param name="High"></param>
        /// <returns></returns>
        private MatchTargetPosiType ComparePosi(Posi Low, Posi High)
        {
            // Under is the fallback for every pairing no branch below sets, including any vType
            // not listed in the switch.
            MatchTargetPosiType result = MatchTargetPosiType.Under;
            // The result describes High relative to Low. TOP and LEFT share one branch, so a TOP
            // and a LEFT Posi with equal v come out EQ.
            switch (Low.vType)
            {
                case Layout.TOP:

                case Layout.LEFT:
                    {
                        // Within the TOP/LEFT group, a smaller High.v gives Over and a larger one
                        // stays Under, e.g. Low LEFT 5 against High TOP 3 gives Over; a RIGHT or
                        // NONE High stays Under.
                        if (High.vType == Layout.LEFT || High.vType == Layout.TOP)
                        {
                            if (High.v == Low.v)
                            {
                                result = MatchTargetPosiType.EQ;
                            }
                            else if (High.v < Low.v)
                            {
                                result = MatchTargetPosiType.Over;
                            }
                        }
                        break;
                    }
                case Layout.RIGHT:
                    {
                        // RIGHT against RIGHT compares v the same way as the TOP/LEFT group.
                        // Against any other vType, NONE included, the result is Over, e.g. Low
                        // RIGHT 1 against High LEFT 9.
                        if (High.vType == Layout.RIGHT)
                        {
                            if (High.v == Low.v)
                            {
                                result = MatchTargetPosiType.EQ;
                            }
                            else if (High.v < Low.v)
                            {
                                result = MatchTargetPosiType.Over;
                            }
                        }
                        else
                        {
                            result = MatchTargetPosiType.Over;
                        }
                        break;
                    }
                case Layout.NONE:
                    {
                        // NONE is EQ only to NONE, and v is not compared; any other High gives
                        // Over.
                        if (High.vType == Layout.NONE)
                        {
                            result = MatchTargetPosiType.EQ;
                        }
                        else
                        {
                            result = MatchTargetPosiType.Over;
                        }
                        break;
                    }
            }
            return result;
        }

    }

}
