using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BaiduServer;
using DataType;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using Sqlite;
using Telsavia.AdjustColumnManage;
using Telsavia.DataSource;
using Telsavia.DXForm;
using Telsavia.Imp;
using Telsavia.UIManage;
using Telsavia.UpdateWordInfo;
using Telsavia.UpdateWordInfo.ReplaceAndInvalideWords;
using Xunit;

namespace Telsavia.Tests
{
    /// <summary>
    /// J41–J48, the keyword commands of the task grid: bid, difference, match type and pause changes sent
    /// through BatchTask and ModifyDataMgr to the stand-in, replacement words, sorting, export and the
    /// grid's columns. The task 默认任务 holds the eight keywords of the plan 鲜花速递-全国; each test puts
    /// back the stand-in's and the database's values of those keywords.
    /// </summary>
    [Collection("BaiduServer")]
    public class JobsBidsTests : IDisposable
    {
        private const long PLAN = 110001;
        private const int NoRow = int.MinValue;
        private static SqliteDB s_db;
        private readonly ProgramFixture m_p;
        private readonly TaskBase m_task;
        private readonly List<Word> m_words;
        private readonly List<object[]> m_stub;
        private readonly List<object[]> m_dbRows = new List<object[]>();

        public JobsBidsTests(ProgramFixture p)
        {
            m_p = p.Open();
            p.Sync();
            m_task = p.SelectTask();
            m_words = p.Server.Store.FindAccount(ProgramFixture.AccName).plans.First(x => x.planid == PLAN).units.SelectMany(u => u.words).ToList();
            m_stub = m_words.Select(w => new object[] { w.bid, w.wmatch, w.wctrl, w.pause }).ToList();
            s_db = s_db ?? new SqliteDB(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "DB", ProgramFixture.AccName + ".db"));
            using (SQLiteDataReader reader = s_db.ExecuteReader("SELECT winfoid, bid, wmatch, wctrl, pausestat FROM WordInfo WHERE planid=?", PLAN.ToString()))
            {
                while (reader.Read())
                {
                    m_dbRows.Add(Enumerable.Range(0, 5).Select(i => reader.GetValue(i)).ToArray());
                }
            }

            p.Words(m_task, 0, 8, PLAN.ToString());
            p.WaitFor(() => p.Ui(() => View.RowCount) == 8, "the keywords in the grid");
        }

        public void Dispose()
        {
            lock (m_p.Server.Store)
            {
                for (int i = 0; i < m_words.Count; i++)
                {
                    m_words[i].bid = (decimal?)m_stub[i][0];
                    m_words[i].wmatch = (string)m_stub[i][1];
                    m_words[i].wctrl = (string)m_stub[i][2];
                    m_words[i].pause = (bool)m_stub[i][3];
                }
            }
            foreach (object[] row in m_dbRows)
            {
                s_db.ExecuteNonQuery("UPDATE WordInfo SET bid=?, wmatch=?, wctrl=?, pausestat=? WHERE winfoid=?", row[1], row[2], row[3], row[4], row[0]);
            }
            m_p.Ui(() => View.ClearSorting());
        }

        private GridView View
        {
            get { return UIManager.Manager.GetTaskInfoGridView(); }
        }

        private REPORT_ENTITY_T Row(string strWord)
        {
            return m_p.Ui(() => Enumerable.Range(0, View.RowCount).Select(i => (REPORT_ENTITY_T)View.GetRow(i)).First(r => r.WordName == strWord));
        }

        private Word Stub(string strWord)
        {
            return m_words.First(w => w.showword == strWord);
        }

        private string DbValue(string strWord, string strColumn)
        {
            using (SQLiteDataReader reader = s_db.ExecuteReader("SELECT " + strColumn + " FROM WordInfo WHERE showword=? AND planid=?", strWord, PLAN.ToString()))
            {
                reader.Read();
                return reader.GetValue(0).ToString();
            }
        }

        /// <summary>
        /// Selects the grid's rows of these keywords only (none: no row selected).
        /// </summary>
        private void Select(params string[] words)
        {
            m_p.Ui(() =>
            {
                View.ClearSelection();
                for (int i = 0; i < View.RowCount; i++)
                {
                    if (words.Contains(((REPORT_ENTITY_T)View.GetRow(i)).WordName))
                    {
                        View.SelectRow(i);
                    }
                }
            });
        }

        /// <summary>
        /// Clicks a bar item of the keyword grid by its name (for captions several items share), without waiting.
        /// </summary>
        private void ClickItem(string strName)
        {
            m_p.Post(() =>
            {
                Control form = View.GridControl.Parent;
                BarItem item = ProgramFixture.Field<BarItem>(form, strName);
                typeof(BarItem).GetMethod("PerformClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, null);
            });
        }

        /// <summary>
        /// Types the value into the dialog's text box and presses 确定.
        /// </summary>
        private void Answer(Form dlg, string strValue)
        {
            m_p.Ui(() =>
            {
                m_p.Find<TextEdit>(dlg).Text = strValue;
                m_p.Find<SimpleButton>(dlg, b => b.Text == "确定").PerformClick();
            });
        }

        /// <summary>
        /// A click at the point of the grid control, its events in the order WinForms raises them.
        /// </summary>
        private void Mouse(Point pt, params string[] events)
        {
            m_p.Ui(() =>
            {
                foreach (string strEvent in events)
                {
                    typeof(GridControl).GetMethod(strEvent, BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(View.GridControl, new object[] { new MouseEventArgs(MouseButtons.Left, 1, pt.X, pt.Y, 0) });
                }
            });
        }

        /// <summary>
        /// The middle of the column's header in the grid (with a row: of the row's cell).
        /// </summary>
        private Point PointOf(string strField, int nRow = NoRow)
        {
            return m_p.Ui(() =>
            {
                GridColumn column = View.Columns[strField];
                for (int y = 1; y < View.GridControl.Height; y += 3)
                {
                    List<int> xs = Enumerable.Range(1, View.GridControl.Width).Where(x =>
                    {
                        var hit = View.CalcHitInfo(new Point(x, y));
                        return hit.Column == column && (nRow == NoRow ? hit.InColumn : hit.RowHandle == nRow && hit.InRow);
                    }).ToList();
                    if (xs.Count > 0)
                    {
                        return new Point((xs.First() + xs.Last()) / 2, y);
                    }
                }
                throw new InvalidOperationException("no point of " + strField);
            });
        }

        [Fact]
        public void J41TheNewBidOfTheSelectedWordsIsSentKeptAndShown()
        {
            // 修改选中词价格 with no keyword selected
            Select();
            m_p.Click("修改选中词价格", false);
            Assert.Equal("请选择需要修改价格的关键词！", m_p.Answer());

            Select("鲜花速递", "玫瑰花束");
            m_p.Click("修改选中词价格", false);
            Answer(m_p.Dialog<XtraFrmUpdatePrice>(), "2.35");
            m_p.WaitFor(() => Row("玫瑰花束").Status == "关键词修改成功" && Row("鲜花速递").Status == "关键词修改成功", "the batch's result in the grid");

            Assert.Equal(2.35m, Stub("鲜花速递").bid);
            Assert.Equal(2.35m, Stub("玫瑰花束").bid);
            Assert.Equal(4.5m, Stub("网上订花").bid);
            Assert.Equal("2.35", Row("鲜花速递").CurrentPrice);
            Assert.Equal("2.35", DbValue("玫瑰花束", "bid"));
            Assert.Equal("4.50", DbValue("网上订花", "bid"));
        }

        [Fact]
        public void J41ABidTypedIntoTheCurrentBidCellIsSentForThatWord()
        {
            int nRow = m_p.Ui(() => Enumerable.Range(0, View.RowCount).First(i => ((REPORT_ENTITY_T)View.GetRow(i)).WordName == "生日送花"));
            Mouse(PointOf("CurrentPrice", nRow), "OnMouseDown", "OnMouseClick", "OnMouseUp");
            // nothing is stored or sent while the bid is being typed, only when the editor is left
            string strBefore = DbValue("生日送花", "bid");
            m_p.Ui(() => View.GridControl.Controls.OfType<TextEdit>().Single().Text = "1");
            Assert.Equal(strBefore, DbValue("生日送花", "bid"));
            m_p.Ui(() => View.GridControl.Controls.OfType<TextEdit>().Single().Text = "1.95");
            m_p.Ui(() => View.GridControl.Focus());
            m_p.WaitFor(() => Row("生日送花").Status == "关键词修改成功", "the batch's result in the grid");

            Assert.Equal(1.95m, Stub("生日送花").bid);
            Assert.Equal("1.95", DbValue("生日送花", "bid"));
            Assert.Equal(1.8m, Stub("生日鲜花").bid);
        }

        [Fact]
        public void J42BidsMoveByAnAmountFromTheStartingBidAndByARatioFromTheCurrentBid()
        {
            Select();
            ClickItem("barItemChangeFormailPriceByValue");
            Assert.Equal("请选择需要升降价的关键词！", m_p.Answer());

            // 网上订花 4.50: 初始出价 − 0.5, then 当前出价 × (1 + 0.1)
            Select("网上订花");
            ClickItem("barItemChangeFormailPriceByValue");
            XtraFrmUpdateFallOrRise dlg = m_p.Dialog<XtraFrmUpdateFallOrRise>();
            Assert.Equal("差价-初始出价（按差额，降价加负号）", m_p.Ui(() => dlg.Text));
            Answer(dlg, "-0.5");
            m_p.WaitFor(() => Stub("网上订花").bid == 4.0m && Row("网上订花").CurrentPrice == "4", "the bid less 0.5");

            ClickItem("barItemChangeCurrentPriceByScale");
            Answer(m_p.Dialog<XtraFrmUpdateFallOrRise>(d => d.Text.Contains("当前出价（按比例")), "0.1");
            m_p.WaitFor(() => Stub("网上订花").bid == 4.4m && Row("网上订花").CurrentPrice == "4.4", "the bid raised by a tenth");
            Assert.Equal(3.0m, Stub("鲜花速递").bid);
        }

        [Fact]
        public void ABidTheServerRefusesLeavesTheWordFailedAndItsBidAsItWas()
        {
            // 鲜花配送 has no current bid before a run: a ratio of it is 0, which the stand-in refuses
            Select("鲜花配送", "生日鲜花");
            ClickItem("barItemChangeCurrentPriceByScale");
            Answer(m_p.Dialog<XtraFrmUpdateFallOrRise>(), "0.1");
            m_p.WaitFor(() => Row("鲜花配送").Status == "关键词修改失败", "the refused word's result");
            m_p.WaitFor(() => !m_task.WordsModifyRunning, "the batch's end");

            Assert.Null(Stub("鲜花配送").bid);
            Assert.Equal("关键词修改失败", Row("生日鲜花").Status);
            Assert.Equal(1.8m, Stub("生日鲜花").bid);
        }

        [Fact]
        public void J43TheMatchTypeIsSentKeptAndShownAndTheCurrentBidStays()
        {
            Select("鲜花速递");
            m_p.Click("更改为“精确”");
            Select("同城鲜花速递");
            m_p.Click("短语-同义包含");
            Select("玫瑰花束");
            m_p.Click("短语-核心包含");
            m_p.WaitFor(() => Row("鲜花速递").MatchPattern == "63" && Row("同城鲜花速递").WCtrl == "0" && Row("玫瑰花束").MatchPattern != "15", "the match types in the grid");

            // read as the sync gives them, in the grid and in the database
            Assert.Equal("63", Stub("鲜花速递").wmatch);
            Assert.Equal(new[] { "31", "0", "31", "3" }, new[] { Stub("同城鲜花速递").wmatch, Stub("同城鲜花速递").wctrl, Stub("玫瑰花束").wmatch, Stub("玫瑰花束").wctrl });
            Assert.Equal(new[] { "31", "3" }, new[] { Row("玫瑰花束").MatchPattern, Row("玫瑰花束").WCtrl });
            Assert.Equal("63", DbValue("鲜花速递", "wmatch"));
            Assert.Equal("31 0", DbValue("同城鲜花速递", "wmatch") + " " + DbValue("同城鲜花速递", "wctrl"));
            Assert.Equal("31 3", DbValue("玫瑰花束", "wmatch") + " " + DbValue("玫瑰花束", "wctrl"));
            Assert.Equal("", Row("鲜花速递").CurrentPrice);
            Assert.Equal(3.0m, Stub("鲜花速递").bid);
            // 按匹配模式选择 ▸ 短语_核心包含 finds the word just changed
            m_p.Click("短语_核心包含");
            Assert.Equal(new[] { "玫瑰花束" }, m_p.Ui(() => View.GetSelectedRows().Select(h => ((REPORT_ENTITY_T)View.GetRow(h)).WordName).ToArray()));
        }

        [Fact]
        public void J44PausedAndEnabledWordsAreSentKeptAndShown()
        {
            Select("生日鲜花", "生日送花");
            m_p.Click("暂停选中词");
            m_p.WaitFor(() => Row("生日鲜花").Status == "暂停推广" && Row("生日送花").Status == "暂停推广", "暂停推广 in the grid");
            Assert.True(Stub("生日鲜花").pause && Stub("生日送花").pause);
            Assert.Equal("1", DbValue("生日送花", "pausestat"));

            Select("生日鲜花");
            m_p.Click("启用选中词");
            m_p.WaitFor(() => Row("生日鲜花").Status == "有效", "有效 in the grid");
            Assert.False(Stub("生日鲜花").pause);
            Assert.True(Stub("生日送花").pause);
            Assert.Equal("0", DbValue("生日鲜花", "pausestat"));
            Assert.Equal("", Row("生日鲜花").CurrentPrice);
        }

        [Fact]
        public void J45TheSelectedWordsGetTheirReplacementWords()
        {
            Select();
            m_p.Click("设置替换关键词", false);
            Assert.Equal("请选择需要替换的关键词！", m_p.Answer());

            Select("生日鲜花", "鲜花速递", "玫瑰花束");
            m_p.Click("设置替换关键词", false);
            XtraFrmReplaceWordName dlg = m_p.Dialog<XtraFrmReplaceWordName>();
            m_p.Ui(() =>
            {
                m_p.Find<TextEdit>(dlg, t => t.Name == "txtSearch").Text = "鲜花";
                m_p.Find<TextEdit>(dlg, t => t.Name == "txtReplace").Text = "花卉";
                m_p.Find<SimpleButton>(dlg, b => b.Text == "确定").PerformClick();
            });
            m_p.WaitFor(() => Row("生日鲜花").ReplacedWord != "", "the replacement words");

            Assert.Equal("生日花卉", Row("生日鲜花").ReplacedWord);
            Assert.Equal("花卉速递", Row("鲜花速递").ReplacedWord);
            Assert.Equal("", Row("玫瑰花束").ReplacedWord);
            Assert.Equal("", Row("鲜花配送").ReplacedWord);
        }

        [Fact]
        public void J46SortingTheGridSetsTheTasksWordOrder()
        {
            Func<List<string>> grid = () => m_p.Ui(() => Enumerable.Range(0, View.RowCount).Select(i => ((REPORT_ENTITY_T)View.GetRow(i)).WordName).ToList());
            Func<List<string>> task = () => WordsEntryMgr.GetInstance().GetWordsEntrySouce(ProgramFixture.AccName, m_task.TaskName).mList.Select(w => w.WordName).ToList();

            // a click on the header 初始出价
            Point header = PointOf("FormalPrice");
            Mouse(header, "OnMouseDown", "OnMouseClick", "OnMouseUp");
            Assert.Equal(new[] { "送妈妈的花", "玫瑰花束", "鲜花配送", "生日鲜花", "生日送花", "同城鲜花速递", "鲜花速递", "网上订花" }, grid());
            Assert.Equal(grid(), task());

            // 按升降价排序: 玫瑰花束 raised, 网上订花 lowered, the others without a current bid count as lowered
            m_p.Ui(() =>
            {
                Row("玫瑰花束").CurrentPrice = "1.50";
                Row("网上订花").CurrentPrice = "4.00";
            });
            m_p.Click("降序");
            Assert.Equal("玫瑰花束", grid().First());
            Assert.Equal(grid(), task());
            m_p.Click("升序");
            Assert.Equal("玫瑰花束", grid().Last());
            Assert.Equal(grid(), task());
        }

        [Fact]
        public void J47TheWordsAreWrittenAsTabSeparatedGb2312Text()
        {
            Select();
            m_p.Click("保存选中词为Excel", false);
            Assert.Equal("请选择需要导出的关键词！", m_p.Answer());

            string strFile = Path.Combine(Path.GetTempPath(), "JobsBids-" + Guid.NewGuid().ToString("N") + ".xls");
            m_p.Click("保存全部词为Excel", false);
            Form save = m_p.Dialog<Form>(f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm");
            m_p.Ui(() => m_p.Find<ComboBox>(save, c => c.GetType() == typeof(ComboBox) && c.Text != "excel文件").Text = strFile);
            m_p.Post(() => m_p.Find<Button>(save, b => b.Text == "Save").PerformClick());
            Assert.Equal("导出成功！", m_p.Answer());

            string[] lines = File.ReadAllLines(strFile, Encoding.GetEncoding("gb2312"));
            File.Delete(strFile);
            List<string> captions = m_p.Ui(() => View.Columns.Cast<GridColumn>().Select(c => c.Caption).ToList());
            Assert.Equal(string.Join("\t", captions) + "\t", lines[0]);
            Assert.Equal(9, lines.Length);
            string[] cells = lines.Skip(1).Select(l => l.Split('\t')).First(c => c[0] == "网上订花");
            Assert.Equal("4.50", cells[captions.IndexOf("初始出价")]);
            Assert.Equal(captions.Count, cells.Length);
        }

        [Fact]
        public void J48HiddenColumnsAreKeptPerTaskAndANewTaskHasTheDefaultColumns()
        {
            Func<bool> progressShown = () => m_p.Ui(() => View.Columns["Progress"].Visible);
            TreeList tree = m_p.AccountTree;
            try
            {
                // 调整列 ▸ 关键词报表: 进度 moved to 隐藏列
                m_p.Click("关键词报表", false);
                XtraFrmShowOrHideGridColumn dlg = m_p.Dialog<XtraFrmShowOrHideGridColumn>();
                m_p.Ui(() =>
                {
                    ListBoxControl shown = m_p.Find<ListBoxControl>(dlg, l => l.Name == "lbShowColumns");
                    shown.SetSelected(shown.Items.Cast<GridColumn>().ToList().FindIndex(c => c.Caption == "进度"), true);
                    m_p.Find<SimpleButton>(dlg, b => b.Text == "=>").PerformClick();
                    m_p.Find<SimpleButton>(dlg, b => b.Text == "确定").PerformClick();
                });
                m_p.WaitFor(() => !progressShown(), "进度 hidden");

                // 新建任务 on the account's node
                m_p.Ui(() => tree.SetFocusedNode(tree.Nodes[0]));
                m_p.Click("新建任务", false);
                XtraFrmNewTask add = m_p.Dialog<XtraFrmNewTask>();
                m_p.Ui(() =>
                {
                    m_p.Find<TextEdit>(add).Text = "列设置";
                    m_p.Find<SimpleButton>(add, b => b.Text == "确定").PerformClick();
                });
                m_p.WaitFor(() => m_p.Ui(() => tree.FocusedNode.Tag as string) == "列设置", "the new task");
                Assert.True(progressShown());

                m_p.SelectTask();
                Assert.False(progressShown());
                m_p.SelectTask("列设置");
                Assert.True(progressShown());
            }
            finally
            {
                Func<bool> added = () => m_p.Ui(() => tree.Nodes[0].Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Any(n => (string)n.Tag == "列设置"));
                if (added())
                {
                    m_p.SelectTask("列设置");
                    m_p.Click("删除任务", false);
                    Assert.Equal("是否删除所选任务?", m_p.Answer("Yes"));
                    m_p.WaitFor(() => !added(), "the task's deletion");
                }
                m_p.SelectTask();
                m_p.Ui(() => View.Columns["Progress"].Visible = true);
                XtraAdjustColumnManager.Manager.SaveTaskGridFormat(ProgramFixture.AccName, m_task.TaskName);
            }
        }
    }
}
