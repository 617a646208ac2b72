/*
 * Shows one statistics row per account and task pair in a DevExpress grid and keeps those rows
 * current from TaskAllocator callbacks. The constructor registers the control with TaskAllocator
 * both as a UI argument acceptor and as the statistics callback receiver. InitData binds the list
 * that all later changes work on. Every row operation finds its row through GetSpecifyRowHandle,
 * which matches on the account name and task name pair. The public callback methods hand their
 * work to the UI thread with Invoke before the grid is touched.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telsavia.Imp;
using CallBackManager;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.Web;

namespace Telsavia.StatisticalInfo
{
    public partial class XUCStatisticalInfo :
        DevExpress.XtraEditors.XtraUserControl, ITaskStatisticalInfoCallBack, UIArgsAcceptor
    {
        public XUCStatisticalInfo()
        {
            // Builds the grid before registering, so a callback that arrives right after
            // registration finds gridView1 and its columns already in place.
            InitializeComponent();

            TaskAllocator.GetInstance().AddUIArgAcceptor(this);
            TaskAllocator.GetInstance()
                .RegTaskStatisticalInfoCallBack(this);
        }

        /// <summary>
        /// 初始化统计数据
        /// </summary>
        /// <param name="infos"></param>
        public void InitData(List<DataType.StatisticalInfoViewData> infos)
        {
            // The list is bound by reference, so later appends, replacements and removals change
            // this same list instance. AppendData and GetSpecifyRowHandle read DataSource back as
            // a List<StatisticalInfoViewData>, so binding any other type makes them find nothing
            // and return.
            this.gridControl1.DataSource = infos;
        }

        /// <summary>
        /// 增加统计数据
        /// </summary>
        /// <param name="info"></param>
        public void AppendData(DataType.StatisticalInfoViewData info)
        {
            // Null rows are ignored, and so is an unbound grid or a DataSource that is not the
            // expected list type.
            if (info == null)
                return;

            List<DataType.StatisticalInfoViewData> dataList =
                gridView1.DataSource as List<DataType.StatisticalInfoViewData>;

            if (dataList == null)
                return;

            dataList.Add(info);
            // List<T> raises no change notifications, so without RefreshData the grid would not
            // show the added row.
            gridView1.RefreshData();
        }

        /// <summary>
        /// 更新指定数据
        /// </summary>
        /// <param name="newInfo"></param>
        public void UpdateSpecifyRowData(string accountName, string taskName,
            DataType.StatisticalInfoViewData newInfo)
        {
            // Replaces the whole row object and keeps its position. If newInfo is null, nothing is
            // replaced, but the grid is still refreshed.
            DataType.StatisticalInfoViewData oldInfo = GetSpecifyRowData(
                accountName, taskName);
            if (oldInfo == null)
                return;

            List<DataType.StatisticalInfoViewData> dataList =
                gridView1.DataSource as List<DataType.StatisticalInfoViewData>;
            // Matches by reference to the exact object that GetRow returned rather than by name
            // again, so the replacement lands on the row that was found.
            int index = dataList == null ? -1 :
                dataList.FindIndex(x => object.ReferenceEquals(x, oldInfo));
            if (newInfo != null && index >= 0)
                dataList[index] = newInfo;

            gridView1.RefreshData();
        }

        /// <summary>
        /// 更新指定行的指定列数据
        /// </summary>
        /// <param name="taskName"></param>
        /// <param name="fieldName"></param>
        /// <param name="newValue"></param>
        public void UpdateSpecifyRowCellData(string accountName,
            string taskName, string fieldName, object newValue)
        {
            // SetRowCellValue writes through the grid to the bound object's property named by
            // fieldName, for example "Speed", so an empty name is rejected first.
            if (string.IsNullOrEmpty(fieldName))
                return;

            int rowHandle = GetSpecifyRowHandle(accountName, taskName);
            if (rowHandle < 0)
                return;

            gridView1.SetRowCellValue(rowHandle, fieldName, newValue);
        }

        /// <summary>
        /// 更新指定行的多列数据
        /// </summary>
        /// <param name="accountName"></param>
        /// <param name="taskName"></param>
        /// <param name="dicUpdateDatas"></param>
        public void UpdateSpecifyRowCellsData(string accountName,
            string taskName, Dictionary<string, object> dicUpdateDatas)
        {
            int rowHandle = GetSpecifyRowHandle(accountName, taskName);
            if (rowHandle < 0)
                return;

            foreach (string key in dicUpdateDatas.Keys)
            {
                if (string.IsNullOrEmpty(key))
                    continue;

                // Each key is a column field name such as "FinishNum". Empty keys are skipped and
                // the other values are written one at a time.
                gridView1.SetRowCellValue(rowHandle, key,
                    dicUpdateDatas[key]);
            }
        }

        /// <summary>
        /// 删除指定行
        /// </summary>
        /// <param name="taskName"></param>
        public void DeleteSpecifyRowData(string accountName, string taskName)
        {
            DataType.StatisticalInfoViewData deleteInfo = GetSpecifyRowData(
                accountName, taskName);
            if (deleteInfo == null)
                return;

            (gridView1.DataSource as List<DataType.StatisticalInfoViewData>)
                .Remove(deleteInfo);
            // The object is removed from the bound list directly, so the view has to be refreshed
            // to drop the row.
            gridView1.RefreshData();
        }

        /// <summary>
        /// 清空指定行数据
        /// </summary>
        /// <param name="taskName"></param>
        public void ClearSpecifyRowData(string accountName, string taskName)
        {
            DataType.StatisticalInfoViewData deleteInfo = GetSpecifyRowData(
                accountName, taskName);
            if (deleteInfo == null)
                return;

            // AccountName and TaskName are written back after Init so the row still matches later
            // lookups by this pair, whatever Init leaves in them.
            deleteInfo.Init();
            deleteInfo.AccountName = accountName;
            deleteInfo.TaskName = taskName;

            gridView1.RefreshData();
        }

        #region 私有方法
        private DataType.StatisticalInfoViewData GetSpecifyRowData(
            string accountName, string taskName)
        {
            int rowHandle = GetSpecifyRowHandle(accountName, taskName);
            if (rowHandle < 0)
                return null;

            // The cast yields null if the row at this handle is not a StatisticalInfoViewData.
            DataType.StatisticalInfoViewData pInfo = gridView1.GetRow(rowHandle)
                as DataType.StatisticalInfoViewData;
            return pInfo;
        }

        /// <summary>
        /// 获取指定行的索引
        /// </summary>
        /// <param name="accountName"></param>
        /// <param name="taskName"></param>
        /// <returns></returns>
        private int GetSpecifyRowHandle(string accountName, string taskName)
        {
            List<DataType.StatisticalInfoViewData> dataList =
                gridView1.DataSource as List<DataType.StatisticalInfoViewData>;

            if (dataList == null || dataList.Count == 0)
                return -1;

            // FindIndex returns the first match or -1. If the same account and task pair appears
            // twice, only the first row is ever addressed.
            int handleIndex = dataList.FindIndex(x =>
            {
                return x.AccountName == accountName && x.TaskName == taskName;
            });

            // Turns the index in the data source into the view's row handle, which is what GetRow,
            // SetRowCellValue and SelectRow take.
            int rowHandle = gridView1.GetRowHandle(handleIndex);
            return rowHandle;
        }
        #endregion

        #region 回调接口实现

        #region ClearSpecifyRowDataCallBack
        private delegate void OnClearSpecifyRowDataCallBack(string accountName,
            string taskName);
        public void ClearSpecifyRowDataCallBack(string accountName,
            string taskName)
        {
            object[] p = { accountName, taskName };
            // This is the only callback that checks InvokeRequired. On the UI thread it runs
            // directly, and on any other thread Invoke blocks the caller until the update has run.
            if (this.InvokeRequired)
            {
                base.Invoke(new OnClearSpecifyRowDataCallBack(
                    ClearSpecifyRowData), p);
            }
            else
            {
                ClearSpecifyRowData(accountName, taskName);
            }
        }
        #endregion

        #region UpdateSpecifyRowCallBack
        private delegate void OnUpdateSpecifyRowCallBack(string accountName,
            string taskName, DataType.StatisticalInfoViewData newInfo);
        public void UpdateSpecifyRowCallBack(string accountName,
            string taskName, DataType.StatisticalInfoViewData newInfo)
        {
            object[] p = { accountName, taskName, newInfo };

            // Always goes through Invoke, so the calling thread waits until the UI thread has
            // finished the update.
            base.Invoke(new OnUpdateSpecifyRowCallBack(
                UpdateSpecifyRowData), p);
        }
        #endregion

        #region UpdateSpecifyRowCellCallBack
        private delegate void OnUpdateSpecifyRowCellCallBack(string accountName,
            string taskName, string fieldName, object newValue);
        public void UpdateSpecifyRowCellCallBack(string accountName,
            string taskName, string fieldName, object newValue)
        {
            object[] p = { accountName, taskName, fieldName, newValue };

            base.Invoke(new OnUpdateSpecifyRowCellCallBack(
                UpdateSpecifyRowCellData),p);
        }
        #endregion

        #region UpdateSpecifyRowCellsCallBack
        private delegate void OnUpdateSpecifyRowCellsCallBack(
            string accountName, string taskName,
            Dictionary<string, object> dicUpdateDatas);
        public void UpdateSpecifyRowCellsCallBack(string accountName,
            string taskName, Dictionary<string, object> dicUpdateDatas)
        {
            object[] p = { accountName, taskName, dicUpdateDatas };
            base.Invoke(new OnUpdateSpecifyRowCellsCallBack(
                UpdateSpecifyRowCellsData), p);
        }
        #endregion

        #endregion

        #region 事件监听
        public void OnTaskSelected(object sender, TaskSelectedEventArgs e)
        {
            // Ignores the event arguments and asks TaskAllocator for the current task, then
            // selects and focuses that task's row.
            TaskBase pTask = TaskAllocator.GetInstance().GetCurrentTask();
            if (pTask == null)
                return;

            int rowHandle = GetSpecifyRowHandle(pTask.AccountName,
                pTask.TaskName);
            gridView1.SelectRow(rowHandle);
            gridView1.FocusedRowHandle = rowHandle;
        }
        #endregion

        #region UIArgsAcceptor成员
        public void RegEvent(TaskNotifyUIMgrBase pUINotify)
        {
            // UnRegEvent can remove this handler with a new delegate instance because delegates
            // compare equal when their target and method are the same.
            pUINotify.TaskSelected += new EventHandler<TaskSelectedEventArgs>(
                OnTaskSelected);
        }

        public void UnRegEvent(TaskNotifyUIMgrBase pUINotify)
        {
            pUINotify.TaskSelected -= new EventHandler<TaskSelectedEventArgs>(
                OnTaskSelected);
        }

        /// <summary>
        /// No multi-event handlers are hooked, so these two methods do nothing.
        /// </summary>
        public void RegMutiEvent(TaskNotifyUIMgrBase pUINotify)
        {
        }

        public void UnRegMutiEvent(TaskNotifyUIMgrBase pUINotify)
        {
        }
        #endregion

        private void gridView1_CustomRowCellEdit(object sender,
            CustomRowCellEditEventArgs e)
        {
        }

        /// <summary>
        /// Returns the live view, so anything a caller changes on it shows directly in this
        /// control.
        /// </summary>
        public GridView GetStatisticalInfoGridView()
        {
            return gridView1;
        }
    }
}
