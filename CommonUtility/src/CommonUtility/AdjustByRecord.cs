/*
 * Picks a bid for one keyword from the history of earlier bids and the ranks they reached, and
 * keeps that history per device in a PC or mobile record holder. A caller sets the config and the
 * original price, loads the holder with GetTaskRecordPrice, and passes each new rank with
 * CommitRankInfo before calling GetRecordPrice. GetRecordPrice loops GetTargetPosi and
 * JudgeAdjustByRecord until a result other than CONTINUE comes back. It hands out _recordPrice,
 * which CommitPrice moves toward a computed target by at most one price step per call.
 * FinishRecordAdjust then writes the reached price into the holder, saves it to the database and
 * drops both holders, so a reload is needed before further use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using HttpUtil;
using AdjustPriceRecordNS;
using RankInfoNS;
using DbMgr;


namespace CommonUtility
{
    /// <summary>
    /// 历史调价记录
    /// </summary>
    public class AdjustByRecord
    {
        #region _RecordAdjustFinished
        /// <summary>
        /// Latched to true by GetRecordPrice when a pass returns FINISHAFTERADJUST. After that,
        /// GetRecordPrice returns 0 at once and leaves the caller's bid untouched. Nothing in this
        /// class sets it back to false.
        /// </summary>
        private bool _recordAdjustFinished = false;
        public bool _RecordAdjustFinished
        {
            get { return _recordAdjustFinished; }
            set { _recordAdjustFinished = value; }
        }
        #endregion

        #region 原价、记录价、落位记录
        /// <summary>
        /// The price the run started from, set only by SetOriginalPrice. Every fallback path copies
        /// it back into _recordPrice, and IsCurrPriceException divides it by the current price.
        /// </summary>
        private float _originalPrice;
        /// <summary>
        /// The running bid that GetRecordPrice hands out. It starts equal to _originalPrice and is
        /// changed by CommitPrice, by the direct assignments in JudgeAdjustByRecord, and by the
        /// resets to the original price.
        /// </summary>
        private float _recordPrice;
        public AdjustPriceRecord _AdjustPriceRecord
        {
            get { return _adjustPriceRecord; }
            set { _adjustPriceRecord = value; }
        }
        /// <summary>
        /// Past rank results for this keyword. JudgeAdjustByRecord reads the match, over and under
        /// prices for a target position from it, and adds the current rank to it through AddRecord.
        /// </summary>
        private AdjustPriceRecord _adjustPriceRecord = new AdjustPriceRecord();
        #endregion

        #region 调价配置、排名信息
        public AdjustConfig _AdjustConfig
        {
            get { return _adjustConfig; }
            set { _adjustConfig = value; }
        }
        /// <summary>
        /// Replaced as a whole by SetConfig. It supplies the device, account, word id, price
        /// limits, price step and configured target positions that every other method reads.
        /// </summary>
        private AdjustConfig _adjustConfig = new AdjustConfig();
        public RankInfo _RankInfo
        {
            get { return _rankInfo; }
            set { _rankInfo = value; }
        }
        /// <summary>
        /// The latest rank reading, replaced by CommitRankInfo. JudgeAdjustByRecord writes
        /// _TargetPosi, _MatchTargetPosiType and _IsException into the object stored here.
        /// </summary>
        private RankInfo _rankInfo = new RankInfo();
        #endregion

        #region 调价记录
        /// <summary>
        /// Slot table for the PC device. GetTaskRecordPrice creates and fills it, and it is set to
        /// null when the mobile holder is created or when DisposeTaskRecord runs.
        /// </summary>
        private PCRecordPrice _recordPricePC;
        public PCRecordPrice _RecordPricePC
        {
            get { return _recordPricePC; }
            set { _recordPricePC = value; }
        }
        /// <summary>
        /// Slot table for device 2 (mobile). At most one of the two holders is created by
        /// GetTaskRecordPrice at a time, and the other one is nulled.
        /// </summary>
        private MobileRecordPrice _recordPriceMobile;
        public MobileRecordPrice _RecordPriceMobile
        {
            get { return _recordPriceMobile; }
            set { _recordPriceMobile = value; }
        }
        #endregion

        /// <summary>
        /// 判断当前传入的价格是否合理
        /// </summary>
        /// <returns></returns>
        private bool IsCurrPriceException()
        {
            bool isException = false;
            // True when the original price is at least twice the current price. For example, 3.00
            // / 1.40 is about 2.14, so the result is true and FinishRecordAdjust skips writing and
            // saving. Float division by a zero current price gives infinity, which counts as true
            // for a positive original price; if both prices are 0 the result is NaN, which counts
            // as false.
            isException = (_originalPrice / _rankInfo._CurrPrice >= 2) ? true : false;

            return isException;
        }
        /// <summary>
        /// 替换记录
        /// </summary>
        /// <param name="fPrice"></param>
        /// <param name="fPricePrecision"></param>
        /// <returns>true:需要替换记录的值；false:需要替换回原价</returns>
        private bool CommitPrice(float fPrice,float fPricePrecision)
        {
            // Moves _recordPrice toward fPrice by at most one step. With a record price of 1.00, a
            // target of 1.20 and a step of 0.05, the gap of 0.20 exceeds the step, so the record
            // price becomes 1.05 and the method returns true. With a target of 1.03 the gap is
            // 0.03, so the record price lands exactly on 1.03.
            float d_Abs = Math.Abs(_recordPrice - fPrice);
            if (CommMethod.CompareValue(_recordPrice,fPrice) == -1)
            {
                if (CommMethod.CompareValue(d_Abs, fPricePrecision) == 1)
                {
                    _recordPrice += fPricePrecision;
                }
                else
                {
                    _recordPrice = fPrice;
                }
            }
            else if (CommMethod.CompareValue(_recordPrice,fPrice) == 1)
            {
                if (CommMethod.CompareValue(d_Abs, fPricePrecision) == 1)
                {
                    _recordPrice -= fPricePrecision;
                }
                else
                {
                    _recordPrice = fPrice;
                }
            }
            else
            {
                // When CompareValue finds the record price already equal to the target, the bid
                // falls back to the original price and false is returned. Callers turn that false
                // into FINISHED.
                _recordPrice = _originalPrice;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 只记录调价记录
        /// </summary>
        /// <param name="iDevice"></param>
        /// <param name="pPosi"></param>
        private void UpdateRecordPrice(int iDevice, DataType.Posi pPosi)
        {
            // Stores the current price as text in one slot for the given position. The slot comes
            // from GetUpdateIndexByPosi, and device 2 picks the mobile holder while any other
            // value picks the PC holder. The chosen holder must be non-null at this point.
            int updateIndex = GetUpdateIndexByPosi(pPosi, _rankInfo._CurrPrice,iDevice);
            if (iDevice == 2)
            {
                _recordPriceMobile.UpdateRecordPrice(pPosi, updateIndex, _rankInfo._CurrPrice.ToString());
            }
            else
            {
                _recordPricePC.UpdateRecordPrice(pPosi, updateIndex, _rankInfo._CurrPrice.ToString());
            }
            
            
        }
        /// <summary>
        /// Chooses the slot that receives a new price. The first empty slot is returned at once; if
        /// no slot is empty, it returns the slot whose stored price is nearest the current price.
        /// Example: stored 1.20, 1.50 and 1.00 with a current price of 1.40 give distances of 0.20,
        /// 0.10 and 0.40, so slot 1 is chosen.
        /// </summary>
        private int GetUpdateIndexByPosi(DataType.Posi pPosi, float currPrice,int device)
        {
            int updateIndex = 0;
            List<AbsoluteInfo> lstAbs = new List<AbsoluteInfo>();
            Comparison<AbsoluteInfo> cpAbs = CompareAbs;

            string strPrice = "";
            float priceTemp = 0f;
            // The slot count per position is HttpUtil.Contains.defaultRecordCount. If it is zero
            // or less, the loop never runs, the list stays empty and slot 0 is returned.
            for (int i = 0; i < (int)HttpUtil.Contains.defaultRecordCount; i++)
            {
                strPrice = "";
                if (device == 2)
                {
                    strPrice = _recordPriceMobile.GetRecordPrice(pPosi, i);
                }
                else
                {
                    strPrice = _recordPricePC.GetRecordPrice(pPosi, i);
                }

                if (string.IsNullOrEmpty(strPrice))
                {
                    // An empty or null slot ends the search immediately, so filled slots after it
                    // are never compared.
                    return i;
                }

                priceTemp = Math.Abs(currPrice - CommMethod.StringToFloat(strPrice));
                AbsoluteInfo info = new AbsoluteInfo();
                info.nIndex = i;
                info.d_value = priceTemp;
                lstAbs.Add(info);
            }
            if (lstAbs != null && lstAbs.Count > 0)
            {
                // CompareAbs sorts the slots by ascending distance, so the first entry is the
                // nearest. List.Sort is not stable, so when two slots have the same distance,
                // which one wins is not fixed.
                lstAbs.Sort(cpAbs);
                updateIndex = lstAbs[0].nIndex;
            }

            return updateIndex;
        }
        /// <summary>
        /// Works the same way as GetUpdateIndexByPosi, except that empty slots are not skipped.
        /// Their text goes through CommMethod.StringToFloat like any other, and the resulting
        /// distance takes part in the sort.
        /// </summary>
        private int GetOptimalIndexByPosi(DataType.Posi pPosi, float currPrice, int device)
        {
            int optimalIndex = 0;
            List<AbsoluteInfo> lstAbs = new List<AbsoluteInfo>();
            Comparison<AbsoluteInfo> cpAbs = CompareAbs;

            string strPrice = "";
            float priceTemp = 0f;
            for (int i = 0; i < (int)HttpUtil.Contains.defaultRecordCount; i++)
            {
                strPrice = "";
                if (device == 2)
                {
                    strPrice = _recordPriceMobile.GetRecordPrice(pPosi, i);
                }
                else
                {
                    strPrice = _recordPricePC.GetRecordPrice(pPosi, i);
                }
                priceTemp = Math.Abs(currPrice - CommMethod.StringToFloat(strPrice));
                AbsoluteInfo info = new AbsoluteInfo();
                info.nIndex = i;
                info.d_value = priceTemp;
                lstAbs.Add(info);
            }
            if (lstAbs != null && lstAbs.Count > 0)
            {
                lstAbs.Sort(cpAbs);
                optimalIndex = lstAbs[0].nIndex;
            }
            return optimalIndex;
        }
        /// <summary>
        /// Reads the slot chosen by GetOptimalIndexByPosi a second time and converts that text to a
        /// float.
        /// </summary>
        private float GetOptimalValueByPosi(DataType.Posi pPosi,float currPrice, int device)
        {
            float optimalValue = 0f;
            string strPrice = "";
            int i = GetOptimalIndexByPosi(pPosi, currPrice, device);
            if (device == 2)
            {
                strPrice = _recordPriceMobile.GetRecordPrice(pPosi, i);
            }
            else
            {
                strPrice = _recordPricePC.GetRecordPrice(pPosi, i);
            }
            optimalValue = CommMethod.StringToFloat(strPrice);
            return optimalValue;
        }
 
        /// <summary>
        /// 三调 降到规定位置（如果没有规定位置，按原价）
        /// </summary>
        /// <returns>按原价结束：FINISHAFTERADJUST  继续：CONTINUE</returns>
        private JudgeRecordResult DepressToPosi()
        {
            
            // Asks the config whether the current rank position allows a move to the required
            // position. If not, the bid returns to the original price and the run is finished. If
            // so, CONTINUE makes GetRecordPrice run another full pass.
            if (!_adjustConfig.DepressToPosi(_rankInfo._Posi))
            {
                _recordPrice = _originalPrice;
                return JudgeRecordResult.FINISHAFTERADJUST;
            }
            else
            {
               
              
                return JudgeRecordResult.CONTINUE;
            
            
            }

            
            
            
        }
        /// <summary>
        /// 历史调价算法
        /// </summary>
        /// <param name="iDevice">设备类型 2：移动 其他：PC</param>
        /// <param name="pTargetPosi">目标落位</param>
        /// <param name="targetType">与目标落位的匹配类型，None时按原价</param>
        private JudgeRecordResult JudgeAdjustByRecord(int iDevice, DataType.Posi pTargetPosi, MatchTargetPosiType targetType)
        {
        
       
            // Decides one bid step for the target position. It builds the allowed price range from
            // config limits and neighbouring ranges, then tries early exits from recorded matches
            // and adds the current rank to the history. Next it picks fResult from bands of the
            // over and under record prices, and finally commits or ends.
            AdjustRecordExtent currExtent = null;
            AdjustRecordExtent lowerExtent = null;
            AdjustRecordExtent higherExtent = null;
            float fResult = 0f;

            // Device 2 reads the mobile holder and any other value reads the PC holder, so the
            // holder for the device must already be loaded by GetTaskRecordPrice. Besides the
            // range of the target position itself, the ranges of its lower and higher neighbours
            // are fetched.
            if (iDevice == 2)
            {
                currExtent = _recordPriceMobile.GetRecordExtent(pTargetPosi);
                lowerExtent = _recordPriceMobile.GetLowerRecordExtent(pTargetPosi);
                higherExtent = _recordPriceMobile.GetHigherRecordExtent(pTargetPosi);
            }
            else
            {
                currExtent = _recordPricePC.GetRecordExtent(pTargetPosi);
        
                lowerExtent = _recordPricePC.GetLowerRecordExtent(pTargetPosi);
                higherExtent = _recordPricePC.GetHigherRecordExtent(pTargetPosi);
            }
            #region 1.基本数据赋值
            // fc is the price step for this position. It bounds how far CommitPrice moves in one
            // call, and it is the closeness margin used by the early exits below.
            float fc = _adjustConfig.GetPricePrecision(pTargetPosi);
            float fLowestPrice = _adjustConfig.GetLowestPrice(pTargetPosi);
            float fHighestPrice = _adjustConfig.GetHighestPrice(pTargetPosi);
            // The run continues only when the configured lowest price compares strictly above the
            // configured highest price. If they are equal or in the other order, the bid returns
            // to the original price with FINISHAFTERADJUST. The empty-range fill below relies on
            // this, placing fLowestPrice in Min and fHighestPrice in Max.
            if (CommMethod.CompareValue(fLowestPrice,fHighestPrice) <= 0)
            {
                _recordPrice = _originalPrice;
                return JudgeRecordResult.FINISHAFTERADJUST;
            }
           
            // With no range object for the target position, the error is written to the console
            // and the bid returns to the original price.
            if (currExtent == null)
            {
                Console.WriteLine("历史调价出现异常：“extent == null”");
                _recordPrice = _originalPrice;
                return JudgeRecordResult.FINISHAFTERADJUST;
            }
            // An empty range is marked with _IsNull and filled from the config limits. It is then
            // narrowed by the neighbours: the lower neighbour's Max replaces Min, and the higher
            // neighbour's Min replaces Max. Each replacement happens only when FindInExtent
            // returns 0 for that value.
            if (currExtent.IsNull())
            {
                currExtent._IsNull = true;
                currExtent.Min = fLowestPrice;
                currExtent.Max = fHighestPrice;
                if (!lowerExtent.IsNull())
                {
                    if (currExtent.FindInExtent(lowerExtent.Max) == 0 )
                    {
                        currExtent.Min = lowerExtent.Max;
                    }
                }
                if (!higherExtent.IsNull())
                {
                    if (currExtent.FindInExtent(higherExtent.Min) == 0)
                    {
                        currExtent.Max = higherExtent.Min;
                    }
                }
            }
            // A zero limit leaves its bound alone. A nonzero fLowestPrice that compares below Min
            // replaces Min, and a nonzero fHighestPrice that compares above Max replaces Max.
            if (fLowestPrice != 0 && CommMethod.CompareValue(fLowestPrice,currExtent.Min) == -1)
            {
                currExtent.Min = fLowestPrice;
            }
            if (fHighestPrice != 0 && CommMethod.CompareValue(fHighestPrice, currExtent.Max) == 1)
            {
                currExtent.Max = fHighestPrice;
            }
            // The neighbour clamps are applied again after the limit step so they take priority
            // over the configured limits. Swapping this order would let a limit reopen a range a
            // neighbour had closed. A price above the limit is not bid: QueryTask.AdjustBid stops
            // there.
            if (!lowerExtent.IsNull())
            {
                if (currExtent.FindInExtent(lowerExtent.Max) == 0)
                {
                    currExtent.Min = lowerExtent.Max;
                }
            }
            if (!higherExtent.IsNull())
            {
                if (currExtent.FindInExtent(higherExtent.Min) == 0)
                {
                    currExtent.Max = higherExtent.Min;
                }
            }
            #endregion
            #region 2.记录调价记录值
            // These four values are read before the current rank is added to the history. A
            // returned 0 is treated as "no such record" by every guard below.
            float fMinMatchPrice = _adjustPriceRecord.GetMinMatchPrice(pTargetPosi);
            float fMinOverPrice = _adjustPriceRecord.GetMinOverPrice(pTargetPosi);
            float fMinEQorOverPrice = _adjustPriceRecord.GetMinEQorOverPrice(pTargetPosi);
            float fMaxUnderPrice = _adjustPriceRecord.GetMaxUnderPrice(pTargetPosi);
            #endregion

            // MatchTargetPosiType.None comes from GetTargetPosi when no target position is
            // configured at all. It ends the run at the original price.
            if (targetType == MatchTargetPosiType.None)
            {
                _recordPrice = _originalPrice;
                return JudgeRecordResult.FINISHAFTERADJUST;
            }

            #region 3.等于调价
            if (targetType == MatchTargetPosiType.EQ)
            {
                // For an exact match, a recorded matching price that compares not above the
                // current price (the same slot for less) is taken as the final bid.
                if (fMinMatchPrice != 0 && CommMethod.CompareValue(fMinMatchPrice, _rankInfo._CurrPrice) <= 0)
                {
                    _recordPrice = fMinMatchPrice;
                    return JudgeRecordResult.FINISHAFTERADJUST;
                }
                //判断完全匹配相邻价格差值
                if (fMinOverPrice != 0 && fMinOverPrice - _rankInfo._CurrPrice <= fc)
                {
                    return JudgeRecordResult.FINISHED;
                }
                if (fMaxUnderPrice != 0 && _rankInfo._CurrPrice - fMaxUnderPrice <= fc)
                {
                    return JudgeRecordResult.FINISHED;
                }
                // 如果超过上限且比上限相差fc（默认5分），则调整为后者－上限
                if (!currExtent._IsNull)
                {
                    //由于未知原因导致排名跳到了大于调价范围的上限之外
                    if (currExtent.FindInExtent(_rankInfo._CurrPrice) == 0
                        || currExtent.FindInExtent(_rankInfo._CurrPrice) == -2
                        || currExtent.IsMax(_rankInfo._CurrPrice))
                    {
                        // When the current price sits where FindInExtent returns 0 or -2, or is
                        // the range's maximum, and the range's D_value compares at least 3, the
                        // method tries one step down. Example: a current price of 2.00 with fc
                        // 0.05 gives 1.95. If that compares not above Min, it becomes the bid with
                        // T0ADJUST; otherwise the result is FINISHED.
                        if (CommMethod.CompareValue(currExtent.D_value,3) >= 0)
                        {
                            fResult = _rankInfo._CurrPrice - fc;
                            if (CommMethod.CompareValue(fResult,currExtent.Min) <= 0)
                            {
                                // Assigned directly rather than through CommitPrice, so this step
                                // is not limited to one fc.
                                _recordPrice = fResult;
                                return JudgeRecordResult.T0ADJUST;
                            }
                            else
                            {
                                return JudgeRecordResult.FINISHED;
                            }
                        }
                    }
                }
                //超过四分之一落位价格异常时，增加catch词条件处理
                if (fMinEQorOverPrice != 0 && CommMethod.CompareValue(_rankInfo._CurrPrice, fMinEQorOverPrice / 2) >= 0)
                {
                    // Set when the current price is at least half the lowest equal-or-over record.
                    // Example: a record of 2.00 and a current price of 1.20 give 1.20 ≥ 1.00. No
                    // return follows, so the flag goes into the history with the AddRecord call
                    // below.
                    _rankInfo._IsException = true;
                }
            }
            #endregion
            #region 4.记录排名信息
            else if (targetType == MatchTargetPosiType.Under)
            {
                // Current price minus the match, compared with fc. A match above the current price
                // gives a negative difference, which always passes. Example: current 1.00 and
                // match 1.20 give -0.20, so 1.20 becomes the bid and the run finishes.
                if (fMinMatchPrice != 0 && _rankInfo._CurrPrice - fMinMatchPrice <= fc)
                {
                    _recordPrice = fMinMatchPrice;
                    return JudgeRecordResult.FINISHAFTERADJUST;
                }
            }
            else
            {
                // The mirror of the Under test. Any match below the current price passes, as does
                // a match at most fc above it.
                if (fMinMatchPrice != 0 && fMinMatchPrice - _rankInfo._CurrPrice <= fc)
                {
                    _recordPrice = fMinMatchPrice;
                    return JudgeRecordResult.FINISHAFTERADJUST;
                }
            }
            // Reached by EQ without an early exit, and by Under or Over without a close match. The
            // rank is tagged with its target and match type and added to the history. Then the
            // under and over records are read again, so the new entry counts in the bands below.
            // fMinMatchPrice and fMinOverPrice keep their earlier values.
            _rankInfo._TargetPosi = pTargetPosi;
            _rankInfo._MatchTargetPosiType = targetType;
            _adjustPriceRecord.AddRecord(_rankInfo);
            fMaxUnderPrice = _adjustPriceRecord.GetMaxUnderPrice(pTargetPosi);
            fMinEQorOverPrice = _adjustPriceRecord.GetMinEQorOverPrice(pTargetPosi);
            #endregion
            #region 5.调价范围为空
            // TOESA is not one of the results GetRecordPrice handles by name, so it reaches the -1
            // return there.
            if (currExtent.IsNull())
            {
                return JudgeRecordResult.TOESA;
            }
            #endregion
            #region 6.调价范围不为空
            else
            {
                //调价范围相等
                if (currExtent.IsExtentEqual())
                {
                    // In the equal-range case, Under targets branch on where the highest under
                    // price sits against currExtent.Max and fHighestPrice. Other match types
                    // branch on where the lowest over price sits against fLowestPrice,
                    // currExtent.Max and fHighestPrice. In each chain the first test that matches
                    // wins.
                    if (targetType == MatchTargetPosiType.Under)
                    {
                        if (CommMethod.CompareValue(fMaxUnderPrice, currExtent.Max) >= 0)
                        {
                            //如果价格冲高
                            if (fMinEQorOverPrice != 0)
                            {
                                //不超过调价范围
                                if (CommMethod.CompareValue(fMinEQorOverPrice, currExtent.Max) == 1)
                                {
                                    // Midpoint between the nearest under and over prices. Example:
                                    // 1.10 and 1.30 give 1.20, which CommitPrice then approaches
                                    // from _recordPrice in steps of at most fc.
                                    fResult = (fMaxUnderPrice + fMinEQorOverPrice) / 2;
                                }
                                else
                                {
                                    // JudgeByRecord classifies a candidate price against the
                                    // history. A None answer lets that candidate be used as it is;
                                    // other answers fall back to a midpoint or to DepressToPosi.
                                    MatchTargetPosiType targetTypeTemp = _adjustPriceRecord.JudgeByRecord(currExtent.Max);
                                    if (targetTypeTemp == MatchTargetPosiType.None)
                                    {
                                        fResult = currExtent.Max;
                                    }
                                    else if (targetTypeTemp == MatchTargetPosiType.Under)
                                    {
                                        fResult = (fMaxUnderPrice + fMinEQorOverPrice) / 2;
                                    }
                                    else
                                    {
                                        // An under price above fLowestPrice is replaced by
                                        // fLowestPrice as the lower end of the midpoint.
                                        if (CommMethod.CompareValue(fMaxUnderPrice, fLowestPrice) == 1)
                                        {
                                            fResult = (fLowestPrice + fMinEQorOverPrice) / 2;
                                        }
                                        else
                                        {
                                            fResult = (fMaxUnderPrice + fMinEQorOverPrice) / 2;
                                        }
                                    }
                                }

                            }
                            else
                            {
                                MatchTargetPosiType targetTypeTemp = _adjustPriceRecord.JudgeByRecord(currExtent.Max);
                                if (targetTypeTemp == MatchTargetPosiType.None)
                                {
                                    fResult = currExtent.Max;
                                }
                                else
                                {
                                    MatchTargetPosiType targetTypeTemp1 = _adjustPriceRecord.JudgeByRecord(fLowestPrice);
                                    if (targetTypeTemp1 == MatchTargetPosiType.None)
                                    {
                                        fResult = fLowestPrice;
                                    }
                                    else
                                    {
                                        // When both the range maximum and fLowestPrice already
                                        // have a classification in the history, no candidate is
                                        // left. DepressToPosi then either ends the run or asks for
                                        // another pass.
                                        return DepressToPosi();
                                    }
                                }
                            }



                        }
                        else if (CommMethod.CompareValue(fMaxUnderPrice, currExtent.Max) <= 0
                            && CommMethod.CompareValue(fMaxUnderPrice, fHighestPrice) >= 0)
                        {
                            // This branch covers under prices between fHighestPrice and the range
                            // maximum.
                            if (fMinEQorOverPrice != 0)
                            {
                                if (CommMethod.CompareValue(fMinEQorOverPrice, fHighestPrice) == 1)
                                {
                                    fResult = (fMinEQorOverPrice + fMaxUnderPrice) / 2;
                                }
                                else
                                {
                                    MatchTargetPosiType targetTypeTemp = _adjustPriceRecord.JudgeByRecord(fHighestPrice);
                                    if (targetTypeTemp == MatchTargetPosiType.None)
                                    {
                                        fResult = fHighestPrice;
                                    }
                                    else if (targetTypeTemp == MatchTargetPosiType.Under)
                                    {
                                        return DepressToPosi();
                                    }
                                    else
                                    {
                                        fResult = (fMaxUnderPrice + fMinEQorOverPrice) / 2;
                                    }
                                }
                            }
                            else
                            {
                                MatchTargetPosiType targetTypeTemp = _adjustPriceRecord.JudgeByRecord(fLowestPrice);
                                if (targetTypeTemp == MatchTargetPosiType.None)
                                {
                                    fResult = fLowestPrice;
                                }
                                else
                                {
                                    return DepressToPosi();
                                }
                            }
                        }
                        else
                        {
                            return DepressToPosi();
                        }
                        // The Under side of the equal-range case commits here. The other side
                        // falls through to the shared commit at the end. Both map true from
                        // CommitPrice to T0ADJUST and false to FINISHED.
                        return CommitPrice(fResult, fc) ? JudgeRecordResult.T0ADJUST : JudgeRecordResult.FINISHED;
                    }
                    else
                    {
                        // Non-Under targets with an equal range. An over price at or above
                        // fLowestPrice takes fLowestPrice. Lower over prices use a midpoint with
                        // the under price, fHighestPrice or fLowestPrice, unless JudgeByRecord
                        // returns None for the range maximum, in which case Max is used.
                        if (CommMethod.CompareValue(fMinEQorOverPrice, fLowestPrice) >= 0)
                        {
                            fResult = fLowestPrice;
                        }
                        else if (CommMethod.CompareValue(fMinEQorOverPrice, fLowestPrice) == -1
                            && CommMethod.CompareValue(fMinEQorOverPrice, currExtent.Max) == 1)
                        {
                            if (fMaxUnderPrice != 0 && CommMethod.CompareValue(fMaxUnderPrice, fLowestPrice) == -1)
                            {
                                fResult = (fMaxUnderPrice + fMinEQorOverPrice) / 2;
                            }
                            else
                            {
                                fResult = (fHighestPrice + fMinEQorOverPrice) / 2;
                            }
                        }
                        else if (CommMethod.CompareValue(fMinEQorOverPrice, currExtent.Max) <= 0
                            && CommMethod.CompareValue(fMinEQorOverPrice, fHighestPrice) == 1)
                        {
                            if (fMaxUnderPrice != 0)
                            {
                                if (CommMethod.CompareValue(fMaxUnderPrice, currExtent.Max) >= 0)
                                {
                                    MatchTargetPosiType targetTypeTemp = _adjustPriceRecord.JudgeByRecord(currExtent.Max);
                                    if (targetTypeTemp == MatchTargetPosiType.None)
                                    {
                                        fResult = currExtent.Max;
                                    }
                                    else
                                    {
                                        fResult = (fMaxUnderPrice + fMinEQorOverPrice) / 2;
                                    }
                                }
                                else
                                {
                                    fResult = (fMaxUnderPrice + fMinEQorOverPrice) / 2;
                                }
                            }
                            else
                            {
                                MatchTargetPosiType targetTypeTemp = _adjustPriceRecord.JudgeByRecord(currExtent.Max);
                                if (targetTypeTemp == MatchTargetPosiType.None)
                                {
                                    fResult = currExtent.Max;
                                }
                                else
                                {
                                    fResult = (fHighestPrice + fMinEQorOverPrice) / 2;
                                }
                            }
                        }
                        else if (CommMethod.CompareValue(fMinEQorOverPrice, fHighestPrice) <= 0)
                        {
                            if (fMaxUnderPrice != 0)
                            {
                                if (CommMethod.CompareValue(fMaxUnderPrice, currExtent.Max) >= 0)
                                {
                                    MatchTargetPosiType targetTypeTemp = _adjustPriceRecord.JudgeByRecord(currExtent.Max);
                                    if (targetTypeTemp == MatchTargetPosiType.None)
                                    {
                                        fResult = currExtent.Max;
                                    }
                                    else
                                    {
                                        fResult = (fHighestPrice + fMinEQorOverPrice) / 2;
                                    }
                                }
                                else if (CommMethod.CompareValue(fMaxUnderPrice, fHighestPrice) == 1)
                                {
                                    fResult = (fHighestPrice + fMinEQorOverPrice) / 2;
                                }
                                else
                                {
                                    return DepressToPosi();
                                }
                            }
                            else
                            {
                                MatchTargetPosiType targetTypeTemp = _adjustPriceRecord.JudgeByRecord(currExtent.Max);
                                if (targetTypeTemp == MatchTargetPosiType.None)
                                {
                                    fResult = currExtent.Max;
                                }
                                else
                                {
                                    fResult = (fMinEQorOverPrice + fLowestPrice) / 2;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Unequal range, Under target, with an over record present. The over price is
                    // tested against fLowestPrice, currExtent.Min, currExtent.Max and
                    // fHighestPrice in that order, each band taking values below the previous
                    // bound. Inside a band, the under price decides between a bound and a
                    // midpoint.
                    if (targetType == MatchTargetPosiType.Under)
                    {
                        if (fMinEQorOverPrice != 0)
                        {
                            if (CommMethod.CompareValue(fMinEQorOverPrice, fLowestPrice) >= 0)
                            {
                                fResult = fLowestPrice;
                            }
                            else if (CommMethod.CompareValue(fMinEQorOverPrice, fLowestPrice) == -1 
                                && CommMethod.CompareValue(fMinEQorOverPrice, currExtent.Min) >= 0)
                            {
                                if (CommMethod.CompareValue(fMaxUnderPrice, fLowestPrice) >= 0)
                                {
                                    fResult = (fLowestPrice + fMinEQorOverPrice) / 2;
                                }
                                else
                                {
                                    fResult = (fMaxUnderPrice + fMinEQorOverPrice) / 2;
                                }
                            }
                            else if (CommMethod.CompareValue(fMinEQorOverPrice,currExtent.Min) == -1
                                && CommMethod.CompareValue(fMinEQorOverPrice, currExtent.Max) >= 0)
                            {
                                if (CommMethod.CompareValue(fMaxUnderPrice, currExtent.Min) == 1)
                                {
                                    MatchTargetPosiType targetTypeTemp = _adjustPriceRecord.JudgeByRecord(currExtent.Min);
                                    if (targetTypeTemp == MatchTargetPosiType.None)
                                    {
                                        fResult = currExtent.Min;
                                    }
                                    else
                                    {
                                        if (CommMethod.CompareValue(fMaxUnderPrice, fLowestPrice) == 1)
                                        {
                                            fResult = (fLowestPrice + fMinEQorOverPrice) / 2;
                                        }
                                        else
                                        {
                                            fResult = (fMaxUnderPrice + fMinEQorOverPrice) / 2;
                                        }
                                    }
                                }
                                else
                                {
                                    fResult = (fMaxUnderPrice + fMinEQorOverPrice) / 2;
                                }
                            }
                            else if (CommMethod.CompareValue(fMinEQorOverPrice, currExtent.Max) == -1
                                && CommMethod.CompareValue(fMinEQorOverPrice, fHighestPrice) >= 0)
                            {
                                if (CommMethod.CompareValue(fMaxUnderPrice, currExtent.Max) == 1)
                                {
                                    fResult = currExtent.Max;
                                }
                                else
                                {
                                    fResult = (fMaxUnderPrice + fMinEQorOverPrice) / 2;
                                }
                            }
                            else if (CommMethod.CompareValue(fMaxUnderPrice, currExtent.Max) == 1)
                            {
                                // The over price lies below all four bounds here. The bid is then
                                // taken from the under price alone: Max if the under price
                                // compares above it, otherwise the midpoint with fHighestPrice
                                // when the under price is above that. If neither holds,
                                // DepressToPosi decides.
                                fResult = currExtent.Max;
                            }
                            else if (CommMethod.CompareValue(fMaxUnderPrice, fHighestPrice) == 1)
                            {
                                fResult = (fMaxUnderPrice + fHighestPrice) / 2;
                            }
                            else
                            {
                                return DepressToPosi();
                            }
                        }
                        else
                        {
                            // With no over record, an under price below Min gives Min as the
                            // candidate, and one below fLowestPrice gives fLowestPrice. Otherwise
                            // DepressToPosi decides.
                            if (CommMethod.CompareValue(fMaxUnderPrice, currExtent.Min) == -1)
                            {
                                fResult = currExtent.Min;
                            }
                            else if (CommMethod.CompareValue(fMaxUnderPrice, fLowestPrice) == -1)
                            {
                                fResult = fLowestPrice;
                            }
                            else
                            {
                                return DepressToPosi();
                            }
                        }
                    }
                    else
                    {
                        // EQ and Over targets with an unequal range use the same bands as the
                        // Under branch. A nonzero under price on the required side of a bound
                        // gives a midpoint; otherwise a bound or fHighestPrice is used. No path
                        // here calls DepressToPosi.
                        if (CommMethod.CompareValue(fMinEQorOverPrice, fLowestPrice) >= 0)
                        {
                            fResult = fLowestPrice;
                        }
                        else if (CommMethod.CompareValue(fMinEQorOverPrice, fLowestPrice) == -1
                            && CommMethod.CompareValue(fMinEQorOverPrice, currExtent.Min) >= 0)
                        {
                            if (fMaxUnderPrice != 0 && CommMethod.CompareValue(fMaxUnderPrice,fLowestPrice) == -1)
                            {
                                fResult = (fMaxUnderPrice + fMinEQorOverPrice) / 2;
                            }
                            else
                            {
                                fResult = (fHighestPrice + fMinEQorOverPrice) / 2;
                            }
                        }
                        else if (CommMethod.CompareValue(fMinEQorOverPrice, currExtent.Min) == -1
                            && CommMethod.CompareValue(fMinEQorOverPrice, currExtent.Max) >= 0)
                        {
                            if (fMaxUnderPrice != 0
                                && CommMethod.CompareValue(fMaxUnderPrice, currExtent.Min) == -1)
                            {
                                fResult = (fMaxUnderPrice + fMinEQorOverPrice) / 2;
                            }
                            else
                            {
                                fResult = currExtent.Max;
                            }
                        }
                        else if (CommMethod.CompareValue(fMinEQorOverPrice, currExtent.Max) == -1
                            && CommMethod.CompareValue(fMinEQorOverPrice, fHighestPrice) >= 0)
                        {
                            if (fMaxUnderPrice != 0
                                && CommMethod.CompareValue(fMaxUnderPrice, currExtent.Max) <= 0)
                            {
                                fResult = (fMaxUnderPrice + fMinEQorOverPrice) / 2;
                            }
                            else
                            {
                                fResult = currExtent.Max;
                            }
                        }
                        else
                        {
                            if (fMaxUnderPrice != 0 && CommMethod.CompareValue(fMaxUnderPrice, currExtent.Max) <= 0)
                            {
                                fResult = (fMaxUnderPrice + fHighestPrice) / 2;
                            }
                            else
                            {
                                fResult = currExtent.Max;
                            }
                        }
                    }
                }
            }
            // The shared commit. FINISHED here means fResult already equalled the running bid, so
            // CommitPrice reset the bid to the original price. GetRecordPrice then returns 0 with
            // the original price.
            if (!CommitPrice(fResult, fc))
            {
                return JudgeRecordResult.FINISHED;
            }
           
                
            return JudgeRecordResult.T0ADJUST;
            #endregion
        }
    /// <summary>
    /// Maps the current rank position and the configured right, top and left positions to a target
    /// position and a match type. Over and Under come from the current number being smaller or
    /// larger than the configured one, and EQ from it being equal. When the current side has no
    /// configured position, another side is chosen, usually with Under.
    /// </summary>
    internal MatchTargetPosiType GetTargetPosi(ref DataType.Posi targetPosi)
        {
            MatchTargetPosiType targetType = MatchTargetPosiType.Over;
            // All three configured positions at zero means nothing is configured. The early None
            // return guarantees that at least one is nonzero in every fallback below.
            if (_adjustConfig._RankConfigRight._Posi.v == 0 && _adjustConfig._RankConfigLeft._Posi.v == 0 && _adjustConfig._RankConfigTop._Posi.v == 0)
            {
                return MatchTargetPosiType.None;
            }
    
                      #region 上下左右侧，均有位置，需要调整所在侧边的领先或落后
            // The Over set above is the default. If vType matches none of the four cases, Over is
            // returned and targetPosi is left as the caller passed it.
            switch (_rankInfo._Posi.vType)
            {
                // On the right side with no right position configured, the target becomes left if
                // set, otherwise top, which must then be nonzero. A configured right position is
                // compared only when left and top are both unset; otherwise the target moves to
                // left or top with Under.
                case Layout.RIGHT:
                    //如果没有右侧落位,跳转到顶部
                    if (_adjustConfig._RankConfigRight._Posi.v == 0)
                    {
                        if (_adjustConfig._RankConfigLeft._Posi.v == 0)
                        {
                            targetType = MatchTargetPosiType.Under;
                            targetPosi.vType = Layout.TOP;
                            targetPosi.v = _adjustConfig._RankConfigTop._Posi.v;
                        }
                        else
                        {
                            targetType = MatchTargetPosiType.Under;
                            targetPosi.vType = Layout.LEFT;
                            targetPosi.v = _adjustConfig._RankConfigLeft._Posi.v;
                        }
                    }
                    else
                    {
                        //左右侧都无落位，维稳右侧
                        if (_adjustConfig._RankConfigLeft._Posi.v == 0 && _adjustConfig._RankConfigTop._Posi.v == 0)
                        {
                            //右侧，维稳加价
                            if (_rankInfo._Posi.v < _adjustConfig._RankConfigRight._Posi.v)
                            {
                                // Example: current right position 5 against a configured 3 gives 5
                                // > 3, so the type is Under. Position 2 against 3 gives Over, and
                                // 3 against 3 gives EQ.
                                targetType = MatchTargetPosiType.Over;
                            }
                            //右侧，降低排名
                            else if (_rankInfo._Posi.v > _adjustConfig._RankConfigRight._Posi.v)
                            {
                                targetType = MatchTargetPosiType.Under;
                            }
                            //右侧，维稳
                            else if (_rankInfo._Posi.v == _adjustConfig._RankConfigRight._Posi.v)
                            {
                                targetType = MatchTargetPosiType.EQ;
                            }
                            targetPosi.vType = Layout.RIGHT;
                            targetPosi.v = _adjustConfig._RankConfigRight._Posi.v;

                        }
                        else
                        {
                            //跳转到左侧
                            if (_adjustConfig._RankConfigLeft._Posi.v == 0)
                            {
                                targetType = MatchTargetPosiType.Under;
                                targetPosi.vType = Layout.TOP;
                                targetPosi.v = _adjustConfig._RankConfigTop._Posi.v;
                            }
                            else
                            {
                                targetType = MatchTargetPosiType.Under;
                                targetPosi.vType = Layout.LEFT;
                                targetPosi.v = _adjustConfig._RankConfigLeft._Posi.v;
                            }
                        }
                    }
                    break;
                // On top, a configured left position takes priority over top, and the comparison
                // is made against left. Without top and left, the right position, which must then
                // be nonzero, becomes the target with Over.
                case Layout.TOP:
                    //顶部无位置，跳转到左侧
                    if (_adjustConfig._RankConfigTop._Posi.v == 0)
                    {
                        //左侧无升级,降低排名（跳转到右侧）
                        if (_adjustConfig._RankConfigLeft._Posi.v == 0)
                        {
                            targetType = MatchTargetPosiType.Over;
                            targetPosi.vType = Layout.RIGHT;
                            targetPosi.v = _adjustConfig._RankConfigRight._Posi.v;
                        }
                        else
                        {
                            //领先左侧
                            if (_rankInfo._Posi.v < _adjustConfig._RankConfigLeft._Posi.v)
                            {
                                targetType = MatchTargetPosiType.Over;
                            }
                            //落后左侧
                            else if (_rankInfo._Posi.v > _adjustConfig._RankConfigLeft._Posi.v)
                            {
                                targetType = MatchTargetPosiType.Under;
                            }
                            //维稳左侧
                            else if (_rankInfo._Posi.v == _adjustConfig._RankConfigLeft._Posi.v)
                            {
                                targetType = MatchTargetPosiType.EQ;
                            }
                            //左侧结果
                            targetPosi.vType = Layout.LEFT;
                            targetPosi.v = _adjustConfig._RankConfigLeft._Posi.v;
                        }

                    }
                    else
                    {
                        //左侧有落位
                        if (_adjustConfig._RankConfigLeft._Posi.v != 0)
                        {
                            //领先左侧
                            if (_rankInfo._Posi.v < _adjustConfig._RankConfigLeft._Posi.v)
                            {
                                targetType = MatchTargetPosiType.Over;
                            }
                            //落后左侧
                            else if (_rankInfo._Posi.v > _adjustConfig._RankConfigLeft._Posi.v)
                            {
                                targetType = MatchTargetPosiType.Under;
                            }
                            //维稳左侧
                            else if (_rankInfo._Posi.v == _adjustConfig._RankConfigLeft._Posi.v)
                            {
                                targetType = MatchTargetPosiType.EQ;
                            }
                            //左侧结果
                            targetPosi.vType = Layout.LEFT;
                            targetPosi.v = _adjustConfig._RankConfigLeft._Posi.v;

                        }
                        else
                        {
                            //领先顶部
                            if (_rankInfo._Posi.v < _adjustConfig._RankConfigTop._Posi.v)
                            {
                                targetType = MatchTargetPosiType.Over;
                            }
                            //落后顶部
                            else if (_rankInfo._Posi.v > _adjustConfig._RankConfigTop._Posi.v)
                            {
                                targetType = MatchTargetPosiType.Under;
                            }
                            //维稳顶部
                            else if (_rankInfo._Posi.v == _adjustConfig._RankConfigTop._Posi.v)
                            {
                                targetType = MatchTargetPosiType.EQ;
                            }
                            //顶部结果
                            targetPosi.vType = Layout.TOP;
                            targetPosi.v = _adjustConfig._RankConfigTop._Posi.v;
                        }
                    }
                    break;
                // On the left side, the comparison is against left when left is set, otherwise
                // against top. Without both, the target becomes right with Over.
                case Layout.LEFT:
                    //如果没有左侧落位
                    if (_adjustConfig._RankConfigLeft._Posi.v == 0)
                    {
                        //顶部无落位，降低排名（跳转到右侧）
                        if (_adjustConfig._RankConfigTop._Posi.v == 0)
                        {
                            targetType = MatchTargetPosiType.Over;
                            targetPosi.vType = Layout.RIGHT;
                            targetPosi.v = _adjustConfig._RankConfigRight._Posi.v;
                        }
                        else
                        {
                            //领先顶部
                            if (_rankInfo._Posi.v < _adjustConfig._RankConfigTop._Posi.v)
                            {
                                targetType = MatchTargetPosiType.Over;
                            }
                            //落后顶部
                            else if (_rankInfo._Posi.v > _adjustConfig._RankConfigTop._Posi.v)
                            {
                                targetType = MatchTargetPosiType.Under;
                            }
                            //维稳顶部
                            else if (_rankInfo._Posi.v == _adjustConfig._RankConfigTop._Posi.v)
                            {
                                targetType = MatchTargetPosiType.EQ;
                            }
                            //顶部结果
                            targetPosi.vType = Layout.TOP;
                            targetPosi.v = _adjustConfig._RankConfigTop._Posi.v;
                        }

                    }
                    else
                    {
                        //领先左侧
                        if (_rankInfo._Posi.v < _adjustConfig._RankConfigLeft._Posi.v)
                        {
                            targetType = MatchTargetPosiType.Over;
                        }
                        //落后左侧
                        else if (_rankInfo._Posi.v > _adjustConfig._RankConfigLeft._Posi.v)
                        {
                            targetType = MatchTargetPosiType.Under;
                        }
                        //维稳左侧
                        else if (_rankInfo._Posi.v == _adjustConfig._RankConfigLeft._Posi.v)
                        {
                            targetType = MatchTargetPosiType.EQ;
                        }
                        //左侧结果
                        targetPosi.vType = Layout.LEFT;
                        targetPosi.v = _adjustConfig._RankConfigLeft._Posi.v;
                    }
                    break;
                // With no side, the first configured position of left, then top, then right
                // becomes the target. The type is always Under.
                case Layout.NONE:
                    //None:计算调价后需要跳转到顶部或右侧
                    if (_adjustConfig._RankConfigLeft._Posi.v == 0)
                    {
                        if (_adjustConfig._RankConfigTop._Posi.v == 0)
                        {
                            targetType = MatchTargetPosiType.Under;
                            targetPosi.vType = Layout.RIGHT;
                            targetPosi.v = _adjustConfig._RankConfigRight._Posi.v;
                        }
                        else
                        {
                            targetType = MatchTargetPosiType.Under;
                            targetPosi.vType = Layout.TOP;
                            targetPosi.v = _adjustConfig._RankConfigTop._Posi.v;
                        }
                    }
                    else
                    {
                        targetType = MatchTargetPosiType.Under;
                        targetPosi.vType = Layout.LEFT;
                        targetPosi.v = _adjustConfig._RankConfigLeft._Posi.v;
                    }
                    break;
            }
            #endregion
            return targetType;
        }
        #region 外部调用接口

        /// <summary>
        /// Must be set before GetRecordPrice and FinishRecordAdjust, since both fall back to or
        /// divide by this value; the first step starts from it.
        /// </summary>
        public void SetOriginalPrice(float orginalPrice)
        {
            // Both the base price and the running bid start at the same value, so the first
            // CommitPrice step moves away from the original price.
            _originalPrice = orginalPrice;
            _recordPrice = orginalPrice;
        }
        public void SetConfig(AdjustConfig config)
        {
            // The config is read for device, account and word id by GetTaskRecordPrice, so it
            // needs to be set before that call.
            _adjustConfig = config;
        }
        public void GetTaskRecordPrice()
        {
            // Loads the holder for the configured device from the database and then prepares its
            // slot list. Any exception is written to the console and not rethrown, so a failed
            // load leaves whatever holder state existed before.
            try
            {
                if (_adjustConfig._Device == 2)
                {
                    if (_recordPriceMobile == null)
                    {
                        _recordPriceMobile = new MobileRecordPrice();
                        // The holder for the other device is nulled only when a new holder is
                        // created. An existing holder for this device is reused and refilled by
                        // the query.
                        _recordPricePC = null;
                    }
                  
                    DBManager.GetInstance().queryMobileRecordByWordId(_adjustConfig._AccName,_adjustConfig._WordId, ref _recordPriceMobile);
                    _recordPriceMobile.InitRecordList(_adjustConfig._WordId);

                }
                else
                {
                    if (_recordPricePC == null)
                    {
                        _recordPricePC = new PCRecordPrice();
                        _recordPriceMobile = null;
                    }
                 
                    DBManager.GetInstance().queryPCRecordByWordId(_adjustConfig._AccName, _adjustConfig._WordId, ref _recordPricePC);
                    _recordPricePC.InitRecordList(_adjustConfig._WordId);
                    
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                Console.WriteLine("GetTaskRecordPrice异常－关键词ID:{0}", _adjustConfig._WordId);
            }
        }
       
        public  void CommitRankInfo(RankInfo rankInfo)
        {
            // Stores the reference given. Later passes read the current price and position from it
            // and write the target, match type and exception flag back into it.
            _rankInfo = rankInfo;
        }
        public int GetRecordPrice(ref float CurrBid)
        {
            int s32Ret = 0;
            // Once a pass has finished the run, every further call returns 0 and CurrBid keeps the
            // caller's value.
            if (_RecordAdjustFinished)
            {
                return 0;
            }
            // Each pass recomputes the target and judges it. CONTINUE, which comes only from
            // DepressToPosi, loops again. A repeat pass sees the history as the previous pass left
            // it, including the rank it added.
            do
            {
                DataType.Posi targetPosi = new DataType.Posi();
                MatchTargetPosiType targetType = GetTargetPosi(ref targetPosi);
                JudgeRecordResult result = JudgeAdjustByRecord(_adjustConfig._Device, targetPosi, targetType);
                if (result == JudgeRecordResult.T0ADJUST)
                {
                    s32Ret = 1;
                    break;
                }
                else if (result == JudgeRecordResult.FINISHAFTERADJUST)
                {
                    _RecordAdjustFinished = true;
                    s32Ret = 1;
                    break;
                }
                else if (result == JudgeRecordResult.FINISHED)
                {
                    s32Ret = 0;
                    break;
                }
                else if (result == JudgeRecordResult.NULL)
                {
                    s32Ret = 0;
                    break;
                }
                else if (result != JudgeRecordResult.CONTINUE)
                {
                    // Any other result, such as TOESA, gives -1. CurrBid is still overwritten with
                    // the running bid below.
                    s32Ret = -1;
                    break;
                }
            } while (true);



            // Reached for every result that leaves the loop, so the caller always gets the current
            // running bid: a new step, the recorded match or the original price.
            CurrBid = _recordPrice;

            return s32Ret;
            
            
           
        }
        public void SaveTaskRecordPrice(int iDevice)
        {
            try
            {
                // Saves only the holder for the given device, and only if it is loaded. Errors are
                // written to the console and not rethrown.
                if (iDevice == 2)
                {
                    if (_recordPriceMobile != null)
                    {
                        DBManager.GetInstance().insertMobileRecordPrice(_adjustConfig._AccName, _recordPriceMobile);
                    }
                }
                else
                {
                    if (_recordPricePC != null)
                    {
                        DBManager.GetInstance().insertPCRecordPrice(_adjustConfig._AccName, _recordPricePC);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                Console.WriteLine("SaveTaskRecordPrice异常－关键词ID:{0}", _adjustConfig._WordId);
            }

        }
        public void DisposeTaskRecord()
        {
            try
            {
                // Both holders become null. GetTaskRecordPrice must run again before
                // GetRecordPrice or FinishRecordAdjust, since both dereference the holder for the
                // device.
                if (_recordPricePC != null)
                {
                    _recordPricePC = null;
                }
                if (_recordPriceMobile != null)
                {
                    _recordPriceMobile = null;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                Console.WriteLine("DisposeTaskRecord异常－关键词ID:{0}", _adjustConfig._WordId);
            }
        }
        public void FinishRecordAdjust()
        {
            // When the price check flags the current price, nothing is written, saved or disposed,
            // and the holders stay loaded.
            if (!IsCurrPriceException())
            {
                // The slot is chosen for the position actually reached, _rankInfo._Posi, not for
                // the target, and it receives the current price.
                UpdateRecordPrice(_adjustConfig._Device, _rankInfo._Posi);
                SaveTaskRecordPrice(_adjustConfig._Device);
                DisposeTaskRecord();
            }
        }
        

        #endregion

        private static int CompareAbs(AbsoluteInfo info1, AbsoluteInfo info2)
        {
            int nRet = 0;
            // Neither value is a string, so CaseInsensitiveComparer defers to the default
            // comparison of the boxed floats. This gives an ascending order by distance.
            CaseInsensitiveComparer ciCom = new CaseInsensitiveComparer();
            nRet = ciCom.Compare(info1.d_value, info2.d_value);
            return nRet;
        }
        /// <summary>
        /// Pairs one slot index with the distance between its stored price and the current price,
        /// for sorting in the two slot searches.
        /// </summary>
        class AbsoluteInfo
        {
            public float d_value;
            /// <summary>
            /// Each slot search overwrites this field, so the -1 start value never reaches a
            /// result.
            /// </summary>
            public int nIndex = -1;
        }
        
    }
}
