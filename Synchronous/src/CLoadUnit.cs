/*
 * Loads promotion units either from the simulated web page or from the API ad group service. Each
 * unit is recorded as a UNIT_INFO_T plus an id in one SingleTaskInfo with nType 1. LoadUnitList
 * dispatches on iType. The HTTP path repeats a single build-fetch-parse attempt up to five times,
 * and that attempt chooses its query by nType: all units in the date range, units of the plans in
 * vID, or units whose ids are in vID. The API path instead reads the ad groups of the campaigns in
 * vID, and the codes are 1 loaded, 0 no data, 2 on status 800 or a 20000-row answer, and -1, 3 or
 * 500 when tries run out.
 */
using System.Collections.Generic;
using CommonUtility;
using CommonUtility.adgroup;
using HttpUtil;
using DataType;
using BaiduAPI.v2;
using CJsonLibrary;

namespace Synchronous
{
    class CLoadUnit
    {
        //获取推广单元
        public static int LoadUnitList(SingleAccount Acc,
                                       TimeLimit cTimeLimt,
                                       InterfaceType iType,
                                       int nType,
                                       long[] vID,
                                       ref List<UNIT_INFO_T> UnitList,
                                       ref List<SingleTaskInfo> TaskList,
                                       string startTime,
                                       string endTime)
        {
            // -1 is returned for an unrecognised iType.
            int nRet = -1;

            try
            {
                if (InterfaceType.InterfaceHttp == iType) // 通过模拟页面调用
                {
                    nRet = HttpLoadUnit(Acc, cTimeLimt, nType, vID, ref UnitList, ref TaskList, startTime, endTime);
                }
                else if (InterfaceType.InterfaceAPI == iType)
                {
                    // vID is passed as campaign ids to the ad group service; nType is ignored on
                    // this path.
                    nRet = BaiduAPILoadUnit(Acc, vID, ref UnitList, ref TaskList);
                }
            }
            catch
            {
                throw;
            }

            return nRet;
        }

        //通过Http方式获取单元
        public static int HttpLoadUnit(SingleAccount Acc,
                                        TimeLimit cTimeLimt,
                                        int nType,long[] vID,
                                        ref List<UNIT_INFO_T> UnitList,
                                        ref List<SingleTaskInfo> TaskList, 
                                        string startTime, 
                                        string endTime)
        {
            // Because of the argument order in the call below, strErrorCode receives the parser's
            // status output and strError its error-code output. The 500 and 800 checks read
            // strErrorCode.
            string  strErrorCode = "";
            UNIT_INFO_DATA vUnitInfo = new UNIT_INFO_DATA();
            int nRet = -1;
            string strError = null;
            // Five attempts at most; each exception before the fifth costs a one-second pause, and
            // the fifth propagates.
            for (int i = 0; i < 5; i++)
            {
                try
                {
                    nRet = HttpLoadUnit(Acc, cTimeLimt, nType, vID, ref vUnitInfo, ref strErrorCode, ref strError, startTime, endTime);
                }
                catch
                {
                    if (i + 1 == 5)
                    {
                        throw;
                    }
                    System.Threading.Thread.Sleep(1000);
                    continue;
                }

                if (1 == nRet)
                {
                    // 如果是500中断错误，需要重试
                    if ("500" == strErrorCode)
                    {
                        // A 500 status is retried after only fifty milliseconds; if all five
                        // attempts end this way the result is 500.
                        nRet = 500;
                        System.Threading.Thread.Sleep(50);
                        continue;
                    }

                    // 如果是800错误，需要退出增量下载
                    if ("800" == strErrorCode)
                    {
                        // Leaves before any unit is recorded, leaving the caller's lists
                        // unchanged.
                        return 2;
                    }

                    SingleTaskInfo singleTaskInfo = new SingleTaskInfo();
                    singleTaskInfo.nType = 1;//放到SingleTaskInfo里面的是单元id 

                    if (vUnitInfo != null && vUnitInfo.listData != null)
                    {
                        // An answer of exactly 20000 rows is handled like status 800: nothing is
                        // added and 2 is returned.
                        if (vUnitInfo.listData.Length == 20000)
                        {
                            return 2;
                        }

                        // Each row yields a UNIT_INFO_T record and a task id; unitid is text and
                        // is converted to a number for the task entry.
                        for (int j = 0; j < vUnitInfo.listData.Length; j++)
                        {
                            UNIT_INFO_T unit = new UNIT_INFO_T();
                            unit.unitid = vUnitInfo.listData[j].unitid;
                            unit.unitname = vUnitInfo.listData[j].unitname;
                            unit.planname = vUnitInfo.listData[j].planname;
                            unit.trans = vUnitInfo.listData[j].trans;            
                            unit.unitbid = vUnitInfo.listData[j].unitbid;
                            unit.paysum = vUnitInfo.listData[j].paysum;
                            unit.shows = vUnitInfo.listData[j].shows;
                            unit.avgprice = vUnitInfo.listData[j].avgprice;
                            unit.unitstat = vUnitInfo.listData[j].unitstat;
                            unit.pausestat = vUnitInfo.listData[j].pausestat;
                            unit.clks = vUnitInfo.listData[j].clks;
                            unit.planid = vUnitInfo.listData[j].planid;
                            unit.unitMPriceFactor = vUnitInfo.listData[j].unitMPriceFactor;

                            UnitList.Add(unit);

                            SingleInfo info = new SingleInfo();
                            info.id = CommMethod.StringToLong(unit.unitid);
                            info.name = vUnitInfo.listData[j].unitname;
                            info.ChildLenth = 0;
                            singleTaskInfo.ids.Add(info);
                        }

                        // One entry is added per successful answer; with no listData nothing is
                        // appended, but 1 is still returned.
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
                    // On code 3 the loop waits seven seconds, then adds fresh SFSSID, JSESSIONID
                    // and SAMPLINGID cookies to the account before the next attempt.
                    nRet = 3;
                    System.Threading.Thread.Sleep(7000);
                    Acc.AddSFSSID();
                    Acc.AddJSESSIONID();
                    Acc.AddSAMPLINGID();
                }
                else
                {//如果出错一旦出错表示操作失败
                    nRet = -1;
                    // Other codes wait seven seconds; -1 is the result if this was the fifth
                    // attempt.
                    System.Threading.Thread.Sleep(7000);
                }
            }
            return nRet;
        }


        //提取单元列表（HTTP方式）
        public static int HttpLoadUnit(SingleAccount Acc, 
                                       TimeLimit cTimeLimt, 
                                       int nType, long[] vID, 
                                       ref UNIT_INFO_DATA unitInfo, 
                                       ref string status, 
                                       ref string errorCode, 
                                       string startTime, 
                                       string endTime)
        {
            // Makes one attempt: builds the request for nType, sends it through
            // fetchMaterialUnitinfo with the account and time limit, then parses the answer into
            // unitInfo, status and errorCode.
            try
            {
                // 通过模拟请求
                string strRequest = null;
                // 7 asks for all units in the date range, 8 for the units of the plan ids in vID,
                // and 9 for the units whose ids are in vID.
                if (nType == 7)
                {
                    // 请求参数
                    if (false == JSONBuild.getMaterialUnitinfo(ref strRequest, startTime, endTime))
                    {
                        return -1;
                    }
                }
                else if (nType == 8)//通过计划的id去搜索单元列表
                {
                    if (false == JSONBuild.getMaterialUnitinfoFromPlanId(vID, ref strRequest, startTime, endTime))
                    {
                        return -1;
                    }
                }
                else if (nType == 9)//通过单元ID去搜索单元列表
                {
                    if (false == JSONBuild.getMaterialUnitinfoFromUnitId(vID, ref strRequest, startTime, endTime))
                    {
                        return -1;
                    }
                }
                else
                {
                    // An unknown nType fails here with -1 before any request is sent.
                    return -1;
                }

                // 返回结果
                string strResult = null;

                // 调用接口
                int nRet = BaiduInterface.fetchMaterialUnitinfo(Acc, cTimeLimt, strRequest, ref strResult);
                // Fetch codes other than 1 are returned unchanged; a 0 here is what the retry loop
                // reads as no data.
                if (1 != nRet)
                {
                    return nRet;
                }

                // 解析返回结果
                if (JSONExtract.extractUnitInfo(strResult, ref unitInfo, ref status, ref errorCode))
                {
                    return 1;// 提取数据成功
                }
                else
                {
                    // A parse failure becomes 3, which makes the retry loop refresh the cookies.
                    return 3;// 接口被封
                }

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Makes a single API call with no retries. vID holds campaign ids, and each returned
        /// campaign contributes all its ad groups. A null answer returns -1 and changes nothing.
        /// </summary>
        public static int BaiduAPILoadUnit(SingleAccount Acc,
                                            long[] vID,
                                            ref List<UNIT_INFO_T> UnitList,
                                            ref List<SingleTaskInfo> TaskList)
        {
            int nRet = -1;

            try
            {
                // 调用API接口
                CampaignAdgroup[] campaignAdgroups = AdgroupService.getAdgroupByCampaignId(Acc, vID);
                SingleTaskInfo singleTaskInfo = new SingleTaskInfo();
                singleTaskInfo.nType = 1;//里面装的单元ID

                // 解析数据
                if (campaignAdgroups != null)
                {
                    for (int i = 0; i < campaignAdgroups.Length; ++i)
                    {
                        // Inner loop over the ad groups of campaign i; each row is tagged with
                        // that campaign's id as planid.
                        for (int j = 0; j < campaignAdgroups[i].adgroupTypes.Length; ++j)
                        {
                            UNIT_INFO_T unit = new UNIT_INFO_T();
                            unit.unitid = campaignAdgroups[i].adgroupTypes[j].adgroupId.ToString();
                            unit.unitname = campaignAdgroups[i].adgroupTypes[j].adgroupName;
                            unit.planid = campaignAdgroups[i].campaignId.ToString();
                            UnitList.Add(unit);
                            {
                                SingleInfo info = new SingleInfo();
                                // The numeric ad group id is turned into text for the record and
                                // parsed back to a number for the task entry.
                                info.id = CommMethod.StringToLong(unit.unitid);
                                info.name = campaignAdgroups[i].adgroupTypes[j].adgroupName;
                                info.ChildLenth = 0;
                                singleTaskInfo.ids.Add(info);
                            }
                        }
                    }
                    // A single task entry covers the ad groups of every campaign in vID.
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
