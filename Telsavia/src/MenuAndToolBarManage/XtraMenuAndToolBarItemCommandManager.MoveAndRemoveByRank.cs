/*
 * Handles menu and toolbar commands that change the keyword rows of the current task's grid. The
 * grid view comes from UIManager and the current task from TaskAllocator, and the word lists
 * (WordsEntrySouce.mList) come from WordsEntryMgr keyed by account name and task name. One handler
 * fills ReplacedWord on the selected rows, and another moves the selected rows into another task's
 * word list under the same account. Eleven handlers each drop every row whose CurrentRank equals
 * one fixed label. Those handlers rebind the grid to the remaining rows and store a copy of those
 * rows as the task's word list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using DataType;
using CommonUtility;

using Telsavia.Imp;
using Telsavia.DataSource;
using Telsavia.UIManage;
using Telsavia.UpdateWordInfo;
using Telsavia.TaskOperator;
using Telsavia.UpdateWordInfo.ReplaceAndInvalideWords;

using DevExpress.XtraSplashScreen;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace Telsavia.MenuAndToolBarManage
{
    public partial class XtraMenuAndToolBarItemCommandManager : IDisposable
    {
        #region 菜单命令
        /// <summary>
        /// 任务信息替换设置.
        /// </summary>
        private void SetReplaceWordInfo(object sender, ItemClickEventArgs e)
        {
            // If there is no task grid the command does nothing and shows no message.
            GridView gridView = UIManage.UIManager.Manager.GetTaskInfoGridView();
            if (gridView == null)
            {
                return;
            }

            // With no rows selected the user is told to select keywords and no dialog opens.
            if (gridView.SelectedRowsCount == 0)
            {
                XtraMessageBox.Show("请选择需要替换的关键词！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The using block disposes the dialog after it closes, whether or not OK was pressed.
            using (XtraFrmReplaceWordName xtraFrm = new XtraFrmReplaceWordName())
            {
                if (DialogResult.OK == xtraFrm.ShowDialog())
                {
                    // Both strings are read only after OK, so a cancelled dialog changes nothing.
                    string searchInfo = xtraFrm.GetSearchInfo();
                    string replaceInfo = xtraFrm.GetReplaceInfo();
                    // GetSelectedRows returns row handles, and GetRow maps each handle back to the
                    // bound REPORT_ENTITY_T; the as cast turns any other object into null, which
                    // is skipped.
                    int[] selectRows = gridView.GetSelectedRows();

                    for (int i = 0; i < selectRows.Count(); i++)
                    {
                        REPORT_ENTITY_T reportEntry = gridView.GetRow(selectRows[i]) as REPORT_ENTITY_T;
                        // Only matching rows get ReplacedWord set; WordName stays unchanged, and
                        // rows that do not match keep whatever ReplacedWord they had.
                        // String.Replace changes every occurrence, so WordName "red red shoe" with
                        // search "red" and replace "blue" gives "blue blue shoe".
                        if (reportEntry != null && reportEntry.WordName.Contains(searchInfo))
                        {
                            reportEntry.ReplacedWord = reportEntry.WordName.Replace(searchInfo, replaceInfo);
                        }
                    }
                    // RefreshData makes the grid show the new ReplacedWord values, because the
                    // rows were changed in place.
                    gridView.RefreshData();
                }

            }
        }

        /// <summary>
        /// 将关键词移动到另外的任务中(在同账户下的任务)
        /// </summary>
        private void MoveWordsToOtherTask(object sender, ItemClickEventArgs e)
        {
            // Any exception in this method is only written to the console; the user sees no
            // message, and if it is thrown after the wait form is shown, that form is closed in
            // the catch block.
            try
            {
                // Both the grid and a current task are needed; without either the handler returns
                // silently.
                GridView gridView = UIManager.Manager.GetTaskInfoGridView();
                TaskBase currTask = TaskAllocator.GetInstance().GetCurrentTask();
                if (gridView == null || currTask == null)
                {
                    return;
                }

                // The count is kept to show in the move dialog; rows are fetched again only after
                // the user confirms.
                int selectRowsCount = gridView.SelectedRowsCount;
                if (selectRowsCount == 0)
                {
                    XtraMessageBox.Show("请选择需要移动的关键词！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // These are the names of the other tasks under the current task's account, which
                // are the only possible move targets.
                List<string> taskList = UIManager.Manager.GetOtherTasksInCurrentTaskSameAcc();
                if (taskList == null || taskList.Count == 0)
                {
                    XtraMessageBox.Show("没有可用于移动关键词的任务！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                //去掉特定状态下的任务.
                string accountName = currTask.AccountName;
                // Candidates are read from a copy because taskList itself loses entries inside the
                // loop; stepping over taskList by index while removing would skip the entry after
                // each removed one.
                string[] taskArrar = new string[taskList.Count];
                taskList.CopyTo(taskArrar);
                for (int i = 0; i < taskArrar.Length; i++)
                {
                    // A name that AdjustTaskMgr cannot resolve gives null and stays in the list,
                    // so unresolved names are still offered as targets.
                    TaskBase targetTask = AdjustTaskMgr.GetInstance().GetTask(accountName, taskArrar[i]);
                    // Only tasks in status BEFORE_START or AFTER_START stay as targets; a task in
                    // any other status is removed by its TaskName.
                    if (targetTask != null
                        &&targetTask.TaskStatus.Status!=TASK_STATUS.BEFORE_START
                        &&targetTask.TaskStatus.Status!=TASK_STATUS.AFTER_START)
                    {
                        taskList.Remove(targetTask.TaskName);
                    }
                }

                // Filtering can empty the list, so the same message is shown again if no target is
                // left.
                if (taskList == null || taskList.Count == 0)
                {
                    XtraMessageBox.Show("没有可用于移动关键词的任务！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The dialog is given the selected count and the filtered task names, and it
                // returns the chosen name through GetSelectedTaskName.
                using (XtraFrmMoveWordsToOtherTask taskDlg = new XtraFrmMoveWordsToOtherTask(selectRowsCount, taskList))
                {
                    if (DialogResult.OK == taskDlg.ShowDialog())
                    {
                        #region 移动数据到对应的任务中去
                        // The wait form is shown before any data changes, and it must be closed on
                        // both the success path and the exception path.
                        SplashScreenManager.ShowForm(null, typeof(DevExpress.XtraWaitForm.DemoWaitForm), true, true, false);
                        SplashScreenManager.Default.SetWaitFormCaption("请稍候");
                        SplashScreenManager.Default.SetWaitFormDescription("正在移动关键词...");

                        // The selected row objects are collected into a list first, so the merge
                        // and the removal below both work on the same set of objects.
                        int[] selectedIndexs = gridView.GetSelectedRows();
                        List<REPORT_ENTITY_T> selectedReports = new List<REPORT_ENTITY_T>();
                        for (int i = 0; i < selectedIndexs.Count(); i++)
                        {
                            REPORT_ENTITY_T report = gridView.GetRow(selectedIndexs[i]) as REPORT_ENTITY_T;
                            if (report != null)
                            {
                                selectedReports.Add(report);
                            }
                        }

                        string targetTaskName = taskDlg.GetSelectedTaskName();
                        WordsEntrySouce targetTaskWordsInfo = WordsEntryMgr.GetInstance().GetWordsEntrySouce(accountName, targetTaskName);
                        // If the target task has no word list yet, one is registered with
                        // WordsEntryMgr for it and merged into.
                        if (targetTaskWordsInfo == null)
                        {
                              targetTaskWordsInfo = WordsEntryMgr.GetInstance().AddNewWordsEntrySouce(accountName, targetTaskName);
                        }
                        // The target's mList is passed by ref, so MergeWordsInfo may replace that
                        // list instance and not only add to it.
                        TaskOperateManager.Manager.MergeWordsInfo(accountName,ref targetTaskWordsInfo.mList, selectedReports);

                        // The rows are merged into the target before they are removed from the
                        // source, so an exception during the merge leaves the current task's list
                        // untouched.
                        WordsEntrySouce currentTaskWordsInfo = WordsEntryMgr.GetInstance().GetWordsEntrySouce(accountName, currTask.TaskName);
                        if (currentTaskWordsInfo != null)
                        {
                            // List.Remove drops the first element that Equals each moved report;
                            // if the current task has no word list, the rows are only merged and
                            // not removed.
                            selectedReports.ForEach(x => currentTaskWordsInfo.mList.Remove(x));
                        }
                        #endregion

                        // The grid is refreshed after both lists change, so the moved rows no
                        // longer appear as selected data.
                        gridView.RefreshData();

                        // On the success path the wait form is closed after the refresh.
                        if (SplashScreenManager.Default.IsSplashFormVisible)
                        {
                            SplashScreenManager.CloseForm();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // The wait form is closed only when it is visible, because the exception may come
                // from a step before ShowForm ran.
                if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                {
                    SplashScreenManager.CloseForm();
                }
                // The exception is written to the console only, and execution carries on after the
                // catch.
                Console.WriteLine(ex);
            }
        }

        #region 工具栏生成前排左侧第1至第8,右侧第1至第3
        /// <summary>
        /// 将排序综合指标在工具栏左侧第1的关键词移动到综合指标数据指标界面
        /// </summary>
        private void MoveQualiFyingLeftOne(object sender, EventArgs e)
        {
            // Without a current task nothing is changed; the account and task names are needed to
            // find the stored word list.
            TaskBase currTask = TaskAllocator.GetInstance().GetCurrentTask();
            if (currTask == null) { return; }

            string AccountName = currTask.AccountName;
            string TaskName = currTask.TaskName;

            GridView gridView = UIManager.Manager.GetTaskInfoGridView();
            // This needs the grid's DataSource to be a BindingList<REPORT_ENTITY_T> and every row
            // to have a non-null CurrentRank, since both are dereferenced without checks.
            BindingList<REPORT_ENTITY_T> currentBindingList = gridView.DataSource as BindingList<REPORT_ENTITY_T>;
            // Matching uses exact string equality on CurrentRank, so a label that differs by
            // spacing or an extra character is not removed.
            List<REPORT_ENTITY_T> xList = currentBindingList.ToList().FindAll(x => x.CurrentRank.Equals("左侧第1"));
            // Except uses default equality and returns distinct elements. With rows A(左侧第1),
            // B(右侧第2), C(左侧第1), xList is [A, C] and yList is [B]. A row that appears twice in the
            // binding list appears once in yList.
            List<REPORT_ENTITY_T> yList = currentBindingList.ToList().Except(xList).ToList<REPORT_ENTITY_T>();
            // The data source is replaced on the GridControl, not the view. The new BindingList
            // wraps yList as its storage, so grid edits act on yList directly.
            gridView.GridControl.DataSource = new BindingList<REPORT_ENTITY_T>(yList);

            // If the task has no stored word list, only the grid changes.
            WordsEntrySouce wordsEntryInfo = WordsEntryMgr.GetInstance().GetWordsEntrySouce(AccountName, TaskName);
            if (wordsEntryInfo != null)
            {
                // ToList gives mList its own list instance, separate from the one behind the grid.
                // The row objects are still shared, so changes to a row show in both.
                wordsEntryInfo.mList = yList.ToList();
            }
        }

        /// <summary>
        /// 将排序综合指标在工具栏左侧第2的关键词移动到综合指标数据指标界面(左侧第2 非符合要求)
        /// </summary>
        private void MoveQualiFyingLeftTow(object sender, EventArgs e)
        {
            TaskBase currTask = TaskAllocator.GetInstance().GetCurrentTask();
            if (currTask == null) { return; }

            string AccountName = currTask.AccountName;
            string TaskName = currTask.TaskName;

            GridView gridView = UIManager.Manager.GetTaskInfoGridView();
            BindingList<REPORT_ENTITY_T> currentBindingList = gridView.DataSource as BindingList<REPORT_ENTITY_T>;
            // Same steps as MoveQualiFyingLeftOne; only the matched CurrentRank label differs.
            List<REPORT_ENTITY_T> xList = currentBindingList.ToList().FindAll(x => x.CurrentRank.Equals("左侧第2"));
            List<REPORT_ENTITY_T> yList = currentBindingList.ToList().Except(xList).ToList<REPORT_ENTITY_T>();
            gridView.GridControl.DataSource = new BindingList<REPORT_ENTITY_T>(yList);

            WordsEntrySouce wordsEntryInfo = WordsEntryMgr.GetInstance().GetWordsEntrySouce(AccountName, TaskName);
            if (wordsEntryInfo != null)
            {
                wordsEntryInfo.mList = yList.ToList();
            }
        }

        /// <summary>
        /// 将排序综合指标在工具栏左侧第3的关键词移动到综合指标数据指标界面(左侧第3 搜索词非目标词)
        /// </summary>
        private void MoveQualiFyingLeftThree(object sender, EventArgs e)
        {
            TaskBase currTask = TaskAllocator.GetInstance().GetCurrentTask();
            if (currTask == null) { return; }

            string AccountName = currTask.AccountName;
            string TaskName = currTask.TaskName;

            GridView gridView = UIManager.Manager.GetTaskInfoGridView();
            BindingList<REPORT_ENTITY_T> currentBindingList = gridView.DataSource as BindingList<REPORT_ENTITY_T>;
            // Same steps as MoveQualiFyingLeftOne, matching the label 左侧第3 exactly.
            List<REPORT_ENTITY_T> xList = currentBindingList.ToList().FindAll(x => x.CurrentRank.Equals("左侧第3"));
            List<REPORT_ENTITY_T> yList = currentBindingList.ToList().Except(xList).ToList<REPORT_ENTITY_T>();
            gridView.GridControl.DataSource = new BindingList<REPORT_ENTITY_T>(yList);

            WordsEntrySouce wordsEntryInfo = WordsEntryMgr.GetInstance().GetWordsEntrySouce(AccountName, TaskName);
            if (wordsEntryInfo != null)
            {
                wordsEntryInfo.mList = yList.ToList();
            }
        }

        /// <summary>
        /// 将排序综合指标在工具栏左侧第4的关键词移动到综合指标数据指标界面(左侧第4 百度指数无法提升)
        /// </summary>
        private void MoveQualiFyingLeftFour(object sender, EventArgs e)
        {
            TaskBase currTask = TaskAllocator.GetInstance().GetCurrentTask();
            if (currTask == null) { return; }

            string AccountName = currTask.AccountName;
            string TaskName = currTask.TaskName;

            GridView gridView = UIManager.Manager.GetTaskInfoGridView();
            BindingList<REPORT_ENTITY_T> currentBindingList = gridView.DataSource as BindingList<REPORT_ENTITY_T>;
            // Same steps as MoveQualiFyingLeftOne, matching the label 左侧第4 exactly.
            List<REPORT_ENTITY_T> xList = currentBindingList.ToList().FindAll(x => x.CurrentRank.Equals("左侧第4"));
            List<REPORT_ENTITY_T> yList = currentBindingList.ToList().Except(xList).ToList<REPORT_ENTITY_T>();
            gridView.GridControl.DataSource = new BindingList<REPORT_ENTITY_T>(yList);

            WordsEntrySouce wordsEntryInfo = WordsEntryMgr.GetInstance().GetWordsEntrySouce(AccountName, TaskName);
            if (wordsEntryInfo != null)
            {
                wordsEntryInfo.mList = yList.ToList();
            }
        }

        /// <summary>
        /// 将排序综合指标在工具栏左侧第5的关键词移动到综合指标数据指标界面(左侧第5 吸引率、点击率低)
        /// </summary>
        private void MoveQualiFyingLeftFive(object sender, EventArgs e)
        {
            TaskBase currTask = TaskAllocator.GetInstance().GetCurrentTask();
            if (currTask == null) { return; }

            string AccountName = currTask.AccountName;
            string TaskName = currTask.TaskName;

            GridView gridView = UIManager.Manager.GetTaskInfoGridView();
            BindingList<REPORT_ENTITY_T> currentBindingList = gridView.DataSource as BindingList<REPORT_ENTITY_T>;
            // Same steps as MoveQualiFyingLeftOne, matching the label 左侧第5 exactly.
            List<REPORT_ENTITY_T> xList = currentBindingList.ToList().FindAll(x => x.CurrentRank.Equals("左侧第5"));
            List<REPORT_ENTITY_T> yList = currentBindingList.ToList().Except(xList).ToList<REPORT_ENTITY_T>();
            gridView.GridControl.DataSource = new BindingList<REPORT_ENTITY_T>(yList);

            WordsEntrySouce wordsEntryInfo = WordsEntryMgr.GetInstance().GetWordsEntrySouce(AccountName, TaskName);
            if (wordsEntryInfo != null)
            {
                wordsEntryInfo.mList = yList.ToList();
            }
        }

        /// <summary>
        /// 将排序综合指标在工具栏左侧第6的关键词移动到综合指标数据指标界面(左侧第6 流量低或平均流量较低)
        /// </summary>
        private void MoveQualiFyingLeftSex(object sender, EventArgs e)
        {
            TaskBase currTask = TaskAllocator.GetInstance().GetCurrentTask();
            if (currTask == null) { return; }

            string AccountName = currTask.AccountName;
            string TaskName = currTask.TaskName;

            GridView gridView = UIManager.Manager.GetTaskInfoGridView();
            BindingList<REPORT_ENTITY_T> currentBindingList = gridView.DataSource as BindingList<REPORT_ENTITY_T>;
            // Same steps as MoveQualiFyingLeftOne, matching the label 左侧第6 exactly.
            List<REPORT_ENTITY_T> xList = currentBindingList.ToList().FindAll(x => x.CurrentRank.Equals("左侧第6"));
            List<REPORT_ENTITY_T> yList = currentBindingList.ToList().Except(xList).ToList<REPORT_ENTITY_T>();
            gridView.GridControl.DataSource = new BindingList<REPORT_ENTITY_T>(yList);

            WordsEntrySouce wordsEntryInfo = WordsEntryMgr.GetInstance().GetWordsEntrySouce(AccountName, TaskName);
            if (wordsEntryInfo != null)
            {
                wordsEntryInfo.mList = yList.ToList();
            }
        }

        /// <summary>
        /// Drops every row whose CurrentRank is exactly 左侧第7 from the grid and the current task's
        /// stored list, with the same preconditions as MoveQualiFyingLeftOne.
        /// </summary>
        private void MoveQualiFyingLeftSeven(object sender, EventArgs e)
        {
            TaskBase currTask = TaskAllocator.GetInstance().GetCurrentTask();
            if (currTask == null) { return; }

            string AccountName = currTask.AccountName;
            string TaskName = currTask.TaskName;

            GridView gridView = UIManager.Manager.GetTaskInfoGridView();
            BindingList<REPORT_ENTITY_T> currentBindingList = gridView.DataSource as BindingList<REPORT_ENTITY_T>;
            // Rows with any other label, including other left-side labels, are kept in yList.
            List<REPORT_ENTITY_T> xList = currentBindingList.ToList().FindAll(x => x.CurrentRank.Equals("左侧第7"));
            List<REPORT_ENTITY_T> yList = currentBindingList.ToList().Except(xList).ToList<REPORT_ENTITY_T>();
            gridView.GridControl.DataSource = new BindingList<REPORT_ENTITY_T>(yList);

            WordsEntrySouce wordsEntryInfo = WordsEntryMgr.GetInstance().GetWordsEntrySouce(AccountName, TaskName);
            if (wordsEntryInfo != null)
            {
                wordsEntryInfo.mList = yList.ToList();
            }
        }

        /// <summary>
        /// Drops every row whose CurrentRank is exactly 左侧第8 from the grid and the current task's
        /// stored list, with the same preconditions as MoveQualiFyingLeftOne.
        /// </summary>
        private void MoveQualiFyingLeftEight(object sender, EventArgs e)
        {
            TaskBase currTask = TaskAllocator.GetInstance().GetCurrentTask();
            if (currTask == null) { return; }

            string AccountName = currTask.AccountName;
            string TaskName = currTask.TaskName;

            GridView gridView = UIManager.Manager.GetTaskInfoGridView();
            BindingList<REPORT_ENTITY_T> currentBindingList = gridView.DataSource as BindingList<REPORT_ENTITY_T>;
            // If no row carries this label, xList is empty. The grid is still rebound to a new
            // list of the same rows, with duplicates collapsed by Except.
            List<REPORT_ENTITY_T> xList = currentBindingList.ToList().FindAll(x => x.CurrentRank.Equals("左侧第8"));
            List<REPORT_ENTITY_T> yList = currentBindingList.ToList().Except(xList).ToList<REPORT_ENTITY_T>();
            gridView.GridControl.DataSource = new BindingList<REPORT_ENTITY_T>(yList);

            WordsEntrySouce wordsEntryInfo = WordsEntryMgr.GetInstance().GetWordsEntrySouce(AccountName, TaskName);
            if (wordsEntryInfo != null)
            {
                wordsEntryInfo.mList = yList.ToList();
            }
        }

        /// <summary>
        /// 将右侧第1的关键词移动到综合指标数据指标界面
        /// </summary>
        private void MoveQualiFyingRightOne(object sender, EventArgs e)
        {
            TaskBase currTask = TaskAllocator.GetInstance().GetCurrentTask();
            if (currTask == null) { return; }

            string AccountName = currTask.AccountName;
            string TaskName = currTask.TaskName;

            GridView gridView = UIManager.Manager.GetTaskInfoGridView();
            BindingList<REPORT_ENTITY_T> currentBindingList = gridView.DataSource as BindingList<REPORT_ENTITY_T>;
            // Same steps as the left-side handlers, matching the label 右侧第1 exactly.
            List<REPORT_ENTITY_T> xList = currentBindingList.ToList().FindAll(x => x.CurrentRank.Equals("右侧第1"));
            List<REPORT_ENTITY_T> yList = currentBindingList.ToList().Except(xList).ToList<REPORT_ENTITY_T>();
            gridView.GridControl.DataSource = new BindingList<REPORT_ENTITY_T>(yList);

            WordsEntrySouce wordsEntryInfo = WordsEntryMgr.GetInstance().GetWordsEntrySouce(AccountName, TaskName);
            if (wordsEntryInfo != null)
            {
                wordsEntryInfo.mList = yList.ToList();
            }
        }

        /// <summary>
        /// 将右侧第2的关键词移动到综合指标数据指标界面
        /// </summary>
        private void MoveQualiFyingRightTow(object sender, EventArgs e)
        {
            TaskBase currTask = TaskAllocator.GetInstance().GetCurrentTask();
            if (currTask == null) { return; }

            string AccountName = currTask.AccountName;
            string TaskName = currTask.TaskName;

            GridView gridView = UIManager.Manager.GetTaskInfoGridView();
            BindingList<REPORT_ENTITY_T> currentBindingList = gridView.DataSource as BindingList<REPORT_ENTITY_T>;
            // Same steps as the left-side handlers, matching the label 右侧第2 exactly.
            List<REPORT_ENTITY_T> xList = currentBindingList.ToList().FindAll(x => x.CurrentRank.Equals("右侧第2"));
            List<REPORT_ENTITY_T> yList = currentBindingList.ToList().Except(xList).ToList<REPORT_ENTITY_T>();
            gridView.GridControl.DataSource = new BindingList<REPORT_ENTITY_T>(yList);

            WordsEntrySouce wordsEntryInfo = WordsEntryMgr.GetInstance().GetWordsEntrySouce(AccountName, TaskName);
            if (wordsEntryInfo != null)
            {
                wordsEntryInfo.mList = yList.ToList();
            }
        }

        /// <summary>
        /// 将右侧第3的关键词移动到综合指标数据指标界面
        /// </summary>
        private void MoveQualiFyingRightThree(object sender, EventArgs e)
        {
            TaskBase currTask = TaskAllocator.GetInstance().GetCurrentTask();
            if (currTask == null) { return; }

            string AccountName = currTask.AccountName;
            string TaskName = currTask.TaskName;

            GridView gridView = UIManager.Manager.GetTaskInfoGridView();
            BindingList<REPORT_ENTITY_T> currentBindingList = gridView.DataSource as BindingList<REPORT_ENTITY_T>;
            // Same steps as the left-side handlers, matching the label 右侧第3 exactly.
            List<REPORT_ENTITY_T> xList = currentBindingList.ToList().FindAll(x => x.CurrentRank.Equals("右侧第3"));
            List<REPORT_ENTITY_T> yList = currentBindingList.ToList().Except(xList).ToList<REPORT_ENTITY_T>();
            gridView.GridControl.DataSource = new BindingList<REPORT_ENTITY_T>(yList);

            WordsEntrySouce wordsEntryInfo = WordsEntryMgr.GetInstance().GetWordsEntrySouce(AccountName, TaskName);
            if (wordsEntryInfo != null)
            {
                // As in every rank handler, the stored list is replaced and not edited, so code
                // holding the previous mList instance keeps the old rows.
                wordsEntryInfo.mList = yList.ToList();
            }
        }
        #endregion
        #endregion
    }
}
