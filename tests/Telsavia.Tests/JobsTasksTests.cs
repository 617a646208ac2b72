using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CommonUtility;
using DataType;
using DbMgr;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Telsavia.AdjustColumnManage;
using Telsavia.DataSource;
using Telsavia.DXForm;
using Telsavia.Imp;
using Telsavia.NoToneWords;
using Telsavia.Synmanager;
using Telsavia.TaskOperator;
using Telsavia.TimeChagePrice;
using Telsavia.UIManage;
using Xunit;

namespace Telsavia.Tests
{
    /// <summary>
    /// J10–J22: account sync, the tasks of the account tree (new, rename, merge, delete, log folder,
    /// select, save) and the task and program settings, as the user runs them from the workspace.
    /// Each test works on tasks of its own and leaves 默认任务 selected.
    /// </summary>
    [Collection("BaiduServer")]
    public class JobsTasksTests : IDisposable
    {
        private const string ACC = ProgramFixture.AccName;
        private readonly ProgramFixture m_p;

        public JobsTasksTests(ProgramFixture p)
        {
            m_p = p.Open();
            p.Sync();
        }

        public void Dispose()
        {
            m_p.SelectTask();
        }

        #region 操作
        private List<string> TaskNodes()
        {
            return m_p.Ui(() => m_p.AccountTree.Nodes[0].Nodes.Cast<TreeListNode>().Select(n => (string)n.Tag).ToList());
        }

        /// <summary>
        /// 新建任务 or 重命名, the name typed and 确定 (a refused name leaves the dialog open).
        /// </summary>
        private XtraFrmNewTask TypeTaskName(string strCaption, string strName)
        {
            m_p.Click(strCaption, false);
            XtraFrmNewTask dlg = m_p.Dialog<XtraFrmNewTask>();
            TypeTaskName(dlg, strName);
            return dlg;
        }

        private void TypeTaskName(XtraFrmNewTask dlg, string strName)
        {
            m_p.Post(() =>
            {
                m_p.Find<TextEdit>(dlg).Text = strName;
                m_p.Find<SimpleButton>(dlg, b => b.Text == "确定").PerformClick();
            });
        }

        /// <summary>
        /// A new task holding the keywords of the plans, as ticking the plans in the plan tree adds them.
        /// </summary>
        private TaskBase NewTask(string strName, params string[] plans)
        {
            // the forbidden-word files live under the start-up folder, which in a test run is the test host's
            MoveChooseWord.DeleteSpecifyTaskForbidwordsFile(ACC, strName);
            m_p.Ui(() => m_p.AccountTree.SetFocusedNode(m_p.AccountTree.Nodes[0]));
            TypeTaskName("新建任务", strName);
            m_p.WaitFor(() => TaskNodes().Contains(strName), "the new task's node");
            WordsEntrySouce ws = WordsEntryMgr.GetInstance().GetWordsEntrySouce(ACC, strName);
            foreach (string strPlan in plans)
            {
                int nBefore = ws.mList.Count;
                TaskDataOptMgr.GetInstance().PostTask(new ItemInfo { AccName = ACC, name = strName, id = strPlan, type = 0, OperaType = 1 });
                TaskDataOptMgr.GetInstance().AddTask();
                m_p.WaitFor(() => ws.mList.Count > nBefore, "the plan's keywords in the task");
            }
            return m_p.SelectTask(strName);
        }

        private List<string> Words(string strTask)
        {
            return WordsEntryMgr.GetInstance().GetWordsEntrySouce(ACC, strTask).mList.Select(w => w.WordName).ToList();
        }

        /// <summary>
        /// 禁止调词 for the current task: the words typed, 确定.
        /// </summary>
        private void ForbidWords(string strWords)
        {
            m_p.Click("禁止调词", false);
            XtraFrmNoToneWordName dlg = m_p.Dialog<XtraFrmNoToneWordName>();
            m_p.Ui(() =>
            {
                m_p.Find<MemoEdit>(dlg).Text = strWords;
                m_p.Find<SimpleButton>(dlg, b => b.Text == "确定").PerformClick();
            });
            m_p.WaitFor(() => m_p.Ui(() => !dlg.Visible), "the dialog to close");
        }

        /// <summary>
        /// 仅查看排名 on the current task; returns once the task has ended and written its log.
        /// </summary>
        private void RunAndWait(TaskBase task, Action<ConcurrentQueue<string>> onChecked = null)
        {
            ConcurrentQueue<string> checkedWords = new ConcurrentQueue<string>();
            EventHandler<SingleWordRefreshEventArgs> refresh = (s, e) => e.mList.Where(w => w.WordProgress == TaskStep.CHECKPOSITION).ToList().ForEach(w => checkedWords.Enqueue(w.WordName));
            task.SingleWordRefresh += refresh;
            try
            {
                m_p.CheckRanks(task);
                Thread.Sleep(500);
                onChecked?.Invoke(checkedWords);
            }
            finally
            {
                task.SingleWordRefresh -= refresh;
            }
        }

        /// <summary>
        /// Types the text into the ribbon box a key at a time, then presses Enter or clicks into the control.
        /// </summary>
        private void Type(string strName, string strText, Control clicked = null)
        {
            TextEdit box = m_p.Find<TextEdit>(m_p.Main, t => t.Properties == Ribbon(strName).Edit);
            m_p.Ui(() =>
            {
                m_p.Find<TextBox>(box).Focus();
                for (int i = 1; i <= strText.Length; i++)
                {
                    box.Text = strText.Substring(0, i);
                }
                if (clicked != null)
                {
                    clicked.Focus();
                    return;
                }
                typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(m_p.Find<TextBox>(box), new object[] { new KeyEventArgs(Keys.Enter) });
            });
        }

        private BarEditItem Ribbon(string strName)
        {
            return ProgramFixture.Field<BarEditItem>(m_p.Main, strName);
        }
        #endregion

        [Fact]
        public void J10_AccountSyncDownloadsPlansUnitsKeywordsAndFoldersIntoTheDatabaseAndTrees()
        {
            // a saved task, and a bid changed on the server side since (开业花篮 2.80)
            NewTask("同步后", "110002");
            m_p.Click("保存任务");
            Action<decimal> bid = dBid =>
            {
                lock (m_p.Server.Store)
                {
                    m_p.Server.Store.FindAccount(ACC).FindWord(2000000012).bid = dBid;
                }
            };
            bid(3.30m);
            List<REPORT_ENTITY_T> words;
            Func<string, object> value;
            try
            {
                m_p.Click("账户同步", false);
                XtraFrmSynManage dlg = m_p.Dialog<XtraFrmSynManage>();
                m_p.Ui(() => m_p.Find<SimpleButton>(dlg, b => b.Text == "完整同步").PerformClick());
                object row = m_p.Ui(() => ProgramFixture.Field<IEnumerable<object>>(dlg, "_rows").First(r => (string)r.GetType().GetProperty("AccName").GetValue(r) == ACC));
                value = p => m_p.Ui(() => row.GetType().GetProperty(p).GetValue(row));
                m_p.WaitFor(() => SynAccInfoMgr.GetInstance().JudgeSynAccCompleted(ACC) && (string)value("Status") == "同步完成！", "同步完成！");
                m_p.Ui(() => m_p.Find<SimpleButton>(dlg, b => b.Text == "关闭").PerformClick());
                words = WordsEntryMgr.GetInstance().GetWordsEntrySouce(ACC, "同步后").mList;
            }
            finally
            {
                bid(2.80m);
                DBManager.GetInstance().UpdateBidByWordId(ACC, "2.80", "'2000000012'");
            }

            // the task's words with the synced data
            Assert.Equal("3.30", words.Single(w => w.WordName == "开业花篮").FormalPrice);
            Assert.All(words, w => Assert.NotEmpty(w.Status));
            Assert.Equal("暂停推广", words.Single(w => w.WordName == "婚车装饰花").Status);

            // the stand-in's account: 3 plans, 5 units, 15 keywords, 2 monitor folders holding 5 keywords
            Assert.Equal(new object[] { 3, 5, 15, 2, 5 }, new[] { "PlanCount", "UnitCount", "WordCount", "MonitorCount", "MonitorWordCount" }.Select(value));
            List<PLAN_INFO_T> plans = new List<PLAN_INFO_T>();
            DBManager.GetInstance().queryPlanInfo(ACC, ref plans);
            List<MONITOR_FOLDER_T> folders = new List<MONITOR_FOLDER_T>();
            DBManager.GetInstance().queryMonitorFolder(ACC, ref folders);
            Assert.Equal(new[] { "婚庆花艺-本地", "绿植盆栽", "鲜花速递-全国" }, plans.Select(x => x.planname).OrderBy(x => x, StringComparer.Ordinal));
            Assert.Equal(15, DBManager.GetInstance().SelectWordInfoAll(ACC).Count);
            Assert.Equal(2, folders.Count);
            TreeList planTree = m_p.Find<TreeList>(m_p.Ui(() => UIManager.Manager.GetSpecifyAccountPlanForm(ACC)));
            TreeList folderTree = m_p.Find<TreeList>(m_p.Ui(() => UIManager.Manager.GetSpecifyAccountMonitorFolderForm(ACC)));
            m_p.WaitFor(() => m_p.Ui(() => planTree.Nodes[0].Nodes.Count == 3 && folderTree.Nodes.Count == 2), "the plan and monitor-folder trees");
        }

        [Fact]
        public void J11_ANewTaskNeedsAFreshNameAndIsStored()
        {
            m_p.Ui(() => m_p.AccountTree.SetFocusedNode(m_p.AccountTree.Nodes[0]));
            XtraFrmNewTask dlg = TypeTaskName("新建任务", "  ");
            Assert.Equal("任务名称不能为空！", m_p.Answer());
            TypeTaskName(dlg, "默认任务");
            Assert.Equal("该任务名称已存在，请重新输入！", m_p.Answer());
            string strName = "新任务" + Guid.NewGuid().ToString("N").Substring(0, 6);
            TypeTaskName(dlg, strName);

            // the node focused, the task current with an empty grid; the task listed for the next start
            m_p.WaitFor(() => TaskAllocator.GetInstance().GetCurrentTask()?.TaskName == strName, "the new task selected");
            Assert.Equal(strName, TaskNodes().Last());
            Assert.Equal(0, m_p.Ui(() => UIManager.Manager.GetTaskInfoGridView().RowCount));
            Assert.Contains(strName, DBManager.GetInstance().GetAllTaskName(ACC));
            Assert.Contains(DBManager.GetInstance().GetParamSettingInfos(ACC), x => x.TaskName == strName);
        }

        [Fact]
        public void J12_ARenamedTaskKeepsItsWordsOptionsAndFilesUnderTheNewName()
        {
            MoveChooseWord.DeleteSpecifyTaskForbidwordsFile(ACC, "改名后");
            TaskBase task = NewTask("改名前", "110002");
            m_p.Click("保存任务");
            ForbidWords("开业花篮");
            string strId = task.TaskConfig.Id;

            TypeTaskName("重命名", "默认任务");
            Assert.Equal("该任务名称已存在，请重新输入！", m_p.Answer());
            TypeTaskName(m_p.Dialog<XtraFrmNewTask>(), "改名后");
            m_p.WaitFor(() => TaskNodes().Contains("改名后"), "the renamed node");

            Assert.DoesNotContain("改名前", TaskNodes());
            Assert.Equal(5, Words("改名后").Count);
            List<string> names = DBManager.GetInstance().GetAllTaskName(ACC);
            Assert.Contains("改名后", names);
            Assert.DoesNotContain("改名前", names);
            Assert.Equal("改名后", DBManager.GetInstance().GetParamSettingInfos(ACC).Single(x => x.Id == strId).TaskName);
            Assert.Equal(5, DBManager.GetInstance().GetSpecifyTaskWordInfos(ACC, strId).Count);
            Assert.Equal("开业花篮\r\n", MoveChooseWord.Reade(ACC, "改名后"));
            Assert.Equal("", MoveChooseWord.Reade(ACC, "改名前"));
        }

        [Fact]
        public void J13_MergingAddsTheOtherTasksWordsOnce()
        {
            NewTask("合并来源", "110001", "110002");
            NewTask("合并目标", "110001");
            m_p.Click("合并任务", false);
            XtraFrmMergeTaskWordsInfo dlg = m_p.Dialog<XtraFrmMergeTaskWordsInfo>();
            m_p.Ui(() =>
            {
                ListBoxControl list = m_p.Find<ListBoxControl>(dlg);
                Assert.DoesNotContain("合并目标", list.Items.Cast<object>());
                list.SelectedIndex = list.Items.IndexOf("合并来源");
                m_p.Find<SimpleButton>(dlg, b => b.Text == "确定").PerformClick();
            });

            m_p.WaitFor(() => Words("合并目标").Count == 13, "the merged words");
            Assert.Equal(13, Words("合并目标").Distinct().Count());
            Assert.Equal(13, m_p.Ui(() => UIManager.Manager.GetTaskInfoGridView().RowCount));
            Assert.Equal(13, Words("合并来源").Count);
        }

        [Fact]
        public void J14_ADeletedTaskLeavesNoTableOptionsOrFilesAndStaysDeleted()
        {
            TaskBase task = NewTask("将删除", "110002");
            m_p.Click("保存任务");
            ForbidWords("开业花篮");
            string strId = task.TaskConfig.Id;

            m_p.Click("删除任务", false);
            Assert.Equal("是否删除所选任务?", m_p.Answer("No"));
            Assert.Contains("将删除", TaskNodes());
            m_p.Click("删除任务", false);
            Assert.Equal("是否删除所选任务?", m_p.Answer("Yes"));
            m_p.WaitFor(() => !TaskNodes().Contains("将删除"), "the node removed");

            Assert.Null(AdjustTaskMgr.GetInstance().GetTask(ACC, "将删除"));
            Assert.DoesNotContain("将删除", DBManager.GetInstance().GetAllTaskName(ACC));
            Assert.DoesNotContain(DBManager.GetInstance().GetParamSettingInfos(ACC), x => x.Id == strId);
            Assert.Null(DBManager.GetInstance().GetTaskTimerByName(ACC, "将删除"));
            Assert.Empty(DBManager.GetInstance().GetSpecifyTaskWordInfos(ACC, strId));
            Assert.Equal("", MoveChooseWord.Reade(ACC, "将删除"));
        }

        [Fact]
        public void J15_TheLogFolderIsWhereTheTaskWritesItsLogAlsoAfterARename()
        {
            NewTask("日志前", "110002");
            TypeTaskName("重命名", "日志后");
            m_p.WaitFor(() => TaskNodes().Contains("日志后"), "the renamed node");
            TaskBase task = m_p.SelectTask("日志后");
            string strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", ACC, "TaskRecord", "日志后");
            try
            {
                m_p.Click("定位到日志目录");
            }
            catch (Win32Exception)
            {
                // explorer.exe is Windows' own: here the folder is only made
            }
            Assert.True(Directory.Exists(strPath));

            RunAndWait(task);
            m_p.WaitFor(() => Directory.GetFiles(strPath, "*.xls").Length == 1, "the task's log in the folder");
        }

        [Fact]
        public void J16_SelectingATaskShowsItsWordsSettingsAndStatusBarCounts()
        {
            NewTask("查看甲", "110001");
            m_p.Ui(() => Ribbon("rTxtHighCapacitanceValue").EditValue = "3");
            NewTask("查看乙", "110002");
            m_p.Ui(() => Ribbon("rTxtHighCapacitanceValue").EditValue = "5");

            m_p.SelectTask("查看甲");
            Func<string, string> caption = f => m_p.Ui(() => ProgramFixture.Field<BarStaticItem>(m_p.Main, f).Caption);
            Assert.Equal("当前账户:" + ACC + "\r当前任务:查看甲", caption("siAccountAndTask"));
            Assert.Equal(8, m_p.Ui(() => UIManager.Manager.GetTaskInfoGridView().RowCount));
            Assert.Matches("^关键词选择数:[01]/8$", caption("siSelectWordsCount"));
            Assert.Equal("重复关键词个数：0个", caption("SiRepeatWordNameCount"));
            Assert.Equal(3.0, Convert.ToDouble(m_p.Ui(() => Ribbon("rTxtHighCapacitanceValue").EditValue)));

            m_p.SelectTask("查看乙");
            Assert.Equal("当前账户:" + ACC + "\r当前任务:查看乙", caption("siAccountAndTask"));
            Assert.Matches("^关键词选择数:[01]/5$", caption("siSelectWordsCount"));
            Assert.Equal(5.0, Convert.ToDouble(m_p.Ui(() => Ribbon("rTxtHighCapacitanceValue").EditValue)));
        }

        [Fact]
        public void J17_SaveTaskStoresTheWordsAndTheGridLayout()
        {
            TaskBase task = NewTask("保存", "110001", "110002");
            WordsEntrySouce ws = WordsEntryMgr.GetInstance().GetWordsEntrySouce(ACC, "保存");
            m_p.Ui(() => ws.mList.RemoveAll(w => w.PlanID == "110002"));
            GridView view = m_p.Ui(() => UIManager.Manager.GetTaskInfoGridView());
            m_p.Ui(() => view.Columns["WordName"].Width = 123);
            Assert.Empty(DBManager.GetInstance().GetSpecifyTaskWordInfos(ACC, task.TaskConfig.Id));

            m_p.Click("保存任务");

            Assert.Equal(Words("保存"), DBManager.GetInstance().GetSpecifyTaskWordInfos(ACC, task.TaskConfig.Id).Select(w => w.WordName));
            Assert.Equal(8, Words("保存").Count);
            m_p.Ui(() => view.Columns["WordName"].Width = 60);
            m_p.Ui(() => XtraAdjustColumnManager.Manager.GetSpecifyTaskGridFormat(ACC, "保存"));
            Assert.Equal(123, m_p.Ui(() => view.Columns["WordName"].Width));
        }

        [Fact]
        public void J18_RibbonBidSettingsAreStoredForTheTaskAtOnce()
        {
            // a new task shows the values the ribbon is designed with
            NewTask("参数乙");
            Assert.Equal(new object[] { "第一", "第一", "第一", 30.0, 30.0, 10.0, 1.0 }, m_p.Ui(() => new[] { "rCbxLeftRanking", "rCbxTopRanking", "rCbxRightRanking",
                "rTxtLeftLimitedPrice", "rTxtTopLimitedPrice", "rTxtRightLimitedPrice", "rTxtHighCapacitanceValue" }.Select(x => Ribbon(x).EditValue).ToArray()));
            TaskBase task = NewTask("参数甲");
            // typed key by key, taken when the typing ends: by a click into the keyword grid, or Enter
            Type("rTxtHighCapacitanceValue", "0.3", m_p.Find<GridControl>(m_p.Child));
            Type("rTxtTopLimitedPrice", "20");
            m_p.Ui(() => Ribbon("rCbxLeftRanking").EditValue = "第三");

            // what the next start loads for each task
            List<KES_TSKCONFIG_OPT> stored = DBManager.GetInstance().GetParamSettingInfos(ACC);
            KES_TSKCONFIG_OPT a = stored.Single(x => x.TaskName == "参数甲");
            Assert.Equal(0.3, a.FaultTolerant);
            Assert.Equal(3, a.sLeftRankSet.TargetRank);
            Assert.False(a.sLeftRankSet.Ignore);
            Assert.Equal(20.0, a.sTopRankSet.TargetBid);
            Assert.Same(task.TaskConfig, TaskOptMgr.GetInstance().GetTaskConfig(ACC, "参数甲"));
            Assert.Equal(0.3, task.TaskConfig.FaultTolerant);
            KES_TSKCONFIG_OPT b = stored.Single(x => x.TaskName == "参数乙");
            Assert.Equal(1.0, b.FaultTolerant);
            Assert.Equal(1, b.sLeftRankSet.TargetRank);
        }

        [Fact]
        public void J18_TheRibbonRefusesOutOfRangeValuesAndMobileSwapsTheRankLists()
        {
            TaskBase task = NewTask("参数检查");
            m_p.Ui(() => Ribbon("rTxtHighCapacitanceValue").EditValue = "2");
            m_p.Post(() => Ribbon("rTxtHighCapacitanceValue").EditValue = "20");
            Assert.Equal("调价精度的值必须在0.1至10之间,请重新设置！", m_p.Answer());
            m_p.Post(() => Ribbon("rTxtLeftLimitedPrice").EditValue = "-1");
            Assert.Equal("值不能为负数！", m_p.Answer());
            m_p.Post(() => Ribbon("rCbxEquipment").EditValue = "移动设备");
            Assert.Equal("请核对“竞价排名设置”后进行调价！", m_p.Answer());

            KES_TSKCONFIG_OPT stored = DBManager.GetInstance().GetParamSettingInfos(ACC).Single(x => x.TaskName == "参数检查");
            Assert.Equal(2.0, stored.FaultTolerant);
            Assert.Equal(30.0, stored.sLeftRankSet.TargetBid);
            Assert.Equal(2, stored.Device);
            Assert.False(m_p.Ui(() => Ribbon("rCbxLeftRanking").Enabled));
            Assert.Equal("底部:", m_p.Ui(() => Ribbon("rCbxRightRanking").Caption));
            Assert.Equal(2.0, Convert.ToDouble(m_p.Ui(() => Ribbon("rTxtHighCapacitanceValue").EditValue)));
        }

        [Fact]
        public void J20_TimedAdjustmentIsStoredAndTheTimerStartsTheTaskAgain()
        {
            TaskBase task = NewTask("定时", "110002");
            m_p.Click("定时调价", false);
            XtraFrmTimeChagePrice dlg = m_p.Dialog<XtraFrmTimeChagePrice>();
            m_p.Ui(() =>
            {
                ProgramFixture.Field<CheckEdit>(dlg, "chkStatr").Checked = true;
                ProgramFixture.Field<RadioGroup>(dlg, "radioSetType").SelectedIndex = 1;
                ProgramFixture.Field<TextEdit>(dlg, "textTimes").Text = "-1";
                ProgramFixture.Field<TextEdit>(dlg, "textMinute").Text = "0";
            });
            m_p.Post(() => ProgramFixture.Field<SimpleButton>(dlg, "btnSurce").PerformClick());
            Assert.Equal("参数填写错误！", m_p.Answer());
            m_p.Ui(() =>
            {
                ProgramFixture.Field<TextEdit>(dlg, "textTimes").Text = "1";
                ProgramFixture.Field<SimpleButton>(dlg, "btnSurce").PerformClick();
            });

            // stored for the next start
            KES_TIMING_OPT opt = DBManager.GetInstance().GetTaskTimerByName(ACC, "定时");
            Assert.True(opt.IsTiming);
            Assert.Equal(1, opt.TimingTaskType);
            Assert.Equal(1, opt.Times);

            // the edited count restarts the loop count: the run started by hand, then one the timer starts
            int nStarts = 0;
            EventHandler<TaskStartEventArgs> started = (s, e) => Interlocked.Increment(ref nStarts);
            task.TaskStart += started;
            try
            {
                RunAndWait(task);
            }
            finally
            {
                task.TaskStart -= started;
            }
            Assert.Equal(2, nStarts);
        }

        [Fact]
        public void J21_ForbiddenWordsAreKeptAndSkipped()
        {
            TaskBase task = NewTask("禁词", "110001");
            ForbidWords("生日鲜花\r\n\r\n [送花] \r\n");

            Assert.Equal("生日鲜花\r\n[送花]\r\n", MoveChooseWord.Reade(ACC, "禁词"));
            m_p.Click("禁止调词", false);
            XtraFrmNoToneWordName dlg = m_p.Dialog<XtraFrmNoToneWordName>();
            Assert.Equal("生日鲜花\r\n[送花]", m_p.Ui(() => m_p.Find<MemoEdit>(dlg).Text));
            m_p.Ui(() => m_p.Find<SimpleButton>(dlg, b => b.Text == "取消").PerformClick());

            RunAndWait(task, checkedWords =>
            {
                Assert.Contains("鲜花速递", checkedWords);
                Assert.DoesNotContain("生日鲜花", checkedWords);
                Assert.DoesNotContain("生日送花", checkedWords);
            });
        }

        [Fact]
        public void J22_GlobalSettingsAreWrittenToTheConfigurationFileAndTakeEffect()
        {
            TaskBase task = NewTask("全局", "110002");
            Action<int> setRecording = n =>
            {
                m_p.Click("全局设置", false);
                XtraFrmGloableOption dlg = m_p.Dialog<XtraFrmGloableOption>();
                m_p.Ui(() =>
                {
                    ProgramFixture.Field<RadioGroup>(dlg, "radioGroup1").SelectedIndex = n;
                    ProgramFixture.Field<SimpleButton>(dlg, "btnOK").PerformClick();
                });
                m_p.WaitFor(() => m_p.Ui(() => !dlg.Visible), "the dialog to close");
            };
            string strPath = CommMethod.GetTaskPath(ACC, "全局");
            try
            {
                // 任务日志: 否
                setRecording(1);
                Assert.Equal("0", CommMethod.ReadValue("RECORDING", "Record", ""));
                RunAndWait(task);
                Assert.Empty(Directory.GetFiles(strPath));
            }
            finally
            {
                setRecording(0);
            }
            Assert.Equal("1", CommMethod.ReadValue("RECORDING", "Record", ""));
            Assert.True(SysConfigMgr.GetInstance().GetRecordYesOrNo());
        }
    }
}
