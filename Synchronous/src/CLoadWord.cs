/*
 * Loads keyword rows for an advertising account, either over an HTTP JSON interface or through the
 * BaiduAPI v2 services, and appends them to lists the caller owns. LoadWordInfoList picks a loader
 * from the interface type and from a load type that selects plan, unit, monitor-folder or word
 * ids. Each HTTP loader pairs an outer retry loop with an inner overload. The outer loop maps
 * parsed rows into DataType records and chooses a result code. The inner overload builds the
 * request JSON, calls fetchMaterialWordinfo or fetchAvatarMoniwords and extracts the response. The
 * BaiduAPI loaders make a single pass, joining keywords to quality results by keyword id, and
 * results build up only in the lists passed by reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonUtility;
using BaiduAPI;
using CommonUtility;
using CommonUtility.keyword;
using CommonUtility.folder;
using CommonUtility.adgroup;


namespace Synchronous
{
    /// <summary>
    /// Holds only static methods and no fields. All input comes through parameters, and results
    /// leave through the return code and the ref lists.
    /// </summary>
    public class CLoadWord
    {
        /// <summary>
        /// Dispatches first on iType and then on nLoadType: 0 loads by plan ids, 1 by unit ids, 2
        /// loads monitor words by folder ids and 3 loads by word ids. Types 0, 1 and 3 append to
        /// WordList, type 2 appends to MonitorWordList, and the other list is left untouched.
        /// Neither list is cleared, so a reused list gets the new rows after its old ones.
        /// cTimeLimt, startTime and endTime reach only the HTTP loaders.
        /// </summary>
        public static int LoadWordInfoList(HttpUtil.SingleAccount Acc, TimeLimit cTimeLimt, HttpUtil.InterfaceType iType, int nLoadType, long[] ids, ref List<DataType.WORD_INFO_T> WordList, ref List<DataType.MONITOR_WORD_T> MonitorWordList, string startTime, string endTime)
        {
            // Stays -1 when iType matches neither branch, so an unknown interface type returns -1
            // without making any request.
            int iRet = -1;

            try
            {
                
                if (HttpUtil.InterfaceType.HTTP_INTERFACE == iType)
                {
                    // HTTP result codes come from the retry loops. They return 1 when rows were
                    // mapped, 2 for status "800" and, for plans, for 20000 rows or more, and 0
                    // when the fetch itself returned 0. An empty or missing list gives 4, and 3,
                    // 500 or -1 are returned when the attempts ran out.
                    if (0 == nLoadType)
                    {
                        //PLAN
                        iRet = HttpLoadWordInfoByPlan(Acc, cTimeLimt, ids, ref WordList, startTime, endTime);
                    }
                    else if (1 == nLoadType)
                    {
                        //UNIT
                        iRet = HttpLoadWordInfoByUnit(Acc, cTimeLimt, ids, ref WordList, startTime, endTime);
                    }
                    else if (2 == nLoadType)
                    {
                        //MONIWORD
                        iRet = HttpLoadMonitorWordInfoByFolder(Acc, cTimeLimt, ids, ref MonitorWordList, startTime, endTime);
                    }
                    else if (3 == nLoadType)
                    {
                        //WORD
                        iRet = HttpLoadWordInfoByWord(Acc, cTimeLimt, ids, ref WordList, startTime, endTime);
                    }
                    else
                    {
                        // An unknown load type returns before any request is made, leaving both
                        // lists unchanged.
                        return -1;
                    }

                }
                else if (HttpUtil.InterfaceType.BAIDU_API == iType)
                {
                    // The BaiduAPI loaders ignore the time range and the time limit. They return 1
                    // after their pass, or throw; only the monitor loader can return -1, when the
                    // folder service returns null.
                    if (0 == nLoadType)
                    {
                        //PLAN
                        iRet = BaiduAPILoadWordInfoByPlan(Acc, ids, ref WordList);
                    }
                    else if (1 == nLoadType)
                    {
                        //UNIT
                        iRet = BaiduAPILoadWordInfoByUnit(Acc, ids, ref WordList);
                    }
                    else if (2 == nLoadType)
                    {
                        //MONIWORD
                        iRet = BaiduAPILoadMonitorWordInfoByFolder(Acc, ids, ref MonitorWordList);
                    }
                    else if (3 == nLoadType)
                    {
                        //WORD
                        iRet = BaiduAPILoadWordInfoByWord(Acc, ids, ref WordList);
                    }
                    else
                    {
                        // Same early -1 for an unknown load type on the BaiduAPI side.
                        return -1;
                    }
                }
            }
            catch
            {
                // Exceptions from either interface reach the caller unchanged. The HTTP loaders
                // rethrow only after their fifth failed attempt.
                throw;
            }

            return iRet;
        }


        //MTHOD : HTTP
        private static int HttpLoadWordInfoByPlan(HttpUtil.SingleAccount Acc, TimeLimit cTimeLimt, long[] ids, ref List<DataType.WORD_INFO_T> WordList, string startTime, string endTime)
        {
            // Loads by plan ids in a loop of up to five attempts of the inner overload, reading
            // each attempt's result code and the status string it fills. Between attempts it
            // sleeps 1, 3 or 7 seconds depending on the case, and some cases call Acc.AddSFSSID()
            // before retrying. Rows reach WordList only on the attempt that gets a non-empty list,
            // after which the loop breaks and returns 1.
            string status = "";
            string errorCode = "";
            // wordinfo, status and errorCode are declared outside the loop and passed by ref to
            // every attempt, so each attempt starts with whatever the previous one left in them.
            CJsonLibrary.WORD_INFO_DATA wordinfo = new CJsonLibrary.WORD_INFO_DATA();
            
            // Holds the code of the latest attempt, and after the loop this is what the method
            // returns. For example, if every attempt sees status "500", the method returns 500.
            int err = -1; ;

            // Five attempts at most. If every attempt lands in the -1 branch, the method sleeps 5
            // × 7 = 35 seconds in total before returning -1.
            for (int k = 0; k < 5; k++)
            {
                try
                {
                    //1 成功 0 失败
                    err = HttpLoadWordInfoByPlan(Acc, cTimeLimt, ids, ref wordinfo, ref status, ref errorCode, startTime, endTime);
                }
                catch
                {
                    // On the fifth attempt (k = 4) the exception is rethrown to the caller.
                    // Earlier exceptions are swallowed and retried after a 3-second pause.
                    if (k + 1 == 5)
                    {
                        throw;
                    }
                    System.Threading.Thread.Sleep(3 * 1000);
                    continue;
                }

                // 1 means both the HTTP call and the JSON extraction succeeded; the status field
                // inside the response still decides what happens next.
                if (1 == err)
                {
                    // Status "500" sets err to 500, sleeps one second and falls to the end of the
                    // loop body. The next attempt then runs without an AddSFSSID call, and if this
                    // was the last attempt, 500 is returned.
                    if ("500" == status)
                    {
                        err = 500;
                        System.Threading.Thread.Sleep(1 * 1000);
                    }
                    else if ("800" == status)
                    {
                        // Status "800" ends the load at once with 2, and nothing is added to
                        // WordList.
                        return 2;
                    }
                    else
                    {

                        // A null wordinfo after a successful extraction skips all mapping and
                        // returns 1 with nothing added.
                        if (null != wordinfo)
                        {
                            if (null != wordinfo.listData)
                            {
                                // A list of 20000 or more rows is rejected with 2 and none of its
                                // rows is added. The unit and word loaders have no such limit.
                                if (wordinfo.listData.Length >= 20000)
                                {
                                    return 2;
                                }

                                // An empty list counts as a retryable miss with code 4.
                                if (wordinfo.listData.Length == 0)
                                {
                                    err = 4;
                                    // The break fires only when the empty result comes on the
                                    // second attempt (k = 1). Example: an empty list at k = 0
                                    // sleeps 3 seconds, calls AddSFSSID and retries, and an empty
                                    // list again at k = 1 breaks and returns 4. If earlier
                                    // attempts went to other branches, an empty list at k = 2 or
                                    // later keeps retrying until the loop ends.
                                    if (k + 1 == 2)
                                    {
                                        break;
                                    }
                                    System.Threading.Thread.Sleep(3 * 1000);

                                    // In this loader AddSFSSID is called only on the retry paths
                                    // for empty or missing lists and for code 3. It is never
                                    // called after status "500" or after an exception.
                                    Acc.AddSFSSID();
                                    continue;

                                }  

                                // Copies 21 fields of each parsed row into a new WORD_INFO_T,
                                // keeping the response order.
                                for (int i = 0; i < wordinfo.listData.Length; i++)
                                {
                                    DataType.WORD_INFO_T wordinfot = new DataType.WORD_INFO_T();
                                    wordinfot.planid = wordinfo.listData[i].planid;
                                    wordinfot.unitid = wordinfo.listData[i].unitid;
                                    wordinfot.unitbid = wordinfo.listData[i].unitbid;
                                    wordinfot.bid = wordinfo.listData[i].bid;
                                    wordinfot.paysum = wordinfo.listData[i].paysum;
                                    wordinfot.avgprice = wordinfo.listData[i].avgprice;

                                    wordinfot.wordstat = wordinfo.listData[i].wordstat;
                                    wordinfot.wmatch = wordinfo.listData[i].wmatch;
                                    // pcqscore feeds showqstat here, and mqscore feeds mshowqstat
                                    // below; the other fields keep their names.
                                    wordinfot.showqstat = wordinfo.listData[i].pcqscore;

                                    wordinfot.clks = wordinfo.listData[i].clks;
                                    wordinfot.trans = wordinfo.listData[i].trans;
                                    wordinfot.shows = wordinfo.listData[i].shows;

                                    wordinfot.wordid = wordinfo.listData[i].wordid;
                                    wordinfot.winfoid = wordinfo.listData[i].winfoid;

                                    wordinfot.pausestat = wordinfo.listData[i].pausestat;
                                    wordinfot.activestat = wordinfo.listData[i].activestat;

                                    wordinfot.showword = wordinfo.listData[i].showword;
                                    wordinfot.unitname = wordinfo.listData[i].unitname;
                                    wordinfot.planname = wordinfo.listData[i].planname;

                                    wordinfot.mshowqstat = wordinfo.listData[i].mqscore;
                                    wordinfot.wctrl = wordinfo.listData[i].wctrl;
                                    WordList.Add(wordinfot);
                                    
                                }

                                // Breaking here leaves err at 1, which the final return hands
                                // back.
                                break;

                            }
                            else
                            {
                                // A null listData is handled like an empty list, but the wait
                                // before the retry is 7 seconds instead of 3.
                                err = 4;
                                if (k + 1 == 2)
                                {
                                    break;
                                }
                                System.Threading.Thread.Sleep(7 * 1000);

                                Acc.AddSFSSID();
                                continue;
                            }

                        }
                        // Reached only when wordinfo is null, and err is still 1 at that point.
                        return err;
                    }
                }
                else if (0 == err)
                {
                    // A 0 from the fetch is returned as it is, with no retry.
                    return err;
                }
                else if (3 == err)
                {
                    // 3 means a response arrived but extractWordInfo returned false. The loop
                    // waits 7 seconds, calls AddSFSSID and tries again.
                    err = 3;
                    System.Threading.Thread.Sleep(7 * 1000);

                    Acc.AddSFSSID();
                    continue;
                }
                else
                {
                    // Any other code, including -1 from a failed JSON build and any other fetch
                    // code, is set to -1 and retried after 7 seconds without AddSFSSID.
                    err = -1; // 预料之外的失败
                    System.Threading.Thread.Sleep(7 * 1000);
                }

            }

            // If five attempts pass without a break or return, the last attempt's code is
            // returned: 3, 500, -1, or 4 in the empty-list cases.
            return err;
        }


        /// <summary>
        /// Makes one attempt: builds request JSON from the plan ids and time range, sends it with
        /// fetchMaterialWordinfo and extracts the response into wordinfo, status and errorCode.
        /// Returns -1 if the JSON cannot be built, the fetch code when it is not 1, 1 when
        /// extraction succeeds and 3 when it fails.
        /// </summary>
        private static int HttpLoadWordInfoByPlan(HttpUtil.SingleAccount loginInfo, TimeLimit cTimeLimt, long[] ids, ref CJsonLibrary.WORD_INFO_DATA wordinfo, ref string status, ref string errorCode, string startTime, string endTime)
        {
            try
            {
                string json = null;
                // A build failure returns -1 at once without any network call, and the outer loop
                // retries it like any other -1.
                if (!CJsonLibrary.JSONBuild.getMaterialWordinfoByPlanId(ids, ref json, startTime, endTime))
                {
                    return -1;
                }

                // Console markers bracket the JSON build, the HTTP call and the extraction. Only
                // this overload writes them.
                Console.WriteLine("HttpLoadWordInfoByPlan : JSON1 O");

                string responseStr = null;
                Console.WriteLine("HttpLoadWordInfoByPlan : HTTP I");
                // cTimeLimt is passed straight to the fetch; this method adds no timing of its
                // own.
                int ret = HttpUtil.BaiduInterface.fetchMaterialWordinfo(loginInfo, cTimeLimt, json, ref responseStr);
                Console.WriteLine("HttpLoadWordInfoByPlan : HTTP O");
                // A fetch code other than 1 is passed up unchanged, so a 0 here becomes an
                // immediate return of 0 in the outer loop.
                if (1 != ret)
                {
                    return ret;
                }

                Console.WriteLine("HttpLoadWordInfoByPlan : JSON2 I");
                // Extraction fills wordinfo, status and errorCode through ref. The outer loop
                // never reads errorCode.
                if(CJsonLibrary.JSONExtract.extractWordInfo(responseStr, ref wordinfo, ref status, ref errorCode))
                {
                    Console.WriteLine("HttpLoadWordInfoByPlan : JSON2 O 1");
                    return 1;
                }

                Console.WriteLine("HttpLoadWordInfoByPlan : JSON2 O 3");
                // An extraction failure is reported as 3, which the outer loop retries.
                return 3;
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// Loads by unit ids with the same retry scheme as the plan loader, with two differences.
        /// An exception before the fifth attempt waits 1 second instead of 3, and there is no
        /// 20000-row limit, so any non-empty list is added in full.
        /// </summary>
        private static int HttpLoadWordInfoByUnit(HttpUtil.SingleAccount Acc, TimeLimit cTimeLimt, long[] ids, ref List<DataType.WORD_INFO_T> WordList, string startTime, string endTime)
        {
            string status = "";
            string errorCode = "";
            CJsonLibrary.WORD_INFO_DATA wordinfo = new CJsonLibrary.WORD_INFO_DATA();
            
            

            int err = -1; ;

            for (int k = 0; k < 5; k++)
            {
                try
                {
                    //1 成功 0 失败
                    err = HttpLoadWordInfoByUnit(Acc, cTimeLimt, ids, ref wordinfo, ref status, ref errorCode, startTime, endTime);
                }
                catch
                {
                    // The fifth exception is rethrown; earlier ones are retried after a 1-second
                    // wait.
                    if (k + 1 == 5)
                    {
                        throw;
                    }
                    System.Threading.Thread.Sleep(1 * 1000);
                    continue;
                }

                if (1 == err)
                {
                    if ("500" == status)
                    {
                        err = 500;
                        System.Threading.Thread.Sleep(1 * 1000);
                    }
                    else if ("800" == status)
                    {
                        return 2;
                    }
                    else
                    {
                        if (null != wordinfo)
                        {

                            if (null != wordinfo.listData)
                            {
                                // An empty list gives 4, a 3-second wait and AddSFSSID; a second
                                // empty attempt at k = 1 ends the loop with 4.
                                if (wordinfo.listData.Length == 0)
                                {
                                    err = 4;
                                    if (k + 1 == 2)
                                    {
                                        break;
                                    }
                                    System.Threading.Thread.Sleep(3 * 1000);

                                    Acc.AddSFSSID();
                                    continue;

                                }
                                for (int i = 0; i < wordinfo.listData.Length; i++)
                                {
                                    DataType.WORD_INFO_T wordinfot = new DataType.WORD_INFO_T();
                                    wordinfot.planid = wordinfo.listData[i].planid;
                                    wordinfot.unitid = wordinfo.listData[i].unitid;
                                    wordinfot.unitbid = wordinfo.listData[i].unitbid;
                                    wordinfot.bid = wordinfo.listData[i].bid;
                                    wordinfot.paysum = wordinfo.listData[i].paysum;
                                    wordinfot.avgprice = wordinfo.listData[i].avgprice;

                                    wordinfot.wordstat = wordinfo.listData[i].wordstat;
                                    wordinfot.wmatch = wordinfo.listData[i].wmatch;
                                    wordinfot.showqstat = wordinfo.listData[i].pcqscore;

                                    wordinfot.clks = wordinfo.listData[i].clks;
                                    wordinfot.trans = wordinfo.listData[i].trans;
                                    wordinfot.shows = wordinfo.listData[i].shows;

                                    wordinfot.wordid = wordinfo.listData[i].wordid;
                                    wordinfot.winfoid = wordinfo.listData[i].winfoid;

                                    wordinfot.pausestat = wordinfo.listData[i].pausestat;
                                    wordinfot.activestat = wordinfo.listData[i].activestat;

                                    wordinfot.showword = wordinfo.listData[i].showword;
                                    wordinfot.unitname = wordinfo.listData[i].unitname;
                                    wordinfot.planname = wordinfo.listData[i].planname;

                                    wordinfot.mshowqstat = wordinfo.listData[i].mqscore;
                                    wordinfot.wctrl = wordinfo.listData[i].wctrl;
                                    WordList.Add(wordinfot);
                                }

                                // The break leaves err at 1 for the final return.
                                break;

                            }
                            else
                            {
                                // A missing listData is treated like an empty list but waits 7
                                // seconds.
                                err = 4;
                                if (k + 1 == 2)
                                {
                                    break;
                                }
                                System.Threading.Thread.Sleep(7 * 1000);

                                Acc.AddSFSSID();
                                continue;

                            }

                        }
                        // Returns 1 when wordinfo came back null.
                        return err;
                    }
                }
                else if (0 == err)
                {
                    return err;
                }
                else if (3 == err)
                {
                    // Code 3 is retried after 7 seconds and an AddSFSSID call.
                    err = 3;
                    System.Threading.Thread.Sleep(7 * 1000);

                    Acc.AddSFSSID();
                    continue;
                }
                else
                {
                    err = -1; // 预料之外的失败
                    System.Threading.Thread.Sleep(7 * 1000);
                }

            }

            // Returns the last attempt's code when no break or return ended the loop.
            return err;
        }


        /// <summary>
        /// Makes one attempt for unit ids, with the same steps and codes as the plan overload. The
        /// request is built by getMaterialWordinfoByUnitId, and no console markers are written.
        /// </summary>
        private static int HttpLoadWordInfoByUnit(HttpUtil.SingleAccount loginInfo, TimeLimit cTimeLimt, long[] id, ref CJsonLibrary.WORD_INFO_DATA wordinfo, ref string status, ref string errorCode, string startTime, string endTime)
        {
            try
            {
                string json = null;
                if (!CJsonLibrary.JSONBuild.getMaterialWordinfoByUnitId(id, ref json, startTime, endTime))
                {
                    return -1;
                }

                string responseStr = null;
                int ret = HttpUtil.BaiduInterface.fetchMaterialWordinfo(loginInfo, cTimeLimt, json, ref responseStr);
                if (1 != ret)
                {
                    return ret;
                }

                if (CJsonLibrary.JSONExtract.extractWordInfo(responseStr, ref wordinfo, ref status, ref errorCode))
                {
                    return 1;
                }

                return 3;
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// Loads by word ids with the same retry scheme. It waits 1 second after an exception, 7
        /// seconds for both an empty and a missing list, and has no row limit.
        /// </summary>
        private static int HttpLoadWordInfoByWord(HttpUtil.SingleAccount Acc, TimeLimit cTimeLimt, long[] ids, ref List<DataType.WORD_INFO_T> WordList, string startTime, string endTime)
        {
            string status = "";
            string errorCode = "";
            CJsonLibrary.WORD_INFO_DATA wordinfo = new CJsonLibrary.WORD_INFO_DATA();
            
            int err = -1; ;

            for (int k = 0; k < 5; k++)
            {
                try
                {
                    //1 成功 0 失败
                    err = HttpLoadWordInfoByWord(Acc, cTimeLimt, ids, ref wordinfo, ref status, ref errorCode, startTime, endTime);
                }
                catch
                {
                    if (k + 1 == 5)
                    {
                        throw;
                    }
                    System.Threading.Thread.Sleep(1 * 1000);
                    continue;
                }

                if (1 == err)
                {
                    if ("500" == status)
                    {
                        err = 500;
                        System.Threading.Thread.Sleep(1 * 1000);
                    }
                    else if ("800" == status)
                    {
                        return 2;
                    }
                    else
                    {
                        
                        if (null != wordinfo)
                        {
                            if (null != wordinfo.listData)
                            {
                                // Unlike the plan and unit loaders, an empty list here waits 7
                                // seconds before AddSFSSID and the retry.
                                if (wordinfo.listData.Length == 0)
                                {
                                    err = 4;
                                    // Example: an empty list at k = 0 waits, calls AddSFSSID and
                                    // retries; an empty list at k = 1 breaks and returns 4.
                                    if (k + 1 == 2)
                                    {
                                        break;
                                    }
                                    System.Threading.Thread.Sleep(7 * 1000);

                                    Acc.AddSFSSID();
                                    continue;

                                }
                                for (int i = 0; i < wordinfo.listData.Length; i++)
                                {
                                    DataType.WORD_INFO_T wordinfot = new DataType.WORD_INFO_T();
                                    wordinfot.planid = wordinfo.listData[i].planid;
                                    wordinfot.unitid = wordinfo.listData[i].unitid;
                                    wordinfot.unitbid = wordinfo.listData[i].unitbid;
                                    wordinfot.bid = wordinfo.listData[i].bid;
                                    wordinfot.paysum = wordinfo.listData[i].paysum;
                                    wordinfot.avgprice = wordinfo.listData[i].avgprice;

                                    wordinfot.wordstat = wordinfo.listData[i].wordstat;
                                    wordinfot.wmatch = wordinfo.listData[i].wmatch;
                                    wordinfot.showqstat = wordinfo.listData[i].pcqscore;

                                    wordinfot.clks = wordinfo.listData[i].clks;
                                    wordinfot.trans = wordinfo.listData[i].trans;
                                    wordinfot.shows = wordinfo.listData[i].shows;

                                    wordinfot.wordid = wordinfo.listData[i].wordid;
                                    wordinfot.winfoid = wordinfo.listData[i].winfoid;

                                    wordinfot.pausestat = wordinfo.listData[i].pausestat;
                                    wordinfot.activestat = wordinfo.listData[i].activestat;

                                    wordinfot.showword = wordinfo.listData[i].showword;
                                    wordinfot.unitname = wordinfo.listData[i].unitname;
                                    wordinfot.planname = wordinfo.listData[i].planname;

                                    wordinfot.mshowqstat = wordinfo.listData[i].mqscore;
                                    wordinfot.wctrl = wordinfo.listData[i].wctrl;
                                    WordList.Add(wordinfot);
                                }

                                // The break leaves err at 1.
                                break;

                            }
                            else
                            {
                                err = 4;
                                if (k + 1 == 2)
                                {
                                    break;
                                }
                                System.Threading.Thread.Sleep(7 * 1000);

                                Acc.AddSFSSID();
                                continue;

                            }

                        }
                        return err;
                    }
                }
                else if (0 == err)
                {
                    // A 0 from the fetch is returned without retry.
                    return err;
                }
                else if (3 == err)
                {
                    err = 3;
                    System.Threading.Thread.Sleep(7 * 1000);

                    Acc.AddSFSSID();
                    continue;
                }
                else
                {
                    err = -1; // 预料之外的失败
                    System.Threading.Thread.Sleep(7 * 1000);
                }

            }

            // Returns the last attempt's code after five passes.
            return err;
        }

        /// <summary>
        /// Makes one attempt for word ids, building the request with getMaterialWordinfoByWInfoId
        /// and returning the same codes as the other overloads.
        /// </summary>
        private static int HttpLoadWordInfoByWord(HttpUtil.SingleAccount Acc, TimeLimit cTimeLimt, long[] ids, ref CJsonLibrary.WORD_INFO_DATA wordinfo, ref string status, ref string errorCode, string startTime, string endTime)
        {
            try
            {
                string json = null;
                if (!CJsonLibrary.JSONBuild.getMaterialWordinfoByWInfoId(ids, ref json, startTime, endTime))
                {
                    return -1;
                }

                string responseStr = null;
                int ret = HttpUtil.BaiduInterface.fetchMaterialWordinfo(Acc, cTimeLimt, json, ref responseStr);
                if (1 != ret)
                {
                    return ret;
                }

                if (CJsonLibrary.JSONExtract.extractWordInfo(responseStr, ref wordinfo, ref status, ref errorCode))
                {
                    return 1;
                }

                return 3;
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// Loads monitor words by folder ids with the same retry scheme: rows come from
        /// MONITOR_WORD_DATA and go into MONITOR_WORD_T. Exceptions wait 1 second, empty and
        /// missing lists wait 7 seconds, and no row limit applies. Unlike the word loaders, the
        /// code-3 branch retries without calling AddSFSSID.
        /// </summary>
        private static int HttpLoadMonitorWordInfoByFolder(HttpUtil.SingleAccount Acc, TimeLimit cTimeLimt, long[] ids, ref List<DataType.MONITOR_WORD_T> MonitorWordList, string startTime, string endTime)
        {
            int err = -1; ;

            string status = null;
            string errorCode = null;
            CJsonLibrary.MONITOR_WORD_DATA Monitorword = new CJsonLibrary.MONITOR_WORD_DATA();
            

            for (int k = 0; k < 5; k++)
            {
                try
                {
                    //1 成功 0 失败
                    err = HttpLoadMonitorWordInfoByFolder(Acc, cTimeLimt, ids, ref Monitorword, ref status, ref errorCode, startTime, endTime);
                }
                catch
                {
                    if (k + 1 == 5)
                    {
                        throw;
                    }
                    System.Threading.Thread.Sleep(1 * 1000);
                    continue;
                }

                if (1 == err)
                {
                    if ("500" == status)
                    {
                        err = 500;
                        System.Threading.Thread.Sleep(1 * 1000);
                    }
                    else if ("800" == status)
                    {
                        return 2;
                    }
                    else
                    {
                        if (null != Monitorword)
                        {
                            if (null != Monitorword.listData)
                            {
                                // An empty list gives 4; a second empty attempt at k = 1 ends the
                                // loop with 4, otherwise it waits, calls AddSFSSID and retries.
                                if (Monitorword.listData.Length == 0)
                                {
                                    err = 4;
                                    if (k + 1 == 2)
                                    {
                                        break;
                                    }
                                    System.Threading.Thread.Sleep(7 * 1000);

                                    Acc.AddSFSSID();
                                    continue;

                                }
                                for (int i = 0; i < Monitorword.listData.Length; i++)
                                {
                                    // Copies 21 response fields by name. showqstat keeps its name
                                    // here, unlike the pcqscore mapping in the word loaders.
                                    DataType.MONITOR_WORD_T monitorword = new DataType.MONITOR_WORD_T();
                                    monitorword.planid = Monitorword.listData[i].planid;
                                    monitorword.unitid = Monitorword.listData[i].unitid;
                                    monitorword.wordid = Monitorword.listData[i].wordid;
                                    monitorword.trans = Monitorword.listData[i].trans;
                                    monitorword.showpay = Monitorword.listData[i].showpay;
                                    monitorword.shows = Monitorword.listData[i].shows;
                                    monitorword.clks = Monitorword.listData[i].clks;
                                    monitorword.avgprice = Monitorword.listData[i].avgprice;
                                    monitorword.paysum = Monitorword.listData[i].paysum;
                                    monitorword.planname = Monitorword.listData[i].planname;
                                    monitorword.showqstat = Monitorword.listData[i].showqstat;
                                    monitorword.clkrate = Monitorword.listData[i].clkrate;
                                    monitorword.wurl = Monitorword.listData[i].wurl;
                                    monitorword.bid = Monitorword.listData[i].bid;
                                    monitorword.pausestat = Monitorword.listData[i].pausestat;
                                    monitorword.wctrl = Monitorword.listData[i].wctrl;
                                    monitorword.winfoid = Monitorword.listData[i].winfoid;
                                    monitorword.wordstat = Monitorword.listData[i].wordstat;
                                    monitorword.wmatch = Monitorword.listData[i].wmatch;
                                    monitorword.unitname = Monitorword.listData[i].unitname;
                                    monitorword.showword = Monitorword.listData[i].showword;
                                    // Every row is tagged with the first id as text, whatever the
                                    // length of ids. Once rows arrive, ids must hold at least one
                                    // element or this indexing throws.
                                    monitorword.folderid = ids[0].ToString();
                                    MonitorWordList.Add(monitorword);
                                }

                                // The break leaves err at 1.
                                break;
                            }
                            else
                            {
                                err = 4;
                                if (k + 1 == 2)
                                {
                                    break;
                                }
                                System.Threading.Thread.Sleep(7 * 1000);

                                Acc.AddSFSSID();
                                continue;

                            }
                                
                        }
                        return err;
                    }
                }
                else if (0 == err)
                {
                    return err;
                }
                else if (3 == err)
                {
                    // Code 3 waits 7 seconds and retries with no AddSFSSID call; this is the only
                    // HTTP loader where that differs.
                    err = 3;
                    System.Threading.Thread.Sleep(7 * 1000);
                    continue;
                }
                else
                {
                    err = -1; // 预料之外的失败
                    System.Threading.Thread.Sleep(7 * 1000);
                }

            }

            // Returns the last attempt's code after five passes.
            return err;
        }


        /// <summary>
        /// Makes one attempt for folder ids, using getAvatarMoniwordsByFolderId for the JSON,
        /// fetchAvatarMoniwords for the request and extractMoniWordInfo for the response. It
        /// returns -1, the fetch code, 1 or 3, as the other overloads do.
        /// </summary>
        private static int HttpLoadMonitorWordInfoByFolder(HttpUtil.SingleAccount Acc, TimeLimit cTimeLimt, long[] ids, ref CJsonLibrary.MONITOR_WORD_DATA Monitorword, ref string status, ref string errorCode, string startTime, string endTime)
        {
            try
            {
                string json = null;
                if (!CJsonLibrary.JSONBuild.getAvatarMoniwordsByFolderId(ids, ref json, startTime, endTime))
                {
                    return -1;
                }

                string responseStr = null;
                int ret = HttpUtil.BaiduInterface.fetchAvatarMoniwords(Acc, cTimeLimt, json, ref responseStr);
                if (1 != ret)
                {
                    return ret;
                }

                if (CJsonLibrary.JSONExtract.extractMoniWordInfo(responseStr, ref Monitorword, ref status, ref errorCode))
                {
                    return 1;
                }

                return 3;
            }
            catch
            {
                throw;
            }
        }



        //MTHOD : BAIDU API
        private static int BaiduAPILoadWordInfoByPlan(HttpUtil.SingleAccount Acc, long[] ids, ref List<DataType.WORD_INFO_T> WordList)
        {
            // Loads by plan ids in one pass with no retry. It fetches the campaign-to-adgroup id
            // mapping and the keyword quality list for the same ids, passing 3 as the last
            // argument. Then, for each campaign entry, it fetches the keywords of that entry's
            // adgroups.
            int err = -1;
            try
            {
                CampaignAdgroupId[] campaignAdgroup = BaiduAPI.v2.AdgroupService.getAdgroupIdByCampaignId(Acc, ids);
                QualityType[] qtype = BaiduAPI.v2.KeywordService.getKeywordQuality(Acc, ids, 3);
                // Both lookups must be non-null; otherwise the loops are skipped, err still
                // becomes 1 and nothing is added.
                if (qtype != null && campaignAdgroup != null)
                {
                    for (int n = 0; n < campaignAdgroup.Length; n++)
                    {
                        // Makes one service call per campaign entry, so a result with N campaign
                        // entries costs N + 2 service calls in total.
                        GroupKeyword[] Groupkeyword = BaiduAPI.v2.KeywordService.getKeywordByAdgroupId(Acc, campaignAdgroup[n].adgroupIds);
                        if (Groupkeyword != null)
                        {
                            for (int j = 0; j < Groupkeyword.Length; j++)
                            {
                                for (int k = 0; k < Groupkeyword[j].keywordTypes.Length; k++)
                                {
                                    DataType.WORD_INFO_T word = new DataType.WORD_INFO_T();

                                    // Scans the whole quality array for each keyword. The foreach
                                    // below assigns showqstat for every match, so the last
                                    // matching entry wins, and a keyword with no match keeps the
                                    // default showqstat.
                                    var z = from s in qtype
                                            where s.id == Groupkeyword[j].keywordTypes[k].keywordId
                                            select s;

                                    foreach (QualityType qy1 in z)
                                    {
                                        word.showqstat = qy1.quality.ToString();
                                    }

                                    // Only ids, text, pause, bid, status and match type are filled
                                    // on this path. Statistics such as clks, shows and paysum keep
                                    // their defaults.
                                    word.unitid = Groupkeyword[j].adgroupId.ToString();
                                    word.showword = Groupkeyword[j].keywordTypes[k].keyword;
                                    word.winfoid = Groupkeyword[j].keywordTypes[k].keywordId.ToString();
                                    // The bool pause is stored as the string "1" for true and "0"
                                    // for false.
                                    if (Groupkeyword[j].keywordTypes[k].pause == true)
                                        word.pausestat = "1";
                                    else
                                        word.pausestat = "0";
                                    word.bid = Groupkeyword[j].keywordTypes[k].price.ToString();
                                    word.wordstat = Groupkeyword[j].keywordTypes[k].status.ToString();
                                    word.wmatch = Groupkeyword[j].keywordTypes[k].matchType.ToString();
                                    // planid comes from the campaign entry that listed this
                                    // adgroup.
                                    word.planid = campaignAdgroup[n].campaignId.ToString();
                                    WordList.Add(word);
                                }
                            }
                        }
                    }
                }
                err = 1;
            }
            catch
            {
                throw;
            }
            return err;
        }

        private static int BaiduAPILoadWordInfoByUnit(HttpUtil.SingleAccount Acc, long[] ids, ref List<DataType.WORD_INFO_T> WordList)
        {
            // Loads by unit ids, fetching keywords by adgroup id plus quality for the same ids
            // with 5 as the last argument. The plan id has no direct source here and is taken from
            // the matching quality entry.
            int err = -1;
            try
            {
                GroupKeyword[] Groupkeyword = BaiduAPI.v2.KeywordService.getKeywordByAdgroupId(Acc, ids);
                QualityType[] qtype = BaiduAPI.v2.KeywordService.getKeywordQuality(Acc, ids, 5);
                // Returns 1 with nothing added when either call yields null.
                if (Groupkeyword != null && qtype != null)
                {
                    for (int j = 0; j < Groupkeyword.Length; j++)
                    {
                        for (int k = 0; k < Groupkeyword[j].keywordTypes.Length; k++)
                        {
                            DataType.WORD_INFO_T word = new DataType.WORD_INFO_T();

                            var z = from s in qtype
                                    where s.id == Groupkeyword[j].keywordTypes[k].keywordId
                                    select s;

                            // Both showqstat and planid come from the last matching quality entry.
                            // A keyword with no quality match keeps the default planid and
                            // showqstat.
                            foreach (QualityType qy1 in z)
                            {
                                word.showqstat = qy1.quality.ToString();
                                word.planid = qy1.campaignId.ToString();
                            }

                            word.unitid = Groupkeyword[j].adgroupId.ToString();
                            word.showword = Groupkeyword[j].keywordTypes[k].keyword;
                            word.winfoid = Groupkeyword[j].keywordTypes[k].keywordId.ToString();
                            if (Groupkeyword[j].keywordTypes[k].pause == true)
                                word.pausestat = "1";
                            else
                                word.pausestat = "0";
                            word.bid = Groupkeyword[j].keywordTypes[k].price.ToString();
                            word.wordstat = Groupkeyword[j].keywordTypes[k].status.ToString();
                            word.wmatch = Groupkeyword[j].keywordTypes[k].matchType.ToString();
                            WordList.Add(word);
                        }
                    }
                }
                err = 1;
            }
            catch
            {
                throw;
            }
            return err;
        }

        private static int BaiduAPILoadWordInfoByWord(HttpUtil.SingleAccount Acc, long[] ids, ref List<DataType.WORD_INFO_T> WordList)
        {
            // Loads by word ids, fetching keyword records directly by id plus quality with 11 as
            // the last argument. planid is never set on this path.
            int err = -1;
            try
            {
                KeywordType[] keywordType = BaiduAPI.v2.KeywordService.getKeywordByKeywordId(Acc, ids);
                QualityType[] qtype = BaiduAPI.v2.KeywordService.getKeywordQuality(Acc, ids, 11);
                // Returns 1 with nothing added when either call yields null.
                if (qtype != null && keywordType != null)
                {
                    for (int j = 0; j < keywordType.Length; j++)
                    {
                        DataType.WORD_INFO_T word = new DataType.WORD_INFO_T();

                        // Same linear join as the other loaders: the last matching quality entry
                        // sets showqstat.
                        var z = from s in qtype
                                where s.id == keywordType[j].keywordId
                                select s;

                        foreach (QualityType qy1 in z)
                        {
                            word.showqstat = qy1.quality.ToString();
                        }

                        word.unitid = keywordType[j].adgroupId.ToString();
                        word.showword = keywordType[j].keyword;
                        word.winfoid = keywordType[j].keywordId.ToString();
                        if (keywordType[j].pause == true)
                            word.pausestat = "1";
                        else
                            word.pausestat = "0";
                        word.bid = keywordType[j].price.ToString();
                        word.wordstat = keywordType[j].status.ToString();
                        word.wmatch = keywordType[j].matchType.ToString();
                        WordList.Add(word);
                    }
                }
                err = 1;
            }
            catch
            {
                throw;
            }
            return err;
        }


        private static int BaiduAPILoadMonitorWordInfoByFolder(HttpUtil.SingleAccount Acc, long[] ids, ref List<DataType.MONITOR_WORD_T> MonitorWordList)
        {
            // Loads by folder ids: each folder's monitor entries become MONITOR_WORD_T rows. Each
            // row holds only the monitor id as winfoid and the folder's own id as folderid, so
            // rows from several folders keep separate folder ids.
            int err = -1;
            try
            {
                FolderMonitor[] folderMonitor = BaiduAPI.v2.FolderService.getMonitorWordByFolderId(Acc, ids);
                // A null result leaves err at -1, which makes this the only BaiduAPI loader that
                // returns -1 without throwing.
                if (folderMonitor != null)
                {
                    for (int i = 0; i < folderMonitor.Length; i++)
                    {
                        // A folder whose monitors array is empty contributes no rows.
                        for (int j = 0; j < folderMonitor[i].monitors.Length; j++)
                        {
                            DataType.MONITOR_WORD_T msg = new DataType.MONITOR_WORD_T();
                            msg.winfoid = folderMonitor[i].monitors[j].monitorId.ToString();
                            msg.folderid = folderMonitor[i].folderId.ToString();
                            MonitorWordList.Add(msg);
                        }
                    }
                    // Set to 1 whenever the folder array is non-null, even if it has no entries.
                    err = 1;
                }
            }
            catch
            {
                throw;
            }
            return err;
        }
    }
}
