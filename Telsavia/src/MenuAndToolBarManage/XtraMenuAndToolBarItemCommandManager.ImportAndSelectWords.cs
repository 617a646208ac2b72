/*
 * Menu and toolbar click handlers for the task word grid. They open the import, search and timed
 * price change dialogs, show or hide grid columns, and select or remove word rows. Import and
 * search need a current task from the shared TaskAllocator singleton, and they pass the dialog's
 * source list and append flag to RefreshTaskDataSource. Most selection handlers follow one path:
 * GetGridDataSource supplies the bound BindingList, a SelectChooseWord method gets a copy of it
 * and returns a list of integers, and SelectRowsByIndex applies those integers to the grid. The
 * two removal handlers work on the task grid view's own data source between BeginDataUpdate and
 * EndDataUpdate, then report how many words were removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DataType;
using DevExpress.XtraEditors;
using Telsavia.Imp;
using Telsavia.Import;
using Telsavia.Search;
using Telsavia.AdjustColumnManage;
using Telsavia.TimeChagePrice;
using DevExpress.XtraGrid.Views.Grid;
using Telsavia.UIManage;
using System.ComponentModel;
using DataType.Report;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using Synchronous;
using System.Drawing.Printing;
using ModuleModifyData;
namespace Telsavia.MenuAndToolBarManage
{
    public partial class XtraMenuAndToolBarItemCommandManager:IDisposable
    {
        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImportEventHandler(object sender, ItemClickEventArgs e)
        {
            // The try covers the whole dialog lifecycle. If constructing the form, ShowDialog or
            // RefreshTaskDataSource throws, the exception is only written to the console, and the
            // click ends with no message shown to the user.
            try
            {
                // The form is constructed before the task check. The using block therefore creates
                // and disposes it even when the check returns early and the dialog is never shown.
                using (XtraFrmImport importPage = new XtraFrmImport())
                {
                    // The current task held by the TaskAllocator singleton is the import target.
                    // Without one, the user gets a prompt and the dialog never opens.
                    if (TaskAllocator.GetInstance().GetCurrentTask() == null)
                    {
                        XtraMessageBox.Show("请选中任务节点", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // Only an OK result applies the dialog's output. Cancelling or closing the
                    // form leaves the grid as it was.
                    if (DialogResult.OK == importPage.ShowDialog())
                    {
                        // SourceList and AppendFlag are read inside the using block, before the
                        // form is disposed. AppendFlag is passed through unchanged, and
                        // RefreshTaskDataSource decides how the new rows combine with the existing
                        // ones.
                        RefreshTaskDataSource(importPage.SourceList, importPage.AppendFlag);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed here, so callers never see the failure.
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Search follows the same order as import: build the form, check the current task, show
        /// the dialog, refresh on OK. This handler has no try/catch, so any exception leaves the
        /// handler.
        /// </summary>
        private void SearchEventHandler(object sender, ItemClickEventArgs e)
        {
            // The variable is named importPage, but it holds the search form.
            using (XtraFrmSearch importPage = new XtraFrmSearch())
            {
                // The check uses the same current task as import, so search results always target
                // the task currently selected.
                if (TaskAllocator.GetInstance().GetCurrentTask() == null)
                {
                    XtraMessageBox.Show("请选中任务节点", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // As with import, only OK feeds the results back, and the same
                // RefreshTaskDataSource call handles both dialogs' output.
                if (DialogResult.OK == importPage.ShowDialog())
                {
                    RefreshTaskDataSource(importPage.SourceList, importPage.AppendFlag);
                }
            }
        }
       
        /// <summary>
        /// 过滤栏目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdjustWordsInfoGridColumnEventHandler(object sender, ItemClickEventArgs e)
        {
            // GetTaskInfoGridView can return null. In that case the click does nothing and no
            // message is shown.
            GridView gv = UIManager.Manager.GetTaskInfoGridView();

            if (gv != null)
            {
                // GridType.WordsInfo tells the column manager which set of columns this grid uses.
                // The statistical handler below passes GridType.StatisticalInfo for its own grid,
                // so the two grids' columns are adjusted separately.
                XtraAdjustColumnManager.Manager.ShowOrHideColumn(gv, GridType.WordsInfo);
            }
        }

        private void AdjustStatisticalInfoGridColumnEventHandler(object sender, ItemClickEventArgs e)
        {
            // This handler fetches a different grid view from the word grid used by the other
            // handlers. A null result again means a silent no-op.
            GridView gv = UIManager.Manager.GetStatisticalInfoGridView();

            if (gv != null)
            {
                XtraAdjustColumnManager.Manager.ShowOrHideColumn(gv, GridType.StatisticalInfo);
            }
        }

        private void TimingAdjustPriceHandler(object sender, ItemClickEventArgs e)
        {
            // This form is disposed when the using block ends, just like the import and search
            // dialogs.
            using (XtraFrmTimeChagePrice importPage = new XtraFrmTimeChagePrice())
            {
                // Unlike import and search, this handler does not require a current task. The
                // dialog opens either way.
                TaskBase curTask = TaskAllocator.GetInstance().GetCurrentTask();

                // Account and task names are passed only when a task is selected. Otherwise the
                // form opens without InitAccTask being called.
                if (curTask != null)
                {
                    importPage.InitAccTask(curTask.AccountName, curTask.TaskName);
                }

                // The dialog result is ignored, and no grid refresh follows, so any changes the
                // form makes are not pulled back into the grid here.
                importPage.ShowDialog();
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectAllWordEventHandler(object sender, ItemClickEventArgs e)
        {
            // The three select handlers below act on the grid view itself, not on its data list,
            // so they do not go through GetGridDataSource.
            GridView gv = UIManager.Manager.GetTaskInfoGridView();

            if (gv != null)
            {
                // SelectCellsAll receives the whole view. A null view was already filtered out
                // above.
                SelectChooseWord.SelectCellsAll(gv);
            }
        }

        /// <summary>
        /// 取消全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelAllSelectedEventHandler(object sender, ItemClickEventArgs e)
        {
            // The same null guard as select all. Without a task grid the click is ignored.
            GridView gv = UIManager.Manager.GetTaskInfoGridView();

            if (gv != null)
            {
                // SelectCellsNotAll works on the same view as SelectCellsAll, so the two undo each
                // other on the same grid.
                SelectChooseWord.SelectCellsNotAll(gv);
            }
        }

        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReverseSelectedWordsEventHandler(object sender, ItemClickEventArgs e)
        {
            // Reverse selection also works on the live view, so it inverts whatever selection is
            // current at the moment of the click.
            GridView gv = UIManager.Manager.GetTaskInfoGridView();

            if (gv != null)
            {
                SelectChooseWord.SelectCellsReverse(gv);
            }
        }


        /// <summary>
        /// 显示1星词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OneStarWordsEventHandler(object sender, ItemClickEventArgs e)
        {
            // GetGridDataSource returns the bound BindingList or null. A null result makes this
            // and every similar handler below return without a message.
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // ToList makes a new list of the same entries in BindingList order, so position i in
            // the copy is entry i of the data source. SelectShowqByOne works on that copy and
            // returns integers.
            List<int> idList = SelectChooseWord.SelectShowqByOne(dataSource.ToList());

            // SelectRowsByIndex is shared by every filter handler. It turns the returned integers
            // into a grid selection, and an empty list reaches it just like a full one.
            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 显示2星词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TwoStarWordsEventHandler(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // Only the SelectChooseWord method differs from the handler above. The fetch, null
            // guard and SelectRowsByIndex steps are identical.
            List<int> idList = SelectChooseWord.SelectShowqByTow(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 显示3星词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThreeStarWordsEventHandler(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // The list passed in is a fresh copy on each click, so the result reflects the data as
            // it stands when the menu item is pressed.
            List<int> idList = SelectChooseWord.SelectShowqByThree(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 显示2绿星词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TwoGreenStarWordsEventHandler(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // SelectShowqByGreenTow is a separate filter from SelectShowqByTow, and the two can
            // return different integer lists for the same data.
            List<int> idList = SelectChooseWord.SelectShowqByGreenTow(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 显示2黄星词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TwoYellowStarWordsEventHandler(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // The filter has the same shape as the other star filters: a list of entries goes in
            // and a list of integers comes out.
            List<int> idList = SelectChooseWord.SelectShowqByYellowTwo(dataSource.ToList());

            SelectRowsByIndex(idList);
        }


        /// <summary>
        /// 根据质量度选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectedZeroLevelWordsEventHandle(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The quality level is passed as a string, not a number. These eleven handlers pass
            // "0" through "10"; for example, the Ten handler passes "10" to the shared helper
            // below.
            SelecteWordsByQualityLevel("0");
        }

        private void SelectedOneLevelWordsEventHandle(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Each level handler differs only in the string it passes. Adding a level means adding
            // one handler that calls SelecteWordsByQualityLevel with its string.
            SelecteWordsByQualityLevel("1");
        }

        private void SelectedTwoLevelWordsEventHandle(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelecteWordsByQualityLevel("2");
        }

        private void SelectedThreeLevelWordsEventHandle(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelecteWordsByQualityLevel("3");
        }

        private void SelectedFourLevelWordsEventHandle(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelecteWordsByQualityLevel("4");
        }

        private void SelectedFiveLevelWordsEventHandle(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelecteWordsByQualityLevel("5");
        }

        private void SelectedSixLevelWordsEventHandle(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelecteWordsByQualityLevel("6");
        }

        private void SelectedSevenLevelWordsEventHandle(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelecteWordsByQualityLevel("7");
        }

        private void SelectedEightLevelWordsEventHandle(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelecteWordsByQualityLevel("8");
        }

        private void SelectedNineLevelWordsEventHandle(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelecteWordsByQualityLevel("9");
        }

        private void SelectedTenLevelWordsEventHandle(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // "10" is the highest level any handler here passes.
            SelecteWordsByQualityLevel("10");
        }

        /// <summary>
        /// This helper is shared by all eleven level handlers. Unlike the star and rank handlers,
        /// it wraps the fetch and selection in try/catch.
        /// </summary>
        private void SelecteWordsByQualityLevel(string level)
        {
            try
            {
                // A null data source returns early from inside the try. No exception is raised and
                // no selection is changed.
                BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

                if (dataSource == null)
                {
                    return;
                }

                // The level string goes unchanged to SelectWordsByQualityLevel, which decides how
                // each entry matches it.
                List<int> idList = SelectChooseWord.SelectWordsByQualityLevel(dataSource.ToList(), level);

                SelectRowsByIndex(idList);
            }
            catch (Exception ex)
            {
                // An exception from the filter or from SelectRowsByIndex is only written to the
                // console, and the grid selection is left as it was at that point.
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// 选中历史为零词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EqualZeroWordsEventHandler(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // SelectCilksByZero gets the same ordered copy as the other filters, so its integers
            // line up with data source positions.
            List<int> idList = SelectChooseWord.SelectCilksByZero(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 精确匹配词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AccurateEventHandler(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // The match type filters follow the same fetch, filter and select sequence. Only the
            // SelectChooseWord method changes.
            List<int> idList = SelectChooseWord.SelectWmatchByAccurate(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 广泛匹配词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AbroadEventHandler(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // SelectWmatchByWidespread is a different filter from SelectWmatchByAccurate, so each
            // handler gives its own selection.
            List<int> idList = SelectChooseWord.SelectWmatchByWidespread(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 选中核心包含匹配词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SeleWmatchCoreContained(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // SelectWmatchCoreContained is called directly; this handler does not go through a
            // shared helper.
            List<int> idList = SelectChooseWord.SelectWmatchCoreContained(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 选中系统包含匹配词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SeleWmatchSysContained(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // SelectWmatchSysContained gets a new copy of the bound list on each call.
            List<int> idList = SelectChooseWord.SelectWmatchSysContained(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 精确否定词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SeleWmatchExactContained(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // SelectWmatchExactContained returns integers in the same form as the other filters,
            // for SelectRowsByIndex.
            List<int> idList = SelectChooseWord.SelectWmatchExactContained(dataSource.ToList());

            SelectRowsByIndex(idList);
        }
        
        /// <summary>
        /// 关键词上10名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LeftWordsEventHandlerOne(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // Each of the rank handlers, left, right and top, calls its own SelectCurrentRank
            // method with the same ordered copy.
            List<int> idList = SelectChooseWord.SelectCurrentRankLeftOne(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 关键词第11-20名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LeftWordsEventHandlerTwo(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // Only the SelectChooseWord method changes between these rank handlers. The guard and
            // selection steps match the others.
            List<int> idList = SelectChooseWord.SelectCurrentRankLeftTow(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 关键词第21-30名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LeftWordsEventHandlerThree(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // Each click runs its filter again from scratch. What SelectRowsByIndex does with rows
            // selected by an earlier click is up to that method.
            List<int> idList = SelectChooseWord.SelectCurrentRankLeftThree(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 关键词第31-50名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LeftWordsEventHandlerFour(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // The result goes straight to SelectRowsByIndex with no further filtering here.
            List<int> idList = SelectChooseWord.SelectCurrentRankLeftFour(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 关键词第51-80名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LeftWordsEventHandlerFive(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // SelectCurrentRankLeftFive sees the entries in the same order as the grid's data
            // source.
            List<int> idList = SelectChooseWord.SelectCurrentRankLeftFive(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 关键词第81-101名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LeftWordsEventHandlerSex(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // The method name SelectCurrentRankLeftSex is used as it stands. Its result is treated
            // like every other filter result.
            List<int> idList = SelectChooseWord.SelectCurrentRankLeftSex(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 关键词第101名以后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LeftWordsEventHandlerSeven(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // A data source with no entries still produces a call to the filter and to
            // SelectRowsByIndex.
            List<int> idList = SelectChooseWord.SelectCurrentRankLeftSeven(dataSource.ToList());

            SelectRowsByIndex(idList);
        }


        /// <summary>
        /// 关键词第81-120名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LeftWordsEventHandlerEight(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // This handler's filter runs independently of the other left rank handlers, so a row
            // may be picked by more than one of them.
            List<int> idList = SelectChooseWord.SelectCurrentRankLeftEight(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 竞争词第一名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RightWordsEventHandlerOne(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // The right rank handlers mirror the left ones, each with its own
            // SelectCurrentRankRight method.
            List<int> idList = SelectChooseWord.SelectCurrentRankRightOne(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 竞争词第二名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RightWordsEventHandlerTow(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // As with the other rank handlers, a null data source ends the click before any filter
            // runs.
            List<int> idList = SelectChooseWord.SelectCurrentRankRightTow(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 竞争词第三名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RightWordsEventHandlerThree(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // The copied list keeps the data source order, so the integers returned refer to the
            // same positions SelectRowsByIndex will use.
            List<int> idList = SelectChooseWord.SelectCurrentRankRightThree(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 竞争词第4至10名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RightWordsEventHandlerFour(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // SelectCurrentRankRightFour is given the full copy, not only the rows currently
            // selected.
            List<int> idList = SelectChooseWord.SelectCurrentRankRightFour(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 竞争词第11至20名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RightWordsEventHandlerFive(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // Changing which entries qualify means changing SelectCurrentRankRightFive. This
            // handler only wires it to the grid.
            List<int> idList = SelectChooseWord.SelectCurrentRankRightFive(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 竞争词第21至50名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RightWordsEventHandlerSex(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // SelectCurrentRankRightSex is used as named. The handler keeps the usual fetch,
            // filter and select order.
            List<int> idList = SelectChooseWord.SelectCurrentRankRightSex(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 竞争词第50名以后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RightWordsEventHandlerSeven(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // The fetch, filter and select order is the same as in every rank handler.
            List<int> idList = SelectChooseWord.SelectCurrentRankRightSeven(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 竞争词第21至80名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RightWordsEventHandlerEight(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // This filter runs independently of the other right rank handlers, so its result may
            // overlap with theirs.
            List<int> idList = SelectChooseWord.SelectCurrentRankRightEight(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 大市场词10万以上
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TopWordsEventHandlerOne(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // The top handlers follow the same pattern, with the SelectCurrentRankTop methods.
            List<int> idList = SelectChooseWord.SelectCurrentRankTopOne(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 大市场词在3万到10万
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TopWordsEventHandlerTow(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // SelectCurrentRankTopTow is a separate filter from SelectCurrentRankTopOne, and each
            // returns its own integer list.
            List<int> idList = SelectChooseWord.SelectCurrentRankTopTow(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 大市场词在1万到3万
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TopWordsEventHandlerThree(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // As elsewhere, only the returned integers reach the grid. The copied list is
            // discarded afterwards.
            List<int> idList = SelectChooseWord.SelectCurrentRankTopThree(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 大市场词在3000至1万
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TopWordsEventHandlerFour(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // SelectCurrentRankTopFour is given the data in its current order at the time of the
            // click.
            List<int> idList = SelectChooseWord.SelectCurrentRankTopFour(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 大市场词3000以下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TopWordsEventHandlerFive(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // This handler's filter is the last of the top group before the matching All variant
            // below.
            List<int> idList = SelectChooseWord.SelectCurrentRankTopFive(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// This handler takes plain EventArgs instead of ItemClickEventArgs. Delegate
        /// contravariance lets it bind to an EventHandler as well as to an ItemClickEventHandler.
        /// </summary>
        private void LeftWordsEventHandler(object sender, EventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // SelectCurrentRankLeftAll is the All counterpart of the numbered left rank filters.
            List<int> idList = SelectChooseWord.SelectCurrentRankLeftAll(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        private void RightWordsEventHandler(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // SelectCurrentRankRightAll is the All counterpart of the numbered right rank filters.
            List<int> idList = SelectChooseWord.SelectCurrentRankRightAll(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        private void TopWordsEventHandler(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // SelectCurrentRankTopAll is the All counterpart of the numbered top filters.
            List<int> idList = SelectChooseWord.SelectCurrentRankTopAll(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 无排名词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void NoRankWordsEventHandler(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // SelectCurrentRankNoRankingAll gets the same ordered copy, and its result goes
            // through the shared SelectRowsByIndex.
            List<int> idList = SelectChooseWord.SelectCurrentRankNoRankingAll(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 显示暂停推广词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BreakWordsEventHandler(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // The two Pausestar handlers share a prefix but call different filters, so each
            // produces its own selection.
            List<int> idList = SelectChooseWord.SelectPausestarBySuspend(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 显示出价为零词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CannotBidWordsEventHandler(object sender, ItemClickEventArgs e)
        {
            BindingList<REPORT_ENTITY_T> dataSource = GetGridDataSource();

            if (dataSource == null)
            {
                return;
            }

            // SelectPausestarByBidding is given the full copy, and its integers go to
            // SelectRowsByIndex like the rest.
            List<int> idList = SelectChooseWord.SelectPausestarByBidding(dataSource.ToList());

            SelectRowsByIndex(idList);
        }

        /// <summary>
        /// 移除相同质量度词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RemoveByQualityRateEventHandler(object sender, ItemClickEventArgs e)
        {
            // The removal handlers read the grid view's DataSource directly rather than calling
            // GetGridDataSource.
            GridView gv = UIManager.Manager.GetTaskInfoGridView();

            // The is test makes the following as cast non-null. Any other data source type, or a
            // null view, makes the click do nothing and show no message.
            if (gv != null && gv.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                // BeginDataUpdate holds back grid updates while the list changes. EndDataUpdate
                // then refreshes the grid once, instead of once for each removed entry.
                gv.BeginDataUpdate();

                BindingList<REPORT_ENTITY_T> dataSource = gv.DataSource as BindingList<REPORT_ENTITY_T>;

                // MoveShowqStat is handed the bound list itself, not a ToList copy, so any
                // removals it makes change the grid's data. It returns how many entries it
                // removed.
                int removeCount = MoveChooseWord.MoveShowqStat(dataSource);

                // EndDataUpdate must pair with BeginDataUpdate above, or the grid keeps its
                // updates held back.
                gv.EndDataUpdate();

                // The count decides which message appears. For example, a count of 3 reports three
                // removed words, while 0 reports that there was nothing to remove.
                if (removeCount > 0)
                {
                    XtraMessageBox.Show(string.Format("移除重复词完成，共移除: {0} 个词！", removeCount.ToString()), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    XtraMessageBox.Show("没有重复词，无需移除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// 移除相同点击量词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RemoveByClickCountEventHandler(object sender, ItemClickEventArgs e)
        {
            // This handler has the same structure as the quality-based removal above. Only the
            // MoveChooseWord method differs.
            GridView gv = UIManager.Manager.GetTaskInfoGridView();

            // The same type test applies: only a BindingList of REPORT_ENTITY_T is passed on.
            if (gv != null && gv.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                gv.BeginDataUpdate();

                BindingList<REPORT_ENTITY_T> dataSource = gv.DataSource as BindingList<REPORT_ENTITY_T>;

                // MoveCilks receives the live bound list and returns its removal count. Changes it
                // makes reach the grid once EndDataUpdate runs.
                int removeCount = MoveChooseWord.MoveCilks(dataSource);

                gv.EndDataUpdate();
                
                // A positive count shows the number of words removed, and zero shows the same
                // "nothing to remove" message as the handler above.
                if (removeCount > 0)
                {
                    XtraMessageBox.Show(string.Format("移除重复词完成，共移除: {0} 个词！", removeCount.ToString()), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    XtraMessageBox.Show("没有重复词，无需移除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
    }
}
