/*
 * Fetches the account's monitored folders either through the simulated web interface or through
 * the API folder service. Each folder becomes both a MONITOR_FOLDER_T record and an id in one
 * SingleTaskInfo with nType 2. LoadMonitorFloderList picks the path from iType. The HTTP path
 * wraps a single build-fetch-parse attempt in a loop of up to five tries and maps the outcome to a
 * result code. Both paths append to the caller's lists rather than replacing them, and the codes
 * are 1 for data loaded, 0 for no data, 2 for status 800, and -1, 3 or 500 when the tries run out.
 */
using System.Collections.Generic;
using CommonUtility;
using CommonUtility.folder;
using HttpUtil;
using DataType;
using BaiduAPI.v2;
using CJsonLibrary;

namespace Synchronous
{
    class CLoadMonitorFloder
    {
        //获取监控文件夹
        public static int LoadMonitorFloderList(SingleAccount Acc, 
                                                TimeLimit cTimeLimt, 
                                                InterfaceType iType, 
                                                ref List<MONITOR_FOLDER_T> folderList, 
                                                ref List<SingleTaskInfo> TaskList, 
                                                string startTime, 
                                                string endTime)
        {
            // Stays -1 when iType is neither HTTP nor API, so an unknown interface type reads as
            // failure.
            int nRet = -1;

            try
            {
                if (InterfaceType.InterfaceHttp == iType) // 通过模拟页面调用
                {
                    nRet = HttpLoadMonitorFloder(Acc, cTimeLimt, ref folderList, ref TaskList, startTime, endTime);
                }
                else if (InterfaceType.InterfaceAPI == iType)
                {
                    nRet = BaiduAPILoadMonitorFloder(Acc, ref folderList, ref TaskList);
                }
            }
            catch
            {
                // Exceptions from either path reach the caller unchanged; on the HTTP path they
                // arrive only after all retries are spent.
                throw;
            }

            return nRet;
        }

        //通过Http接口获取监控文件夹
        public static int HttpLoadMonitorFloder(SingleAccount Acc, 
                                                TimeLimit cTimeLimt, 
                                                ref List<MONITOR_FOLDER_T> _MonitorFloderInfo, 
                                                ref List<SingleTaskInfo> TaskList, 
                                                string startTime, 
                                                string endTime)
        {
            // One result object is shared by all five attempts and is filled by reference by the
            // single-attempt overload.
            MONITOR_FOLDER_DATA vMFloderInfo = new MONITOR_FOLDER_DATA();
            int nRet = -1;
            string strError = null;
            string strErrorCode = null;

            // Each pass is one attempt. The loop ends early on a final answer (1, 0 or 2);
            // otherwise the code of the fifth pass is returned. Example: five 500 statuses in a
            // row cost five one-second pauses and give a result of 500.
            for (int i = 0; i < 5; i++)
            {
                try
                {
                    nRet = HttpLoadMonitorFloder(Acc, cTimeLimt, ref vMFloderInfo, ref strError, ref strErrorCode, startTime, endTime);
                }
                catch
                {
                    // An exception on attempts one to four is swallowed after a one-second pause;
                    // on the fifth it propagates.
                    if (i + 1 == 5)
                    {
                        throw;
                    }
                    System.Threading.Thread.Sleep(1000);
                    continue;
                }

                // 1 only means the request was answered and parsed; the status text filled by the
                // parser still decides whether the data is used.
                if (1 == nRet)
                {
                    // 如果是500中断错误，需要重试
                    if ("500" == strError)
                    {
                        // Recorded so that, if this was the last attempt, the caller sees 500
                        // rather than 1.
                        nRet = 500;
                        System.Threading.Thread.Sleep(1000);
                        continue;
                    }

                    // 如果是800错误，退出增量下载
                    if ("800" == strError)
                    {
                        // Returns before any record is added, so the caller's lists are untouched
                        // for this status.
                        return 2;
                    }

                    // All folders from this answer go into one task entry; nType 2 marks its ids
                    // as monitored-folder ids.
                    SingleTaskInfo singleTaskInfo = new SingleTaskInfo();
                    singleTaskInfo.nType = 2;//装的是监控的folderid                       

                    // With no list in the answer nothing is appended, yet the method still returns
                    // 1.
                    if (vMFloderInfo != null && vMFloderInfo.listData != null)
                    {
                        for (int j = 0; j < vMFloderInfo.listData.Length; ++j)
                        {
                            MONITOR_FOLDER_T temMfolder = new MONITOR_FOLDER_T();
                            temMfolder.foderid = vMFloderInfo.listData[j].folderid;
                            temMfolder.foldername = vMFloderInfo.listData[j].foldername;
                            temMfolder.paysum = vMFloderInfo.listData[j].paysum;
                            temMfolder.shows = vMFloderInfo.listData[j].shows;
                            temMfolder.clks = vMFloderInfo.listData[j].clks;
                            temMfolder.fstat = vMFloderInfo.listData[j].fstat;
                            temMfolder.moniwordcount = vMFloderInfo.listData[j].moniwordcount;
                            _MonitorFloderInfo.Add(temMfolder);

                            {
                                SingleInfo info = new SingleInfo();
                                // The folder id arrives as text and is converted to a number for
                                // the task entry, while the record keeps the text form.
                                info.id = CommMethod.StringToLong(temMfolder.foderid);
                                info.name = vMFloderInfo.listData[j].foldername;
                                info.ChildLenth = 0;
                                singleTaskInfo.ids.Add(info);
                            }
                        }

                        // Added once per successful answer, after all folders, so the caller gets
                        // exactly one entry for the whole list.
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
                    // Code 3 comes either from a parse failure in the single-attempt overload or
                    // straight from the fetch. The account gets a new SFSSID cookie, and the loop
                    // waits seven seconds before the next try.
                    Acc.AddSFSSID();
                    System.Threading.Thread.Sleep(7000);
                }
                else
                {//如果出错一旦出错表示该操作失败
                    nRet = -1;
                    // Any other code is retried after seven seconds; if the fifth attempt ends
                    // here the result is -1.
                    System.Threading.Thread.Sleep(7000);
                }
            }

            return nRet;
        }

        //通过Http提取监控文件夹列表（HTTP方式）
        private static int HttpLoadMonitorFloder(SingleAccount Acc, 
                                                 TimeLimit cTimeLimt, 
                                                 ref MONITOR_FOLDER_DATA floderInfo, 
                                                 ref string status, 
                                                 ref string errorCode, 
                                                 string startTime, 
                                                 string endTime)
        {
            try
            {
                // 通过模拟请求
                string strRequest = null;
                // A request that cannot be built is reported as -1 without contacting the server.
                if (false == JSONBuild.getAvatarMonifolders(ref strRequest, startTime, endTime))
                {
                    return -1;
                }

                // 返回结果
                string strResult = null;

                // 调用接口
                int nRet = BaiduInterface.fetchAvatarMonifolders(Acc, cTimeLimt, strRequest, ref strResult);
                // Fetch codes other than 1 are passed up unchanged; this is the only way the retry
                // loop can receive 0.
                if (1 != nRet)
                {
                    return nRet;
                }

                // 解析返回结果
                if (JSONExtract.extractMoniFolderInfo(strResult, ref floderInfo, ref status, ref errorCode))
                {
                    return 1;// 提取数据成功
                }
                else
                {
                    // A parse failure is reported as 3, the same code that makes the retry loop
                    // refresh the cookie.
                    return 3;// 接口被封
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Reads folders through the API service in one call with no retries. A null array leaves
        /// the lists untouched and returns -1.
        /// </summary>
        private static int BaiduAPILoadMonitorFloder(SingleAccount Acc, ref List<MONITOR_FOLDER_T> _MonitorFloderInfo, ref List<SingleTaskInfo> TaskList)
        {
            int nRet = -1;

            try
            {
                // 调用API接口
                Folder[] folders = FolderService.getFolder(Acc);

                // 解析数据
                if (folders != null)
                {
                    {
                        // Created inside the null check, so an API failure adds no task entry; an
                        // empty array still adds one entry with no ids.
                        SingleTaskInfo singleTaskInfo = new SingleTaskInfo();
                        singleTaskInfo.nType = 2;

                        for (int k = 0; k < folders.Length; k++)
                        {
                            MONITOR_FOLDER_T folder = new MONITOR_FOLDER_T();
                            // Only id and name come from the API here; the statistics fields of
                            // MONITOR_FOLDER_T stay at their defaults.
                            folder.foderid = folders[k].folderId.ToString();
                            folder.foldername = folders[k].folderName;
                            _MonitorFloderInfo.Add(folder);

                            SingleInfo info = new SingleInfo();
                            info.id = folders[k].folderId;
                            info.name = folders[k].folderName;
                            info.ChildLenth = 0;

                            singleTaskInfo.ids.Add(info);
                        }

                        TaskList.Add(singleTaskInfo);
                    }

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
