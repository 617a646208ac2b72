/*
 * Handles menu and toolbar commands that act on the task info grid of the current task. The
 * removal handlers do four things. They get the current task and its configuration. They choose
 * the quality column from the config's Device value: 1 uses Quality and 2 uses MQuality. They drop
 * the matching rows and rebind the grid to a new BindingList. They then copy the remaining rows
 * into the task's WordsEntrySouce so that the grid and the store hold the same rows. The rank
 * export handlers ask SelectChooseWord for the data source indexes of rows at one rank position,
 * map them to grid row handles with GetRowHandlesByDataSourceIndexs, and pass those to
 * ImportAndExport.ExportCurrentRankExcel. Each handler except ImportAllWordName reads the grid's
 * DataSource as a BindingList of REPORT_ENTITY_T.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Windows;
using System.Windows.Forms;
using DataType;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Telsavia.DataSource;

namespace Telsavia.MenuAndToolBarManage
{
    public partial class XtraMenuAndToolBarItemCommandManager : System.IDisposable
    {
        /// <summary>
        /// Removes every grid row whose quality text starts with "2". It reads Quality when Device
        /// is 1 and MQuality when Device is 2. For any other Device nothing matches, and the grid
        /// is rebound to the same rows. Because the test is StartsWith, a value such as "25" also
        /// matches, unlike the exact comparison in MoveWordsByQualityLevel.
        /// </summary>
        private void MoveSatarTow(object sender, EventArgs e)
        {
            TaskAllocator taskAllocator = TaskAllocator.GetInstance();
            Imp.TaskBase task = taskAllocator.GetCurrentTask();
            // With no current task there is nothing to filter, so the handler leaves the grid
            // untouched.
            if (task == null) return;

            KES_TSKCONFIG_OPT configInfo = TaskOptMgr.GetInstance().GetTaskConfig(task.AccountName, task.TaskName);
            // Device comes from this config, so without it the column to filter on cannot be
            // chosen.
            if (null == configInfo) return;

            String accountName = task.AccountName;
            String taskName = task.TaskName;
            DevExpress.XtraGrid.Views.Grid.GridView gridView = UIManage.UIManager.Manager.GetTaskInfoGridView();
            // The as cast gives null when the grid is bound to any other list type, and the ToList
            // calls below would then throw; this handler has no try block.
            var dataSource = gridView.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
            // Starting from an empty list means a Device other than 1 or 2 removes nothing.
            List<DataType.REPORT_ENTITY_T> star_one = new List<DataType.REPORT_ENTITY_T>();
            if (1 == configInfo.Device)
            {
                star_one = (from x in dataSource.ToList() where x.Quality.StartsWith("2") select x).ToList();
            }
            else if (2 == configInfo.Device)
            {
                star_one = (from x in dataSource.ToList() where x.MQuality.StartsWith("2") select x).ToList();
            }

            // Except compares by the element type's equality and yields distinct elements, so it
            // also collapses repeated entries of one row. Example: rows [A, B, A] with only B
            // matching give [A].
            var listData = dataSource.ToList().Except(star_one).ToList();

            BindingList<DataType.REPORT_ENTITY_T> bindList = new BindingList<DataType.REPORT_ENTITY_T>(listData);
            // Assigning a new list replaces the grid's contents in one step instead of removing
            // rows one at a time from the bound list.
            gridView.GridControl.DataSource = bindList;

            // The word store is found by the account and task names read before filtering.
            WordsEntrySouce source = WordsEntryMgr.GetInstance().GetWordsEntrySouce(accountName, taskName);
            if (source != null)
            {
                // ToList builds a separate list, so adding or removing items in the grid's
                // BindingList later does not change mList, though both lists refer to the same row
                // objects. The cast is to the type ToList already returns.
                source.mList = (List<DataType.REPORT_ENTITY_T>)bindList.ToList();
            }
        }

        /// <summary>
        /// Follows the same steps as MoveSatarTow but removes rows whose quality text starts with
        /// "3", so values such as "30" match as well.
        /// </summary>
        private void MoveSatarThree(object sender, EventArgs e)
        {
            TaskAllocator taskAllocator = TaskAllocator.GetInstance();
            Imp.TaskBase task = taskAllocator.GetCurrentTask();
            // No current task means the grid is left as it is.
            if (task == null) return;

            KES_TSKCONFIG_OPT configInfo = TaskOptMgr.GetInstance().GetTaskConfig(task.AccountName, task.TaskName);
            if (null == configInfo) return;

            String accountName = task.AccountName;
            String taskName = task.TaskName;

            DevExpress.XtraGrid.Views.Grid.GridView gridView = UIManage.UIManager.Manager.GetTaskInfoGridView();
            // The grid must be bound to this list type, because a null here makes the ToList calls
            // below throw outside any try block.
            var dataSource = gridView.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
            List<DataType.REPORT_ENTITY_T> delList = new List<DataType.REPORT_ENTITY_T>();
            if (1 == configInfo.Device)
            {
                delList = (from x in dataSource.ToList() where x.Quality.StartsWith("3") select x).ToList();
            }
            else if (2 == configInfo.Device)
            {
                delList = (from x in dataSource.ToList() where x.MQuality.StartsWith("3") select x).ToList();
            }
            // Except again drops the matched rows and collapses duplicates of the remaining ones.
            var listData = dataSource.ToList().Except(delList).ToList();

            BindingList<DataType.REPORT_ENTITY_T> bindList = new BindingList<DataType.REPORT_ENTITY_T>(listData);
            // The grid is rebound before the store is updated, so if the store lookup fails the
            // grid already shows the filtered rows.
            gridView.GridControl.DataSource = bindList;

            WordsEntrySouce source = WordsEntryMgr.GetInstance().GetWordsEntrySouce(accountName, taskName);
            if (source != null)
            {
                // This keeps the task's word store equal to what the grid now shows.
                source.mList = (List<DataType.REPORT_ENTITY_T>)bindList.ToList();
            }
        }

        /// <summary>
        /// Each of the eleven level handlers from here on passes one level, "0" through "10", as
        /// text to MoveWordsByQualityLevel.
        /// </summary>
        private void MoveZeroLevelWordsEventHandle(object sender, EventArgs e)
        {
            MoveWordsByQualityLevel("0");
        }

        private void MoveOneLevelWordsEventHandle(object sender, EventArgs e)
        {
            MoveWordsByQualityLevel("1");
        }

        private void MoveTwoLevelWordsEventHandle(object sender, EventArgs e)
        {
            MoveWordsByQualityLevel("2");
        }

        private void MoveThreeLevelWordsEventHandle(object sender, EventArgs e)
        {
            MoveWordsByQualityLevel("3");
        }

        private void MoveFourLevelWordsEventHandle(object sender, EventArgs e)
        {
            MoveWordsByQualityLevel("4");
        }

        private void MoveFiveLevelWordsEventHandle(object sender, EventArgs e)
        {
            MoveWordsByQualityLevel("5");
        }

        private void MoveSixLevelWordsEventHandle(object sender, EventArgs e)
        {
            MoveWordsByQualityLevel("6");
        }

        private void MoveSevenLevelWordsEventHandle(object sender, EventArgs e)
        {
            MoveWordsByQualityLevel("7");
        }

        private void MoveEightLevelWordsEventHandle(object sender, EventArgs e)
        {
            MoveWordsByQualityLevel("8");
        }

        private void MoveNineLevelWordsEventHandle(object sender, EventArgs e)
        {
            MoveWordsByQualityLevel("9");
        }

        private void MoveTenLevelWordsEventHandle(object sender, EventArgs e)
        {
            // "10" is compared as whole text, so it removes neither "1" nor "0" rows.
            MoveWordsByQualityLevel("10");
        }

        /// <summary>
        /// Removes rows whose quality text equals level exactly, with Device choosing Quality (1)
        /// or MQuality (2). Every step runs inside the try block. An exception raised before the
        /// rebind leaves both the grid and the word store as they were. One raised after the rebind
        /// leaves the grid filtered but the store unchanged.
        /// </summary>
        private void MoveWordsByQualityLevel(string level)
        {
            try
            {
                TaskAllocator taskAllocator = TaskAllocator.GetInstance();
                Imp.TaskBase task = taskAllocator.GetCurrentTask();
                // These early returns happen inside the try and skip all later work.
                if (task == null) return;

                KES_TSKCONFIG_OPT configInfo = TaskOptMgr.GetInstance().GetTaskConfig(task.AccountName, task.TaskName);
                if (null == configInfo) return;

                String accountName = task.AccountName;
                String taskName = task.TaskName;

                DevExpress.XtraGrid.Views.Grid.GridView gridView = UIManage.UIManager.Manager.GetTaskInfoGridView();
                var dataSource = gridView.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
                List<DataType.REPORT_ENTITY_T> delList = new List<DataType.REPORT_ENTITY_T>();

                // Any Device other than 1 or 2 leaves delList empty, so the grid is rebound to the
                // same rows.
                if (1 == configInfo.Device)
                {
                    // FindAll with string == is an ordinal value comparison that returns false,
                    // not an exception, for a null Quality. Example: level "1" matches "1" but not
                    // "10" or "01".
                    delList = dataSource.ToList().FindAll(x => x.Quality == level);
                }
                else if (2 == configInfo.Device)
                {
                    delList = dataSource.ToList().FindAll(x => x.MQuality == level);
                }

                // The default equality of REPORT_ENTITY_T decides which rows count as removed.
                // Duplicate rows come back only once.
                var listData = dataSource.ToList().Except(delList).ToList();


                // The new BindingList wraps listData, which is a list of its own built by ToList.
                BindingList<DataType.REPORT_ENTITY_T> bindList = new BindingList<DataType.REPORT_ENTITY_T>(listData);
                gridView.GridControl.DataSource = bindList;

                WordsEntrySouce source = WordsEntryMgr.GetInstance().GetWordsEntrySouce(accountName, taskName);
                if (source != null)
                {
                    // The store gets its own list copy after the grid is rebound, so the two lists
                    // stay independent.
                    source.mList = (List<DataType.REPORT_ENTITY_T>)bindList.ToList();
                }
            }
            catch (Exception ex)
            {
                // Errors only go to the console, and the user sees no message.
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Sends the whole task info grid to ImportAndExport.ExportExcel without selecting rows.
        /// </summary>
        private void ImportAllWordName(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = UIManage.UIManager.Manager.GetTaskInfoGridView();
            ImportAndExport.ExportExcel(gridView);
        }

        /// <summary>
        /// Exports only the rows that SelectChooseWord reports at the first left rank position. The
        /// selector returns indexes into the data source list. These are mapped to grid row handles
        /// because a DevExpress row handle follows the view's current order, which can differ from
        /// list order.
        /// </summary>
        private void ImportLeftWrodNameOne(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = UIManage.UIManager.Manager.GetTaskInfoGridView();
            var gvDataSource = gridView.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
            // A grid bound to another list type makes gvDataSource null, and ToList then throws;
            // no try block catches it.
            List<int> selectDtaSourceIndexs = SelectChooseWord.SelectCurrentRankLeftOne(gvDataSource.ToList());
            // An empty selection shows an informational message box and exports nothing.
            if (selectDtaSourceIndexs.Count == 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("没有当前排位为左侧第一的关键词！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            List<int> rowHandles = GetRowHandlesByDataSourceIndexs(selectDtaSourceIndexs);
            // When none of the indexes maps to a row handle, the handler returns silently, unlike
            // the empty-selection case above.
            if (rowHandles.Count == 0)
            {
                return;
            }

            // Only this handler reverses the handles, so ExportCurrentRankExcel gets them in the
            // opposite order to the mapping. The other rank handlers pass them in the order
            // returned.
            rowHandles.Reverse();

            ImportAndExport.ExportCurrentRankExcel(gridView, rowHandles);
        }

        /// <summary>
        /// Follows the ImportLeftWrodNameOne flow for the second left position, but passes the row
        /// handles in mapping order.
        /// </summary>
        private void ImportLeftWordNameTow(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = UIManage.UIManager.Manager.GetTaskInfoGridView();
            var gvDataSource = gridView.DataSource as BindingList<DataType.REPORT_ENTITY_T>;

            List<int> selectDtaSourceIndexs = SelectChooseWord.SelectCurrentRankLeftTow(gvDataSource.ToList());
            if (selectDtaSourceIndexs.Count == 0)
            {
                XtraMessageBox.Show("没有当前排位为左侧第二的关键词！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Indexes are mapped to handles so the export follows the grid view rather than raw
            // list positions.
            List<int> rowHandles = GetRowHandlesByDataSourceIndexs(selectDtaSourceIndexs);
            if (rowHandles.Count == 0)
            {
                return;
            }

            ImportAndExport.ExportCurrentRankExcel(gridView, rowHandles);
        }

        /// <summary>
        /// Runs the same select, map and export flow for the third left position.
        /// </summary>
        private void ImportLeftWordNameThree(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = UIManage.UIManager.Manager.GetTaskInfoGridView();

            var gvDataSource = gridView.DataSource as BindingList<DataType.REPORT_ENTITY_T>;

            List<int> selectDtaSourceIndexs = SelectChooseWord.SelectCurrentRankLeftThree(gvDataSource.ToList());
            if (selectDtaSourceIndexs.Count == 0)
            {
                XtraMessageBox.Show("没有当前排位为左侧第三的关键词！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // An empty mapping ends the handler without a message.
            List<int> rowHandles = GetRowHandlesByDataSourceIndexs(selectDtaSourceIndexs);
            if (rowHandles.Count == 0)
            {
                return;
            }

            ImportAndExport.ExportCurrentRankExcel(gridView, rowHandles);
        }

        /// <summary>
        /// Runs the same flow for the fourth left position.
        /// </summary>
        private void ImportLeftWordNameFour(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = UIManage.UIManager.Manager.GetTaskInfoGridView();

            var gvDataSource = gridView.DataSource as BindingList<DataType.REPORT_ENTITY_T>;

            List<int> selectDtaSourceIndexs = SelectChooseWord.SelectCurrentRankLeftFour(gvDataSource.ToList());
            if (selectDtaSourceIndexs.Count == 0)
            {
                XtraMessageBox.Show("没有当前排位为左侧第四的关键词！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Only indexes that map to row handles reach the export.
            List<int> rowHandles = GetRowHandlesByDataSourceIndexs(selectDtaSourceIndexs);
            if (rowHandles.Count == 0)
            {
                return;
            }

            ImportAndExport.ExportCurrentRankExcel(gridView, rowHandles);
        }

        /// <summary>
        /// Runs the same flow for the fifth left position.
        /// </summary>
        private void ImportLeftWordNameFive(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = UIManage.UIManager.Manager.GetTaskInfoGridView();

            var gvDataSource = gridView.DataSource as BindingList<DataType.REPORT_ENTITY_T>;

            List<int> selectDtaSourceIndexs = SelectChooseWord.SelectCurrentRankLeftFive(gvDataSource.ToList());
            if (selectDtaSourceIndexs.Count == 0)
            {
                XtraMessageBox.Show("没有当前排位为左侧第五的关键词！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Row handles are passed on unreversed.
            List<int> rowHandles = GetRowHandlesByDataSourceIndexs(selectDtaSourceIndexs);
            if (rowHandles.Count == 0)
            {
                return;
            }

            ImportAndExport.ExportCurrentRankExcel(gridView, rowHandles);
        }

        /// <summary>
        /// Runs the same flow for the sixth left position, using the selector and message that
        /// match it.
        /// </summary>
        private void ImportLeftWordNameSex(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = UIManage.UIManager.Manager.GetTaskInfoGridView();

            var gvDataSource = gridView.DataSource as BindingList<DataType.REPORT_ENTITY_T>;

            List<int> selectDtaSourceIndexs = SelectChooseWord.SelectCurrentRankLeftSex(gvDataSource.ToList());
            if (selectDtaSourceIndexs.Count == 0)
            {
                XtraMessageBox.Show("没有当前排位为左侧第六的关键词！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // An empty handle list ends the handler without a message.
            List<int> rowHandles = GetRowHandlesByDataSourceIndexs(selectDtaSourceIndexs);
            if (rowHandles.Count == 0)
            {
                return;
            }

            ImportAndExport.ExportCurrentRankExcel(gridView, rowHandles);
        }

        /// <summary>
        /// Runs the same flow for the seventh left position.
        /// </summary>
        private void ImportLeftWordNameSeven(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = UIManage.UIManager.Manager.GetTaskInfoGridView();

            var gvDataSource = gridView.DataSource as BindingList<DataType.REPORT_ENTITY_T>;

            List<int> selectDtaSourceIndexs = SelectChooseWord.SelectCurrentRankLeftSeven(gvDataSource.ToList());
            if (selectDtaSourceIndexs.Count == 0)
            {
                XtraMessageBox.Show("没有当前排位为左侧第七的关键词！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Indexes are mapped to handles so the export follows the grid view rather than raw
            // list positions.
            List<int> rowHandles = GetRowHandlesByDataSourceIndexs(selectDtaSourceIndexs);
            if (rowHandles.Count == 0)
            {
                return;
            }

            ImportAndExport.ExportCurrentRankExcel(gridView, rowHandles);
        }

        /// <summary>
        /// Runs the same flow for the eighth left position.
        /// </summary>
        private void ImportLeftWordNameEight(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = UIManage.UIManager.Manager.GetTaskInfoGridView();

            var gvDataSource = gridView.DataSource as BindingList<DataType.REPORT_ENTITY_T>;

            List<int> selectDtaSourceIndexs = SelectChooseWord.SelectCurrentRankLeftEight(gvDataSource.ToList());
            if (selectDtaSourceIndexs.Count == 0)
            {
                XtraMessageBox.Show("没有当前排位为左侧第八的关键词！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // An empty handle list ends the handler without a message.
            List<int> rowHandles = GetRowHandlesByDataSourceIndexs(selectDtaSourceIndexs);
            if (rowHandles.Count == 0)
            {
                return;
            }

            ImportAndExport.ExportCurrentRankExcel(gridView, rowHandles);
        }

        /// <summary>
        /// Runs the same flow for the first right position, with SelectCurrentRankRightOne choosing
        /// the rows.
        /// </summary>
        private void ImportRightWordNameOne(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = UIManage.UIManager.Manager.GetTaskInfoGridView();

            var gvDataSource = gridView.DataSource as BindingList<DataType.REPORT_ENTITY_T>;

            List<int> selectDtaSourceIndexs = SelectChooseWord.SelectCurrentRankRightOne(gvDataSource.ToList());
            if (selectDtaSourceIndexs.Count == 0)
            {
                XtraMessageBox.Show("没有当前排位为右侧第一的关键词！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Row handles are passed to the export unreversed.
            List<int> rowHandles = GetRowHandlesByDataSourceIndexs(selectDtaSourceIndexs);
            if (rowHandles.Count == 0)
            {
                return;
            }

            ImportAndExport.ExportCurrentRankExcel(gridView, rowHandles);
        }

        /// <summary>
        /// Runs the same flow for the second right position.
        /// </summary>
        private void ImportRightWordNameTow(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = UIManage.UIManager.Manager.GetTaskInfoGridView();

            var gvDataSource = gridView.DataSource as BindingList<DataType.REPORT_ENTITY_T>;

            List<int> selectDtaSourceIndexs = SelectChooseWord.SelectCurrentRankRightTow(gvDataSource.ToList());
            if (selectDtaSourceIndexs.Count == 0)
            {
                XtraMessageBox.Show("没有当前排位为右侧第二的关键词！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // An empty handle list ends the handler without a message.
            List<int> rowHandles = GetRowHandlesByDataSourceIndexs(selectDtaSourceIndexs);
            if (rowHandles.Count == 0)
            {
                return;
            }

            ImportAndExport.ExportCurrentRankExcel(gridView, rowHandles);
        }

        /// <summary>
        /// Runs the same flow for the third right position.
        /// </summary>
        private void ImportRightWordNameThree(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = UIManage.UIManager.Manager.GetTaskInfoGridView();

            var gvDataSource = gridView.DataSource as BindingList<DataType.REPORT_ENTITY_T>;

            List<int> selectDtaSourceIndexs = SelectChooseWord.SelectCurrentRankRightThree(gvDataSource.ToList());
            if (selectDtaSourceIndexs.Count == 0)
            {
                XtraMessageBox.Show("没有当前排位为右侧第三的关键词！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Row handles are passed to the export unreversed.
            List<int> rowHandles = GetRowHandlesByDataSourceIndexs(selectDtaSourceIndexs);
            if (rowHandles.Count == 0)
            {
                return;
            }

            ImportAndExport.ExportCurrentRankExcel(gridView, rowHandles);
        }

        /// <summary>
        /// Runs the same flow for the fourth right position.
        /// </summary>
        private void ImportRightWordNameFour(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = UIManage.UIManager.Manager.GetTaskInfoGridView();

            var gvDataSource = gridView.DataSource as BindingList<DataType.REPORT_ENTITY_T>;

            List<int> selectDtaSourceIndexs = SelectChooseWord.SelectCurrentRankRightFour(gvDataSource.ToList());
            if (selectDtaSourceIndexs.Count == 0)
            {
                XtraMessageBox.Show("没有当前排位为右侧第四的关键词！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // An empty handle list ends the handler without a message.
            List<int> rowHandles = GetRowHandlesByDataSourceIndexs(selectDtaSourceIndexs);
            if (rowHandles.Count == 0)
            {
                return;
            }

            ImportAndExport.ExportCurrentRankExcel(gridView, rowHandles);
        }

        /// <summary>
        /// Runs the same flow for the fifth right position.
        /// </summary>
        private void ImportRightWordNameFive(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = UIManage.UIManager.Manager.GetTaskInfoGridView();

            var gvDataSource = gridView.DataSource as BindingList<DataType.REPORT_ENTITY_T>;

            List<int> selectDtaSourceIndexs = SelectChooseWord.SelectCurrentRankRightFive(gvDataSource.ToList());
            if (selectDtaSourceIndexs.Count == 0)
            {
                XtraMessageBox.Show("没有当前排位为右侧第五的关键词！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Row handles are passed to the export unreversed.
            List<int> rowHandles = GetRowHandlesByDataSourceIndexs(selectDtaSourceIndexs);
            if (rowHandles.Count == 0)
            {
                return;
            }

            ImportAndExport.ExportCurrentRankExcel(gridView, rowHandles);
        }

        /// <summary>
        /// Runs the same flow for the sixth right position.
        /// </summary>
        private void ImportRightWordNameSex(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = UIManage.UIManager.Manager.GetTaskInfoGridView();

            var gvDataSource = gridView.DataSource as BindingList<DataType.REPORT_ENTITY_T>;

            List<int> selectDtaSourceIndexs = SelectChooseWord.SelectCurrentRankRightSex(gvDataSource.ToList());
            if (selectDtaSourceIndexs.Count == 0)
            {
                XtraMessageBox.Show("没有当前排位为右侧第六的关键词！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // An empty handle list ends the handler without a message.
            List<int> rowHandles = GetRowHandlesByDataSourceIndexs(selectDtaSourceIndexs);
            if (rowHandles.Count == 0)
            {
                return;
            }

            ImportAndExport.ExportCurrentRankExcel(gridView, rowHandles);
        }

        /// <summary>
        /// Runs the same flow for the seventh right position.
        /// </summary>
        private void ImportRightWordNameSeven(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = UIManage.UIManager.Manager.GetTaskInfoGridView();

            var gvDataSource = gridView.DataSource as BindingList<DataType.REPORT_ENTITY_T>;

            List<int> selectDtaSourceIndexs = SelectChooseWord.SelectCurrentRankRightSeven(gvDataSource.ToList());
            if (selectDtaSourceIndexs.Count == 0)
            {
                XtraMessageBox.Show("没有当前排位为右侧第七的关键词！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Row handles are passed to the export unreversed.
            List<int> rowHandles = GetRowHandlesByDataSourceIndexs(selectDtaSourceIndexs);
            if (rowHandles.Count == 0)
            {
                return;
            }

            ImportAndExport.ExportCurrentRankExcel(gridView, rowHandles);
        }

        /// <summary>
        /// Runs the same flow for the eighth right position.
        /// </summary>
        private void ImportRightWordNameEight(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = UIManage.UIManager.Manager.GetTaskInfoGridView();

            var gvDataSource = gridView.DataSource as BindingList<DataType.REPORT_ENTITY_T>;

            List<int> selectDtaSourceIndexs = SelectChooseWord.SelectCurrentRankRightEight(gvDataSource.ToList());
            if (selectDtaSourceIndexs.Count == 0)
            {
                XtraMessageBox.Show("没有当前排位为右侧第八的关键词！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // An empty handle list ends the handler without a message.
            List<int> rowHandles = GetRowHandlesByDataSourceIndexs(selectDtaSourceIndexs);
            if (rowHandles.Count == 0)
            {
                return;
            }

            ImportAndExport.ExportCurrentRankExcel(gridView, rowHandles);
        }

        /// <summary>
        /// Runs the same flow for the first top position, with SelectCurrentRankTopOne choosing the
        /// rows.
        /// </summary>
        private void ImportTopWordNameOne(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = UIManage.UIManager.Manager.GetTaskInfoGridView();

            var gvDataSource = gridView.DataSource as BindingList<DataType.REPORT_ENTITY_T>;

            // Each rank selector reads a snapshot copy of the bound list, so the selection cannot
            // change the grid's data.
            List<int> selectDtaSourceIndexs = SelectChooseWord.SelectCurrentRankTopOne(gvDataSource.ToList());
            if (selectDtaSourceIndexs.Count == 0)
            {
                XtraMessageBox.Show("没有当前排位为顶部第一的关键词！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // As in the other rank handlers, an empty handle list ends the handler without a
            // message, and the handles are exported in mapping order.
            List<int> rowHandles = GetRowHandlesByDataSourceIndexs(selectDtaSourceIndexs);
            if (rowHandles.Count == 0)
            {
                return;
            }

            ImportAndExport.ExportCurrentRankExcel(gridView, rowHandles);
        }
    }
}
