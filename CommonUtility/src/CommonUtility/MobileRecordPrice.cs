/*
 * Holds six comma-separated price records for one word id, three for the top side and three for
 * the bottom side, and keeps a padded, sorted list copy of each for lookups by slot.
 * InitRecordList must run first, because every reader and writer below indexes the lists rather
 * than the strings. A DataType.Posi selects one list: Layout.RIGHT chooses the bottom set,
 * Layout.TOP and Layout.LEFT share the top set, and v from 1 to 3 chooses first, second or third.
 * GetLowerPosi and GetHigherPosi step v by one to reach a neighbouring line, and the extent and
 * price helpers then read that neighbour's list. UpdateRecordPrice writes a slot, re-sorts it and
 * rebuilds its string, while ClearRecordPrice resets only the string.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CommonUtility
{
    public class MobileRecordPrice
    {
        /// <summary>
        /// Starts empty so the first InitRecordList call can fill it; after that only the _WordId
        /// setter changes it.
        /// </summary>
        private string _wordId = "";
        /// <summary>
        /// The six strings are the stored form of the records. Each starts as
        /// HttpUtil.Contains.DefaultRecord and is split on commas by InitRecordList, so none may be
        /// null when that runs, since Split would throw on a null reference.
        /// </summary>
        private string _topFirst = HttpUtil.Contains.DefaultRecord;
        private string _topSecond = HttpUtil.Contains.DefaultRecord;
        private string _topThird = HttpUtil.Contains.DefaultRecord;
        private string _bottomFirst = HttpUtil.Contains.DefaultRecord;
        private string _bottomSecond = HttpUtil.Contains.DefaultRecord;
        private string _bottomThird = HttpUtil.Contains.DefaultRecord;

        /// <summary>
        /// Working copies of the six strings, filled only by InitRecordList. Until then they are
        /// empty, and GetRecordPrice or UpdateRecordPrice with any in-range index throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private List<string> _topFirstList = new List<string>();
        private List<string> _topSecondList = new List<string>();
        private List<string> _topThirdList = new List<string>();
        private List<string> _bottomFirstList = new List<string>();
        private List<string> _bottomSecondList = new List<string>();
        private List<string> _bottomThirdList = new List<string>();

        /// <summary>
        /// These properties expose the raw strings. Setting one does not touch its list, so
        /// InitRecordList must run again before lookups see the new value.
        /// </summary>
        public string _WordId
        { get { return _wordId; } set { _wordId = value; } }
        public string _TopFirst
        { get { return _topFirst; } set { _topFirst = value; } }
        public string _TopSecond
        { get { return _topSecond; } set { _topSecond = value; } }
        public string _TopThird
        { get { return _topThird; } set { _topThird = value; } }
        public string _BottomFirst
        { get { return _bottomFirst; } set { _bottomFirst = value; } }
        public string _BottomSecond
        { get { return _bottomSecond; } set { _bottomSecond = value; } }
        public string _BottomThird
        { get { return _bottomThird; } set { _bottomThird = value; } }

        /// <summary>
        /// Rebuilds all six lists from the six strings. Each string is split on commas; if it has
        /// fewer than defaultRecordCount entries it is padded with empty strings up to that count,
        /// and a longer record is kept whole, never cut. Each list is then sorted with
        /// CommMethod.Compare. Example with a count of 5: "3.2,1.5" splits into two entries, three
        /// empty strings are appended, and the five entries are sorted. An empty string splits into
        /// one empty entry, so it also yields five.
        /// </summary>
        public void InitRecordList(string wordId)
        {
            Comparison<string> comparison = new Comparison<string>(CommMethod.Compare);
            // Clearing first keeps a repeated call from appending onto the entries of an earlier
            // call.
            _topFirstList.Clear();
            _topSecondList.Clear();
            _topThirdList.Clear();
            _bottomFirstList.Clear();
            _bottomSecondList.Clear();
            _bottomThirdList.Clear();
            // The wordId argument is used only when no id is set yet; a later call with a
            // different id leaves the first one in place.
            if (string.IsNullOrEmpty(_wordId))
            {
                _wordId = wordId;
            }
            var topfirst = _topFirst.Split(',').ToList();
            if (topfirst.Count < HttpUtil.Contains.defaultRecordCount)
            {
                _topFirstList.AddRange(topfirst);
                // The bound reads topfirst.Count, which stays fixed while _topFirstList grows, so
                // exactly the missing number of entries is added.
                for (int i = 0; i < HttpUtil.Contains.defaultRecordCount - topfirst.Count; i++)
                {
                    _topFirstList.Add("");
                }
            }
            else
            {
                _topFirstList.AddRange(topfirst);
            }
            // The empty padding entries are sorted along with the prices; where they land depends
            // on CommMethod.Compare.
            _topFirstList.Sort(comparison);

            // The next five blocks repeat the same split, pad and sort for the remaining records.
            var topsecond = _topSecond.Split(',').ToList();
            if (topsecond.Count < HttpUtil.Contains.defaultRecordCount)
            {
                _topSecondList.AddRange(topsecond);
                for (int i = 0; i < HttpUtil.Contains.defaultRecordCount - topsecond.Count; i++)
                {
                    _topSecondList.Add("");
                }
            }
            else
            {
                _topSecondList.AddRange(topsecond);
            }
            _topSecondList.Sort(comparison);

            var topThird = _topThird.Split(',').ToList();
            if (topThird.Count < HttpUtil.Contains.defaultRecordCount)
            {
                _topThirdList.AddRange(topThird);
                for (int i = 0; i < HttpUtil.Contains.defaultRecordCount - topThird.Count; i++)
                {
                    _topThirdList.Add("");
                }
            }
            else
            {
                _topThirdList.AddRange(topThird);
            }
            _topThirdList.Sort(comparison);


            var bottomFirst = _bottomFirst.Split(',').ToList();
            if (bottomFirst.Count < HttpUtil.Contains.defaultRecordCount)
            {
                _bottomFirstList.AddRange(bottomFirst);
                for (int i = 0; i < HttpUtil.Contains.defaultRecordCount - bottomFirst.Count; i++)
                {
                    _bottomFirstList.Add("");
                }
            }
            else
            {
                _bottomFirstList.AddRange(bottomFirst);
            }
            _bottomFirstList.Sort(comparison);

            var bottomSecond = _bottomSecond.Split(',').ToList();
            if (bottomSecond.Count < HttpUtil.Contains.defaultRecordCount)
            {
                _bottomSecondList.AddRange(bottomSecond);
                for (int i = 0; i < HttpUtil.Contains.defaultRecordCount - bottomSecond.Count; i++)
                {
                    _bottomSecondList.Add("");
                }
            }
            else
            {
                _bottomSecondList.AddRange(bottomSecond);
            }
            _bottomSecondList.Sort(comparison);

            var bottomThird = _bottomThird.Split(',').ToList();
            if (bottomThird.Count < HttpUtil.Contains.defaultRecordCount)
            {
                _bottomThirdList.AddRange(bottomThird);
                for (int i = 0; i < HttpUtil.Contains.defaultRecordCount - bottomThird.Count; i++)
                {
                    _bottomThirdList.Add("");
                }
            }
            else
            {
                _bottomThirdList.AddRange(bottomThird);
            }
            _bottomThirdList.Sort(comparison);
        }

        /// <summary>
        /// Returns the price at index on the line one step lower than posi, or an empty string when
        /// there is no lower line. Example: TOP with v 2 reads _topThirdList[index], and TOP with v
        /// 4 becomes NONE and returns "". A vType other than RIGHT, TOP or LEFT passes through
        /// unchanged, and GetRecordPrice then matches no list and also returns "".
        /// </summary>
        public string GetLowerRecordPrice(DataType.Posi posi, int index)
        {
            var price = "";
            var tmpPosi = GetLowerPosi(posi);
            if (tmpPosi.vType == Layout.NONE)
            {
                return price;
            }
            price = GetRecordPrice(tmpPosi, index);
            return price;
        }

        /// <summary>
        /// Builds a new Posi from posi's fields, then moves one line lower by adding one to v. For
        /// RIGHT, TOP and LEFT, a v of 4 has no lower line and comes back with vType NONE; any
        /// other vType is returned as an unchanged copy. Only v from 1 to 3 maps to a list, so a
        /// result of 4, reached from 3, makes the list lookups return an empty list or an empty
        /// string.
        /// </summary>
        public DataType.Posi GetLowerPosi(DataType.Posi posi)
        {
            DataType.Posi tmpPosi = new DataType.Posi();
            tmpPosi.vType = posi.vType;
            tmpPosi.v = posi.v;
            switch (posi.vType)
            {
                //bottom 往下线价格最大到4线
                case Layout.RIGHT:
                    if (posi.v == 4)
                    {
                        tmpPosi.vType = Layout.NONE;
                        return tmpPosi;
                    }
                    break;
                case Layout.TOP:
                case Layout.LEFT:
                    if (posi.v == 4)
                    {
                        tmpPosi.vType = Layout.NONE;
                        return tmpPosi;
                    }
                    break;
                default:
                    return tmpPosi;
            }
            // Reached only for RIGHT, TOP and LEFT with v not equal to 4; every other case has
            // already returned.
            tmpPosi.v++;
            return tmpPosi;
        }

        /// <summary>
        /// Returns the extent of the next lower line's record. When there is no lower line, it
        /// returns a newly constructed AdjustRecordExtent with that type's default values.
        /// </summary>
        public AdjustRecordExtent GetLowerRecordExtent(DataType.Posi posi)
        {
            AdjustRecordExtent adjustRecordExtent = new AdjustRecordExtent();
            DataType.Posi tmpPosi = new DataType.Posi();
            tmpPosi = GetLowerPosi(posi);
            if (tmpPosi.vType == Layout.NONE)
            {
                return adjustRecordExtent;
            }
            adjustRecordExtent = GetRecordExtent(tmpPosi);
            return adjustRecordExtent;
        }

        /// <summary>
        /// Mirror of GetLowerPosi that subtracts one from v. For RIGHT, TOP and LEFT, a v of 1 has
        /// no higher line and yields vType NONE. Example: RIGHT with v 3 becomes RIGHT with v 2,
        /// and RIGHT with v 1 becomes NONE. A v below 1 is not caught and is decremented further.
        /// </summary>
        public DataType.Posi GetHigherPosi(DataType.Posi posi)
        {
            DataType.Posi tmpPosi = new DataType.Posi();
            tmpPosi.vType = posi.vType;
            tmpPosi.v = posi.v;
            switch (posi.vType)
            {
                case Layout.RIGHT:
                    if (posi.v == 1)
                    {
                        tmpPosi.vType = Layout.NONE;
                        return tmpPosi;
                    }
                    break;
                case Layout.TOP:
                case Layout.LEFT:
                    if (posi.v == 1)
                    {
                        tmpPosi.vType = Layout.NONE;
                        return tmpPosi;
                    }
                    break;
                default:
                    return tmpPosi;
            }
            tmpPosi.v--;
            return tmpPosi;
        }

        /// <summary>
        /// Same as GetLowerRecordExtent, but for the line above posi.
        /// </summary>
        public AdjustRecordExtent GetHigherRecordExtent(DataType.Posi posi)
        {
            AdjustRecordExtent adjustRecordExtent = new AdjustRecordExtent();
            DataType.Posi tmpPosi = new DataType.Posi();
            tmpPosi = GetHigherPosi(posi);
            if (tmpPosi.vType == Layout.NONE)
            {
                return adjustRecordExtent;
            }
            adjustRecordExtent = GetRecordExtent(tmpPosi);
            return adjustRecordExtent;
        }

        /// <summary>
        /// Reads Max from the last entry of the selected list and Min from the first entry that is
        /// not empty, so the result follows the order in which InitRecordList or UpdateRecordPrice
        /// sorted the list. An empty list, which an unmatched posi produces, leaves both values as
        /// constructed. A list of only empty entries parses Max from an empty string and leaves Min
        /// as constructed.
        /// </summary>
        public AdjustRecordExtent GetRecordExtent(DataType.Posi posi)
        {
            AdjustRecordExtent adjustRecordExtent = new AdjustRecordExtent();
            List<string> recordList = GetRecordPriceList(posi);
            if (recordList.Count > 0)
            {
                adjustRecordExtent.Max = CommMethod.StringToFloat(recordList[recordList.Count - 1]);
                for (int i = 0; i < recordList.Count; i++)
                {
                    // Skipping empty entries keeps the padding from being read as the minimum.
                    if (!string.IsNullOrEmpty(recordList[i]))
                    {
                        adjustRecordExtent.Min = CommMethod.StringToFloat(recordList[i]);
                        break;
                    }
                }
            }
            return adjustRecordExtent;
        }

        /// <summary>
        /// Returns a new list holding the selected record's entries, so adding or removing items in
        /// it does not change the stored lists. A vType other than RIGHT, TOP or LEFT, or a v
        /// outside 1 to 3, gives an empty list.
        /// </summary>
        public List<string> GetRecordPriceList(DataType.Posi posi)
        {
            List<string> price = new List<string>();
            switch (posi.vType)
            {
                case Layout.RIGHT:
                    switch (posi.v)
                    {
                        case 1:
                            price.AddRange(_bottomFirstList);
                            break;
                        case 2:
                            price.AddRange(_bottomSecondList);
                            break;
                        case 3:
                            price.AddRange(_bottomThirdList);
                            break;
                    }
                    break;
                case Layout.TOP:
                case Layout.LEFT:
                    switch (posi.v)
                    {
                        case 1:
                            price.AddRange(_topFirstList);
                            break;
                        case 2:
                            price.AddRange(_topSecondList);
                            break;
                        case 3:
                            price.AddRange(_topThirdList);
                            break;
                    }
                    break;
            }
            return price;
        }

        /// <summary>
        /// Returns one entry of the selected list, or an empty string when posi matches no list.
        /// The range check uses defaultRecordCount, not the list's own length: with a count of 5,
        /// indexes 0 to 4 pass, while 5 or -1 return "". Because the list is sorted, an index is a
        /// position in sort order, not the entry's position in the original string.
        /// </summary>
        public string GetRecordPrice(DataType.Posi posi, int index)
        {
            string price = "";
            if (index > HttpUtil.Contains.defaultRecordCount - 1 || index < 0)
            {
                return price;
            }
            switch (posi.vType)
            {
                case Layout.RIGHT:
                    switch (posi.v)
                    {
                        case 1:
                            price = _bottomFirstList[index];
                            break;
                        case 2:
                            price = _bottomSecondList[index];
                            break;
                        case 3:
                            price = _bottomThirdList[index];
                            break;
                    }
                    break;
                case Layout.TOP:
                case Layout.LEFT:
                    switch (posi.v)
                    {
                        case 1:
                            price = _topFirstList[index];
                            break;
                        case 2:
                            price = _topSecondList[index];
                            break;
                        case 3:
                            price = _topThirdList[index];
                            break;
                    }
                    break;
            }
            return price;
        }

        /// <summary>
        /// Scans the selected list from the start and returns the first index whose entry
        /// CommMethod.IsPermitDeviation accepts against price. It returns -1 when no entry matches
        /// or posi matches no list. Unlike GetRecordPrice, it walks the whole list, including any
        /// entries beyond defaultRecordCount.
        /// </summary>
        public int GetRecordIndex(DataType.Posi posi, string price)
        {
            int index = -1;
            switch (posi.vType)
            {
                case Layout.RIGHT:
                    switch (posi.v)
                    {
                        case 1:
                            for (int i = 0; i < _bottomFirstList.Count; i++)
                            {
                                if (CommMethod.IsPermitDeviation(price, _bottomFirstList[i]))
                                {
                                    index = i;
                                    break;
                                }
                            }
                            break;
                        case 2:
                            for (int i = 0; i < _bottomSecondList.Count; i++)
                            {
                                if (CommMethod.IsPermitDeviation(price, _bottomSecondList[i]))
                                {
                                    index = i;
                                    break;
                                }
                            }
                            break;
                        case 3:
                            for (int i = 0; i < _bottomThirdList.Count; i++)
                            {
                                if (CommMethod.IsPermitDeviation(price, _bottomThirdList[i]))
                                {
                                    index = i;
                                    break;
                                }
                            }
                            break;
                    }
                    break;
                case Layout.TOP:
                case Layout.LEFT:
                    switch (posi.v)
                    {
                        case 1:
                            for (int i = 0; i < _topFirstList.Count; i++)
                            {
                                if (CommMethod.IsPermitDeviation(price, _topFirstList[i]))
                                {
                                    index = i;
                                    break;
                                }
                            }
                            break;
                        case 2:
                            for (int i = 0; i < _topSecondList.Count; i++)
                            {
                                if (CommMethod.IsPermitDeviation(price, _topSecondList[i]))
                                {
                                    index = i;
                                    break;
                                }
                            }
                            break;
                        case 3:
                            for (int i = 0; i < _topThirdList.Count; i++)
                            {
                                if (CommMethod.IsPermitDeviation(price, _topThirdList[i]))
                                {
                                    index = i;
                                    break;
                                }
                            }
                            break;
                    }
                    break;
            }
            return index;
        }

        /// <summary>
        /// Overwrites one slot of the selected list, re-sorts the list and writes it back to its
        /// string joined with commas, so the string and the list stay in step. Padding entries are
        /// passed to ArrayToStringSplit as well. After the re-sort the new price may sit at a
        /// different index than the one written, so GetRecordIndex is the way to find it again. An
        /// index outside 0 to defaultRecordCount minus 1 makes the call do nothing.
        /// </summary>
        public void UpdateRecordPrice(DataType.Posi posi, int index, string price)
        {
            if (index > HttpUtil.Contains.defaultRecordCount - 1 || index < 0)
            {
                return;
            }
            Comparison<string> comparison = new Comparison<string>(CommMethod.Compare);
            switch (posi.vType)
            {
                case Layout.RIGHT:
                    switch (posi.v)
                    {
                        case 1:
                            _bottomFirstList[index] = price;
                            // Sorting before the string is rebuilt means the stored string is also
                            // in sort order.
                            _bottomFirstList.Sort(comparison);
                            _bottomFirst = CommMethod.ArrayToStringSplit(",", _bottomFirstList);
                            break;
                        case 2:
                            _bottomSecondList[index] = price;
                            _bottomSecondList.Sort(comparison);
                            _bottomSecond = CommMethod.ArrayToStringSplit(",", _bottomSecondList);
                            break;
                        case 3:
                            _bottomThirdList[index] = price;
                            _bottomThirdList.Sort(comparison);
                            _bottomThird = CommMethod.ArrayToStringSplit(",", _bottomThirdList);
                            break;
                    }
                    break;
                case Layout.TOP:
                case Layout.LEFT:
                    switch (posi.v)
                    {
                        case 1:
                            _topFirstList[index] = price;
                            _topFirstList.Sort(comparison);
                            _topFirst = CommMethod.ArrayToStringSplit(",", _topFirstList);
                            break;
                        case 2:
                            _topSecondList[index] = price;
                            _topSecondList.Sort(comparison);
                            _topSecond = CommMethod.ArrayToStringSplit(",", _topSecondList);
                            break;
                        case 3:
                            _topThirdList[index] = price;
                            _topThirdList.Sort(comparison);
                            _topThird = CommMethod.ArrayToStringSplit(",", _topThirdList);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Resets only the selected string to HttpUtil.Contains.DefaultRecord. The matching list
        /// keeps its old entries, so lookups still return them until InitRecordList runs again. A
        /// posi that matches no record changes nothing.
        /// </summary>
        public void ClearRecordPrice(DataType.Posi posi)
        {
            switch (posi.vType)
            {
                case Layout.RIGHT:
                    switch (posi.v)
                    {
                        case 1:
                            _bottomFirst = HttpUtil.Contains.DefaultRecord;
                            break;
                        case 2:
                            _bottomSecond = HttpUtil.Contains.DefaultRecord;
                            break;
                        case 3:
                            _bottomThird = HttpUtil.Contains.DefaultRecord;
                            break;
                    }
                    break;
                case Layout.TOP:
                case Layout.LEFT:
                    switch (posi.v)
                    {
                        case 1:
                            _topFirst = HttpUtil.Contains.DefaultRecord;
                            break;
                        case 2:
                            _topSecond = HttpUtil.Contains.DefaultRecord;
                            break;
                        case 3:
                            _topThird = HttpUtil.Contains.DefaultRecord;
                            break;
                    }
                    break;
            }
        }
    }
}
