using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DataType;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Telsavia.DataSource;
using Telsavia.DXForm;
using Telsavia.Imp;
using Telsavia.Import;
using Telsavia.Search;
using Telsavia.TaskOperator;
using Telsavia.UIManage;
using Xunit;

namespace Telsavia.Tests
{
    /// <summary>
    /// J33–J40: the keyword list of a task in the task grid (XtraFormTaskWordsInfo), driven
    /// through its toolbar and popup items, its dialogs and the plan trees, on tasks of this class
    /// made through 新建任务 (the other classes use 默认任务).
    /// </summary>
    [Collection("BaiduServer")]
    public class JobsWordsTests : IDisposable
    {
        /// <summary>
        /// The words of the two running plans (鲜花速递-全国, 婚庆花艺-本地) after 仅查看排名, once a run.
        /// </summary>
        private static List<REPORT_ENTITY_T> s_ranked;
        private readonly ProgramFixture m_p;

        public JobsWordsTests(ProgramFixture p)
        {
            m_p = p.Open();
            p.Sync();
        }

        public void Dispose()
        {
            m_p.SelectTask();
        }

        [Fact]
        public void J33_TickingAPlanAUnitOrAFolderAddsOrRemovesItsWordsAndTheTreeFollowsTheTask()
        {
            TaskBase task = NewTask("勾选任务");
            m_p.Ui(() => SetWords(task, new List<REPORT_ENTITY_T>()));
            TreeList plans = OpenTree("选择关键词", UIManager.Manager.GetSpecifyAccountPlanForm(ProgramFixture.AccName));
            TreeListNode plan = m_p.Ui(() => plans.Nodes[0].Nodes[0]);
            m_p.WaitFor(() => m_p.Ui(() => plan.CheckState) == CheckState.Unchecked, "the tree of an empty task");

            Tick(plans, plan);
            Assert.Equal(8, Words().Count);
            m_p.WaitFor(() => m_p.Ui(() => plan.Nodes.Cast<TreeListNode>().All(n => n.Checked)), "its units ticked");
            Tick(plans, m_p.Ui(() => plan.Nodes[1]));
            Assert.Equal(new[] { "鲜花速递", "同城鲜花速递", "网上订花", "鲜花配送", "玫瑰花束" }, Words());
            m_p.WaitFor(() => m_p.Ui(() => plan.CheckState) == CheckState.Indeterminate, "the plan half ticked");

            // 选择重点词: the folder 核心词 (鲜花速递, 网上订花, 生日鲜花) in and out
            TreeList folders = OpenTree("选择重点词", UIManager.Manager.GetSpecifyAccountMonitorFolderForm(ProgramFixture.AccName));
            TreeListNode folder = m_p.Ui(() => folders.Nodes.Cast<TreeListNode>().First(n => (string)n.GetValue(0) == "核心词"));
            Tick(folders, folder);
            Assert.Equal(new[] { "同城鲜花速递", "鲜花配送", "玫瑰花束", "鲜花速递", "网上订花", "生日鲜花" }, Words());
            Tick(folders, folder);
            Assert.Equal(new[] { "同城鲜花速递", "鲜花配送", "玫瑰花束" }, Words());
            Assert.Equal(Words(), WordsEntryMgr.GetInstance().GetWordsEntrySouce(ProgramFixture.AccName, task.TaskName).mList.Select(w => w.WordName));

            // a task whose run has finished takes ticks again
            m_p.CheckRanks(task);
            plans = OpenTree("选择关键词", UIManager.Manager.GetSpecifyAccountPlanForm(ProgramFixture.AccName));
            Tick(plans, m_p.Ui(() => plan.Nodes[1]));
            Assert.Equal(new[] { "同城鲜花速递", "鲜花配送", "玫瑰花束", "生日鲜花", "生日送花", "送妈妈的花" }, Words());
        }

        [Fact]
        public void J34_ImportAppendsOrReplacesWithTheFilesWordsFoundInTheTickedUnits()
        {
            TaskBase task = NewTask("导入任务");
            List<REPORT_ENTITY_T> all = Store().SelectWordInfoAll(ProgramFixture.AccName);
            m_p.Ui(() => SetWords(task, new[] { "鲜花速递", "同城鲜花速递" }.Select(n => all.First(w => w.WordName == n)).ToList()));
            string strFile = WordFile("婚礼鲜花布置", " 开业花篮 ", "没有的词", "鲜花速递");

            XtraFrmImport dlg = OpenDialog<XtraFrmImport>("导入");
            m_p.Ui(() => m_p.Find<TextEdit>(dlg, t => t.Name == "txtFileName").Text = strFile);
            Assert.Equal("请选择要导入关键词的单元！", BoxOf(() => m_p.Find<SimpleButton>(dlg, b => b.Text == "确定").PerformClick()));
            m_p.Ui(() => m_p.Find<CheckEdit>(dlg).Checked = true);
            m_p.Ui(() => m_p.Find<SimpleButton>(dlg, b => b.Text == "确定").PerformClick());
            AssertWords("鲜花速递", "同城鲜花速递", "婚礼鲜花布置", "开业花篮");

            dlg = OpenDialog<XtraFrmImport>("导入");
            m_p.Ui(() =>
            {
                m_p.Find<TextEdit>(dlg, t => t.Name == "txtFileName").Text = strFile;
                m_p.Find<CheckEdit>(dlg).Checked = true;
                m_p.Find<RadioGroup>(dlg).SelectedIndex = 1;
                m_p.Find<SimpleButton>(dlg, b => b.Text == "确定").PerformClick();
            });
            AssertWords("婚礼鲜花布置", "开业花篮", "鲜花速递");
            Assert.Equal(Words(), WordsEntryMgr.GetInstance().GetWordsEntrySouce(ProgramFixture.AccName, task.TaskName).mList.Select(w => w.WordName));
        }

        [Fact]
        public void J35_SearchReplacesOrAppendsWithTheWordsContainingTheText()
        {
            NewTask("搜索任务");
            XtraFrmSearch dlg = OpenDialog<XtraFrmSearch>("搜索");
            m_p.Ui(() =>
            {
                m_p.Find<TextEdit>(dlg, t => t.Name == "txtSearch").Text = "花篮";
                m_p.Find<CheckEdit>(dlg).Checked = true;
                m_p.Find<SimpleButton>(dlg, b => b.Text == "搜索").PerformClick();
            });
            Assert.Equal("共找到 2 个关键词", m_p.Ui(() => m_p.Find<LabelControl>(dlg, l => l.Name == "lCount").Text));
            m_p.Ui(() =>
            {
                m_p.Find<RadioGroup>(dlg).SelectedIndex = 1;
                m_p.Find<SimpleButton>(dlg, b => b.Text == "确定").PerformClick();
            });
            AssertWords("开业花篮", "花篮预订");

            dlg = OpenDialog<XtraFrmSearch>("搜索");
            m_p.Ui(() =>
            {
                m_p.Find<TextEdit>(dlg, t => t.Name == "txtSearch").Text = "生日";
                m_p.Find<CheckEdit>(dlg).Checked = true;
                m_p.Find<SimpleButton>(dlg, b => b.Text == "确定").PerformClick();
            });
            AssertWords("开业花篮", "花篮预订", "生日鲜花", "生日送花");
        }

        [Fact]
        public void ImportAndSearchAskForATaskNode()
        {
            TreeList accounts = m_p.AccountTree;
            m_p.Ui(() => accounts.SetFocusedNode(accounts.Nodes[0]));
            Assert.Null(TaskAllocator.GetInstance().GetCurrentTask());
            Assert.Equal("请选中任务节点", BoxOf(GridCommand("导入")));
            Assert.Equal("请选中任务节点", BoxOf(GridCommand("搜索")));
            Assert.Empty(m_p.Ui(() => Application.OpenForms.OfType<XtraForm>().Where(f => f is XtraFrmImport || f is XtraFrmSearch).ToList()));
        }

        [Fact]
        public void J36_FuzzyFindFiltersTheGridAndLocateSelectsTheWord()
        {
            Ranked();
            XtraFormTaskWordsInfo form = TaskForm();
            TextEdit text = m_p.Find<TextEdit>(form, t => !(t is ComboBoxEdit) && t.Parent != null && t.Parent.GetType().Name == "EditHost");
            ComboBoxEdit mode = m_p.Find<ComboBoxEdit>(form, t => t.Parent != null && t.Parent.GetType().Name == "EditHost");
            try
            {
                m_p.Ui(() => text.Text = "鲜花");
                Assert.Equal(new[] { "鲜花速递", "同城鲜花速递", "鲜花配送", "生日鲜花", "婚礼鲜花布置" }, Words());
                m_p.Ui(() => text.Text = "");
                Assert.Equal(13, Words().Count);

                // 定位查找 in a grid sorted by another order than its list's
                m_p.Ui(() => View().Columns["UnitName"].SortOrder = ColumnSortOrder.Ascending);
                m_p.Ui(() => mode.SelectedIndex = 1);
                m_p.Ui(() => text.Text = "生日送花");
                Assert.Equal(new[] { "生日送花" }, Selected());
                Assert.Equal("生日送花", m_p.Ui(() => ((REPORT_ENTITY_T)View().GetFocusedRow()).WordName));
            }
            finally
            {
                m_p.Ui(() => text.Text = "");
                m_p.Ui(() => mode.SelectedIndex = 0);
                m_p.Ui(() => View().SortInfo.Clear());
            }
        }

        [Fact]
        public void J37_EachCriterionOfSelectWordsSelectsItsWords()
        {
            List<REPORT_ENTITY_T> words = Ranked();
            Func<Func<REPORT_ENTITY_T, bool>, string[]> where = f => words.Where(f).Select(w => w.WordName).ToArray();

            GridClick("选择所有词");
            Assert.Equal(13, Selected().Count);
            GridClick("取消所有选择");
            Assert.Empty(Selected());
            m_p.Ui(() => View().SelectRow(0));
            GridClick("反选选中词");
            Assert.Equal(where(w => w.WordName != "鲜花速递"), Selected());

            Dictionary<string, string[]> expected = new Dictionary<string, string[]>
            {
                { "精准", new[] { "网上订花", "婚车装饰花" } },
                { "广泛", new[] { "鲜花速递", "鲜花配送", "玫瑰花束", "生日鲜花", "送妈妈的花", "新娘手捧花", "开业花篮", "花篮预订" } },
                { "短语_核心包含", new[] { "同城鲜花速递" } },
                { "短语_同义包含", new[] { "婚礼鲜花布置" } },
                { "短语_精确包含", new[] { "生日送花" } },
                { "暂停关键词", new[] { "婚车装饰花" } },
                { "无法竞价词", new[] { "送妈妈的花" } },
                { "顶部全部", where(w => w.CurrentRank.StartsWith("顶部")) },
                { "顶部第一", where(w => w.CurrentRank == "顶部第1") },
                { "左侧全部", where(w => w.CurrentRank.StartsWith("左侧")) },
                { "右侧全部", where(w => w.CurrentRank.StartsWith("右侧")) },
                { "没有排名", where(w => w.CurrentRank == "没有排名") },
                // the console's quality codes: 11–13 one star, 21 green and 23 yellow two stars, 30 three
                { "1星词", new[] { "玫瑰花束", "送妈妈的花" } },
                { "2星词", new[] { "网上订花", "婚车装饰花" } },
                { "2星绿星词", new[] { "网上订花" } },
                { "2星黄星词", new[] { "婚车装饰花" } },
                { "3星词", new[] { "鲜花速递", "同城鲜花速递", "鲜花配送", "生日鲜花", "生日送花", "婚礼鲜花布置", "新娘手捧花", "开业花篮", "花篮预订" } },
            };
            // the slots the run found (the bids at the stand-in are those the collection's tests left)
            Assert.Contains(words, w => w.CurrentRank.Contains("第"));
            foreach (KeyValuePair<string, string[]> kv in expected)
            {
                GridClick(kv.Key);
                Assert.True(kv.Value.SequenceEqual(Selected()), kv.Key + ": " + string.Join(",", Selected()));
            }
        }

        [Fact]
        public void J38_RemoveWordsTakesTheChosenWordsOutOfTheTask()
        {
            TaskBase task = null;
            Func<List<string>> stored = () => WordsEntryMgr.GetInstance().GetWordsEntrySouce(ProgramFixture.AccName, task.TaskName).mList.Select(w => w.WordName).ToList();
            List<REPORT_ENTITY_T> words = Ranked();
            task = TaskAllocator.GetInstance().GetCurrentTask();

            m_p.Ui(() => { View().ClearSelection(); View().SelectRow(1); View().SelectRow(3); });
            GridClick("移除选中词");
            Assert.Equal(words.Select(w => w.WordName).Except(new[] { "同城鲜花速递", "鲜花配送" }), Words());
            Assert.Equal(Words(), stored());

            Dictionary<string, Func<REPORT_ENTITY_T, bool>> removed = new Dictionary<string, Func<REPORT_ENTITY_T, bool>>
            {
                { "当前顶部排位所有", w => w.CurrentRank.StartsWith("顶部") },
                { "当前右侧排位第一", w => w.CurrentRank == "右侧第1" },
                { "质量度为一星的词", w => w.Quality.StartsWith("1") },
                { "移除全部词", w => true },
            };
            foreach (KeyValuePair<string, Func<REPORT_ENTITY_T, bool>> kv in removed)
            {
                Ranked();
                GridClick(kv.Key);
                Assert.True(words.Where(w => !kv.Value(w)).Select(w => w.WordName).SequenceEqual(Words()), kv.Key + ": " + string.Join(",", Words()));
                Assert.True(Words().SequenceEqual(stored()), kv.Key);
            }
        }

        [Fact]
        public void J38_RemoveDuplicatesKeepsOneOfEachOrSaysThereAreNone()
        {
            Ranked();
            Assert.Equal("没有重复词，无需移除！", BoxOf(GridCommand("按点击量移除")));

            // a file naming 婚车装饰花 (paused) and 开业花篮 twice, imported in place of the words
            string strFile = WordFile("婚车装饰花", "婚车装饰花", "开业花篮", "开业花篮", "鲜花速递");
            Action import = () =>
            {
                XtraFrmImport dlg = OpenDialog<XtraFrmImport>("导入");
                m_p.Ui(() =>
                {
                    m_p.Find<TextEdit>(dlg, t => t.Name == "txtFileName").Text = strFile;
                    m_p.Find<CheckEdit>(dlg).Checked = true;
                    m_p.Find<RadioGroup>(dlg).SelectedIndex = 1;
                    m_p.Find<SimpleButton>(dlg, b => b.Text == "确定").PerformClick();
                });
                m_p.WaitFor(() => Words().Count == 5, "the imported words");
            };
            import();
            Assert.Equal("移除重复词完成，共移除: 2 个词！", BoxOf(GridCommand("按质量度移除")));
            Assert.Equal(new[] { "婚车装饰花", "开业花篮", "鲜花速递" }, Words());

            // 暂停推广关键词 merges only paused twins
            import();
            BoxOf(GridCommand("暂停推广关键词"));
            Assert.Equal(new[] { "婚车装饰花", "开业花篮", "开业花篮", "鲜花速递" }, Words());
        }

        [Fact]
        public void J39_MoveKeywordsTakesTheSelectedWordsToTheChosenTask()
        {
            TaskBase target = NewTask("移入任务");
            m_p.Ui(() => SetWords(target, new List<REPORT_ENTITY_T>()));
            // a task whose run has finished takes words as well as one not yet started
            target.TaskStatus.Status = TASK_STATUS.TS_FINISHED;
            List<REPORT_ENTITY_T> words = Ranked();
            TaskBase task = TaskAllocator.GetInstance().GetCurrentTask();

            m_p.Ui(() => View().ClearSelection());
            RightClickRow();
            Assert.True(m_p.Ui(() => GridItem("移动关键词").Enabled));
            Assert.Equal("请选择需要移动的关键词！", BoxOf(GridCommand("移动关键词")));

            m_p.Ui(() => { View().SelectRow(0); View().SelectRow(2); });
            GridClick("移动关键词", false);
            XtraFrmMoveWordsToOtherTask dlg = m_p.Dialog<XtraFrmMoveWordsToOtherTask>();
            Assert.Equal("2", m_p.Ui(() => m_p.Find<LabelControl>(dlg, l => l.Name == "lWordsCount").Text));
            m_p.Ui(() =>
            {
                ListBoxControl tasks = m_p.Find<ListBoxControl>(dlg);
                tasks.SelectedIndex = ((List<string>)tasks.DataSource).IndexOf("移入任务");
                m_p.Find<SimpleButton>(dlg, b => b.Text == "确定").PerformClick();
            });

            AssertWords(words.Select(w => w.WordName).Except(new[] { "鲜花速递", "网上订花" }).ToArray());
            Assert.Equal(Words(), WordsEntryMgr.GetInstance().GetWordsEntrySouce(ProgramFixture.AccName, task.TaskName).mList.Select(w => w.WordName));
            m_p.SelectTask("移入任务");
            Assert.Equal(new[] { "鲜花速递", "网上订花" }, Words());
        }

        [Fact]
        public void J40_CopyPutsTheSelectedNamesOnTheClipboardAndPasteMakesThemTheTasksWords()
        {
            Ranked();
            m_p.Ui(() => { View().ClearSelection(); View().SelectRow(1); View().SelectRow(4); });
            RightClickRow();
            GridClick("复制");
            Assert.Equal("同城鲜花速递\r\n玫瑰花束", m_p.Ui(() => Clipboard.GetText()));

            TaskBase task = NewTask("粘贴任务");
            m_p.Ui(() => SetWords(task, Store().SelectWordInfoAll(ProgramFixture.AccName).Take(3).ToList()));
            RightClickRow();
            Assert.True(m_p.Ui(() => GridItem("粘贴").Enabled));
            GridClick("粘贴");
            Assert.Equal(new[] { "同城鲜花速递", "玫瑰花束" }, Words());
            Assert.Equal(Words(), WordsEntryMgr.GetInstance().GetWordsEntrySouce(ProgramFixture.AccName, task.TaskName).mList.Select(w => w.WordName));
        }

        #region the grid, its items and the dialogs
        private static DbMgr.DBManager Store()
        {
            return DbMgr.DBManager.GetInstance();
        }

        /// <summary>
        /// The task of that name, made first through the account node's 新建任务 when there is none.
        /// </summary>
        private TaskBase NewTask(string strName)
        {
            TreeList accounts = m_p.AccountTree;
            Func<bool> exists = () => m_p.Ui(() => accounts.Nodes[0].Nodes.Cast<TreeListNode>().Any(n => (string)n.Tag == strName));
            if (!exists())
            {
                m_p.Ui(() => accounts.SetFocusedNode(accounts.Nodes[0]));
                m_p.Click("新建任务", false);
                XtraFrmNewTask dlg = m_p.Dialog<XtraFrmNewTask>();
                m_p.Ui(() =>
                {
                    m_p.Find<TextEdit>(dlg, t => t.Name == "txtTaskName").Text = strName;
                    m_p.Find<SimpleButton>(dlg, b => b.Text == "确定").PerformClick();
                });
                m_p.WaitFor(exists, "the new task");
            }
            return m_p.SelectTask(strName);
        }

        /// <summary>
        /// The task 选词任务 with the words of the two running plans, ticked in the plan tree and ranked
        /// by 仅查看排名 at the first call; later calls give it those words again.
        /// </summary>
        private List<REPORT_ENTITY_T> Ranked()
        {
            TaskBase task = NewTask("选词任务");
            if (s_ranked == null)
            {
                m_p.Ui(() => SetWords(task, new List<REPORT_ENTITY_T>()));
                TreeList plans = OpenTree("选择关键词", UIManager.Manager.GetSpecifyAccountPlanForm(ProgramFixture.AccName));
                m_p.WaitFor(() => m_p.Ui(() => plans.Nodes[0].Nodes[0].CheckState) == CheckState.Unchecked, "the tree of an empty task");
                Tick(plans, m_p.Ui(() => plans.Nodes[0].Nodes[0]));
                Tick(plans, m_p.Ui(() => plans.Nodes[0].Nodes[1]));
                Assert.Equal(13, Words().Count);
                m_p.CheckRanks(task);
                s_ranked = WordsEntryMgr.GetInstance().GetWordsEntrySouce(ProgramFixture.AccName, task.TaskName).mList.ToList();
            }
            m_p.Ui(() => SetWords(task, s_ranked.ToList()));
            return s_ranked;
        }

        /// <summary>
        /// Gives the task these words and shows them, as focusing the task does.
        /// </summary>
        private static void SetWords(TaskBase task, List<REPORT_ENTITY_T> words)
        {
            WordsEntryMgr.GetInstance().GetWordsEntrySouce(task.AccountName, task.TaskName).mList = words;
            UIManager.Manager.RefreshTaskInfoForm(task.AccountName, words, true);
        }

        /// <summary>
        /// A file as 导入 reads it: the header line, then one name a line, GB2312.
        /// </summary>
        private static string WordFile(params string[] names)
        {
            string strFile = Path.GetTempFileName();
            File.WriteAllText(strFile, "关键词名称\r\n" + string.Join("\r\n", names) + "\r\n", Encoding.GetEncoding("gb2312"));
            return strFile;
        }

        /// <summary>
        /// Slides the auto-hidden 选择关键词 panel out (a click on its tab) unless it is out, and shows
        /// the page; the plan list's first showing starts its tick-following thread.
        /// </summary>
        private TreeList OpenTree(string strPage, XUCPlanTreeList list)
        {
            m_p.Ui(() =>
            {
                DockPanel panel = m_p.Find<DockPanel>(m_p.Child, d => d.Name == "panelContainerWordsList");
                if (!panel.Visible)
                {
                    Control tab = m_p.Find<Control>(m_p.Child, c => c.Parent is AutoHideContainer && c.Text.Replace("\n", "") == "选择关键词");
                    typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tab, new object[] { EventArgs.Empty });
                }
                TabControl pages = m_p.Find<TabControl>(panel);
                pages.SelectedTab = pages.TabPages.Cast<TabPage>().First(p => p.Text == strPage);
            });
            return m_p.Find<TreeList>(list);
        }

        /// <summary>
        /// A click on the node's check box, then the wait form "正在处理数据..." until the words are in.
        /// </summary>
        private void Tick(TreeList tree, TreeListNode node)
        {
            m_p.Ui(() => typeof(TreeList).GetMethod("CheckByUser", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { node }));
            m_p.WaitFor(() => m_p.Ui(() => !SplashScreenManager.Default.IsSplashFormVisible), "the wait form closed");
        }

        private XtraFormTaskWordsInfo TaskForm()
        {
            return m_p.Ui(() =>
            {
                Control control = View().GridControl;
                while (!(control is XtraFormTaskWordsInfo))
                {
                    control = control.Parent;
                }
                return (XtraFormTaskWordsInfo)control;
            });
        }

        private static GridView View()
        {
            return UIManager.Manager.GetTaskInfoGridView();
        }

        /// <summary>
        /// The grid's toolbar or popup item of that caption (a command, not a sub-menu).
        /// </summary>
        private BarItem GridItem(string strCaption)
        {
            BarManager bars = ProgramFixture.Field<BarManager>(TaskForm(), "barManager1");
            return bars.Items.Cast<BarItem>().First(i => i.Caption == strCaption && !(i is BarSubItem));
        }

        /// <summary>
        /// A click on the grid's item; with bWait false it does not wait (a message box or dialog).
        /// </summary>
        private void GridClick(string strCaption, bool bWait = true)
        {
            Action click = GridCommand(strCaption);
            if (bWait)
            {
                m_p.Ui(click);
            }
            else
            {
                m_p.Post(click);
            }
        }

        private Action GridCommand(string strCaption)
        {
            BarItem item = m_p.Ui(() => GridItem(strCaption));
            return () => typeof(BarItem).GetMethod("PerformClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, null);
        }

        private T OpenDialog<T>(string strCaption) where T : Form
        {
            GridClick(strCaption, false);
            return m_p.Dialog<T>();
        }

        /// <summary>
        /// A right click on the first row (the popup menu's items are enabled for it).
        /// </summary>
        private void RightClickRow()
        {
            XtraFormTaskWordsInfo form = TaskForm();
            m_p.Ui(() => typeof(XtraFormTaskWordsInfo).GetMethod("gridControl1_MouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { null, new MouseEventArgs(MouseButtons.Right, 1, 60, 30, 0) }));
        }

        /// <summary>
        /// Runs the action on the UI thread, answers the message box it opens with its button and
        /// gives the box's text once the action has ended.
        /// </summary>
        private string BoxOf(Action action)
        {
            ManualResetEventSlim done = new ManualResetEventSlim();
            m_p.Post(() =>
            {
                try
                {
                    action();
                }
                finally
                {
                    done.Set();
                }
            });
            string strText = m_p.Answer();
            Assert.True(done.Wait(ProgramFixture.Timeout), "the command did not end");
            return strText;
        }

        /// <summary>
        /// The names of the rows the grid shows, in its order.
        /// </summary>
        private List<string> Words()
        {
            return m_p.Ui(() => Enumerable.Range(0, View().RowCount).Select(h => ((REPORT_ENTITY_T)View().GetRow(h)).WordName).ToList());
        }

        /// <summary>
        /// Waits a little for the grid to show these words (a dialog's command goes on after it closed).
        /// </summary>
        private void AssertWords(params string[] expected)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!Words().SequenceEqual(expected) && DateTime.Now < end)
            {
                Thread.Sleep(50);
            }
            Assert.Equal(expected, Words());
        }

        private List<string> Selected()
        {
            return m_p.Ui(() => View().GetSelectedRows().OrderBy(h => h).Select(h => ((REPORT_ENTITY_T)View().GetRow(h)).WordName).ToList());
        }
        #endregion
    }
}
