using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using AdjustInfo;
using CommonUtility;
using DataType;
using Sqlite;

namespace DbMgr
{
    /// <summary>
    /// 本地数据库（SQLite，文件在 data\DB 下）。
    /// System.db：登录账户 LoginInfo（键 strName）。
    /// 每个账户一个 &lt;账户名&gt;.db：计划 PlanInfo（planid）、单元 UnitInfo（unitid）、关键词 WordInfo（winfoid）、
    /// 监控文件夹 MonitorFolder（foderid）、监控关键词 MonitorWord（folderid, winfoid）、调价记录 AdjustInfo_PC/AdjustInfo_Mobile、
    /// 定向群网设置 GroupOpt（AccName）、任务定时 TaskTimer（TaskName）、任务参数 TaskParam（Id），
    /// 以及每个任务的关键词表 Task_&lt;任务参数Id&gt;。列名即行类型的成员名（结构成员展开为 成员名_字段名）。
    /// 以文本传入的 id 列表（'id1','id2'）原样放入 IN (...)；其他值都以参数传入。
    /// </summary>
    public class DBManager
    {
        /// <summary>
        /// 一个账户的数据库及其调价记录表
        /// </summary>
        private class AccDB
        {
            public SqliteDB m_DB;
            public AdjustInfo_PC m_PC;
            public AdjustInfo_Mobile m_Mobile;
        }

        private static DBManager m_Instance = null;
        private static readonly object m_InstanceLock = new object();

        private SqliteDB m_SysDB = null;
        private Dictionary<string, AccDB> m_dicAccDB = new Dictionary<string, AccDB>();

        /// <summary>
        /// 保存的账户信息（IsSelect、LoginStatus 只用于界面）
        /// </summary>
        private static readonly string[] LOGIN_COLUMNS = { "strName", "strPwd", "bSavePwd", "iProtQuestion", "strProtAnwser", "Domain", "DebarDomain", "Token", "AssistAcc", "MainAcc", "Status" };

        /// <summary>
        /// 任务关键词表保存的列：关键词本身的信息（移动关键词时复制的那些），不含运行结果
        /// </summary>
        private static readonly string[] TASK_WORD_COLUMNS = { "WordID", "WordName", "PlanID", "PlanName", "UnitID", "UnitName", "FormalPrice", "MFormalPrice", "PriceFactor", "TickCount", "Quality", "MQuality", "BestHistory", "MatchPattern", "Url", "GroupRank", "PaySum", "AvgPrice", "LineTip", "WCtrl", "WordrStat" };

        public static DBManager GetInstance()
        {
            if (m_Instance == null)
            {
                lock (m_InstanceLock)
                {
                    if (m_Instance == null)
                    {
                        m_Instance = new DBManager();
                    }
                }
            }
            return m_Instance;
        }

        private static string DBPath(string strName)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "DB", strName + ".db");
        }

        #region 登录账户（System.db）
        /// <summary>
        /// 打开（首次时创建）本地账户数据库
        /// </summary>
        public void InitSysDB()
        {
            lock (m_dicAccDB)
            {
                if (m_SysDB == null)
                {
                    m_SysDB = new SqliteDB(DBPath("System"));
                    CreateTable(m_SysDB, "LoginInfo", new LOGIN_INFO_T(), LOGIN_COLUMNS, "strName");
                }
            }
        }

        /// <summary>
        /// 所有保存的账户加入列表
        /// </summary>
        public bool queryLoginInfo(ref BindingList<LOGIN_INFO_T> vLoginInfo)
        {
            try
            {
                foreach (LOGIN_INFO_T info in Select<LOGIN_INFO_T>(m_SysDB, "SELECT * FROM LoginInfo"))
                {
                    vLoginInfo.Add(info);
                }
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 按名称查询账户，没有时为 null
        /// </summary>
        public void queryLoginInfoByName(ref LOGIN_INFO_T info, string strName)
        {
            info = Select<LOGIN_INFO_T>(m_SysDB, "SELECT * FROM LoginInfo WHERE strName=?", strName).FirstOrDefault();
        }

        /// <summary>
        /// 保存账户（同名的账户被替换）
        /// </summary>
        public bool insertLoginInfo(LOGIN_INFO_T info)
        {
            try
            {
                Replace(m_SysDB, "LoginInfo", new LOGIN_INFO_T[] { info }, LOGIN_COLUMNS);
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return false;
            }
        }

        public bool deleteLoginInfo(LOGIN_INFO_T info)
        {
            try
            {
                m_SysDB.ExecuteNonQuery("DELETE FROM LoginInfo WHERE strName=?", info.strName);
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// "1" 普通，"2" 作为辅助账户登录
        /// </summary>
        public bool UpdateLoginInfoAssistAcc(string strName, string strAssistAcc)
        {
            try
            {
                UpdateLoginInfo("AssistAcc", strName, strAssistAcc);
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return false;
            }
        }

        public void UpdateLoginInfoMainAcc(string strName, string strMainAcc)
        {
            UpdateLoginInfo("MainAcc", strName, strMainAcc);
        }

        public void UpdateDomainInLoginInfo(string strName, string strDomain)
        {
            UpdateLoginInfo("Domain", strName, strDomain);
        }

        public void UpdateLoginInfoDebarDomain(string strName, string strDebarDomain)
        {
            UpdateLoginInfo("DebarDomain", strName, strDebarDomain);
        }

        public void UpdateTokenInLoginInfo(string strName, string strToken)
        {
            UpdateLoginInfo("Token", strName, strToken);
        }

        /// <summary>
        /// 账户的域名，未保存的账户为空串
        /// </summary>
        public string QueryDomainInLoginInfo(string strName)
        {
            LOGIN_INFO_T info = null;
            queryLoginInfoByName(ref info, strName);
            return info == null ? "" : info.Domain;
        }

        public string QueryLoginInfoDebarDomain(string strName)
        {
            LOGIN_INFO_T info = null;
            queryLoginInfoByName(ref info, strName);
            return info == null ? "" : info.DebarDomain;
        }

        public string QueryTokenInLoginInfo(string strName)
        {
            LOGIN_INFO_T info = null;
            queryLoginInfoByName(ref info, strName);
            return info == null ? "" : info.Token;
        }

        private void UpdateLoginInfo(string strColumn, string strName, string strValue)
        {
            m_SysDB.ExecuteNonQuery("UPDATE LoginInfo SET " + strColumn + "=? WHERE strName=?", strValue, strName);
        }
        #endregion

        #region 账户数据库
        /// <summary>
        /// 打开（首次时创建）账户的数据库；已打开的账户不再打开
        /// </summary>
        public void Add(string strAccName)
        {
            lock (m_dicAccDB)
            {
                if (m_dicAccDB.ContainsKey(strAccName))
                {
                    return;
                }
                SqliteDB sdb = new SqliteDB(DBPath(strAccName));
                CreateTable(sdb, "PlanInfo", new PLAN_INFO_T(), null, "planid");
                CreateTable(sdb, "UnitInfo", new UNIT_INFO_T(), null, "unitid");
                CreateTable(sdb, "WordInfo", new WORD_INFO_T(), null, "winfoid");
                CreateTable(sdb, "MonitorFolder", new MONITOR_FOLDER_T(), null, "foderid");
                CreateTable(sdb, "MonitorWord", new MONITOR_WORD_T(), null, "folderid,winfoid");
                CreateTable(sdb, "GroupOpt", new KES_GROUPSITE_OPT(), null, "AccName");
                CreateTable(sdb, "TaskTimer", new KES_TIMING_OPT(), null, "TaskName");
                CreateTable(sdb, "TaskParam", new KES_TSKCONFIG_OPT(), null, "Id");
                AccDB accDB = new AccDB();
                accDB.m_DB = sdb;
                accDB.m_PC = new AdjustInfo_PC(ref sdb);
                accDB.m_Mobile = new AdjustInfo_Mobile(ref sdb);
                m_dicAccDB.Add(strAccName, accDB);
            }
        }

        private AccDB GetAccDB(string strAccName)
        {
            lock (m_dicAccDB)
            {
                return m_dicAccDB[strAccName];
            }
        }

        private SqliteDB DB(string strAccName)
        {
            return GetAccDB(strAccName).m_DB;
        }
        #endregion

        #region 同步写入
        public void clearPlanInfoTable(string strAccName)
        {
            DB(strAccName).ExecuteNonQuery("DELETE FROM PlanInfo");
        }

        public void insertPlanInfo(string strAccName, List<PLAN_INFO_T> PlanInfo)
        {
            Replace(DB(strAccName), "PlanInfo", PlanInfo, null);
        }

        public void deletePlanInfoFromPlanId(string strAccName, List<long> ids)
        {
            DeleteByIds(DB(strAccName), "DELETE FROM PlanInfo WHERE planid=?", ids);
        }

        public void clearUnitInfoTable(string strAccName)
        {
            DB(strAccName).ExecuteNonQuery("DELETE FROM UnitInfo");
        }

        public void insertUnitInfo(string strAccName, ref List<UNIT_INFO_T> UnitInfo)
        {
            Replace(DB(strAccName), "UnitInfo", UnitInfo, null);
        }

        public void deleteUnitFromPlanid(string strAccName, List<long> ids)
        {
            DeleteByIds(DB(strAccName), "DELETE FROM UnitInfo WHERE planid=?", ids);
        }

        /// <summary>
        /// 删除计划已不存在的单元
        /// </summary>
        public void deleteUnitNotExistsFromPlanId(string strAccName)
        {
            DB(strAccName).ExecuteNonQuery("DELETE FROM UnitInfo WHERE planid NOT IN (SELECT planid FROM PlanInfo)");
        }

        public void insertWordInfo(string strAccName, ref List<WORD_INFO_T> WordInfo)
        {
            Replace(DB(strAccName), "WordInfo", WordInfo, null);
        }

        public void deleteWordFromPlanid(string strAccName, List<long> ids)
        {
            DeleteByIds(DB(strAccName), "DELETE FROM WordInfo WHERE planid=?", ids);
        }

        public void deleteWordFromUnitid(string strAccName, List<long> ids)
        {
            DeleteByIds(DB(strAccName), "DELETE FROM WordInfo WHERE unitid=?", ids);
        }

        /// <summary>
        /// 删除单元已不存在的关键词
        /// </summary>
        public void deleteWordNotExistsFromUnitId(string strAccName)
        {
            DB(strAccName).ExecuteNonQuery("DELETE FROM WordInfo WHERE unitid NOT IN (SELECT unitid FROM UnitInfo)");
        }

        /// <summary>
        /// 删除关键词已不存在的调价记录
        /// </summary>
        public void deleteRecordWordNotExistsByWord(string strAccName)
        {
            AccDB accDB = GetAccDB(strAccName);
            lock (accDB.m_DB)
            {
                accDB.m_PC.deleteRecordWordNotExistsByWord();
                accDB.m_Mobile.deleteRecordWordNotExistsByWord();
            }
        }

        public void clearFolderInfoTable(string strAccName)
        {
            DB(strAccName).ExecuteNonQuery("DELETE FROM MonitorFolder");
        }

        public void insertMonitorFolder(string strAccName, ref List<MONITOR_FOLDER_T> MonitorFolder)
        {
            Replace(DB(strAccName), "MonitorFolder", MonitorFolder, null);
        }

        public void insertMonitorWord(string strAccName, ref List<MONITOR_WORD_T> MonitorWord)
        {
            Replace(DB(strAccName), "MonitorWord", MonitorWord, null);
        }

        public void deleteMonitorWordFromFolderId(string strAccName, List<long> ids)
        {
            DeleteByIds(DB(strAccName), "DELETE FROM MonitorWord WHERE folderid=?", ids);
        }
        #endregion

        #region 计划、单元、关键词的查询
        public void queryPlanInfo(string strAccName, ref List<PLAN_INFO_T> PlanInfo)
        {
            PlanInfo.AddRange(Select<PLAN_INFO_T>(DB(strAccName), "SELECT * FROM PlanInfo"));
        }

        public void queryUnitInfo(string strAccName, ref List<UNIT_INFO_T> UnitInfo)
        {
            UnitInfo.AddRange(Select<UNIT_INFO_T>(DB(strAccName), "SELECT * FROM UnitInfo"));
        }

        public void queryMonitorFolder(string strAccName, ref List<MONITOR_FOLDER_T> MonitorFolder)
        {
            MonitorFolder.AddRange(Select<MONITOR_FOLDER_T>(DB(strAccName), "SELECT * FROM MonitorFolder"));
        }

        public List<SelectIDName> SelelctPlannameAndPlanId(string strAccName)
        {
            return Select<SelectIDName>(DB(strAccName), "SELECT planid AS id, planname AS Name FROM PlanInfo");
        }

        public List<SelectIDName> SelelctUntiIdAndNameByPlannID(string strAccName, string strPlanId)
        {
            return Select<SelectIDName>(DB(strAccName), "SELECT unitid AS id, unitname AS Name FROM UnitInfo WHERE planid=?", strPlanId);
        }

        /// <summary>
        /// 单元中的关键词；strUnitIds 为 SQL 文本形式的列表 'id1','id2'
        /// </summary>
        public List<REPORT_ENTITY_T> SelectWordInfo(string strAccName, string strUnitIds)
        {
            return SelectWords(strAccName, "SELECT * FROM WordInfo WHERE unitid IN (" + strUnitIds + ")");
        }

        /// <summary>
        /// 导入时按名称对照的关键词：所给单元（SQL 文本形式的列表）中的关键词
        /// </summary>
        public List<REPORT_ENTITY_T> SelectWordInfoLikeShowword(string strAccName, string strUnitIds)
        {
            return SelectWordInfo(strAccName, strUnitIds);
        }

        public List<REPORT_ENTITY_T> SelectWordInfoAll(string strAccName)
        {
            return SelectWords(strAccName, "SELECT * FROM WordInfo");
        }

        /// <summary>
        /// 账户全部计划中的关键词，按计划排列
        /// </summary>
        public List<REPORT_ENTITY_T> SelectWordInfosByPlanInfo(string strAccName)
        {
            return SelectWords(strAccName, "SELECT WordInfo.* FROM PlanInfo JOIN WordInfo ON WordInfo.planid=PlanInfo.planid ORDER BY PlanInfo.rowid");
        }

        public void queryWordInfoFromPlanid(string strAccName, ref List<REPORT_ENTITY_T> list, string strPlanId)
        {
            list.AddRange(SelectWords(strAccName, "SELECT * FROM WordInfo WHERE planid=?", strPlanId));
        }

        public void queryWordInfoFromUnitid(string strAccName, ref List<REPORT_ENTITY_T> list, string strUnitId)
        {
            list.AddRange(SelectWords(strAccName, "SELECT * FROM WordInfo WHERE unitid=?", strUnitId));
        }

        public void queryWordInfoFromWordid(string strAccName, ref List<REPORT_ENTITY_T> list, string strWinfoId)
        {
            list.AddRange(SelectWords(strAccName, "SELECT * FROM WordInfo WHERE winfoid=?", strWinfoId));
        }

        /// <summary>
        /// 监控文件夹中的关键词加入列表，其 winfoid 加入 wordIds
        /// </summary>
        public void queryWordInfoFromMonitorid(string strAccName, ref List<MONITOR_WORD_T> list, ref List<string> wordIds, string strFolderId)
        {
            List<MONITOR_WORD_T> words = Select<MONITOR_WORD_T>(DB(strAccName), "SELECT * FROM MonitorWord WHERE folderid=?", strFolderId);
            list.AddRange(words);
            wordIds.AddRange(words.Select(x => x.winfoid));
        }

        /// <summary>
        /// 文本中每行一个关键词名称：返回名称相同的已保存关键词；没有文本或没有相同的关键词时为 null
        /// </summary>
        public List<REPORT_ENTITY_T> GetWordsInfoByStreamReader(string strAccName, StreamReader reader)
        {
            if (reader == null)
            {
                return null;
            }
            HashSet<string> names = new HashSet<string>();
            string strLine;
            while ((strLine = reader.ReadLine()) != null)
            {
                names.Add(strLine.Trim());
            }
            List<REPORT_ENTITY_T> list = SelectWordInfoAll(strAccName).FindAll(x => names.Contains(x.WordName));
            return list.Count > 0 ? list : null;
        }

        private List<REPORT_ENTITY_T> SelectWords(string strAccName, string sql, params object[] args)
        {
            return Select<WORD_INFO_T>(DB(strAccName), sql, args).Select(ToReport).ToList();
        }

        /// <summary>
        /// 关键词 → 任务表格的一行，与下载关键词时填写的相同；出价为空（或 0）时为单元出价
        /// </summary>
        private static REPORT_ENTITY_T ToReport(WORD_INFO_T w)
        {
            float fBid = CommMethod.StringToFloat(w.bid);
            if (fBid < 0.001)
            {
                fBid = CommMethod.StringToFloat(w.unitbid);
            }
            REPORT_ENTITY_T item = new REPORT_ENTITY_T();
            item.WordID = w.winfoid;
            item.WordName = w.showword;
            item.PlanID = w.planid;
            item.PlanName = w.planname;
            item.UnitID = w.unitid;
            item.UnitName = w.unitname;
            item.PriceFactor = w.mPriceFactor;
            item.FormalPrice = string.Format("{0:f2}", fBid);
            item.WCtrl = w.wctrl;
            item.TickCount = w.clks;
            item.AvgPrice = string.Format("{0:f2}", CommMethod.StringToFloat(w.avgprice));
            item.MatchPattern = w.wmatch;
            item.PaySum = string.Format("{0:f2}", CommMethod.StringToFloat(w.paysum));
            item.WordrStat = w.wordstat;
            item.Quality = w.showqstat;
            item.MQuality = w.mshowqstat;
            item.Status = CommMethod.getWordStateInfo(w.wordstat);
            return item;
        }
        #endregion

        #region 关键词修改（已发送的修改记入本地）；strIds 为 SQL 文本形式的列表 'id1','id2'
        public void UpdateBidByWordId(string strAccName, string strBid, string strIds)
        {
            DB(strAccName).ExecuteNonQuery("UPDATE WordInfo SET bid=? WHERE winfoid IN (" + strIds + ")", strBid);
        }

        /// <summary>
        /// 精确匹配
        /// </summary>
        public void UpdateWmatchAccurateByWordId(string strAccName, string strIds)
        {
            DB(strAccName).ExecuteNonQuery("UPDATE WordInfo SET wmatch='63' WHERE winfoid IN (" + strIds + ")");
        }

        /// <summary>
        /// 短语匹配
        /// </summary>
        public void UpdateWmatchPhraseByWordId(string strAccName, string strIds)
        {
            DB(strAccName).ExecuteNonQuery("UPDATE WordInfo SET wmatch='31' WHERE winfoid IN (" + strIds + ")");
        }

        /// <summary>
        /// 广泛匹配
        /// </summary>
        public void UpdateWmatchWidespreadByWordId(string strAccName, string strIds)
        {
            DB(strAccName).ExecuteNonQuery("UPDATE WordInfo SET wmatch='15' WHERE winfoid IN (" + strIds + ")");
        }

        /// <summary>
        /// 短语匹配中的精确包含（控制值 1）
        /// </summary>
        public void UpdatWmatchAccPhraseByWordId(string strAccName, string strIds)
        {
            DB(strAccName).ExecuteNonQuery("UPDATE WordInfo SET wmatch='31', wctrl='1' WHERE winfoid IN (" + strIds + ")");
        }

        /// <summary>
        /// 匹配方式修改成功后关键词的控制值
        /// </summary>
        public void UpdateWctrlByWordId(string strAccName, string strWCtrl, string strId)
        {
            DB(strAccName).ExecuteNonQuery("UPDATE WordInfo SET wctrl=? WHERE winfoid=?", strWCtrl, strId);
        }

        /// <summary>
        /// 启用
        /// </summary>
        public void UpdateStatrPausestatByWordId(string strAccName, string strIds)
        {
            DB(strAccName).ExecuteNonQuery("UPDATE WordInfo SET pausestat='0' WHERE winfoid IN (" + strIds + ")");
        }

        /// <summary>
        /// 暂停
        /// </summary>
        public void UpdateSuspenPausestatByWordId(string strAccName, string strIds)
        {
            DB(strAccName).ExecuteNonQuery("UPDATE WordInfo SET pausestat='1' WHERE winfoid IN (" + strIds + ")");
        }
        #endregion

        #region 任务
        /// <summary>
        /// 账户的任务（每个任务建立时保存了定时设置）
        /// </summary>
        public List<string> GetAllTaskName(string strAccName)
        {
            return Select<KES_TIMING_OPT>(DB(strAccName), "SELECT TaskName FROM TaskTimer").Select(x => x.TaskName).ToList();
        }

        /// <summary>
        /// 任务保存的关键词，账户同步的数据中有的关键词取同步的数据，其余的按保存的状态；未保存过的任务为空列表
        /// </summary>
        public List<REPORT_ENTITY_T> GetSpecifyTaskWordInfos(string strAccName, string strId)
        {
            SqliteDB sdb = DB(strAccName);
            if (Select<SelectIDName>(sdb, "SELECT name AS Name FROM sqlite_master WHERE type='table' AND name=?", "Task_" + strId).Count == 0)
            {
                return new List<REPORT_ENTITY_T>();
            }
            Dictionary<string, REPORT_ENTITY_T> synced = new Dictionary<string, REPORT_ENTITY_T>();
            SelectWordInfoAll(strAccName).ForEach(x => synced[x.WordID] = x);
            return Select<REPORT_ENTITY_T>(sdb, "SELECT * FROM " + TaskTable(strId) + " ORDER BY rowid").ConvertAll(x =>
            {
                REPORT_ENTITY_T w;
                if (synced.TryGetValue(x.WordID, out w))
                {
                    return w;
                }
                x.Status = CommMethod.getWordStateInfo(x.WordrStat);
                return x;
            });
        }

        /// <summary>
        /// 任务的关键词表换成所给的关键词
        /// </summary>
        public void SaveSpecifyTaskInfo(string strAccName, string strId, List<REPORT_ENTITY_T> wordInfos)
        {
            SqliteDB sdb = DB(strAccName);
            InTransaction(sdb, () =>
            {
                sdb.ExecuteNonQuery("DROP TABLE IF EXISTS " + TaskTable(strId));
                CreateTable(sdb, TaskTable(strId), new REPORT_ENTITY_T(), TASK_WORD_COLUMNS, null);
                wordInfos.ForEach(x => ReplaceRow(sdb, TaskTable(strId), x, TASK_WORD_COLUMNS));
            });
        }

        public void DeleteSpecifyTaskInfoTable(string strAccName, string strId)
        {
            DB(strAccName).ExecuteNonQuery("DROP TABLE IF EXISTS " + TaskTable(strId));
        }

        public void UpdateParamSettingInfoByTask(string strAccName, KES_TSKCONFIG_OPT opt)
        {
            Replace(DB(strAccName), "TaskParam", new KES_TSKCONFIG_OPT[] { opt }, null);
        }

        /// <summary>
        /// 账户各任务的参数
        /// </summary>
        public List<KES_TSKCONFIG_OPT> GetParamSettingInfos(string strAccName)
        {
            return Select<KES_TSKCONFIG_OPT>(DB(strAccName), "SELECT * FROM TaskParam");
        }

        public void DeleteParamSettingInfoByTask(string strAccName, string strId)
        {
            DB(strAccName).ExecuteNonQuery("DELETE FROM TaskParam WHERE Id=?", strId);
        }

        /// <summary>
        /// 任务的定时设置，没有时为 null
        /// </summary>
        public KES_TIMING_OPT GetTaskTimerByName(string strAccName, string strTaskName)
        {
            return Select<KES_TIMING_OPT>(DB(strAccName), "SELECT * FROM TaskTimer WHERE TaskName=?", strTaskName).FirstOrDefault();
        }

        public void InertTaskTimer(string strAccName, KES_TIMING_OPT opt)
        {
            Replace(DB(strAccName), "TaskTimer", new KES_TIMING_OPT[] { opt }, null);
        }

        public void DeleteTaskTimer(string strAccName, string strTaskName)
        {
            DB(strAccName).ExecuteNonQuery("DELETE FROM TaskTimer WHERE TaskName=?", strTaskName);
        }

        private static string TaskTable(string strId)
        {
            return "\"Task_" + strId.Replace("\"", "\"\"") + "\"";
        }
        #endregion

        #region 定向群网
        /// <summary>
        /// 账户的定向群网设置，没有时为 null
        /// </summary>
        public KES_GROUPSITE_OPT GetGroupOpt(string strAccName)
        {
            return Select<KES_GROUPSITE_OPT>(DB(strAccName), "SELECT * FROM GroupOpt WHERE AccName=?", strAccName).FirstOrDefault();
        }

        public void InsertGroupOpt(string strAccName, KES_GROUPSITE_OPT opt)
        {
            Replace(DB(strAccName), "GroupOpt", new KES_GROUPSITE_OPT[] { opt }, null);
        }

        public void DeleteGroupOpt(string strAccName)
        {
            DB(strAccName).ExecuteNonQuery("DELETE FROM GroupOpt WHERE AccName=?", strAccName);
        }
        #endregion

        #region 调价记录
        public bool queryPCRecordByWordId(string strAccName, string strWordId, ref PCRecordPrice record)
        {
            AccDB accDB = GetAccDB(strAccName);
            lock (accDB.m_DB)
            {
                return accDB.m_PC.queryPCRecordByWordId(strWordId, ref record);
            }
        }

        public bool queryMobileRecordByWordId(string strAccName, string strWordId, ref MobileRecordPrice record)
        {
            AccDB accDB = GetAccDB(strAccName);
            lock (accDB.m_DB)
            {
                return accDB.m_Mobile.queryMobileRecordByWordId(strWordId, ref record);
            }
        }

        public bool insertPCRecordPrice(string strAccName, PCRecordPrice record)
        {
            AccDB accDB = GetAccDB(strAccName);
            lock (accDB.m_DB)
            {
                return accDB.m_PC.insertPCRecordPrice(record);
            }
        }

        public bool insertMobileRecordPrice(string strAccName, MobileRecordPrice record)
        {
            AccDB accDB = GetAccDB(strAccName);
            lock (accDB.m_DB)
            {
                return accDB.m_Mobile.insertMobileRecordPrice(record);
            }
        }
        #endregion

        #region 行与列：列名即成员名
        /// <summary>
        /// 所给名称的成员（属性或字段）；names 为 null 时为类型的全部字段
        /// </summary>
        private static IEnumerable<MemberInfo> Members(Type type, string[] names)
        {
            if (names == null)
            {
                return type.GetFields();
            }
            return names.Select(n => (MemberInfo)type.GetProperty(n) ?? type.GetField(n));
        }

        /// <summary>
        /// 对象的列名与值；结构成员（如 Rank_Set_S）展开为 成员名_字段名，枚举存为整数
        /// </summary>
        private static List<KeyValuePair<string, object>> Columns(object obj, string[] names, string strPrefix = "")
        {
            List<KeyValuePair<string, object>> columns = new List<KeyValuePair<string, object>>();
            foreach (MemberInfo m in Members(obj.GetType(), names))
            {
                object value = m is FieldInfo ? ((FieldInfo)m).GetValue(obj) : ((PropertyInfo)m).GetValue(obj);
                if (value is Enum)
                {
                    value = Convert.ToInt32(value);
                }
                if (value != null && value.GetType().IsValueType && !value.GetType().IsPrimitive)
                {
                    columns.AddRange(Columns(value, null, strPrefix + m.Name + "_"));
                }
                else
                {
                    columns.Add(new KeyValuePair<string, object>(strPrefix + m.Name, value));
                }
            }
            return columns;
        }

        /// <summary>
        /// 按行类型的成员建表：文本为 TEXT，小数为 REAL，其他（整数、布尔、枚举）为 INTEGER
        /// </summary>
        private static void CreateTable(SqliteDB sdb, string strTable, object sample, string[] names, string strKey)
        {
            IEnumerable<string> columns = Columns(sample, names).Select(c => c.Key + (c.Value is string ? " TEXT" : (c.Value is float || c.Value is double) ? " REAL" : " INTEGER"));
            string strKeyDef = strKey == null ? "" : ",PRIMARY KEY(" + strKey + ")";
            sdb.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS " + strTable + "(" + string.Join(",", columns) + strKeyDef + ")");
        }

        /// <summary>
        /// 写入一行；主键相同的行被替换
        /// </summary>
        private static void ReplaceRow(SqliteDB sdb, string strTable, object row, string[] names)
        {
            List<KeyValuePair<string, object>> columns = Columns(row, names);
            string sql = "REPLACE INTO " + strTable + "(" + string.Join(",", columns.Select(c => c.Key)) + ") VALUES(" + string.Join(",", columns.Select(c => "?")) + ")";
            sdb.ExecuteNonQuery(sql, columns.Select(c => c.Value).ToArray());
        }

        private static void Replace(SqliteDB sdb, string strTable, IEnumerable rows, string[] names)
        {
            InTransaction(sdb, () =>
            {
                foreach (object row in rows)
                {
                    ReplaceRow(sdb, strTable, row, names);
                }
            });
        }

        private static void DeleteByIds(SqliteDB sdb, string sql, List<long> ids)
        {
            InTransaction(sdb, () => ids.ForEach(id => sdb.ExecuteNonQuery(sql, id.ToString())));
        }

        /// <summary>
        /// 在一个事务中执行；其间其他线程不使用这个连接
        /// </summary>
        private static void InTransaction(SqliteDB sdb, Action action)
        {
            lock (sdb)
            {
                sdb.ExecuteNonQuery("BEGIN TRANSACTION");
                try
                {
                    action();
                    sdb.ExecuteNonQuery("COMMIT TRANSACTION");
                }
                catch
                {
                    sdb.ExecuteNonQuery("ROLLBACK");
                    throw;
                }
            }
        }

        /// <summary>
        /// 查询的每一行为一个 T：与列同名的成员取该列的值，列 成员名_字段名 取到结构成员的字段
        /// </summary>
        private static List<T> Select<T>(SqliteDB sdb, string sql, params object[] args) where T : new()
        {
            List<T> list = new List<T>();
            lock (sdb)
            {
                using (SQLiteDataReader reader = sdb.ExecuteReader(sql, args))
                {
                    MemberInfo[] members = Members(typeof(T), Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray()).ToArray();
                    while (reader.Read())
                    {
                        T row = new T();
                        for (int i = 0; i < members.Length; i++)
                        {
                            MemberInfo m = members[i];
                            object value = reader.GetValue(i);
                            if (value is DBNull)
                            {
                                continue;
                            }
                            if (m == null)
                            {
                                SetStructField(row, reader.GetName(i), value);
                                continue;
                            }
                            Type type = m is FieldInfo ? ((FieldInfo)m).FieldType : ((PropertyInfo)m).PropertyType;
                            value = type.IsEnum ? Enum.ToObject(type, Convert.ToInt32(value)) : Convert.ChangeType(value, type);
                            if (m is FieldInfo)
                            {
                                ((FieldInfo)m).SetValue(row, value);
                            }
                            else
                            {
                                ((PropertyInfo)m).SetValue(row, value);
                            }
                        }
                        list.Add(row);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 结构成员的列（成员名_字段名）：取出结构，设置字段后放回；没有这样的成员时不做什么
        /// </summary>
        private static void SetStructField(object row, string strColumn, object value)
        {
            int n = strColumn.IndexOf('_');
            FieldInfo outer = n < 0 ? null : row.GetType().GetField(strColumn.Substring(0, n));
            FieldInfo inner = outer == null ? null : outer.FieldType.GetField(strColumn.Substring(n + 1));
            if (inner != null)
            {
                object boxed = outer.GetValue(row);
                inner.SetValue(boxed, Convert.ChangeType(value, inner.FieldType));
                outer.SetValue(row, boxed);
            }
        }
        #endregion
    }
}
