/*
 * Loads the account's promotion plans, either from the simulated web page or from the API campaign
 * service. The web page can return all plans in a date range or only the plans whose ids are
 * given. Each plan is written both as a PLAN_INFO_T record and as an id in one SingleTaskInfo with
 * nType 0. LoadPlanList selects the path by iType. The HTTP path runs a five-try loop around a
 * single build-fetch-parse attempt and appends results to the caller's lists; its codes are 1 for
 * loaded, 0 for no data, 2 on status 800, and -1, 3 or 500 when tries are used up.
 */
using System.Collections.Generic;
using CommonUtility;
using CommonUtility.campaign;
using HttpUtil;
using DataType;
using BaiduAPI.v2;
using CJsonLibrary;


namespace Synchronous
{
    class CLoadPlan
    {
        //获取推广计划
        public static int LoadPlanList(SingleAccount Acc, TimeLimit cTimeLimt, InterfaceType iType, int nType, long[] vID, ref List<PLAN_INFO_T> planlist, ref List<SingleTaskInfo> TaskList, string startTime, string endTime)
        {
            // -1 is returned when iType is neither HTTP nor API.
            int nRet = -1;

            try
            {
                if (InterfaceType.InterfaceHttp == iType) // 通过模拟页面调用
                {
                    // nType and vID only matter on the HTTP path; the API path always loads every
                    // campaign of the account.
                    nRet = HttpLoadPlan(Acc, cTimeLimt, nType, vID, ref planlist, ref TaskList, startTime, endTime);
                }
                else if (InterfaceType.InterfaceAPI == iType)
                {
                    nRet = BaiduAPILoadPlan(Acc, ref planlist, ref TaskList);
                }
            }
            catch
            {
                throw;
            }

            return nRet;
        }

        //通过Http接口获取计划
        public static int HttpLoadPlan(SingleAccount Acc,
                                       TimeLimit cTimeLimt,
                                       int nType,
                                       long[] vID,
                                       ref List<PLAN_INFO_T> planlist,
                                       ref List<SingleTaskInfo> TaskList,
                                       string startTime,
                                       string endTime)
        {
            // One result object is reused by every attempt and filled by reference by the
            // single-attempt overload.
            PLAN_INFO_DATA vPlanInfo = new PLAN_INFO_DATA();
            int nRet = -1;
            string strError = null;
            string strErrorCode = null;

            // Up to five attempts. Example: a cookie refresh (3) on the first try followed by data
            // on the second returns 1 after adding the records. Three refreshes followed by two
            // errors return -1, the code of the last try.
            for (int i = 0; i < 5; i++)
            {
                try
                {
                    nRet = HttpLoadPlan(Acc, cTimeLimt, nType, vID, ref vPlanInfo, ref strError, ref strErrorCode, startTime, endTime);
                }
                catch
                {
                    // Exceptions before the fifth attempt are swallowed after a one-second pause;
                    // the fifth propagates to the caller.
                    if (i + 1 == 5)
                    {
                        throw;
                    }
                    System.Threading.Thread.Sleep(1000);
                    continue;
                }
                // 1 means the fetch and parse succeeded; the status text set by the parser is
                // checked next.
                if (1 == nRet)
                {
                    // 如果是500中断错误，需要重试
                    if ("500" == strError)
                    {
                        // Kept as the result if no later attempt succeeds; the loop waits one
                        // second before retrying.
                        nRet = 500;
                        System.Threading.Thread.Sleep(1000);
                        continue;
                    }

                    // 如果是800错误，增量下载
                    if ("800" == strError)
                    {
                        // Leaves without touching the lists, so callers get 2 and no plans for
                        // this status.
                        return 2;
                    }

                    SingleTaskInfo singleTaskInfo = new SingleTaskInfo();
                    // One task entry holds every plan of this answer; nType 0 marks the ids as
                    // plan ids.
                    singleTaskInfo.nType = 0;//里面装的是计划的id

                    // A missing list adds nothing to either list but still returns 1.
                    if (vPlanInfo != null && vPlanInfo.listData != null)
                    {
                        for (int j = 0; j < vPlanInfo.listData.Length; ++j)
                        {
                            PLAN_INFO_T plan = new PLAN_INFO_T();
                            plan.planid = vPlanInfo.listData[j].planid;
                            plan.planname = vPlanInfo.listData[j].planname;
                            plan.avgprice = vPlanInfo.listData[j].avgprice;
                            plan.clkrate = vPlanInfo.listData[j].clkrate;
                            plan.paysum = vPlanInfo.listData[j].paysum;
                            plan.shows = vPlanInfo.listData[j].shows;
                            plan.trans = vPlanInfo.listData[j].trans;
                            plan.clks = vPlanInfo.listData[j].clks;
                            plan.pausestat = vPlanInfo.listData[j].pausestat;
                            plan.planstat = vPlanInfo.listData[j].planstat;
                            plan.showpay = vPlanInfo.listData[j].showpay;
                            plan.showprob = vPlanInfo.listData[j].showprob;
                            plan.mPriceFactor = vPlanInfo.listData[j].mPriceFactor;
                            plan.deviceprefer = vPlanInfo.listData[j].deviceprefer;
                            planlist.Add(plan);

                            {
                                // planid is text; it is converted to a number for the task entry
                                // while the PLAN_INFO_T record keeps the text.
                                long id = CommMethod.StringToLong(vPlanInfo.listData[j].planid);
                                SingleInfo info = new SingleInfo();
                                info.id = id;
                                info.name = vPlanInfo.listData[j].planname;
                                info.ChildLenth = 0;//计划的数量等于0
                                singleTaskInfo.ids.Add(info);
                            }
                        }
                        // Exactly one entry is added per successful answer, even when listData is
                        // empty.
                        TaskList.Add(singleTaskInfo);
                    }
                    return 1;
                }
                else if (0 == nRet)
                {//0表示没有数据
                    return 0;
                }
                else if (3 == nRet)
                {//有新的cookie,新的cookide被添加到账户上
                    nRet = 3;
                    // On code 3 the account gets two new SFSSID cookies fifty milliseconds apart.
                    // The loop then retries at once, without the seven-second pause used for other
                    // errors.
                    Acc.AddSFSSID();
                    System.Threading.Thread.Sleep(50);
                    Acc.AddSFSSID();
                }
                else
                {//如果出错一旦出错表示操作失败
                    nRet = -1;
                    // Any other code waits seven seconds; if this was the fifth attempt the result
                    // is -1.
                    System.Threading.Thread.Sleep(7000);
                }
            }
            return nRet;
        }

        //提取计划列表（HTTP方式）
        private static int HttpLoadPlan(SingleAccount Acc,
                                        TimeLimit cTimeLimt,
                                        int nType,
                                        long[] vID,
                                        ref PLAN_INFO_DATA planInfo,
                                        ref string status,
                                        ref string errorCode,
                                        string startTime,
                                        string endTime)
        {
            try
            {
                // 通过materialPlaninfo接口查询数据
                string strRequest = null;
                // nType selects the request: 5 asks for all plans in the date range and 6 for the
                // plans whose ids are in vID. Any other value leaves strRequest null and still
                // calls the fetch.
                if (nType == 5)
                {
                    // 请求参数
                    if (false == JSONBuild.getMaterialPlaninfo(ref strRequest, startTime, endTime))
                    {
                        return -1;
                    }
                }
                else if (nType == 6)//通过计划的id去查询计划列表
                {
                    // vID is read only for nType 6, so nType 5 does not use it.
                    if (false == JSONBuild.getMaterialPlaninfoFromPlanId(vID, ref strRequest, startTime, endTime))
                    {
                        return -1;
                    }
                }

                // 返回结果
                string strResult = null;

                // 调用接口
                int nRet = BaiduInterface.fetchMaterialPlaninfo(Acc, cTimeLimt, strRequest, ref strResult);
                // Non-1 fetch codes go straight to the retry loop; this is where its 0 (no data)
                // comes from.
                if (1 != nRet)
                {
                    return nRet;
                }

                // 解析返回结果
                if (JSONExtract.extractPlanInfo(strResult, ref planInfo, ref status, ref errorCode))
                {
                    return 1;// 提取数据成功
                }
                else
                {
                    // A parse failure becomes 3, which triggers the cookie refresh in the retry
                    // loop.
                    return 3; // 接口被封
                }

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Loads every campaign of the account in one API call, with no retry. A null result leaves
        /// the lists untouched and returns -1. An empty array still adds an empty task entry and
        /// returns 1.
        /// </summary>
        public static int BaiduAPILoadPlan(SingleAccount Acc,
                                            ref List<PLAN_INFO_T> planlist,
                                            ref List<SingleTaskInfo> TaskList)
        {
            int nRet = -1;

            try
            {
                // 调用API接口
                CampaignType[] campaignTypeList = CampaignService.getAllCampaign(Acc);
                SingleTaskInfo singleTaskInfo = new SingleTaskInfo();
                singleTaskInfo.nType = 0;//装的是计划ID

                // 解析数据
                if (campaignTypeList != null)
                {
                    for (int j = 0; j < campaignTypeList.Length; ++j)
                    {
                        PLAN_INFO_T plan = new PLAN_INFO_T();
                        plan.planid = campaignTypeList[j].campaignId.ToString();
                        plan.planname = campaignTypeList[j].campaignName;
                        // contentPrice is the only price the API path supplies and is stored in
                        // mPriceFactor; other statistics keep their defaults.
                        plan.mPriceFactor = campaignTypeList[j].contentPrice.ToString();//底价是这个值
                        planlist.Add(plan);

                        {
                            // The numeric campaign id is used directly, with no string conversion
                            // as on the HTTP path.
                            long id = campaignTypeList[j].campaignId;
                            SingleInfo info = new SingleInfo();
                            info.id = id;
                            info.name = campaignTypeList[j].campaignName;
                            info.ChildLenth = 0;//计划的数量等0
                            singleTaskInfo.ids.Add(info);
                        }
                    }

                    TaskList.Add(singleTaskInfo);
                    nRet = 1;
                }
            }
            catch
            {
                throw;
            }

            return nRet;
        }
    }
}
