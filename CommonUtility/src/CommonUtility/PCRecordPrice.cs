/*
 * Keeps nine comma-separated price records, one for the right side and eight for numbered left
 * positions, and turns each into a padded, sorted list of strings for lookup by position and slot
 * index. InitRecordList must run after the record strings are set and before any read, because the
 * readers index into the lists it builds, and until then those lists are empty. Position helpers
 * step a Posi up or down the left and right sequences, and the extent and price getters use them
 * to read neighbouring records. UpdateRecordPrice edits a list and writes it back into its string,
 * while ClearRecordPrice resets only the string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;

using HttpUtil;
using DataLib;
using DataType;

namespace CommonUtility
{
    /// <summary>
    /// Each instance holds the records for one word id; the string fields are the stored form and
    /// the list fields are working copies rebuilt from them.
    /// </summary>
    public class PCRecordPrice
    {
        private string _wordId = "";
        /// <summary>
        /// Every record string starts as Contains.DefaultRecord until a setter or ClearRecordPrice
        /// replaces it.
        /// </summary>
        private string _rightFirst = Contains.DefaultRecord;
        private string _leftFirst = Contains.DefaultRecord;
        private string _leftSecond = Contains.DefaultRecord;
        private string _leftThird = Contains.DefaultRecord;
        private string _leftFourth = Contains.DefaultRecord;
        private string _leftFifth = Contains.DefaultRecord;
        private string _leftSixth = Contains.DefaultRecord;
        private string _leftSeventh = Contains.DefaultRecord;
        private string _leftEighth = Contains.DefaultRecord;

        /// <summary>
        /// These lists are empty until InitRecordList fills them, and they pair one to one with the
        /// nine strings above.
        /// </summary>
        private List<string> _rightFirstList = new List<string>();
        private List<string> _leftFirstList = new List<string>();
        private List<string> _leftSecondList = new List<string>();
        private List<string> _leftThirdList = new List<string>();
        private List<string> _leftFourthList = new List<string>();
        private List<string> _leftFifthList = new List<string>();
        private List<string> _leftSixthList = new List<string>();
        private List<string> _leftSeventhList = new List<string>();
        private List<string> _leftEighthList = new List<string>();


        /// <summary>
        /// Setting any of these strings leaves its list untouched, so reads keep returning the old
        /// entries until InitRecordList runs again.
        /// </summary>
        public string _WordId { get { return _wordId; } set { _wordId = value; } }
        public string _RightFirst { get { return _rightFirst; } set { _rightFirst = value; } }
        public string _LeftFirst { get { return _leftFirst; } set { _leftFirst = value; } }
        public string _LeftSecond { get { return _leftSecond; } set { _leftSecond = value; } }
        public string _LeftThird { get { return _leftThird; } set { _leftThird = value; } }
        public string _LeftFourth { get { return _leftFourth; } set { _leftFourth = value; } }
        public string _LeftFifth { get { return _leftFifth; } set { _leftFifth = value; } }
        public string _LeftSixth { get { return _leftSixth; } set { _leftSixth = value; } }
        public string _LeftSeventh { get { return _leftSeventh; } set { _leftSeventh = value; } }
        public string _LeftEighth { get { return _leftEighth; } set { _leftEighth = value; } }

        /// <summary>
        /// Rebuilds all nine lists from the current strings and can be called repeatedly because
        /// each list is cleared first; without the clears a second call would append a second copy
        /// of every entry.
        /// </summary>
        public void InitRecordList(string wordId)
        {
            // The same comparison is used for every sort here and in UpdateRecordPrice, so the
            // order after loading matches the order after later edits.
            Comparison<string> CompareDel = CommMethod.Compare;

            _rightFirstList.Clear();
            _leftFirstList.Clear();
            _leftSecondList.Clear();
            _leftThirdList.Clear();
            _leftFourthList.Clear();
            _leftFifthList.Clear();
            _leftSixthList.Clear();
            _leftSeventhList.Clear();
            _leftEighthList.Clear();

            // The word id is taken from the argument only when none is set yet, so a later call
            // with a different id keeps the existing one.
            if (String.IsNullOrEmpty(_wordId))
            {
                _wordId = wordId;
            }

            List<string> tmpList = null;
            // Splitting never yields an empty list: an empty string gives a single "" entry, and
            // "12,15" gives two entries.
            tmpList = _rightFirst.Split(',').ToList();
            // Short records are padded with "" to defaultRecordCount entries so GetRecordPrice and
            // UpdateRecordPrice can index any slot from 0 to defaultRecordCount - 1; for example,
            // if defaultRecordCount is 5, "12,15" becomes 12, 15 and three empty strings before
            // sorting.
            if (tmpList.Count < Contains.defaultRecordCount)
            {
                _rightFirstList.AddRange(tmpList);
                for (int i = 0; i < Contains.defaultRecordCount - tmpList.Count; ++i)
                    _rightFirstList.Add("");
            }
            else
            {
                // Records with more entries than defaultRecordCount are kept whole, but the
                // index-based getter and setter reach only the first defaultRecordCount slots.
                _rightFirstList.AddRange(tmpList);
            }
            // Sorting after padding places the empty slots wherever CommMethod.Compare orders ""
            // against prices, and GetRecordExtent depends on that order.
            _rightFirstList.Sort(CompareDel);

            // Each of the eight left records goes through the same split, pad and sort steps as
            // the right record.
            tmpList = _leftFirst.Split(',').ToList();
            if (tmpList.Count < Contains.defaultRecordCount)
            {
                _leftFirstList.AddRange(tmpList); for (int i = 0; i < Contains.defaultRecordCount - tmpList.Count; ++i) _leftFirstList.Add("");
            }
            else _leftFirstList.AddRange(tmpList);
            _leftFirstList.Sort(CompareDel);

            tmpList = _leftSecond.Split(',').ToList();
            if (tmpList.Count < Contains.defaultRecordCount) { _leftSecondList.AddRange(tmpList); for (int i = 0; i < Contains.defaultRecordCount - tmpList.Count; ++i) _leftSecondList.Add(""); }
            else _leftSecondList.AddRange(tmpList);
            _leftSecondList.Sort(CompareDel);

            tmpList = _leftThird.Split(',').ToList();
            if (tmpList.Count < Contains.defaultRecordCount) { _leftThirdList.AddRange(tmpList); for (int i = 0; i < Contains.defaultRecordCount - tmpList.Count; ++i) _leftThirdList.Add(""); }
            else _leftThirdList.AddRange(tmpList);
            _leftThirdList.Sort(CompareDel);

            tmpList = _leftFourth.Split(',').ToList();
            if (tmpList.Count < Contains.defaultRecordCount) { _leftFourthList.AddRange(tmpList); for (int i = 0; i < Contains.defaultRecordCount - tmpList.Count; ++i) _leftFourthList.Add(""); }
            else _leftFourthList.AddRange(tmpList);
            _leftFourthList.Sort(CompareDel);

            tmpList = _leftFifth.Split(',').ToList();
            if (tmpList.Count < Contains.defaultRecordCount) { _leftFifthList.AddRange(tmpList); for (int i = 0; i < Contains.defaultRecordCount - tmpList.Count; ++i) _leftFifthList.Add(""); }
            else _leftFifthList.AddRange(tmpList);
            _leftFifthList.Sort(CompareDel);

            tmpList = _leftSixth.Split(',').ToList();
            if (tmpList.Count < Contains.defaultRecordCount) { _leftSixthList.AddRange(tmpList); for (int i = 0; i < Contains.defaultRecordCount - tmpList.Count; ++i) _leftSixthList.Add(""); }
            else _leftSixthList.AddRange(tmpList);
            _leftSixthList.Sort(CompareDel);

            tmpList = _leftSeventh.Split(',').ToList();
            if (tmpList.Count < Contains.defaultRecordCount) { _leftSeventhList.AddRange(tmpList); for (int i = 0; i < Contains.defaultRecordCount - tmpList.Count; ++i) _leftSeventhList.Add(""); }
            else _leftSeventhList.AddRange(tmpList);
            _leftSeventhList.Sort(CompareDel);

            tmpList = _leftEighth.Split(',').ToList();
            if (tmpList.Count < Contains.defaultRecordCount) { _leftEighthList.AddRange(tmpList); for (int i = 0; i < Contains.defaultRecordCount - tmpList.Count; ++i) _leftEighthList.Add(""); }
            else _leftEighthList.AddRange(tmpList);
            _leftEighthList.Sort(CompareDel);
        }

        /// <summary>
        /// Reads slot index of the record one position below posi, or returns "" when there is no
        /// lower position or the slot is out of range.
        /// </summary>
        public string GetLowerRecordPrice(int device, Posi posi, int index)
        {
            string recordPrice = "";

            // NONE means posi was already at the bottom of its sequence, so there is nothing to
            // read.
            Posi tmpPosi = GetLowerPosi(posi);
            if (tmpPosi.vType == Layout.NONE) return recordPrice;

            recordPrice = GetRecordPrice(tmpPosi, index);

            return recordPrice;
        }

        /// <summary>
        /// Returns a new Posi one step below the given one without changing the argument, with NONE
        /// marking the end of a sequence; for example, LEFT 3 gives LEFT 4, while LEFT 8 and RIGHT
        /// 6 give NONE.
        /// </summary>
        public Posi GetLowerPosi(Posi posi)
        {
            // Copying first keeps the caller's Posi unchanged even when only vType is altered
            // below.
            Posi tmpPosi = new Posi {vType = posi.vType, v = posi.v};

            switch (posi.vType)
            {
                case Layout.RIGHT:
                    if (posi.v == 6)
                    {
                        tmpPosi.vType = Layout.NONE;
                        return tmpPosi;
                    }
                    break;
                // TOP 4 turns into LEFT 4 and returns before the increment, so the step down from
                // the top row lands on the left position with the same number rather than the next
                // one.
                case Layout.TOP:
                    if (posi.v == 4)
                    {
                        tmpPosi.vType = Layout.LEFT;
                        return tmpPosi;
                    }
                    break;
                case Layout.LEFT:
                    if (posi.v == 8)
                    {
                        tmpPosi.vType = Layout.NONE;
                        return tmpPosi;
                    }
                    break;
                // Any other layout, NONE included, comes back unchanged, so a caller testing for
                // NONE sees it again.
                default:
                    return tmpPosi;
            }
            // Only RIGHT, TOP and LEFT positions below their limit reach here; for example, TOP 2
            // becomes TOP 3.
            ++tmpPosi.v;

            return tmpPosi;
        }

        /// <summary>
        /// Returns the value range of the next lower record, or a fresh AdjustRecordExtent when
        /// there is none.
        /// </summary>
        public AdjustRecordExtent GetLowerRecordExtent(Posi posi)
        {
            AdjustRecordExtent recordExtent = new AdjustRecordExtent();
            Posi tmpPosi = new Posi();

            tmpPosi = GetLowerPosi(posi);
            if (tmpPosi.vType == Layout.NONE) return recordExtent;

            recordExtent = GetRecordExtent(tmpPosi);

            return recordExtent;
        }

        /// <summary>
        /// Mirrors GetLowerPosi in the other direction: v 1 is the top for RIGHT, TOP and LEFT
        /// alike and yields NONE, and any other v drops by one, so LEFT 5 gives LEFT 4.
        /// </summary>
        public Posi GetHigherPosi(Posi posi)
        {
            Posi tmpPosi = new Posi { vType = posi.vType, v = posi.v };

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
                // Unknown layouts and NONE pass through with their v untouched.
                default:
                    return tmpPosi;
            }
            --tmpPosi.v;

            return tmpPosi;
        }

        /// <summary>
        /// Works like GetLowerRecordExtent for the position above; a NONE result leaves the default
        /// extent.
        /// </summary>
        public AdjustRecordExtent GetHigherRecordExtent(Posi posi)
        {
            AdjustRecordExtent recordExtent = new AdjustRecordExtent();
            Posi tmpPosi = new Posi();

            tmpPosi = GetHigherPosi(posi);
            if (tmpPosi.vType == Layout.NONE) return recordExtent;

            recordExtent = GetRecordExtent(tmpPosi);

            return recordExtent;
        }

        /// <summary>
        /// Derives a min and max for one record from its sorted list; a position that matches no
        /// list yields an empty list and leaves the default extent.
        /// </summary>
        public AdjustRecordExtent GetRecordExtent(Posi posi)
        {
            AdjustRecordExtent recordExtent = new AdjustRecordExtent();

            List<string> recordList = GetRecordPriceList(posi);

            if (recordList.Count > 0)
            {
                // The last sorted entry is taken as Max even when it is "", so the result depends
                // on where CommMethod.Compare places empty slots.
                recordExtent.Max = CommMethod.StringToFloat(recordList[recordList.Count - 1]);
                for (int i = 0; i < recordList.Count; ++i)
                {
                    // Empty slots are skipped so that Min comes from the first real price; if
                    // every slot is empty, Min keeps its default.
                    if (String.IsNullOrEmpty(recordList[i])) continue;
                    recordExtent.Min = CommMethod.StringToFloat(recordList[i]);
                    break;
                }
            }

            return recordExtent;
        }

        /// <summary>
        /// Returns a new list holding the record's entries, so callers can change it without
        /// altering the stored list.
        /// </summary>
        public List<string> GetRecordPriceList(Posi posi)
        {
            List<string> recordList = new List<string>();

            switch (posi.vType)
            {
                // Every RIGHT position maps to the one right list whatever its v, unlike LEFT and
                // TOP.
                case Layout.RIGHT:
                    recordList.AddRange(_rightFirstList);
                    break;
                // TOP and LEFT with the same v share one list, so after GetLowerPosi turns TOP 4
                // into LEFT 4 a read still lands on the same record.
                case Layout.TOP:
                case Layout.LEFT:
                    // A v outside 1 to 8 matches no case, which leaves the result empty.
                    switch (posi.v)
                    {
                        case 1:
                            recordList.AddRange(_leftFirstList);
                            break;
                        case 2:
                            recordList.AddRange(_leftSecondList);
                            break;
                        case 3:
                            recordList.AddRange(_leftThirdList);
                            break;
                        case 4:
                            recordList.AddRange(_leftFourthList);
                            break;
                        case 5:
                            recordList.AddRange(_leftFifthList);
                            break;
                        case 6:
                            recordList.AddRange(_leftSixthList);
                            break;
                        case 7:
                            recordList.AddRange(_leftSeventhList);
                            break;
                        case 8:
                            recordList.AddRange(_leftEighthList);
                            break;
                    }
                    break;
                default:
                    break;
            }

            return recordList;
        }

        /// <summary>
        /// Returns one slot of a record, or "" for an out-of-range index or a position that matches
        /// no list.
        /// </summary>
        public string GetRecordPrice(Posi posi, int index)
        {
            string recordPrice = "";

            // The bound comes from defaultRecordCount rather than the list's size, so lists must
            // be filled by InitRecordList first or the indexer throws on an empty list.
            if (index > (Contains.defaultRecordCount - 1) || index < 0) return recordPrice;

            switch (posi.vType)
            {
                case Layout.RIGHT:
                    recordPrice = _rightFirstList[index];
                    break;
                case Layout.TOP:
                case Layout.LEFT:
                    switch (posi.v)
                    {
                        case 1:
                            recordPrice = _leftFirstList[index];
                            break;
                        case 2:
                            recordPrice = _leftSecondList[index];
                            break;
                        case 3:
                            recordPrice = _leftThirdList[index];
                            break;
                        case 4:
                            recordPrice = _leftFourthList[index];
                            break;
                        case 5:
                            recordPrice = _leftFifthList[index];
                            break;
                        case 6:
                            recordPrice = _leftSixthList[index];
                            break;
                        case 7:
                            recordPrice = _leftSeventhList[index];
                            break;
                        case 8:
                            recordPrice = _leftEighthList[index];
                            break;
                    }
                    break;
            }

            return recordPrice;
        }

        /// <summary>
        /// Writes a price into one slot, re-sorts that list and rebuilds its string so list and
        /// string agree; a position that matches no list, or an out-of-range index, changes
        /// nothing.
        /// </summary>
        public void UpdateRecordPrice(Posi posi, int index, string price)
        {
            if (index > (Contains.defaultRecordCount - 1) || index < 0) return;

            Comparison<string> CompareDel = CommMethod.Compare;

            switch (posi.vType)
            {
                case Layout.RIGHT:
                    _rightFirstList[index] = price;
                    // Re-sorting can move the new price to another slot, so the same index may
                    // afterwards hold a different value and callers should not expect a price to
                    // stay where they wrote it.
                    _rightFirstList.Sort(CompareDel);
                    // The string read through the property is rebuilt here from the edited list.
                    _rightFirst = CommMethod.ArrayToStringSplit(",", _rightFirstList);
                    break;
                case Layout.TOP:
                case Layout.LEFT:
                    switch (posi.v)
                    {
                        case 1:
                            _leftFirstList[index] = price;
                            _leftFirstList.Sort(CompareDel);
                            _leftFirst = CommMethod.ArrayToStringSplit(",", _leftFirstList);
                            break;
                        case 2:
                            _leftSecondList[index] = price;
                            _leftSecondList.Sort(CompareDel);
                            _leftSecond = CommMethod.ArrayToStringSplit(",", _leftSecondList);
                            break;
                        case 3:
                            _leftThirdList[index] = price;
                            _leftThirdList.Sort(CompareDel);
                            _leftThird = CommMethod.ArrayToStringSplit(",", _leftThirdList);
                            break;
                        case 4:
                            _leftFourthList[index] = price;
                            _leftFourthList.Sort(CompareDel);
                            _leftFourth = CommMethod.ArrayToStringSplit(",", _leftFourthList);
                            break;
                        case 5:
                            _leftFifthList[index] = price;
                            _leftFifthList.Sort(CompareDel);
                            _leftFifth = CommMethod.ArrayToStringSplit(",", _leftFifthList);
                            break;
                        case 6:
                            _leftSixthList[index] = price;
                            _leftSixthList.Sort(CompareDel);
                            _leftSixth = CommMethod.ArrayToStringSplit(",", _leftSixthList);
                            break;
                        case 7:
                            _leftSeventhList[index] = price;
                            _leftSeventhList.Sort(CompareDel);
                            _leftSeventh = CommMethod.ArrayToStringSplit(",", _leftSeventhList);
                            break;
                        case 8:
                            _leftEighthList[index] = price;
                            _leftEighthList.Sort(CompareDel);
                            _leftEighth = CommMethod.ArrayToStringSplit(",", _leftEighthList);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Resets only the stored string to Contains.DefaultRecord; the matching list keeps its old
        /// entries, so GetRecordPrice and GetRecordExtent still return them until InitRecordList
        /// runs again.
        /// </summary>
        public void ClearRecordPrice(Posi posi)
        {
            switch (posi.vType)
            {
                case Layout.RIGHT:
                    _rightFirst = Contains.DefaultRecord;
                    break;
                case Layout.TOP:
                case Layout.LEFT:
                    switch (posi.v)
                    {
                        case 1:
                            _leftFirst = Contains.DefaultRecord;
                            break;
                        case 2:
                            _leftSecond = Contains.DefaultRecord;
                            break;
                        case 3:
                            _leftThird = Contains.DefaultRecord;
                            break;
                        case 4:
                            _leftFourth = Contains.DefaultRecord;
                            break;
                        case 5:
                            _leftFifth = Contains.DefaultRecord;
                            break;
                        case 6:
                            _leftSixth = Contains.DefaultRecord;
                            break;
                        case 7:
                            _leftSeventh = Contains.DefaultRecord;
                            break;
                        case 8:
                            _leftEighth = Contains.DefaultRecord;
                            break;
                    }
                    break;
            }

        }
    }
}
