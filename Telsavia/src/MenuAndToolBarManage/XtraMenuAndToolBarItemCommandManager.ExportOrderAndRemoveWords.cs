/*
 * Handles menu and toolbar actions on the task keyword grid, which is fetched from UIManager every
 * time a handler runs. Each export handler asks SelectChooseWord for the data-source indexes of
 * rows in one rank position. It turns those indexes into grid row handles and passes them to
 * ImportAndExport for an Excel export. The price-change sort reorders the current task's stored
 * list in WordsEntryMgr by RowColor, writes it back, and rebinds the grid to it.
 * RefreshTaskDataSource replaces the grid's list or appends to it, then stores that same list in
 * the task's WordsEntrySouce.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using Telsavia.MenuAndToolBarManage;
using DataType;
using Telsavia.DataSource;
using Telsavia;
using Telsavia.Imp;
using Telsavia.UIManage;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using CommonUtility;

namespace Telsavia.MenuAndToolBarManage
{
    public partial class XtraMenuAndToolBarItemCommandManager : IDisposable
    {
        #region MainMenu EventHandlers
        /// <summary>
        /// Has the same (sender, ItemClickEventArgs) shape as the ItemClick handlers further down.
        /// </summary>
        public delegate void MenuAndToolBarItemClickHandler(object sender, ItemClickEventArgs e);


        #endregion

        #region Private EventHadnlers
        /// <summary>
        /// The grid must be bound to a BindingList&lt;REPORT_ENTITY_T&gt;, because ToList runs on
        /// it without a null check. An empty result shows an information box and exports nothing.
        /// </summary>
        private void ImportTopWordNameTow(object sender, EventArgs e)
        {
            GridView currentGrid = UIManager.Manager.GetTaskInfoGridView();
            BindingList<REPORT_ENTITY_T> dataSource = currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
            List<int> IndexForSelectRow = SelectChooseWord.SelectCurrentRankTopTow(dataSource.ToList());
            if (IndexForSelectRow.Count == 0)
            {
                XtraMessageBox.Show("没有当前排位为顶部第二的关键词！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The indexes are positions in the bound list, while export needs the grid's row
            // handles. The two differ once the grid is sorted or filtered: list index 3 can be row
            // handle 0 after sorting.
            List<int> rowHandlesByDataSourceIndexs = GetRowHandlesByDataSourceIndexs(IndexForSelectRow);
            // The handle list has one entry per index, so it is empty only when no rows matched.
            if (rowHandlesByDataSourceIndexs.Count != 0)
            {
                ImportAndExport.ExportCurrentRankExcel(currentGrid, rowHandlesByDataSourceIndexs);
            }
        }

        /// <summary>
        /// Same flow as the top-second export, with SelectCurrentRankTopThree choosing the rows.
        /// </summary>
        private void ImportTopWordNameThree(object sender, EventArgs e)
        {
            GridView currentGrid = UIManager.Manager.GetTaskInfoGridView();
            BindingList<REPORT_ENTITY_T> dataSource = currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
            List<int> IndexForSelectRow = SelectChooseWord.SelectCurrentRankTopThree(dataSource.ToList());
            if (IndexForSelectRow.Count == 0)
            {
                XtraMessageBox.Show("没有当前排位为顶部第三的关键词！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            List<int> rowHandlesByDataSourceIndexs = GetRowHandlesByDataSourceIndexs(IndexForSelectRow);
            if (rowHandlesByDataSourceIndexs.Count != 0)
            {
                ImportAndExport.ExportCurrentRankExcel(currentGrid, rowHandlesByDataSourceIndexs);
            }
        }

        /// <summary>
        /// Same flow as the top-second export, with SelectCurrentRankTopFour choosing the rows.
        /// </summary>
        private void ImportTopWordNameFour(object sender, EventArgs e)
        {
            GridView currentGrid = UIManager.Manager.GetTaskInfoGridView();
            BindingList<REPORT_ENTITY_T> dataSource = currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
            List<int> IndexForSelectRow = SelectChooseWord.SelectCurrentRankTopFour(dataSource.ToList());
            if (IndexForSelectRow.Count == 0)
            {
                XtraMessageBox.Show("没有当前排位为顶部第四的关键词！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            List<int> rowHandlesByDataSourceIndexs = GetRowHandlesByDataSourceIndexs(IndexForSelectRow);
            if (rowHandlesByDataSourceIndexs.Count != 0)
            {
                ImportAndExport.ExportCurrentRankExcel(currentGrid, rowHandlesByDataSourceIndexs);
            }
        }

        /// <summary>
        /// Unlike the other rank exports, this one shows no message when nothing matches. It simply
        /// skips the export because the handle list is empty.
        /// </summary>
        private void ImportTopWordNameFive(object sender, EventArgs e)
        {
            GridView currentGrid = UIManager.Manager.GetTaskInfoGridView();
            BindingList<REPORT_ENTITY_T> dataSource = currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
            List<int> IndexForSelectRow = SelectChooseWord.SelectCurrentRankTopFive(dataSource.ToList());
            List<int> rowHandlesByDataSourceIndexs = GetRowHandlesByDataSourceIndexs(IndexForSelectRow);
            if (rowHandlesByDataSourceIndexs.Count != 0)
            {
                ImportAndExport.ExportCurrentRankExcel(currentGrid, rowHandlesByDataSourceIndexs);
            }
        }

        /// <summary>
        /// Same flow, with SelectCurrentRankLeftAll choosing the rows.
        /// </summary>
        private void ImportWordNameByLeftAll(object sender, EventArgs e)
        {
            GridView currentGrid = UIManager.Manager.GetTaskInfoGridView();
            BindingList<REPORT_ENTITY_T> dataSource = currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
            List<int> IndexForSelectRow = SelectChooseWord.SelectCurrentRankLeftAll(dataSource.ToList());
            if (IndexForSelectRow.Count == 0)
            {
                XtraMessageBox.Show("没有当前排位在左侧的关键词！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            List<int> rowHandlesByDataSourceIndexs = GetRowHandlesByDataSourceIndexs(IndexForSelectRow);
            if (rowHandlesByDataSourceIndexs.Count != 0)
            {
                ImportAndExport.ExportCurrentRankExcel(currentGrid, rowHandlesByDataSourceIndexs);
            }
        }

        /// <summary>
        /// Same flow, with SelectCurrentRankRightAll choosing the rows.
        /// </summary>
        private void ImportWordNameByRightAll(object sender, EventArgs e)
        {
            GridView currentGrid = UIManager.Manager.GetTaskInfoGridView();
            BindingList<REPORT_ENTITY_T> dataSource = currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
            List<int> IndexForSelectRow = SelectChooseWord.SelectCurrentRankRightAll(dataSource.ToList());
            if (IndexForSelectRow.Count == 0)
            {
                XtraMessageBox.Show("没有当前排位在右侧的关键词！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            List<int> rowHandlesByDataSourceIndexs = GetRowHandlesByDataSourceIndexs(IndexForSelectRow);
            if (rowHandlesByDataSourceIndexs.Count != 0)
            {
                ImportAndExport.ExportCurrentRankExcel(currentGrid, rowHandlesByDataSourceIndexs);
            }
        }

        /// <summary>
        /// Same flow, with SelectCurrentRankTopAll choosing the rows.
        /// </summary>
        private void ImportWordNameByTopAll(object sender, EventArgs e)
        {
            GridView currentGrid = UIManager.Manager.GetTaskInfoGridView();
            BindingList<REPORT_ENTITY_T> dataSource = currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
            List<int> IndexForSelectRow = SelectChooseWord.SelectCurrentRankTopAll(dataSource.ToList());
            if (IndexForSelectRow.Count == 0)
            {
                XtraMessageBox.Show("没有当前排位在顶部的关键词！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            List<int> rowHandlesByDataSourceIndexs = GetRowHandlesByDataSourceIndexs(IndexForSelectRow);
            if (rowHandlesByDataSourceIndexs.Count != 0)
            {
                ImportAndExport.ExportCurrentRankExcel(currentGrid, rowHandlesByDataSourceIndexs);
            }
        }

        private void OrderByPriceChangeAsc(object sender, ItemClickEventArgs e)
        {
            OrderByPriceChange(SortOrder.Ascending);
        }

        private void OrderByPriceChangeDesc(object sender, ItemClickEventArgs e)
        {
            OrderByPriceChange(SortOrder.Descending);
        }

        /// <summary>
        /// Sorts the stored list, not the grid's current view, so any column sort the user applied
        /// is discarded. Any exception is written to the console, and the grid keeps its old
        /// binding if the failure happens before the rebind.
        /// </summary>
        private void OrderByPriceChange(SortOrder order)
        {
            try
            {
                GridView currentGrid = UIManager.Manager.GetTaskInfoGridView();
                TaskBase currentTask = TaskAllocator.GetInstance().GetCurrentTask();
                if (currentGrid == null || currentTask == null)
                    return;
                // The list comes from WordsEntryMgr for the current task's account and task name.
                List<REPORT_ENTITY_T> sourceList = DataSource.WordsEntryMgr.GetInstance().GetWordsEntrySouce(currentTask.AccountName, currentTask.TaskName).mList;
                if (sourceList == null)
                    return;
                // OrderBy and OrderByDescending are stable, so rows with equal RowColor keep their
                // earlier order. For example, colors [2,1,2] ascending give [1,2,2], with the two
                // 2s in their original order. SortOrder.None leaves the list unsorted, but it is
                // still written back and rebound.
                if (order == SortOrder.Ascending)
                {
                    sourceList = sourceList.OrderBy(x => x.RowColor).ToList();
                }
                else if (order == SortOrder.Descending)
                {
                    sourceList = sourceList.OrderByDescending(x => x.RowColor).ToList();
                }

                // The store is updated before the task's RefreshDataSourceOrder is called, so that
                // call runs after the store already holds the sorted list.
                DataSource.WordsEntryMgr.GetInstance().UpdateWordsEntrySource(currentTask.AccountName, currentTask.TaskName, sourceList);
                currentTask.RefreshDataSourceOrder();

                // Clearing column sorting makes the grid show the list in RowColor order instead
                // of re-sorting it by a column.
                currentGrid.ClearSorting();
                currentGrid.GridControl.DataSource = new BindingList<REPORT_ENTITY_T>(sourceList);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        private void RemoveAllWordsEventHandler(object sender, ItemClickEventArgs e)
        {
            GridView currentGrid = UIManager.Manager.GetTaskInfoGridView();
            if (currentGrid != null)
            {
                BindingList<REPORT_ENTITY_T> dataSource = currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                // Clears the bound list in place, which empties the grid.
                dataSource.Clear();
            }
        }

        /// <summary>
        /// The work of removing the chosen rows is handed to MoveChooseWord.
        /// </summary>
        private void RemoveSelectedWordsEventHandler(object sender, ItemClickEventArgs e)
        {
            GridView currentGrid = UIManager.Manager.GetTaskInfoGridView();
            if (currentGrid != null)
            {
                MoveChooseWord.MovePitchAll(currentGrid);
            }
        }
        private void SaveAllToExcelEventHandler(object sender, ItemClickEventArgs e)
        {
            GridView currentGrid = UIManager.Manager.GetTaskInfoGridView();
            if (currentGrid != null)
            {
                // An empty grid shows a notice instead of producing an empty export.
                if (currentGrid.RowCount == 0)
                {
                    XtraMessageBox.Show("关键词报表为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                ImportAndExport.ExportExcel(currentGrid);
            }
        }


        #endregion
        #region Private Function

        /// <summary>
        /// Does nothing when there is no current task or grid, or when the grid is bound to
        /// something other than a BindingList&lt;REPORT_ENTITY_T&gt;. With bAppendFlag false,
        /// newList replaces the grid's list and the stored list. With it true, newList is appended
        /// to the rows already shown.
        /// </summary>
        private void RefreshTaskDataSource(List<REPORT_ENTITY_T> newList, bool bAppendFlag)
        {
            TaskBase _current = TaskAllocator.GetInstance().GetCurrentTask();
            if (_current == null)
                return;
            string strAccountName = _current.AccountName;
            string strTaskName = _current.TaskName;

            GridView currentGrid = UIManager.Manager.GetTaskInfoGridView();
            if (currentGrid != null)
            {
                if (currentGrid.DataSource == null || currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
                {
                    if (bAppendFlag == true)
                    {
                        // Nothing is bound yet, so the new words become the whole list.
                        if (currentGrid.DataSource == null)
                        {
                            currentGrid.GridControl.DataSource = new BindingList<REPORT_ENTITY_T>(newList);
                            WordsEntrySouce wsNew = WordsEntryMgr.GetInstance().GetWordsEntrySouce(strAccountName, strTaskName);
                            if (wsNew != null)
                            {
                                wsNew.mList = newList;
                            }
                            return;
                        }
                        else if (currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
                        {
                            BindingList<REPORT_ENTITY_T> tmpList = currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                            // The current rows come first and the new rows after them, so existing
                            // entries keep their positions.
                            List<REPORT_ENTITY_T> sourceList = tmpList.ToList();
                            sourceList.AddRange(newList);
                            // Fewer WordID groups than items means at least one WordID is
                            // repeated. For example, IDs [1,2] plus [2,3] make 4 items in 3
                            // groups, so Distinct runs. A list with no repeated WordID skips it.
                            var tmp = sourceList.GroupBy(x => x.WordID).ToList();
                            if (tmp.Count < sourceList.Count)
                            {
                                sourceList = sourceList.Distinct<REPORT_ENTITY_T>(new WordInfoComparerByWordId()).ToList();
                            }
                            // The BindingList wraps sourceList instead of copying it. Because the
                            // store is given the same list, later edits through the grid's list
                            // also change the stored list.
                            currentGrid.GridControl.DataSource = new BindingList<REPORT_ENTITY_T>(sourceList);

                            WordsEntrySouce ws = WordsEntryMgr.GetInstance().GetWordsEntrySouce(strAccountName, strTaskName);
                            if (ws != null)
                            {
                                ws.mList = sourceList;
                            }
                        }
                    }
                    else
                    {
                        // Replace mode: newList becomes both the grid's list and the stored list,
                        // with no merge or duplicate check.
                        currentGrid.GridControl.DataSource = new BindingList<REPORT_ENTITY_T>(newList);
                        WordsEntrySouce wsSouce = WordsEntryMgr.GetInstance().GetWordsEntrySouce(strAccountName, strTaskName);
                        if (wsSouce != null)
                        {
                            wsSouce.mList = newList;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Calls SelectChooseWord.SelectCellsNotAll first, then selects the mapped row handles.
        /// BeginSelection and EndSelection wrap the loop so the grid applies all the changes as one
        /// selection update instead of one per row.
        /// </summary>
        private void SelectRowsByIndex(List<int> rowIndexList)
        {
            GridView currentGrid = UIManager.Manager.GetTaskInfoGridView();
            SelectChooseWord.SelectCellsNotAll(currentGrid);
            List<int> rowHandlesByDataSourceIndexs = GetRowHandlesByDataSourceIndexs(rowIndexList);
            currentGrid.BeginSelection();
            rowHandlesByDataSourceIndexs.ForEach(x=>currentGrid.SelectRow(x));
            currentGrid.EndSelection();
        }

        /// <summary>
        /// Returns null when there is no grid or when its DataSource is not a
        /// BindingList&lt;REPORT_ENTITY_T&gt;.
        /// </summary>
        private BindingList<REPORT_ENTITY_T> GetGridDataSource()
        {
            GridView currentGrid = UIManager.Manager.GetTaskInfoGridView();
            if (currentGrid == null || !(currentGrid.DataSource is BindingList<REPORT_ENTITY_T>))
                return null;
            BindingList<REPORT_ENTITY_T> currentList = currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
            return currentList;
        }

        /// <summary>
        /// Converts one bound-list position into the grid's current row handle, which changes when
        /// the grid is sorted or filtered.
        /// </summary>
        private int GetRowHandleByDataSourceIndex(int dataSourceIndex)
        {
            GridView currentGrid = UIManager.Manager.GetTaskInfoGridView();
            int rowHandle = currentGrid.GetRowHandle(dataSourceIndex);
            return rowHandle;
        }


        /// <summary>
        /// Returns one handle per input index, in input order, without dropping invalid handles.
        /// The output count therefore always equals the input count.
        /// </summary>
        private List<int> GetRowHandlesByDataSourceIndexs(List<int> dataSourceIndexs)
        {
            List<int> rowHandles = new List<int>();
            GridView currentGrid = UIManager.Manager.GetTaskInfoGridView();
            dataSourceIndexs.ForEach(x =>
                {
                    int rowHandle = currentGrid.GetRowHandle(x);
                    rowHandles.Add(rowHandle);
                });
            return rowHandles;
        }
        #endregion
    }
}
