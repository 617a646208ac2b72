/*
 * Writes a task's keyword list to a tab-separated text file with an .xls extension: one header
 * row, then one row per keyword. IniRordingInfo must run first to store the account, task and
 * folder path. SaveRecording then checks the system setting for recording, builds a file name from
 * the current time and passes the list to ExportListToExcel. The output is plain gb2312 text, not
 * an Excel workbook.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using DataType;
using Telsavia.DataSource;
using CommonUtility;

namespace Telsavia.RecordInfoMgr
{
    /*************************************************************************/
    /* 任务日志记录
     * 将任务的关键词列表按指定列保存为表格文件
     * 
     * 接口设计：
     * SaveRecording 参数格式：关键词数据源
     ************************************************************************/
    class Recording
    {
        public void IniRordingInfo(string strAccName, string strTaskName)
        {
            _strAccName = strAccName;
            _strTaskName = strTaskName;
            // CommMethod.GetTaskPath supplies the folder; SaveRecording appends a backslash and
            // the file name to it.
            _strPath = CommMethod.GetTaskPath(strAccName, strTaskName);
        }

        public void SaveRecording(WordsEntrySouce DataSource)
        {
            //获得是否打印日志
            bool bEnable = SysConfigMgr.GetInstance().GetRecordYesOrNo();
            //不打印文本则不创建文本文件
            if (!bEnable || _strPath == null)
            {
                return;
            }

            // The file name is DateTime.Now in the current culture's default format, which
            // resolves to the second. Two saves within the same second produce the same name, and
            // the later one replaces the earlier because the writer opens with append set to
            // false.
            DateTime date = DateTime.Now;
            string strName = "";
            //打印日志保存路径
            strName = _strPath;

            //本次运行开始时间为文件名称
            string strPath = string.Format("{0}{1}", date, ".xls");
            //预防文件名称出现非法符号
            strPath = strPath.Replace("/", "-");
            // Slashes in the date part become '-' and colons in the time part become the
            // full-width colon, because neither is allowed in a Windows file name. The space
            // between date and time is kept.
            strPath = strPath.Replace(":", "：");
            strName += @"\";
            strName += strPath;
            ExportListToExcel(DataSource.mList, strName);

        }

        /// <summary>
        /// 把关键词列表导出成Excel: 支持按指定列进行输出
        /// </summary>
        /// <param name="ResList">要存储的关键词列表</param>
        /// <param name="strPath">要存储的Excel文件名称</param>
        private void ExportListToExcel(List<REPORT_ENTITY_T> ResList, string strPath)
        {
            try
            {
                // Append is false, so an existing file of the same name is overwritten. gb2312 is
                // the encoding for the Chinese headers and keyword text.
                using (StreamWriter sw = new StreamWriter(strPath, false, System.Text.Encoding.GetEncoding("gb2312")))
                {
                    StringBuilder bld = new StringBuilder();

                    // Header cells come from strColum in order, and each row below appends its
                    // fields in the same order. Columns line up only by position, and every cell,
                    // including the last, ends with a tab.
                    for (int i = 0; i < strColum.Length; ++i)
                    {
                        bld.Append(strColum[i] + "\t");
                    }
                    bld.Append(Environment.NewLine);
                    // An empty list writes only the header row.
                    for (int i = 0; i < ResList.Count; i++)
                    {
                        //行操作
                         bld.Append(ResList[i].WordName + "\t");
                    bld.Append(ResList[i].FormalPrice + "\t");
                    bld.Append(ResList[i].CurrentPrice + "\t");
                    bld.Append(ResList[i].FormalRank + "\t");
                    bld.Append(ResList[i].CurrentRank + "\t");
                    bld.Append(ResList[i].MFormalPrice + "\t");
                    bld.Append(ResList[i].MCurrentPrice + "\t");
                    bld.Append(ResList[i].MobileFormalRank + "\t");
                    bld.Append(ResList[i].MobileCurrentRank + "\t");
                    bld.Append(ResList[i].ReplacedWord + "\t");
                    bld.Append(ResList[i].LastPlayer + "\t");
                    bld.Append(ResList[i].NextPlayer + "\t");
                    bld.Append(ResList[i].ShowStyl + "\t");
                    bld.Append(ResList[i].UnitName + "\t");
                    bld.Append(ResList[i].PlanName + "\t");
                    bld.Append(ResList[i].AvgPrice + "\t");
                    bld.Append(ResList[i].WordrStat + "\t");
                    bld.Append(ResList[i].PaySum + "\t");
                    bld.Append(ResList[i].Progress + "\t");
                    bld.Append(ResList[i].Quality + "\t");
                    bld.Append(ResList[i].TickCount + "\t");
                    bld.Append(ResList[i].LineTip + "\t");
                    bld.Append(ResList[i].MQuality + "\t");
                    bld.Append(ResList[i].Status + "\t");
                    bld.Append(ResList[i].FinishTime + "\t");
                    bld.Append(ResList[i].RankOrigin + "\t");
                    bld.Append(ResList[i].StrRankIsStable + "\t");
                    bld.Append(ResList[i].PriceFactor + "\t");

                        bld.Append(Environment.NewLine);
                    }
                    // All rows are built in memory first and then written in a single Write call.
                    sw.Write(bld.ToString());

                    sw.Flush();
                    sw.Close();
                }
            }
            catch (Exception ex)
            {
                // Any failure here, such as a missing folder or a file locked by another program,
                // is only printed to the console, and SaveRecording gets no signal.
                System.Console.WriteLine(ex.Message);
            }
        }

        /// 判断excel是否安装
        private bool codeboolisExcelInstalled()
        {
            Type officeType = Type.GetTypeFromProgID("Excel.Application");
            if (officeType == null) return false;
            return true;
        }

        private string _strAccName = "";
        private string _strTaskName = "";
        private string _strPath = "";
        /// <summary>
        /// 28 headers, one for each of the 28 fields appended per row. A new column has to be added
        /// both here and in the row loop, at the same position.
        /// </summary>
        private string[] strColum = { "关键词名称", "初始出价", "当前出价", "初始排名", "当前排位", "移动原始出价", "移动当前出价", "移动原始排名", "移动当前排名",
                                "替代关键词", "上一名", "下一名", "广告样式", "单元名", "计划名", "平均价格", "匹配模式", "累计消费", "进度","关键词质量度",
                                    "累计点击","链接","手机质量度","关键词状态","完成时间","排位来源","排名是否稳定", "移动出价比例" };//关键词信息
      
    }
}
