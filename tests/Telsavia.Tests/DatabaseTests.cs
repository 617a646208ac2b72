using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using CommonUtility;
using DataType;
using DbMgr;
using Xunit;

namespace Telsavia.Tests
{
    /// <summary>
    /// The local database (DBManager over SQLite), called as the program's screens, sync callbacks and
    /// tasks call it. Each test has its own account, whose database file is started anew.
    /// </summary>
    public class DatabaseTests
    {
        private static DBManager Open(string strAcc)
        {
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "DB", strAcc + ".db"));
            DBManager.GetInstance().Add(strAcc);
            return DBManager.GetInstance();
        }

        private static PLAN_INFO_T Plan(string id)
        {
            return new PLAN_INFO_T { planid = id, planname = "计划" + id, planstat = "0" };
        }

        private static UNIT_INFO_T Unit(string id, string planId, string bid)
        {
            return new UNIT_INFO_T { unitid = id, unitname = "单元" + id, planid = planId, unitbid = bid };
        }

        private static WORD_INFO_T Word(string id, string unitId, string planId, string bid, string unitBid)
        {
            return new WORD_INFO_T { winfoid = id, showword = "鲜花" + id, unitid = unitId, planid = planId, bid = bid, unitbid = unitBid, wmatch = "15", wordstat = "0" };
        }

        [Fact]
        public void AnAddedAccountIsReadBackAndItsDomainAndTokenUpdatesStick()
        {
            DBManager db = DBManager.GetInstance();
            db.InitSysDB();
            // as XtraFrmAddAccount adds a main account: delete by name, then insert
            LOGIN_INFO_T info = new LOGIN_INFO_T { strName = "db_login", strPwd = "Hy2024flower", bSavePwd = "1", iProtQuestion = "10", strProtAnwser = "杭州", AssistAcc = "1", MainAcc = "1" };
            for (int i = 0; i < 2; i++)
            {
                Assert.True(db.deleteLoginInfo(new LOGIN_INFO_T { strName = info.strName }));
                Assert.True(db.insertLoginInfo(info));
            }

            BindingList<LOGIN_INFO_T> list = new BindingList<LOGIN_INFO_T>();
            Assert.True(db.queryLoginInfo(ref list));
            LOGIN_INFO_T stored = Assert.Single(list, x => x.strName == "db_login");
            Assert.Equal(new[] { "Hy2024flower", "1", "10", "杭州", "1", "1" }, new[] { stored.strPwd, stored.bSavePwd, stored.iProtQuestion, stored.strProtAnwser, stored.AssistAcc, stored.MainAcc });
            Assert.Equal("", db.QueryDomainInLoginInfo("db_login"));

            db.UpdateDomainInLoginInfo("db_login", "www.huayuan-flower.com");
            db.UpdateLoginInfoDebarDomain("db_login", "www.other.com");
            db.UpdateTokenInLoginInfo("db_login", "hy-api-7f3a91c2");
            Assert.True(db.UpdateLoginInfoAssistAcc("db_login", "2"));
            Assert.Equal("www.huayuan-flower.com", db.QueryDomainInLoginInfo("db_login"));
            Assert.Equal("www.other.com", db.QueryLoginInfoDebarDomain("db_login"));
            Assert.Equal("hy-api-7f3a91c2", db.QueryTokenInLoginInfo("db_login"));
            LOGIN_INFO_T byName = null;
            db.queryLoginInfoByName(ref byName, "db_login");
            Assert.Equal("2", byName.AssistAcc);

            Assert.True(db.deleteLoginInfo(byName));
            db.queryLoginInfoByName(ref byName, "db_login");
            Assert.Null(byName);
            Assert.Equal("", db.QueryTokenInLoginInfo("db_login"));
        }

        [Fact]
        public void SyncedPlansUnitsAndWordsAreReadBackAndAFullSyncDropsWhatIsGone()
        {
            DBManager db = Open("db_sync");
            // AccSynInfo: PlanCallBack, ClearUnit + UnitFinish, DeleteWordByDiffId + DataFinish
            db.clearPlanInfoTable("db_sync");
            db.insertPlanInfo("db_sync", new List<PLAN_INFO_T> { Plan("1"), Plan("2") });
            db.clearUnitInfoTable("db_sync");
            List<UNIT_INFO_T> units = new List<UNIT_INFO_T> { Unit("11", "1", "0.80"), Unit("21", "2", "1.00") };
            db.insertUnitInfo("db_sync", ref units);
            db.deleteWordFromUnitid("db_sync", new List<long> { 11, 21 });
            List<WORD_INFO_T> words = new List<WORD_INFO_T> { Word("101", "11", "1", "1.5", "0.80"), Word("102", "11", "1", "", "0.80"), Word("201", "21", "2", "2", "1.00") };
            db.insertWordInfo("db_sync", ref words);
            db.clearFolderInfoTable("db_sync");
            List<MONITOR_FOLDER_T> folders = new List<MONITOR_FOLDER_T> { new MONITOR_FOLDER_T { foderid = "7", foldername = "重点词" } };
            db.insertMonitorFolder("db_sync", ref folders);
            db.deleteMonitorWordFromFolderId("db_sync", new List<long> { 7 });
            List<MONITOR_WORD_T> monitorWords = new List<MONITOR_WORD_T> { new MONITOR_WORD_T { folderid = "7", winfoid = "201" } };
            db.insertMonitorWord("db_sync", ref monitorWords);

            // XUCPlanTreeList
            List<PLAN_INFO_T> plans = new List<PLAN_INFO_T>();
            List<UNIT_INFO_T> unitsRead = new List<UNIT_INFO_T>();
            List<MONITOR_FOLDER_T> foldersRead = new List<MONITOR_FOLDER_T>();
            db.queryPlanInfo("db_sync", ref plans);
            db.queryUnitInfo("db_sync", ref unitsRead);
            db.queryMonitorFolder("db_sync", ref foldersRead);
            Assert.Equal(new[] { "计划1", "计划2" }, plans.Select(x => x.planname));
            Assert.Equal(new[] { "1", "2" }, unitsRead.Select(x => x.planid));
            Assert.Equal("重点词", Assert.Single(foldersRead).foldername);

            // WordsEntrySouce: all words, by unit (an empty bid follows the unit's), by folder
            Assert.Equal(new[] { "101", "102", "201" }, db.SelectWordInfosByPlanInfo("db_sync").Select(x => x.WordID));
            List<REPORT_ENTITY_T> unitWords = new List<REPORT_ENTITY_T>();
            db.queryWordInfoFromUnitid("db_sync", ref unitWords, "11");
            Assert.Equal(new[] { "1.50", "0.80" }, unitWords.Select(x => x.FormalPrice));
            Assert.Equal("鲜花101", unitWords[0].WordName);
            List<MONITOR_WORD_T> folderWords = new List<MONITOR_WORD_T>();
            List<string> wordIds = new List<string>();
            db.queryWordInfoFromMonitorid("db_sync", ref folderWords, ref wordIds, "7");
            Assert.Equal(new[] { "201" }, wordIds);

            // a later full sync no longer has plan 2: UpdateUnitDataByPlan, then UpdateWordDataByUnit
            db.clearPlanInfoTable("db_sync");
            db.insertPlanInfo("db_sync", new List<PLAN_INFO_T> { Plan("1") });
            db.deleteUnitNotExistsFromPlanId("db_sync");
            db.deleteWordNotExistsFromUnitId("db_sync");
            unitsRead.Clear();
            db.queryUnitInfo("db_sync", ref unitsRead);
            Assert.Equal(new[] { "11" }, unitsRead.Select(x => x.unitid));
            Assert.Equal(new[] { "101", "102" }, db.SelectWordInfoAll("db_sync").Select(x => x.WordID));
        }

        [Fact]
        public void ATasksSavedWordsAreListedReadBackReplacedAndDeleted()
        {
            DBManager db = Open("db_task");
            // XtraFormChild.AddNewTask stores the task's timer; btnSaveTask saves its words under the option's Id
            db.InertTaskTimer("db_task", new KES_TIMING_OPT { TaskName = "默认任务", SpaceTime = 30 });
            string strId = Guid.NewGuid().ToString().Replace("-", string.Empty);
            Assert.Empty(db.GetSpecifyTaskWordInfos("db_task", strId));
            List<REPORT_ENTITY_T> words = new List<REPORT_ENTITY_T>
            {
                new REPORT_ENTITY_T { WordID = "101", WordName = "鲜花101", FormalPrice = "1.50", CurrentPrice = "1.80" },
                new REPORT_ENTITY_T { WordID = "102", WordName = "鲜花102", FormalPrice = "0.80", MatchPattern = "63" }
            };
            db.SaveSpecifyTaskInfo("db_task", strId, words);

            Assert.Equal(new[] { "默认任务" }, db.GetAllTaskName("db_task"));
            Assert.Equal(30, db.GetTaskTimerByName("db_task", "默认任务").SpaceTime);
            List<REPORT_ENTITY_T> read = db.GetSpecifyTaskWordInfos("db_task", strId);
            Assert.Equal(new[] { "101", "102" }, read.Select(x => x.WordID));
            Assert.Equal(new[] { "1.50", "0.80" }, read.Select(x => x.FormalPrice));
            Assert.Equal("63", read[1].MatchPattern);
            // the run's results are not kept
            Assert.Equal("", read[0].CurrentPrice);

            db.SaveSpecifyTaskInfo("db_task", strId, words.Take(1).ToList());
            Assert.Single(db.GetSpecifyTaskWordInfos("db_task", strId));
            db.DeleteSpecifyTaskInfoTable("db_task", strId);
            Assert.Empty(db.GetSpecifyTaskWordInfos("db_task", strId));
        }

        [Fact]
        public void APriceRecordRoundTripsThroughTheDatabase()
        {
            Open("db_record");
            foreach (int nDevice in new[] { 1, 2 })
            {
                AdjustConfig config = new AdjustConfig { _AccName = "db_record", _WordId = "101", _Device = nDevice };
                Posi posi = new Posi { vType = nDevice == 2 ? Layout.TOP : Layout.LEFT, v = 1 };
                AdjustByRecord adjust = new AdjustByRecord();
                adjust.SetConfig(config);
                adjust.SetOriginalPrice(1.50f);
                adjust.GetTaskRecordPrice();
                adjust.CommitRankInfo(new RankInfo { _CurrPrice = 1.80f, _Posi = posi });
                // writes the price reached at the position, then drops the record
                adjust.FinishRecordAdjust();

                AdjustByRecord later = new AdjustByRecord();
                later.SetConfig(config);
                later.GetTaskRecordPrice();
                List<string> prices = nDevice == 2 ? later._RecordPriceMobile.GetRecordPriceList(posi) : later._RecordPricePC.GetRecordPriceList(posi);
                Assert.Contains("1.8", prices);
            }
        }
    }
}
