/*
 * Removes rows from the current task's report grid, matching either by rank label or by a quality
 * value that starts with "1". The remaining rows are written back to both the grid and the task's
 * word-entry source. Every handler follows the same path: get the current task, read the grid
 * view's BindingList, collect the rows to drop, subtract them with Except, then bind a new
 * BindingList and replace the source's mList. The grid and the source are replaced rather than
 * edited in place. Afterwards they hold separate lists that share the same row objects.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Telsavia.UIManage;
using System.Linq;
using DataType;
using System.Collections.Generic;
using System.ComponentModel;
using Telsavia.Imp;
using Telsavia.DataSource;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using CommonUtility;
using DevExpress.XtraPrinting;
namespace Telsavia.MenuAndToolBarManage
{
    public partial class XtraMenuAndToolBarItemCommandManager : IDisposable
    {
        /// <summary>
        /// 移除当前排名为右侧第4的词条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoveQualiFyingRightFour(object sender, System.EventArgs e)
        {
            // With no current task the handler returns before touching the grid, so neither the
            // grid nor any word-entry source changes.
            TaskBase tBase = TaskAllocator.GetInstance().GetCurrentTask();
            if (tBase == null)
                return;
            // Account and task names are captured up front because they are the key for the
            // word-entry source lookup at the end of the handler.
            string strAccount = tBase.AccountName;
            string strTask = tBase.TaskName;
            // Rows are read from the view's DataSource, and the handler expects it to already be a
            // BindingList of REPORT_ENTITY_T. The as-cast gives null for any other type.
            DevExpress.XtraGrid.Views.Grid.GridView view = UIManager.Manager.GetTaskInfoGridView();
            BindingList<REPORT_ENTITY_T> sdw = view.DataSource as BindingList<REPORT_ENTITY_T>;
            // The label match is exact. For ranks "右侧第4", "顶部第1", "右侧第4", two rows are picked and
            // only "顶部第1" survives the next step.
            List<REPORT_ENTITY_T> reportJieGuoReady = sdw.ToList().FindAll(x => x.CurrentRank.Equals("右侧第4"));
            // Except is a set operation, so the result also has its duplicates removed (by the row
            // type's equality). Row order follows the first occurrence in the grid.
            List<REPORT_ENTITY_T> sourceList = sdw.ToList().Except(reportJieGuoReady).ToList();
            // The new BindingList wraps sourceList and is set on the GridControl. The view then
            // shows it, and the next handler reads this list.
            view.GridControl.DataSource = new BindingList<REPORT_ENTITY_T>(sourceList);

            // The source is looked up by account and task name. If none exists, only the grid
            // changes and the stored entries keep the removed rows.
            WordsEntrySouce ws = WordsEntryMgr.GetInstance().GetWordsEntrySouce(strAccount, strTask);
            if (ws != null)
            {
                // ToList gives mList its own List instance. Adding to or removing from the grid's
                // list later does not change mList, but both refer to the same row objects.
                ws.mList = sourceList.ToList();
            }
        }
        /// <summary>
        /// 移除当前排名为右侧第5的词条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoveQualiFyingRightFive(object sender, System.EventArgs e)
        {
            // Same flow as the right-side-4 handler, including the early return when no task is
            // current.
            TaskBase tBase = TaskAllocator.GetInstance().GetCurrentTask();
            if (tBase == null)
                return;
            string strAccount = tBase.AccountName;
            string strTask = tBase.TaskName;
            DevExpress.XtraGrid.Views.Grid.GridView view = UIManager.Manager.GetTaskInfoGridView();
            BindingList<REPORT_ENTITY_T> sdw = view.DataSource as BindingList<REPORT_ENTITY_T>;
            // String.Equals here is ordinal and case-sensitive, so a label with extra whitespace
            // or other characters is not matched and stays in the grid.
            List<REPORT_ENTITY_T> reportJieGuoReady = sdw.ToList().FindAll(x => x.CurrentRank.Equals("右侧第5"));
            List<REPORT_ENTITY_T> sourceList = sdw.ToList().Except(reportJieGuoReady).ToList();
            // The grid is rebound even when nothing matched. In that case Except still drops
            // duplicate rows, so the count can shrink.
            view.GridControl.DataSource = new BindingList<REPORT_ENTITY_T>(sourceList);
            // The source lookup happens after the grid update, so a missing source leaves the grid
            // and mList out of step.
            WordsEntrySouce ws = WordsEntryMgr.GetInstance().GetWordsEntrySouce(strAccount, strTask);
            if (ws != null)
            {
                ws.mList = sourceList.ToList();
            }
        }
        /// <summary>
        /// 移除当前排名为右侧第6的词条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoveQualiFyingRightSex(object sender, System.EventArgs e)
        {
            // Identical to the other single-rank handlers apart from the label "右侧第6".
            TaskBase tBase = TaskAllocator.GetInstance().GetCurrentTask();
            if (tBase == null)
                return;
            string strAccount = tBase.AccountName;
            string strTask = tBase.TaskName;
            DevExpress.XtraGrid.Views.Grid.GridView view = UIManager.Manager.GetTaskInfoGridView();
            BindingList<REPORT_ENTITY_T> sdw = view.DataSource as BindingList<REPORT_ENTITY_T>;
            // Only rows whose CurrentRank equals "右侧第6" are collected. Every other label,
            // including other right-side ranks, is kept.
            List<REPORT_ENTITY_T> reportJieGuoReady = sdw.ToList().FindAll(x => x.CurrentRank.Equals("右侧第6"));
            List<REPORT_ENTITY_T> sourceList = sdw.ToList().Except(reportJieGuoReady).ToList();
            // Each call builds a fresh BindingList, so any handler attached to the previous list
            // object no longer sees changes.
            view.GridControl.DataSource = new BindingList<REPORT_ENTITY_T>(sourceList);
            WordsEntrySouce ws = WordsEntryMgr.GetInstance().GetWordsEntrySouce(strAccount, strTask);
            if (ws != null)
            {
                ws.mList = sourceList.ToList();
            }
        }
        /// <summary>
        /// 移除当前排名为右侧第7的词条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoveQualiFyingRightSeven(object sender, System.EventArgs e)
        {
            // Handler for the label "右侧第7". It reads whatever list the grid currently holds, so
            // repeated clicks work on already-pruned data.
            TaskBase tBase = TaskAllocator.GetInstance().GetCurrentTask();
            if (tBase == null)
                return;
            string strAccount = tBase.AccountName;
            string strTask = tBase.TaskName;
            DevExpress.XtraGrid.Views.Grid.GridView view = UIManager.Manager.GetTaskInfoGridView();
            BindingList<REPORT_ENTITY_T> sdw = view.DataSource as BindingList<REPORT_ENTITY_T>;
            // The selection is a single exact comparison. A second click finds nothing new, but
            // still rebinds the grid.
            List<REPORT_ENTITY_T> reportJieGuoReady = sdw.ToList().FindAll(x => x.CurrentRank.Equals("右侧第7"));
            List<REPORT_ENTITY_T> sourceList = sdw.ToList().Except(reportJieGuoReady).ToList();
            view.GridControl.DataSource = new BindingList<REPORT_ENTITY_T>(sourceList);

            WordsEntrySouce ws = WordsEntryMgr.GetInstance().GetWordsEntrySouce(strAccount, strTask);
            if (ws != null)
            {
                // mList is overwritten wholesale, not merged, so anything that was only in mList
                // and not in the grid is lost here.
                ws.mList = sourceList.ToList();
            }
        }

        /// <summary>
        /// 移除当前排名为右侧第8的词条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoveQualiFyingRightEight(object sender, System.EventArgs e)
        {
            // Handler for "右侧第8", the highest right-side rank that the right-side group handler
            // below also covers.
            TaskBase tBase = TaskAllocator.GetInstance().GetCurrentTask();
            if (tBase == null)
                return;
            string strAccount = tBase.AccountName;
            string strTask = tBase.TaskName;
            DevExpress.XtraGrid.Views.Grid.GridView view = UIManager.Manager.GetTaskInfoGridView();
            BindingList<REPORT_ENTITY_T> sdw = view.DataSource as BindingList<REPORT_ENTITY_T>;
            // Matching rows are gathered first and subtracted afterwards, which avoids changing
            // the bound list while iterating it.
            List<REPORT_ENTITY_T> reportJieGuoReady = sdw.ToList().FindAll(x => x.CurrentRank.Equals("右侧第8"));
            List<REPORT_ENTITY_T> sourceList = sdw.ToList().Except(reportJieGuoReady).ToList();
            // Because a new BindingList replaces the old one, the grid control reloads its rows
            // from the new list.
            view.GridControl.DataSource = new BindingList<REPORT_ENTITY_T>(sourceList);

            WordsEntrySouce ws = WordsEntryMgr.GetInstance().GetWordsEntrySouce(strAccount, strTask);
            if (ws != null)
            {
                ws.mList = sourceList.ToList();
            }
        }

        /// <summary>
        /// 移除当前排名为顶部第1的词条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoveQualiFyingTopOne(object sender, System.EventArgs e)
        {
            // First of the top-rank handlers. The flow is the same as the right-side ones with a
            // "顶部" label.
            TaskBase tBase = TaskAllocator.GetInstance().GetCurrentTask();
            if (tBase == null)
                return;
            string strAccount = tBase.AccountName;
            string strTask = tBase.TaskName;
            DevExpress.XtraGrid.Views.Grid.GridView view = UIManager.Manager.GetTaskInfoGridView();
            BindingList<REPORT_ENTITY_T> sdw = view.DataSource as BindingList<REPORT_ENTITY_T>;
            // Only the exact label "顶部第1" is matched. Left- and right-side ranks are untouched.
            List<REPORT_ENTITY_T> reportJieGuoReady = sdw.ToList().FindAll(x => x.CurrentRank.Equals("顶部第1"));
            List<REPORT_ENTITY_T> sourceList = sdw.ToList().Except(reportJieGuoReady).ToList();
            view.GridControl.DataSource = new BindingList<REPORT_ENTITY_T>(sourceList);
            // Reached even when no row matched, so mList is still replaced by a deduplicated copy
            // of the grid rows.
            WordsEntrySouce ws = WordsEntryMgr.GetInstance().GetWordsEntrySouce(strAccount, strTask);
            if (ws != null)
            {
                ws.mList = sourceList.ToList();
            }
        }
        /// <summary>
        /// 移除当前排名为顶部第2的词条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoveQualiFyingTopTow(object sender, System.EventArgs e)
        {
            // Handler for the label "顶部第2".
            TaskBase tBase = TaskAllocator.GetInstance().GetCurrentTask();
            if (tBase == null)
                return;
            string strAccount = tBase.AccountName;
            string strTask = tBase.TaskName;
            DevExpress.XtraGrid.Views.Grid.GridView view = UIManager.Manager.GetTaskInfoGridView();
            BindingList<REPORT_ENTITY_T> sdw = view.DataSource as BindingList<REPORT_ENTITY_T>;
            // Example: with ranks "顶部第2", "右侧第1", "顶部第2", two rows are selected and one remains.
            List<REPORT_ENTITY_T> reportJieGuoReady = sdw.ToList().FindAll(x => x.CurrentRank.Equals("顶部第2"));
            List<REPORT_ENTITY_T> sourceList = sdw.ToList().Except(reportJieGuoReady).ToList();
            view.GridControl.DataSource = new BindingList<REPORT_ENTITY_T>(sourceList);

            // The grid has already changed when this lookup runs, so a missing source affects only
            // whether mList is updated.
            WordsEntrySouce ws = WordsEntryMgr.GetInstance().GetWordsEntrySouce(strAccount, strTask);
            if (ws != null)
            {
                ws.mList = sourceList.ToList();
            }

        }
        /// <summary>
        /// 移除当前排名为顶部第3的词条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoveQualiFyingTopThree(object sender, System.EventArgs e)
        {
            // Handler for the label "顶部第3".
            TaskBase tBase = TaskAllocator.GetInstance().GetCurrentTask();
            if (tBase == null)
                return;
            string strAccount = tBase.AccountName;
            string strTask = tBase.TaskName;
            DevExpress.XtraGrid.Views.Grid.GridView view = UIManager.Manager.GetTaskInfoGridView();
            BindingList<REPORT_ENTITY_T> sdw = view.DataSource as BindingList<REPORT_ENTITY_T>;
            // Exact, ordinal comparison against "顶部第3".
            List<REPORT_ENTITY_T> reportJieGuoReady = sdw.ToList().FindAll(x => x.CurrentRank.Equals("顶部第3"));
            List<REPORT_ENTITY_T> sourceList = sdw.ToList().Except(reportJieGuoReady).ToList();
            view.GridControl.DataSource = new BindingList<REPORT_ENTITY_T>(sourceList);

            // The source is keyed by the names captured at the start of the call, not re-read from
            // the task allocator.
            WordsEntrySouce ws = WordsEntryMgr.GetInstance().GetWordsEntrySouce(strAccount, strTask);
            if (ws != null)
            {
                ws.mList = sourceList.ToList();
            }
        }

        /// <summary>
        /// 移除当前排名为顶部第4的词条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoveQualiFyingTopFour(object sender, System.EventArgs e)
        {
            // Handler for "顶部第4", the highest top rank that the top group handler below also
            // covers.
            TaskBase tBase = TaskAllocator.GetInstance().GetCurrentTask();
            if (tBase == null)
                return;
            string strAccount = tBase.AccountName;
            string strTask = tBase.TaskName;
            DevExpress.XtraGrid.Views.Grid.GridView view = UIManager.Manager.GetTaskInfoGridView();
            BindingList<REPORT_ENTITY_T> sdw = view.DataSource as BindingList<REPORT_ENTITY_T>;
            // The selection is independent of the other top handlers. Running each single-rank
            // handler in turn gives the same rows as the top group handler.
            List<REPORT_ENTITY_T> reportJieGuoReady = sdw.ToList().FindAll(x => x.CurrentRank.Equals("顶部第4"));
            List<REPORT_ENTITY_T> sourceList = sdw.ToList().Except(reportJieGuoReady).ToList();
            view.GridControl.DataSource = new BindingList<REPORT_ENTITY_T>(sourceList);

            WordsEntrySouce ws = WordsEntryMgr.GetInstance().GetWordsEntrySouce(strAccount, strTask);
            if (ws != null)
            {
                ws.mList = sourceList.ToList();
            }
        }

        /// <summary>
        /// 移除当前排名在左侧的全部词条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoveCurrentRankByLeftAll(object sender, System.EventArgs e)
        {
            // Removes every left-side rank in one pass instead of one label at a time.
            TaskBase tBase = TaskAllocator.GetInstance().GetCurrentTask();
            if (tBase == null)
                return;
            string strAccount = tBase.AccountName;
            string strTask = tBase.TaskName;
            DevExpress.XtraGrid.Views.Grid.GridView view = UIManager.Manager.GetTaskInfoGridView();
            BindingList<REPORT_ENTITY_T> sdw = view.DataSource as BindingList<REPORT_ENTITY_T>;
            // Eight labels, "左侧第1" to "左侧第8", are tested with short-circuit ORs. Any label outside
            // that list, such as "左侧第9", stays in the grid.
            List<REPORT_ENTITY_T> reportJieGuoReady = sdw.ToList().FindAll(x => x.CurrentRank.Equals("左侧第1") || x.CurrentRank.Equals("左侧第2") || x.CurrentRank.Equals("左侧第3") || x.CurrentRank.Equals("左侧第4") || x.CurrentRank.Equals("左侧第5") || x.CurrentRank.Equals("左侧第6") || x.CurrentRank.Equals("左侧第7") || x.CurrentRank.Equals("左侧第8"));
            // One subtraction covers all eight labels, so the grid is rebound only once.
            List<REPORT_ENTITY_T> sourceList = sdw.ToList().Except(reportJieGuoReady).ToList();
            view.GridControl.DataSource = new BindingList<REPORT_ENTITY_T>(sourceList);
            WordsEntrySouce ws = WordsEntryMgr.GetInstance().GetWordsEntrySouce(strAccount, strTask);
            if (ws != null)
            {
                // mList receives the same surviving rows as the grid, as a separate list.
                ws.mList = sourceList.ToList();
            }
        }
        /// <summary>
        /// 移除当前排名在右侧的全部词条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoveCurrentRankRightAll(object sender, System.EventArgs e)
        {
            // Group version of the right-side handlers above.
            TaskBase tBase = TaskAllocator.GetInstance().GetCurrentTask();
            if (tBase == null)
                return;
            string strAccount = tBase.AccountName;
            string strTask = tBase.TaskName;
            DevExpress.XtraGrid.Views.Grid.GridView view = UIManager.Manager.GetTaskInfoGridView();
            BindingList<REPORT_ENTITY_T> sdw = view.DataSource as BindingList<REPORT_ENTITY_T>;
            // Covers "右侧第1" to "右侧第8". A row is dropped once any one comparison matches, and the
            // rest are skipped.
            List<REPORT_ENTITY_T> reportJieGuoReady = sdw.ToList().FindAll(x => x.CurrentRank.Equals("右侧第1") || x.CurrentRank.Equals("右侧第2") || x.CurrentRank.Equals("右侧第3") || x.CurrentRank.Equals("右侧第4") || x.CurrentRank.Equals("右侧第5") || x.CurrentRank.Equals("右侧第6") || x.CurrentRank.Equals("右侧第7") || x.CurrentRank.Equals("右侧第8"));
            List<REPORT_ENTITY_T> sourceList = sdw.ToList().Except(reportJieGuoReady).ToList();
            // The single rebind replaces whatever list the earlier right-side handlers may have
            // left.
            view.GridControl.DataSource = new BindingList<REPORT_ENTITY_T>(sourceList);
            WordsEntrySouce ws = WordsEntryMgr.GetInstance().GetWordsEntrySouce(strAccount, strTask);
            if (ws != null)
            {
                ws.mList = sourceList.ToList();
            }
        }

        /// <summary>
        /// 移除当前排名在顶部的全部词条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoveCurrentRankTopAll(object sender, System.EventArgs e)
        {
            // Group version of the four top-rank handlers.
            TaskBase tBase = TaskAllocator.GetInstance().GetCurrentTask();
            if (tBase == null)
                return;
            string strAccount = tBase.AccountName;
            string strTask = tBase.TaskName;
            DevExpress.XtraGrid.Views.Grid.GridView view = UIManager.Manager.GetTaskInfoGridView();
            BindingList<REPORT_ENTITY_T> sdw = view.DataSource as BindingList<REPORT_ENTITY_T>;
            // Only "顶部第1" to "顶部第4" are tested, so any other top label is not removed here.
            List<REPORT_ENTITY_T> reportJieGuoReady = sdw.ToList().FindAll(x => x.CurrentRank.Equals("顶部第1") || x.CurrentRank.Equals("顶部第2") || x.CurrentRank.Equals("顶部第3") || x.CurrentRank.Equals("顶部第4"));
            List<REPORT_ENTITY_T> sourceList = sdw.ToList().Except(reportJieGuoReady).ToList();
            // After this the grid holds no row with those four labels.
            view.GridControl.DataSource = new BindingList<REPORT_ENTITY_T>(sourceList);
            WordsEntrySouce ws = WordsEntryMgr.GetInstance().GetWordsEntrySouce(strAccount, strTask);
            if (ws != null)
            {
                ws.mList = sourceList.ToList();
            }
        }

        /// <summary>
        /// Drops rows by the first character of a quality field instead of by rank. Which field is
        /// used depends on the task's configuration.
        /// </summary>
        private void MoveSatarOne(object sender, System.EventArgs e)
        {
            TaskBase tBase = TaskAllocator.GetInstance().GetCurrentTask();
            if (tBase == null)
                return;

            // Configuration is looked up with the same account and task names that later key the
            // word-entry source.
            TELSAVIA_TSKCONFIG_OPT tskConfig = TaskOptMgr.GetInstance().GetTaskConfig(tBase.AccountName, tBase.TaskName);
            // Without a configuration the handler returns before reading the grid, so nothing is
            // removed.
            if (tskConfig == null) return;

            string strAccount = tBase.AccountName;
            string strTask = tBase.TaskName;


            DevExpress.XtraGrid.Views.Grid.GridView view = UIManager.Manager.GetTaskInfoGridView();
            BindingList<REPORT_ENTITY_T> sdw = view.DataSource as BindingList<REPORT_ENTITY_T>;


            // Starts empty so that a Device value other than 1 or 2 selects nothing.
            List<REPORT_ENTITY_T> reportJieGuoReady = new List<REPORT_ENTITY_T>();
            // A Device value of 1 tests Quality and 2 tests MQuality. StartsWith("1") matches any
            // value beginning with that digit, so "1" and "12" are both selected.
            if (1 == tskConfig.Device)
                reportJieGuoReady = sdw.ToList().FindAll(x => x.Quality.StartsWith("1"));
            else if (2 == tskConfig.Device)
                reportJieGuoReady = sdw.ToList().FindAll(x => x.MQuality.StartsWith("1"));
            // When no branch ran, Except removes nothing but still collapses duplicate rows.
            List<REPORT_ENTITY_T> sourceList = sdw.ToList().Except(reportJieGuoReady).ToList();
            // The grid is rebound even when the selection was empty.
            view.GridControl.DataSource = new BindingList<REPORT_ENTITY_T>(sourceList);

            // Same source lookup as the rank handlers. A null result leaves mList unchanged.
            WordsEntrySouce ws = WordsEntryMgr.GetInstance().GetWordsEntrySouce(strAccount, strTask);
            if (ws != null)
            {
                // mList gets its own copy of the surviving rows, which keeps it in step with the
                // grid after the star filter.
                ws.mList = sourceList.ToList();
            }
        }
    }
}
