/*
 * Runs the task word detail grid and its menus, and keeps them in step with the task that
 * TaskAllocator reports as current. Word lists reach the grid through Invoke, so callers on other
 * threads are marshalled onto the UI thread before the grid is bound or refreshed. Task
 * notifications (start, per-word refresh or finish, end, selection) arrive through RegEvent and
 * either redraw only the visible changed rows or refresh the whole view, and they toggle the same
 * four bar items. Right clicks enable popup menu links by position, based on the current task's
 * type and status, the selected rows and the clipboard. Left presses store an anchor row and Y
 * position in mouseDownRowHandle and mouseDownVertPos, which the mouse move handler then reads to
 * select rows by dragging.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;

using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Xml.Linq;


using System.Web;
using System.ComponentModel;


using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;



using DataType;
using Telsavia.Imp;

using Telsavia.DataSource;

using Telsavia.MenuAndToolBarManage;

namespace Telsavia.DXForm
{
    /// <summary>
    /// 任务明细
    /// </summary>
    public partial class XtraFormTaskWordsInfo : XtraUserControl, UIArgsAcceptor
    {
        /// <summary>
        /// Builds the control, wires its delegates and registers it with the TaskAllocator
        /// singleton so it can receive UI arguments.
        /// </summary>
        public XtraFormTaskWordsInfo()
        {
            // Must run first: every later line uses barManager1, gridView1 or bar items that
            // InitializeComponent creates.
            InitializeComponent();
            // Passes click handling for all barManager1 items to the shared command manager, so no
            // handlers for those items are wired in this file.
            RegBarManagerItemClickEvent();
            // OnFreshDataGrid wraps FreshDataGrid as a delegate so that task event handlers, which
            // may run off the UI thread, can pass it to Invoke.
            OnFreshDataGrid = new RefreshDataGrid(FreshDataGrid);
            // OnTaskFinish wraps TaskFinish for the same Invoke call in OnTaskEnd.
            OnTaskFinish = new delgTaskFinish(TaskFinish);
            // Stores gridView1.RefreshData as a delegate so a full refresh can be invoked as well.
            _refreshAllDataDelegate = new RefreshGridAllData(gridView1.RefreshData);
            // Starts as an empty list rather than null.
            _lastWordlist = new List<REPORT_ENTITY_T>();
            //非医疗版的按质量度选词菜单
            GenerateNotMedicalSelectWordsByQualityMenu();
            // From here on the TaskAllocator singleton holds a reference to this control.
            TaskAllocator.GetInstance().AddUIArgAcceptor(this);
        }

        /// <summary>
        /// Wraps _accName with no checks.
        /// </summary>
        public string _AccName
        {
            get { return _accName; }
            set { _accName = value; }
        }
        /// <summary>
        /// Wraps _taskName with no checks.
        /// </summary>
        public string _TaskName
        {
            get { return _taskName; }
            set { _taskName = value; }
        }

        /// <summary>
        /// Empty handler; a data source change has no effect here.
        /// </summary>
        private void OnDataSourceChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 生成复选医学关键词菜单
        /// </summary>
        private void GenerateMedicalSelectWordsByQualityMenu()
        {
            // sub item 1
            barBtnSelectOneStarWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // Medical mode hides the star items and shows the items for levels zero through ten;
            // GenerateNotMedicalSelectWordsByQualityMenu sets the opposite visibility on the same
            // items, so only one family shows at a time.
            barBtnSelectTwoStarWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barBtnSelectThreeStarWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barBtnSelectTwoGreenStarWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barBtnSelectTwoYellowStarWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barBtnSelectZeroLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            barBtnSelectOneLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            barBtnSelectTwoLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            barBtnSelectThreeLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            barBtnSelectFourLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            barBtnSelectFiveLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            barBtnSelectSixLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            barBtnSelectSevenLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            barBtnSelectEightLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            barBtnSelectNineLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            barBtnSelectTenLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;

            // sub item 2
            barBtnMoveOneStarWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // The move submenu follows the same rule: only the level items show in medical mode.
            barBtnMoveTwoStarWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barBtnMoveThreeStarWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barBtnMoveZeroLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            barBtnMoveOneLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            barBtnMoveTwoLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            barBtnMoveThreeLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            barBtnMoveFourLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            barBtnMoveFiveLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            barBtnMoveSixLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            barBtnMoveSevenLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            barBtnMoveEightLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            barBtnMoveNineLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            barBtnMoveTenLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;

        }

        /// <summary>
        /// 生成复选非医学关键词菜单
        /// </summary>
        private void GenerateNotMedicalSelectWordsByQualityMenu()
        {

            // sub item 1
            barBtnSelectOneStarWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            // Non-medical mode shows the star select items, including the green and yellow
            // two-star variants, and hides the whole level family.
            barBtnSelectTwoStarWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            barBtnSelectThreeStarWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            barBtnSelectTwoGreenStarWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            barBtnSelectTwoYellowStarWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            barBtnSelectZeroLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barBtnSelectOneLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barBtnSelectTwoLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barBtnSelectThreeLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barBtnSelectFourLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barBtnSelectFiveLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barBtnSelectSixLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barBtnSelectSevenLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barBtnSelectEightLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barBtnSelectNineLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barBtnSelectTenLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

            // sub item 2
            barBtnMoveOneStarWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            // For the move submenu only the one to three star items show in this mode; the move
            // submenu has no green or yellow variants.
            barBtnMoveTwoStarWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            barBtnMoveThreeStarWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            barBtnMoveZeroLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barBtnMoveOneLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barBtnMoveTwoLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barBtnMoveThreeLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barBtnMoveFourLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barBtnMoveFiveLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barBtnMoveSixLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barBtnMoveSevenLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barBtnMoveEightLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barBtnMoveNineLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barBtnMoveTenLevelWords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// 加载gridview数据（UI线程）
        /// </summary>
        /// <param name="wordsInfo"></param>
        private void OnLoadGridViewData(List<REPORT_ENTITY_T> wordsInfo)
        {
            // Stays null when wordsInfo is null, so binding it clears the grid.
            BindingList<REPORT_ENTITY_T> dataList = null;

            if (wordsInfo != null)
            {
                // BindingList wraps the given list without copying it, so edits through the grid
                // change wordsInfo itself; FreshDataGrid later casts the DataSource back to this
                // BindingList type.
                dataList = new BindingList<REPORT_ENTITY_T>(wordsInfo);
            }

            //取消排序操作
            gridView1.SortInfo.Clear();
            //绑定数据
            this.gridControl1.DataSource = dataList;
            //清除换醒过来的焦点
            gridView1.ClearSelection();
            //默认选定第一行
            if (gridView1.RowCount > 0)
            {
                // Only when at least one row exists: the first row is both selected and focused,
                // so keyboard actions and selection agree after each load.
                gridView1.SelectRow(0);
                gridView1.FocusedRowHandle = 0;
            }
        }

        /// <summary>
        /// 设定数据到gridview
        /// </summary>
        /// <param name="wordsInfo"></param>
        public void LoadGridViewData(List<REPORT_ENTITY_T> wordsInfo)
        {
            // The list goes into a one-element argument array so Invoke passes it as the single
            // parameter of OnLoadGridViewData.
            object[] parameters = new object[] { wordsInfo };
            // Invoke blocks the calling thread until the grid has been rebound on the UI thread.
            this.Invoke(new LoadGridView(OnLoadGridViewData), parameters);
        }

        /// <summary>
        /// 获得任务信息Grid
        /// </summary>
        /// <returns></returns>
        public GridView GetTaskInfoGridView()
        {
            // Hands out the live view, not a copy; callers can change its selection and data.
            return gridView1;
        }

        private void gridControl1_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Right click: the menu's enabled states are worked out fresh on every click, just
                // before the menu is shown.
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    // Cursor.Position is in screen coordinates, while e.Location is relative to
                    // the grid and is used only for hit testing.
                    Point menuPoint = new Point();

                    menuPoint.X = Cursor.Position.X;
                    menuPoint.Y = Cursor.Position.Y;

                    //在这里生成 不同的Menu目录
                    GridHitInfo hitInfo = gridView1.CalcHitInfo(e.Location);
                    // Link 0 is enabled on a data row and disabled on the empty area below the
                    // rows; other areas such as headers leave its state from the previous click.
                    if (hitInfo.InRow)
                    {
                        popupMenu1.LinksPersistInfo[0].Item.Enabled = true;
                    }
                    else if (GridHitTest.EmptyRow == hitInfo.HitTest)
                    {
                        popupMenu1.LinksPersistInfo[0].Item.Enabled = false;
                    }

                    // Links are addressed by their position in LinksPersistInfo, so reordering the
                    // popup menu changes which items these lines toggle. While the task is
                    // running, links 1, 3, 8, 10 and 11 are disabled.
                    if (CheckCurrentTaskIsActive())
                    {
                        popupMenu1.LinksPersistInfo[1].Item.Enabled = false;
                        popupMenu1.LinksPersistInfo[3].Item.Enabled = false;
                        popupMenu1.LinksPersistInfo[8].Item.Enabled = false;

                        popupMenu1.LinksPersistInfo[10].Item.Enabled = false;
                        popupMenu1.LinksPersistInfo[11].Item.Enabled = false;
                    }
                    else
                    {
                        // Link 1 depends on the clipboard holding data; CheckClipboardIsEmpty
                        // reports not empty when reading fails, which leaves link 1 enabled.
                        if (!CheckClipboardIsEmpty())
                        {
                            popupMenu1.LinksPersistInfo[1].Item.Enabled = true;
                        }
                        else
                        {
                            popupMenu1.LinksPersistInfo[1].Item.Enabled = false;
                        }



                        popupMenu1.LinksPersistInfo[3].Item.Enabled = true;
                        popupMenu1.LinksPersistInfo[8].Item.Enabled = true;

                        popupMenu1.LinksPersistInfo[10].Item.Enabled = true;
                        popupMenu1.LinksPersistInfo[11].Item.Enabled = true;
                    }


                    // Link 7 follows the re-pricing rules in CheckCanReAdjustPrice.
                    if (CheckCanReAdjustPrice())
                    {
                        popupMenu1.LinksPersistInfo[7].Item.Enabled = true;
                    }
                    else
                    {
                        popupMenu1.LinksPersistInfo[7].Item.Enabled = false;
                    }

                    // Link 12 follows CheckCanMoveWords, which looks only at the task status.
                    if (CheckCanMoveWords())
                    {
                        popupMenu1.LinksPersistInfo[12].Item.Enabled = true;
                    }
                    else
                    {
                        popupMenu1.LinksPersistInfo[12].Item.Enabled = false;
                    }

                    popupMenu1.ShowPopup(menuPoint);
                }
                else if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    // Left click on a column header only raises the two sort flags; sorting itself
                    // is not done here.
                    GridHitInfo hitInfo = gridView1.CalcHitInfo(e.Location);
                    if (hitInfo.InColumn)
                    {
                        _bClickSort = true;
                        _bSort = true;
                    }
                }
            }
            catch (System.Exception ex)
            {

                // Any exception is written to the console and swallowed, so a failed right click
                // just shows no menu.
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// 检测剪切板是否为空
        /// </summary>
        /// <returns></returns>
        private bool CheckClipboardIsEmpty()
        {
            try
            {
                // The clipboard counts as empty when no reader comes back or its underlying stream
                // has zero length.
                StreamReader readClipboard = CopyAndPasteManage.CopyAndPasteManager.GetDataFromClipboard();

                if (readClipboard == null || (readClipboard.BaseStream.Length == 0))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception ex)
            {

                System.Console.WriteLine(ex);
                // On an exception this reports not empty.
                return false;
            }
          

        }

        /// <summary>
        /// 检测当前用户是否符合修改调价模式
        /// </summary>
        /// <returns></returns>
        private bool CheckCanReAdjustPrice()
        {  
            // With no current task, re-pricing is never allowed.
            TaskBase currentTask = TaskAllocator.GetInstance().GetCurrentTask();
 
            if (currentTask == null)
            {
                return false;
            }

            switch (currentTask.TaskType)
            {
                case TaskType.TaskType_Dispatch:

                    // Dispatch tasks need status Downloaded, Assigned or Being; any other status
                    // returns false.
                    if ((currentTask.TaskStatus.Status == TASK_STATUS.TASK_STATUS_Downloaded)
                        || (currentTask.TaskStatus.Status == TASK_STATUS.TASK_STATUS_Assigned)
                        || (currentTask.TaskStatus.Status == TASK_STATUS.TASK_STATUS_Being)
                        )
                    {
                        // Every selected row must have reached FISISH or NEEDINTERNET. For
                        // example, three selected rows with two FISISH and one still in another
                        // step return false. With no rows selected the loop is skipped and the
                        // method returns true.
                        int[] SelectedRows = gridView1.GetSelectedRows();

                        for (int i = 0; i < SelectedRows.Count(); i++)
                        {
                            REPORT_ENTITY_T row = gridView1.GetRow(SelectedRows[i]) as REPORT_ENTITY_T;

                            // A selected row that is not a REPORT_ENTITY_T also blocks re-pricing.
                            if (row == null || ((row.WordProgress != TaskStep.FISISH) && (row.WordProgress != TaskStep.NEEDINTERNET)))
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                    
                    break;

                //加载数据任务，不经过价格一处流程，直接生成报告
                case TaskType.TASKTYPE_LOADTASKLIST:
                    {
                        // Load-task-list tasks always allow it, whatever their status or
                        // selection.
                        return true;
                    }
                    
                default:
                    
                    // Any other task type allows it only while Downloaded.
                    return (currentTask.TaskStatus.Status == TASK_STATUS.TASK_STATUS_Downloaded);
            }

            // Reached only by the dispatch branch after all selected rows passed.
            return true;
        }

        private bool CheckCanMoveWords()
        {
            // Moving words depends only on status: Downloaded or Assigned return true, and every
            // other status or a missing task returns false. Task type and selection are ignored.
            TaskBase currentTask = TaskAllocator.GetInstance().GetCurrentTask();

            if (currentTask == null)
            {
                return false;
            }

            switch (currentTask.TaskStatus.Status)
            {
                case TASK_STATUS.TASK_STATUS_Downloaded:
                    return true;
                case TASK_STATUS.TASK_STATUS_Assigned:
                    return true;
                default:
                    break;
            }
            

            return false;
        }

        /// <summary>
        /// 检测当前选中任务是否为正在进行中的任务
        /// </summary>
        /// <returns></returns>
        private bool CheckCurrentTaskIsActive()
        {
            // Active, Being, WaitingForPrice and Canceling all count as running; a missing task
            // counts as not running.
            bool bRes = false;

            TaskBase currentTask = TaskAllocator.GetInstance().GetCurrentTask();

            if (currentTask != null)
            {
                if ((currentTask.TaskStatus.Status == TASK_STATUS.TASK_STATUS_Active)
                    || (currentTask.TaskStatus.Status == TASK_STATUS.TASK_STATUS_Being)
                    || (currentTask.TaskStatus.Status == TASK_STATUS.TASK_STATUS_WaitingForPrice)
                    || (currentTask.TaskStatus.Status == TASK_STATUS.TASK_STATUS_Canceling))
                {
                    bRes = true;
                }
            }

            return bRes;
        }

        #region bar manager item click event

        //bar manager item click event
        private void RegBarManagerItemClickEvent()
        {
            // The command manager receives the whole barManager1, so each of its items is handled
            // there.
            XtraMenuAndToolBarItemCommandManager.CommandManager.RegBarManagerItemsClickEvent(barManager1);
        }

        #endregion//bar manager item click event


        /// <summary>
        /// 修改序号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView1_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            try
            {
                // Row handles start at 0 for data rows; negative handles, such as group rows, keep
                // the grid's default text.
                if (e.Info.IsRowIndicator && e.RowHandle >= 0)
                {
                    // Handle 0 shows as 1, handle 9 as 10. The number follows the displayed order,
                    // not the position in the data source.
                    e.Info.DisplayText = (System.Convert.ToString(e.RowHandle + 1));//行编号从0开始，加1
                }
            }
            catch (System.Exception ex)
            {

                System.Console.WriteLine(ex);
            }
          

        }

        /// <summary>
        /// 实现拖动多选行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView1_MouseMove(object sender, MouseEventArgs e)
        {

            try
            {
                // Drag selection needs the left button and an anchor row; -1 means no row has been
                // recorded. Otherwise the anchor stays as set by the last left press on a row.
                if ((e.Button != System.Windows.Forms.MouseButtons.Left) || (mouseDownRowHandle == -1))
                {
                    return;
                }


                // Snapshot of the selection taken before this move changes it; the loops below
                // trim it.
                int[] selectrows = gridView1.GetSelectedRows();
                GridHitInfo hitInfo = gridView1.CalcHitInfo(e.Location);

                // Moves over headers or empty space change nothing, so the selection holds until
                // the cursor is back over a row.
                if (hitInfo.InRow)
                {
                    int rowHandle = hitInfo.RowHandle;

                    //往上拖动
                    if (e.Y < mouseDownVertPos)
                    {
                        // Dragging up, for example anchor row 5 with the cursor on row 2: selected
                        // rows above 2 are dropped, and rows 2 through 5 are selected.
                        for (int i = 0; i < selectrows.Length; i++)
                        {
                            if (selectrows[i] < rowHandle)
                            {
                                gridView1.UnselectRow(selectrows[i]);
                            }
                        }

                        gridView1.SelectRows(rowHandle, mouseDownRowHandle);
                        // Scrolls row 1 into view so the drag can keep moving upward past the top
                        // edge.
                        gridView1.MakeRowVisible(rowHandle - 1);
                    }
                    //往下拖动
                    else if (e.Y > mouseDownVertPos)
                    {
                        // Dragging down, for example anchor 5 with the cursor on 8: selected rows
                        // below 8 are dropped, and rows 5 through 8 are selected.
                        for (int i = 0; i < selectrows.Length; i++)
                        {
                            if (selectrows[i] > rowHandle)
                            {
                                gridView1.UnselectRow(selectrows[i]);
                            }
                        }

                        gridView1.SelectRows(mouseDownRowHandle, rowHandle);
                        // Brings row 9 into view so the list scrolls as the drag nears the bottom.
                        gridView1.MakeRowVisible(rowHandle + 1);
                    }
                    //在当前行选中
                    else
                    {
                        // At the same Y as the press, only the row under the cursor stays
                        // selected.
                        gridView1.ClearSelection();
                        gridView1.SelectRow(rowHandle);
                    }
                }

            }
            catch (System.Exception ex)
            {

                System.Console.WriteLine(ex);
            }

        }

        /// <summary>
        /// MouseDown事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView1_MouseDown(object sender, MouseEventArgs e)
        {

            try
            {
                // Only left presses set the anchor, so right clicks for the menu leave the drag
                // state alone.
                if (e.Button != System.Windows.Forms.MouseButtons.Left)
                {
                    return;
                }
                GridHitInfo hitInfo = gridView1.CalcHitInfo(e.Location);

                if (hitInfo.InRow)
                {
                    // Saves the anchor row and the Y pixel of the press; gridView1_MouseMove
                    // compares later positions against both.
                    mouseDownRowHandle = hitInfo.RowHandle;
                    mouseDownVertPos = e.Y;
                }
            }
            catch (System.Exception ex)
            {

                System.Console.WriteLine(ex);
            }

        }

        /// <summary>
        /// 选择改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Builds text such as 3/120, selected rows over the view's row count, and passes
                // it to the main form, found as the parent form's parent cast to XtraMainForm. If
                // that chain does not resolve, the exception is only logged.
                string statusTips = "关键词选择数:" + gridView1.SelectedRowsCount + "/" + gridView1.RowCount;

                (this.ParentForm.ParentForm as XtraMainForm).UpdateStatusBarSelectedWordsCountInfo(statusTips);
            }
            catch (System.Exception ex)
            {

                System.Console.WriteLine(ex);
            }

        }

        public String GetSearchCondition()
        {
            // Returns the text of the search condition combo's current value.
            return barCbxSearchCondition.EditValue.ToString();
        }

        public String GetSearchInfo()
        {
            // A null edit value in the search box becomes an empty string.
            if (barTxtSearchInfo.EditValue == null)
            {
                return String.Empty;
            }


            return barTxtSearchInfo.EditValue.ToString();
        }


        /// <summary>
        /// 注册事件
        /// </summary>
        /// <param name="pUINotify"></param>
        public void RegEvent(TaskNotifyUIMgrBase pUINotify)
        {
            // Subscribes the five task handlers; UnRegEvent removes them with the same pairs.
            pUINotify.TaskStart += new EventHandler<TaskStartEventArgs>(OnTaskStart);
            pUINotify.SingleWordFinish += new EventHandler<SingleWordFinishEventArgs>(OnTaskSingleWordFinish);
            pUINotify.TaskEnd += new EventHandler<TaskEndEventArgs>(OnTaskEnd);
            pUINotify.SingleWordRefresh += new EventHandler<SingleWordRefreshEventArgs>(OnTaskSingleWordRefresh);
            pUINotify.TaskSelected += new EventHandler<TaskSelectedEventArgs>(OnTaskSelected);
        }

        public void UnRegEvent(TaskNotifyUIMgrBase pUINotify)
        {
            // Removal works with new delegate instances because delegates compare equal when their
            // target and method match.
            pUINotify.TaskStart -= new EventHandler<TaskStartEventArgs>(OnTaskStart);
            pUINotify.SingleWordFinish -= new EventHandler<SingleWordFinishEventArgs>(OnTaskSingleWordFinish);
            pUINotify.TaskEnd -= new EventHandler<TaskEndEventArgs>(OnTaskEnd);
            pUINotify.SingleWordRefresh -= new EventHandler<SingleWordRefreshEventArgs>(OnTaskSingleWordRefresh);
            pUINotify.TaskSelected -= new EventHandler<TaskSelectedEventArgs>(OnTaskSelected);
        }



        /// <summary>
        /// Both multi-event hooks have empty bodies and subscribe nothing.
        /// </summary>
        public void RegMutiEvent(TaskNotifyUIMgrBase pUINotify)
        {

        }

        public void UnRegMutiEvent(TaskNotifyUIMgrBase pUINotify)
        {

        }


        public void OnTaskStart(object sender, TaskStartEventArgs e)
        {
            // A null list makes FreshDataGrid refresh the whole view, since the rows' state may
            // all change when a task starts.
            object[] parameters = new object[] { null };
            this.Invoke(OnFreshDataGrid, parameters);

            // These four bar items are disabled for the whole run. OnTaskEnd or selecting a
            // Downloaded or Assigned task enables them again; they are set here on the thread that
            // raised the event.
            barSubItem10.Enabled = false;
            barButtonItem43.Enabled = false;
            barButtonItem44.Enabled = false;
            barSubItem19.Enabled = false;
        }

        public void OnTaskSingleWordRefresh(object sender, SingleWordRefreshEventArgs e)
        {
            // Passes the changed words to FreshDataGrid on the UI thread, which redraws only the
            // matching rows that are visible.
            object[] parameters = new object[] { e.mList };
            this.Invoke(OnFreshDataGrid, parameters);

        }

        public void OnTaskSingleWordFinish(object sender, SingleWordFinishEventArgs e)
        {
            // Same path as a single-word refresh.
            object[] parameters = new object[] { e.mList };
            this.Invoke(OnFreshDataGrid, parameters);

        }

        public void OnTaskEnd(object sender, TaskEndEventArgs e)
        {
            // Runs TaskFinish on the UI thread, which enables the four items and refreshes the
            // view; the lines after it set the same items again on the calling thread.
            this.Invoke(OnTaskFinish);

            barSubItem10.Enabled = true;
            barButtonItem43.Enabled = true;
            barButtonItem44.Enabled = true;
            barSubItem19.Enabled = true;
        }

        public void TaskFinish()
        {
            // Same four items that OnTaskStart disables.
            barSubItem10.Enabled = true;
            barButtonItem43.Enabled = true;
            barButtonItem44.Enabled = true;
            barSubItem19.Enabled = true;

            // A full refresh once the run ends, so rows skipped by partial refreshes also show
            // their final data.
            gridView1.RefreshData();
        }

        public void OnTaskSelected(object sender, TaskSelectedEventArgs e)
        {

            // The event arguments are ignored; the state comes from the task TaskAllocator now
            // reports as current.
            TaskBase currentTask = TaskAllocator.GetInstance().GetCurrentTask();

            if (currentTask == null)
            {
                return;
            }

            // Same status rule as CheckCanMoveWords: Downloaded or Assigned enable the four items,
            // and any other status disables them. With no current task they are left as they were.
            switch (currentTask.TaskStatus.Status)
            {
                case TASK_STATUS.TASK_STATUS_Downloaded:
                case TASK_STATUS.TASK_STATUS_Assigned:
                    barSubItem10.Enabled = true;
                    barButtonItem43.Enabled = true;
                    barButtonItem44.Enabled = true;
                    barSubItem19.Enabled = true;
                    break;
                default:
                    barSubItem10.Enabled = false;
                    barButtonItem43.Enabled = false;
                    barButtonItem44.Enabled = false;
                    barSubItem19.Enabled = false;
                    break;
            }
        }


        /// <summary>
        /// 界面刷新数据
        /// </summary>
        /// <param name="refreshList">关键词列表</param>
        public void FreshDataGrid(List<REPORT_ENTITY_T> refreshList)
        {
            try
            {
                // Full refresh when no list is given or the current task is canceling.
                TaskBase currentTask = TaskAllocator.GetInstance().GetCurrentTask();

                bool bCanceling = false;
                if (currentTask != null && currentTask.TaskStatus.Status == TASK_STATUS.TASK_STATUS_Canceling)
                {
                    bCanceling = true;
                }

                if ((refreshList == null) || bCanceling)
                {
                    gridView1.RefreshData();
                }
                else
                {

                    // An empty list changes nothing.
                    if (refreshList.Count != 0)
                    {
                        object dataSource = gridView1.DataSource;
                        // With no source bound, or after OnLoadGridViewData bound null, there are
                        // no rows to update.
                        if (dataSource == null)
                        {
                            return;
                        }

                        BindingList<REPORT_ENTITY_T> sourceList = dataSource as BindingList<REPORT_ENTITY_T>;
                        // Only the BindingList set by OnLoadGridViewData is supported; any other
                        // source type skips the update.
                        if (sourceList == null)
                        {
                            return;
                        }

                        // Over 100 entries a single full refresh is used instead, because each
                        // entry below copies the source with ToList and scans it. For example, 50
                        // entries against 10,000 rows means up to 50 full scans.
                        if (refreshList.Count > 100)
                        {
                            gridView1.RefreshData();
                            return;
                        }


                        refreshList.ForEach(
                                    x =>
                                    {
                                        // FindIndex gives the entry's index in the data source,
                                        // and GetRowHandle turns it into the view's handle, which
                                        // accounts for sorting and filtering. A word that is not
                                        // in the source fails the check below and is skipped.
                                        int rowIndex = gridView1.GetRowHandle(sourceList.ToList().FindIndex(w => w.WordID == x.WordID));

                                        if (rowIndex > -1)
                                        {
                                            // Only rows fully or partly on screen are redrawn,
                                            // through RefreshSpecifyRowData with the new entry.
                                            RowVisibleState state = gridView1.IsRowVisible(rowIndex);

                                            if (state == RowVisibleState.Visible || state == RowVisibleState.Partially)
                                            {
                                                RefreshSpecifyRowData(rowIndex, x);
                                            }
                                        }


                                    });

                    }
                }
            }
            catch (System.Exception ex)
            {

                System.Console.WriteLine(ex);
            }

        }

        /// <summary>
        /// 按关键词状态修改单元格颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            try
            {
                //处于选中状态的不改变颜色
                if (gridView1.IsRowSelected(e.RowHandle))
                {
                    // Selected rows keep the grid's selection colours; the custom colouring
                    // applies only to unselected rows.
                    return;
                }

                DataType.REPORT_ENTITY_T row = gridView1.GetRow(e.RowHandle) as DataType.REPORT_ENTITY_T;

                if (row == null)
                {
                    return;
                }

                // Colour style 1 colours single cells through SetCellColor; style 0 is handled in
                // gridView1_RowStyle, and any other value adds no colour in either handler.
                int ChangeStyle = SysConfigMgr.GetInstance().GetColorChangeStyle();

                if (1 == ChangeStyle)
                {
                    SetCellColor(row, e);
                }
          
            }
            catch (System.Exception ex)
            {

                System.Console.WriteLine(ex);
            }

        }

        private void gridView1_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            try
            {
                //处于选中状态的不改变颜色
                if (gridView1.IsRowSelected(e.RowHandle))
                {
                    // As in the cell handler, a selected row keeps its default look, and that
                    // includes the bold font below.
                    return;
                }

                DataType.REPORT_ENTITY_T row = gridView1.GetRow(e.RowHandle) as DataType.REPORT_ENTITY_T;

                if (row == null)
                {
                    return;
                }

                int ChangeStyle = SysConfigMgr.GetInstance().GetColorChangeStyle();

                // Style 0 colours the whole row through SetRowColor.
                if (0 == ChangeStyle)
                {
                    SetRowColor(row, e);
                }

                // The bold font is applied under every colour style, but only to unselected rows
                // because of the early return.
                SetRowFontBlod(row, e);

            }
            catch (System.Exception ex)
            {

                System.Console.WriteLine(ex);
            }

        }


    }


}
