/*
 * Drives the keyword grid's behaviour. Cell and row drawing reads each row's RowColor, Status and
 * IsRepeatWord. Double-clicks, link clicks and a toolbar button turn rows into rank queries. A bid
 * edit is held until its editor validates, then written to the database and sent as a one-word
 * batch. A header click re-sorts the stored word list and rebinds the grid. Row-count changes
 * refresh the tree node state, the status bar counts and the repeat flags. Flags shared across
 * handlers (_bClickSort, _bSort, _bBidEditCommitting) gate these paths, and status text goes to
 * the XtraMainForm two ParentForm levels up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonUtility;
using DataType;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Telsavia.AdjustColumnManage;
using Telsavia.DataSource;
using Telsavia.Imp;
using Telsavia.UIManage;
using QueryRank;

namespace Telsavia.DXForm
{
    public partial class XtraFormTaskWordsInfo : XtraUserControl, UIArgsAcceptor  
    {
        #region 事件函数
        
        /// <summary>
        /// 设置单元格颜色
        /// </summary>
        /// <param name="data"></param>
        /// <param name="e"></param>
        private void SetCellColor(REPORT_ENTITY_T data, RowCellCustomDrawEventArgs e)
        {
            // Only the two price columns are tinted, and only when CurrentPrice is non-empty; the
            // mobile price column also needs MCurrentPrice other than "0.00". RowColor -1 gives a
            // blue background, 1 pink and 0 white; any other value leaves the default look.
            if (!string.IsNullOrEmpty(data.CurrentPrice) &&
                (("当前出价" == e.Column.Caption) || ("移动当前出价" == e.Column.Caption && data.MCurrentPrice != "0.00")))
            {
                if (-1 == data.RowColor)
                {
                    e.Appearance.BackColor = Color.FromArgb(0, 126, 184);
                    e.Appearance.ForeColor = Color.White;
                }
                else if (1 == data.RowColor)
                {
                    e.Appearance.BackColor = Color.FromArgb(254, 128, 131);
                    e.Appearance.ForeColor = Color.White;
                }
                else if (0 == data.RowColor)
                {
                    e.Appearance.BackColor = Color.White;
                    e.Appearance.ForeColor = Color.Black;
                }
            }
            
            // A status of "暂停推广" gets a pale background. Any other status except "有效" and
            // "关键词修改成功" gets orange with white text, and those two keep the default look.
            if (!string.IsNullOrEmpty(data.Status) && "关键词状态" == e.Column.Caption)
            {
                if (data.Status == "暂停推广")
                {
                    e.Appearance.BackColor = Color.FromArgb(225, 232, 242);
                    e.Appearance.ForeColor = Color.Black;
                }
                else if (data.Status != "有效" && data.Status != "关键词修改成功")
                {
                    e.Appearance.BackColor = Color.FromArgb(255, 128, 77);
                    e.Appearance.ForeColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Uses the same RowColor codes as SetCellColor, but sets the whole row's text colour: -1
        /// blue, 1 red, 0 black. Other values leave the row unchanged.
        /// </summary>
        private void SetRowColor(REPORT_ENTITY_T data, RowStyleEventArgs e)
        {
            if (-1 == data.RowColor)
            {
                 e.Appearance.ForeColor = Color.Blue;
            }
            else if (1 == data.RowColor)
            {
                e.Appearance.ForeColor = Color.Red;
            }
            else if (0 == data.RowColor)
            {
                e.Appearance.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// IsRepeatWord is set by RepeatWordName, so a row turns bold only after that count has
        /// run. Each bolded row also writes its word name to the console.
        /// </summary>
        private void SetRowFontBlod(REPORT_ENTITY_T data, RowStyleEventArgs e)
        {
            if (data.IsRepeatWord)
            {
                Font new_FaceName = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
                e.Appearance.Font = new_FaceName;
                Console.WriteLine("Repeat Name: {0}", data.WordName.ToString());
            }
        }

        private delegate void delgTaskFinish();
        
        
        /// <summary>
        /// Reacts only to mouse double-clicks inside a data row, and silently does nothing when
        /// there is no current task. Any exception, including one from GetCurInfo, is written to
        /// the console.
        /// </summary>
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (e is DevExpress.Utils.DXMouseEventArgs)
                {
                    DXMouseEventArgs ex = e as DXMouseEventArgs;
                    GridHitInfo info = gridView1.CalcHitInfo(ex.X, ex.Y);
                    if (info.InRow)
                    {
                        REPORT_ENTITY_T report = gridView1.GetRow(info.RowHandle) as REPORT_ENTITY_T;
                        TaskBase m_task = TaskAllocator.GetInstance().GetCurrentTask();
                        if (m_task == null)
                        {
                            return;
                        }
                        _RankTaskInfo = GetCurInfo(info.RowHandle);
                        ShowRankPage(_RankTaskInfo);
                    }
                }

            }
            catch (Exception ep)
            {
                Console.WriteLine(ep);
            }
        }


        /// <summary>
        /// Refuses to run while the account's sync is unfinished and when nothing is selected.
        /// Otherwise it posts one rank query per selected row; handles whose row is not a
        /// REPORT_ENTITY_T, such as group rows, are skipped.
        /// </summary>
        private void OnLinkClick(object sender, EventArgs e)
        {
            if (!SynAccInfoMgr.GetInstance().JudgeSynAccCompleted(_accName))
            {
                XtraMessageBox.Show("该账户正在同步，请稍候！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if ((gridView1 == null))
            {
                return;
            }

            int[] rowHandle = gridView1.GetSelectedRows();
            if (rowHandle == null || rowHandle.Count() == 0)
            {
                XtraMessageBox.Show("请选择关键词！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }


            for (int i = 0 ; i < rowHandle.Count() ; i ++)
            {
                object obj = gridView1.GetRow(rowHandle[i]);
                if (obj is REPORT_ENTITY_T)
                {
                    REPORT_ENTITY_T report = obj as REPORT_ENTITY_T;

                    TaskAllocator.GetInstance().PostQueryRankTask(report);

                }
            }


        }

        #region 右侧Tab页切换

        /// <summary>
        /// The rank control is built again whenever it is missing or disposed, and IniRankTask runs
        /// only on that creation. The info is posted with PostRankTask before AddTask is called.
        /// </summary>
        private void ShowRankPage(RankTaskInfo info)
        {
            if (_RankCtrl == null || _RankCtrl.IsDisposed)
            {
                _RankCtrl = new XtraFrmRankIECtrl();
                _RankCtrl.IniRankTask();
            }
            _RankCtrl.Show();
            _RankCtrl.ShowImage();

            _RankCtrl.PostRankTask(info);
            _RankCtrl.AddTask();

        }

        /// <summary>
        /// Reads province, city, local mode and device from the current task's config, so the
        /// caller must ensure a current task exists. A non-empty ReplacedWord wins over WordName:
        /// WordName "a" with ReplacedWord "" gives "a", and with ReplacedWord "b" gives "b".
        /// </summary>
        private QueryRank.RankTaskInfo GetCurInfo(int nRow)
        {
            RankTaskInfo info = new RankTaskInfo();
            REPORT_ENTITY_T wordInfo = gridView1.GetRow(nRow) as REPORT_ENTITY_T;
            int nProvince = TaskAllocator.GetInstance().GetCurrentTask().TaskConfig.Province;
            int nCity = TaskAllocator.GetInstance().GetCurrentTask().TaskConfig.City;
            bool bLocalMode = TaskAllocator.GetInstance().GetCurrentTask().TaskConfig.LocalMode;
            int nDevice = TaskAllocator.GetInstance().GetCurrentTask().TaskConfig.Device;
            string strWord = string.Empty;
            if (string.IsNullOrEmpty(wordInfo.ReplacedWord))
            {
                strWord = wordInfo.WordName;
            }
            else
            {
                strWord = wordInfo.ReplacedWord;
            }
            // GetAccuntByName uses the dictionary indexer, so an account name that is not
            // registered throws KeyNotFoundException.
            HttpUtil.SingleAccount acccount = AccountsMgr.GetInstance().GetAccuntByName(TaskAllocator.GetInstance().GetCurrentTask().AccountName); 
            info.Acc = acccount;
            info.strWord = strWord;
            info.bLocalMode = bLocalMode;
            info.nProvince = nProvince;
            info.nCity = nCity;
            info.nDevice = nDevice;
            

            return info;
        }


        #endregion

        #endregion

        /// <summary>
        /// 清空查找信息
        /// </summary>
        public void ClearSearchInfo()
        {
            this.barTxtSearchInfo.EditValue = string.Empty;

            // Clearing the active filter makes the grid show all rows again, not just the ones
            // matched by the earlier search.
            gridView1.ActiveFilter.Clear();
        }

        private void repositoryItemTextEdit2_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            try
            {
                if (e.Value == null ||
                    string.IsNullOrEmpty(e.Value.ToString()) ||
                    0.00 == Convert.ToDouble(e.Value))
                {
                    e.DisplayText = "";
                }
            }
            catch (Exception ep)
            {
                Console.WriteLine(ep);
            }
        }

        /// <summary>
        /// Applies the same blanking rule as repositoryItemTextEdit2_CustomDisplayText to the
        /// second editor.
        /// </summary>
        private void repositoryItemTextEdit3_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            try
            {
                if (e.Value == null ||
                    string.IsNullOrEmpty(e.Value.ToString()) ||
                    0.00 == Convert.ToDouble(e.Value))
                {
                    e.DisplayText = "";
                }
            }
            catch (Exception ep)
            {
                Console.WriteLine(ep);
            }
        }

        /// <summary>
        /// Does work only when _bClickSort was set before the sort. Instead of relying on the
        /// grid's own order, it re-sorts the stored word list, writes it back to WordsEntryMgr,
        /// refreshes the task's order and rebinds the grid to a new BindingList.
        /// </summary>
        private void gridView1_EndSorting(object sender, EventArgs e)
        {
            try
            {
                //点击表头的操作 ... 用于用户点击表头之后可以进行排序
                if (_bClickSort)
                {
                    DevExpress.XtraGrid.Columns.GridColumnReadOnlyCollection col =
                        (sender as GridView).SortedColumns;
                    if (col != null && col.Count > 0)
                    {

                        GridColumn obj = col[0];

                        if (obj != null)
                        {
                            // 包括分组的情况
                            string sortFieldName = string.Empty;
                            // For a grouped column, FieldNameSortGroup is the field the sort
                            // actually uses, so it takes priority over FieldName.
                            if (!string.IsNullOrEmpty(obj.FieldNameSortGroup))
                            {
                                sortFieldName = obj.FieldNameSortGroup;
                            }
                            else if (!string.IsNullOrEmpty(obj.FieldName))
                            {
                                sortFieldName = obj.FieldName;
                            }

                            ColumnSortOrder cso = obj.SortOrder;
                            if (string.IsNullOrEmpty(sortFieldName) || cso == ColumnSortOrder.None)
                            {
                                return;
                            }

                            TaskBase mytask = TaskAllocator.GetInstance().GetCurrentTask();
                            if (mytask == null)
                            {
                                return;
                            }


                            List<REPORT_ENTITY_T> wordList = WordsEntryMgr.GetInstance().GetWordsEntrySouce(mytask.AccountName, mytask.TaskName).mList;
                            
                            switch (cso)
                            {
                                case ColumnSortOrder.Descending:
                                    // Rows are ordered by the REPORT_ENTITY_T property named like
                                    // the column's field. If no such property exists, GetProperty
                                    // returns null, the lambda throws, and the catch below drops
                                    // the whole re-sort.
                                    wordList = wordList.OrderByDescending(x => x.GetType().GetProperty(sortFieldName).GetValue(x, null)).ToList();
                                    break;
                                case ColumnSortOrder.Ascending:
                                    wordList = wordList.OrderBy(x => x.GetType().GetProperty(sortFieldName).GetValue(x, null)).ToList();
                                    break;
                            }

                            WordsEntryMgr.GetInstance().UpdateWordsEntrySource(mytask.AccountName, mytask.TaskName, wordList);

                            mytask.RefreshDataSourceOrder();
                            
                            // The flag is cleared before rebinding, so any sorting event raised by
                            // the new data source does not re-sort again.
                            _bClickSort = false;

                            gridControl1.DataSource = new BindingList<REPORT_ENTITY_T>(wordList);

                            if (barTxtSearchInfo.EditValue != null &&
                                "定位查找" == barCbxSearchCondition.EditValue.ToString())
                            {
                                // In "定位查找" mode, the first row whose WordName equals the search
                                // text is selected and focused again after rebinding. Its list
                                // index is used as the row handle, and nothing is selected when
                                // there is no match.
                                int nRow = wordList.IndexOf(wordList.FirstOrDefault(x => x.WordName == barTxtSearchInfo.EditValue.ToString()));
                                if (-1 != nRow)
                                {
                                    gridView1.ClearSelection();
                                    gridView1.SelectRow(nRow);
                                    gridView1.FocusedRowHandle = nRow;
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ep)
            {
                Console.WriteLine(ep);
            }
        }

        private void barButtonItem52_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The toolbar button runs the same selected-rows rank query as a link click.
            OnLinkClick(sender, e);
        }

        /// <summary>
        /// Finds the row under the link editor's location and posts a rank query for it if that row
        /// holds a REPORT_ENTITY_T.
        /// </summary>
        private void hlink_OpenLink(object sender, OpenLinkEventArgs e)
        {
            HyperLinkEdit edit = sender as HyperLinkEdit;

            GridHitInfo info = gridView1.CalcHitInfo(edit.Location);
            object obj = gridView1.GetRow(info.RowHandle);
            if (obj is REPORT_ENTITY_T)
            {
                REPORT_ENTITY_T report = obj as REPORT_ENTITY_T;

                TaskAllocator.GetInstance().PostQueryRankTask(report);

            }
        }


        /// <summary>
        /// Copies every grid column's value from wordInfo into the row through reflection on the
        /// column's FieldName. A column with no matching property makes GetProperty return null and
        /// throws, and nothing here catches it.
        /// </summary>
        private void RefreshSpecifyRowData(int rowHandle, REPORT_ENTITY_T wordInfo)
        {
            GridColumnCollection columns = gridView1.Columns;

            foreach (GridColumn col in columns)
            {
                string colName = col.FieldName;
                Object newValue = wordInfo.GetType().GetProperty(colName).GetValue(wordInfo, null);

                gridView1.SetRowCellValue(rowHandle, col, newValue);
            }
        }

        /// <summary>
        /// True only while the Validated handler re-enters EditValueChanged; it tells that method
        /// to commit the bid instead of deferring it again.
        /// </summary>
        private bool _bBidEditCommitting = false;

        private void repositoryItemTextEdit2_Validated(object sender, EventArgs e)
        {
            TextEdit edit = sender as TextEdit;
            if (edit != null)
            {
                // Unsubscribing first makes one validation commit the edit only once; the next
                // edit subscribes again.
                edit.Validated -= repositoryItemTextEdit2_Validated;
            }
            _bBidEditCommitting = true;
            try
            {
                repositoryItemTextEdit2_EditValueChanged(sender, e);
            }
            finally
            {
                // Reset in finally so an exception from the commit cannot leave later edits
                // committing on every keystroke.
                _bBidEditCommitting = false;
            }
        }

        /// <summary>
        /// A change of the edit text is applied once the editor is validated. Empty text is ignored.
        /// </summary>
        private void repositoryItemTextEdit2_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                TextEdit edit = sender as TextEdit;
                // While the user is typing, each change only re-attaches the Validated handler and
                // returns. Removing it before adding it keeps at most one subscription per editor,
                // however many changes occur.
                if (edit != null && !_bBidEditCommitting)
                {
                    edit.Validated -= repositoryItemTextEdit2_Validated;
                    edit.Validated += repositoryItemTextEdit2_Validated;
                    return;
                }
                // Empty text is ignored, and so is a missing current task or focused row.
                if (edit != null &&
                    !string.IsNullOrEmpty(edit.Text))
                {
                    TaskBase mytask = TaskAllocator.GetInstance().GetCurrentTask();
                    if (mytask == null)
                    {
                        return;
                    }

                    REPORT_ENTITY_T tmpWordInfo = gridView1.GetRow(gridView1.FocusedRowHandle) as REPORT_ENTITY_T;
                    if (tmpWordInfo == null)
                    {
                        return;
                    }


                    // The bid is written to the database by WordID before the batch is started.
                    DbMgr.DBManager.GetInstance().UpdateBidByWordId(mytask.AccountName,
                        edit.Text, tmpWordInfo.WordID);


                    List<REPORT_ENTITY_T> wordinfos = new List<REPORT_ENTITY_T>();
                    wordinfos.Add(tmpWordInfo);
                    // Wraps the single focused word in a word-type batch whose Bid is the edit
                    // text parsed by CommMethod.StringToFloat.
                    BATCH_MOD_T machmod = new BATCH_MOD_T();
                    machmod.vList = wordinfos;
                    machmod.type = BATCHTYPE.WORD;
                    machmod.OperateSource = 1;
                    machmod.content.Bid = CommMethod.StringToFloat(edit.Text);

                    TaskAllocator.GetInstance().startBatch(machmod);
                }
            }
            catch (Exception ep)
            {
                Console.WriteLine(ep);
            }
        }

        private void gridView1_RowCountChanged(object sender, EventArgs e)
        {
            try
            {
                // A pending _bSort makes this handler skip exactly one row-count change and clear
                // the flag.
                if (_bSort)
                {
                    _bSort = false;
                    return;
                }

                //树节点计数
                JudgeToUpdateTreeNode();

                //状态栏
                string showInfo = string.Empty;
                if (gridView1.RowCount == 0)
                {
                    showInfo = "关键词选择数:0/0";
                }
                else
                {
                    // Builds the selected-over-total text; for example, 3 selected rows out of 120
                    // gives "关键词选择数:3/120".
                    showInfo = "关键词选择数:" + gridView1.SelectedRowsCount + "/" + gridView1.RowCount;
                }
                (((Form)this.ParentForm.ParentForm) as XtraMainForm).UpdateStatusBarSelectedWordsCountInfo(showInfo);

                RepeatWordName();
            }
            catch (Exception ep)
            {
                Console.WriteLine(ep);
            }
        }

        /// <summary>
        /// Does nothing until both account and task names are known. When the task has no word
        /// source, the tree update gets an empty list. _lastWordlist is then replaced with a copy
        /// of the current entries.
        /// </summary>
        private void JudgeToUpdateTreeNode()
        {
            if (string.IsNullOrEmpty(_accName) ||
                string.IsNullOrEmpty(_taskName))
            {
                return;
            }

            WordsEntrySouce wes = WordsEntryMgr.GetInstance().GetWordsEntrySouce(_accName, _taskName);
            List<REPORT_ENTITY_T> curWordlist = null;
            if (wes != null)
                curWordlist = wes.mList;

            if (curWordlist == null)
            {
                UIManager.Manager.UpdatePlanTreeNodeState(_accName, new List<REPORT_ENTITY_T>());
            }
            else
            {
                UIManager.Manager.UpdatePlanTreeNodeState(_accName, curWordlist);
            }

            _lastWordlist.Clear();
            if (curWordlist != null)
            {
                _lastWordlist.AddRange(curWordlist);
            }
        }
        //统计1星词
        private string GenerateOneStarsStatistical()
        {
            try
            {
                // Counts only when the grid is bound to a BindingList of REPORT_ENTITY_T;
                // otherwise it returns an empty string. FindAll never returns null, so a bound
                // grid always yields text. Qualities {"1","12","2","0"} give "1星词:3个".
                string strInfo = string.Empty;
                object source = gridView1.DataSource;
                if (source != null && source is BindingList<REPORT_ENTITY_T>)
                {
                    List<REPORT_ENTITY_T> dataSource =
                        (source as BindingList<REPORT_ENTITY_T>).ToList();
                    // Quality "0" is counted together with the star "1" (API) and the one-star codes 11, 12, 13 (console).
                    List<REPORT_ENTITY_T> list1 = dataSource.FindAll(x => x.Quality == "1" || x.Quality == "0" || x.Quality == "11" || x.Quality == "12" || x.Quality == "13");
                    if (list1 != null)
                    {
                        strInfo = "1星词:" + list1.Count + "个";
                    }
                }

                return strInfo;
            }
            catch (Exception ep)
            {
                Console.WriteLine(ep);
                return string.Empty;
            }
        }

        public void UpdateStatusBarOneStarStatistical()
        {
            string statisticalInfo = GenerateOneStarsStatistical();
            (((Form)this.ParentForm.ParentForm) as XtraMainForm).UpdateStatusBarOneStarsStatistical(statisticalInfo);
        }

        /// <summary>
        /// Groups by the first character of Quality, so "12" counts as one-star but "0" is counted
        /// nowhere, unlike GenerateOneStarsStatistical. Qualities {"1","13","2","31"} give 2, 1 and
        /// 1. A null Quality throws and the method returns an empty string.
        /// </summary>
        public string GenerateQualityStatisticalInfo()
        {
            try
            {
                string statisticalInfo = string.Empty;
                object source = gridView1.DataSource;
                if (source != null && source is BindingList<REPORT_ENTITY_T>)
                {
                    List<REPORT_ENTITY_T> dataSource =
                        (source as BindingList<REPORT_ENTITY_T>).ToList();

                    List<REPORT_ENTITY_T> list1 = dataSource.FindAll(x => x.Quality.StartsWith("1"));
                    if (list1 != null)
                    {
                        statisticalInfo += "1星词:" + list1.Count + "个\r\n";
                    }

                    // Clearing list1 empties only the filtered result list, not the grid's data
                    // source, before the next filter replaces it.
                    list1.Clear();
                    list1 = dataSource.FindAll(x => x.Quality.StartsWith("2"));
                    if (list1 != null)
                    {
                        statisticalInfo += "2星词:" + list1.Count + "个\r\n";
                    }

                    list1.Clear();
                    list1 = dataSource.FindAll(x => x.Quality.StartsWith("3"));
                    if (list1 != null)
                    {
                        statisticalInfo += "3星词:" + list1.Count + "个\r\n";
                    }
                }


                return statisticalInfo;
            }
            catch (Exception ep)
            {
                Console.WriteLine(ep);
                return string.Empty;
            }
        }
        #region 异步更新数据
        
        //刷新任务  刷新出价和状态
        private delegate void RefreshDataGrid(List<REPORT_ENTITY_T> refreshList);

        //刷新所有数据
        private delegate void RefreshGridAllData();
        
        //加载任务
        private delegate void LoadGridView(List<REPORT_ENTITY_T> wordsInfo);

        public void RefreshAll()
        {
            // Invoke runs the delegate on the control's UI thread and blocks the caller until it
            // finishes.
            Invoke(_refreshAllDataDelegate);
        }
        #endregion


        #region 计算重复词个数
        /// <summary>
        /// Works on the grid returned by UIManager rather than gridView1. Sorting by WordName
        /// places equal names next to each other. Each adjacent pair then clears the flags, and
        /// both members are marked when the names match.
        /// </summary>
        public void RepeatWordName()
        {
            int repeatWordNum = 0;
            GridView gridviewInfo = UIManager.Manager.GetTaskInfoGridView();
            if(gridviewInfo != null &&
                gridviewInfo.DataSource is BindingList<REPORT_ENTITY_T>)
            {

                BindingList<REPORT_ENTITY_T> wordNameList = gridviewInfo.DataSource as BindingList<REPORT_ENTITY_T>;
                List<REPORT_ENTITY_T> sortWordsList = wordNameList.OrderBy(x => x.WordName).ToList();

                List<IGrouping<string, REPORT_ENTITY_T>> groupWordNameList =  wordNameList.GroupBy(x => x.WordName).ToList();

                if (groupWordNameList.Count <= wordNameList.Count)
                {
                    for (int i = 1; i < sortWordsList.Count; i++)
                    {
                        if (i == 1)
                        {
                            sortWordsList[i - 1].IsRepeatWord = false;
                        }

                        sortWordsList[i].IsRepeatWord = false;
                        if (sortWordsList[i].WordName.Equals(sortWordsList[i - 1].WordName))
                        {
                            sortWordsList[i - 1].IsRepeatWord = true;
                            sortWordsList[i].IsRepeatWord = true;
                        }
                    }
                    // The repeat count is rows minus distinct names: names a, a, a, b give 4 - 2 =
                    // 2.
                    repeatWordNum = wordNameList.Count - groupWordNameList.Count;
                }
            } 
            (((Form)this.ParentForm.ParentForm) as XtraMainForm).UpdateRepeatWordNameCountInfo("重复关键词个数：" + repeatWordNum.ToString() + "个");
        }
        #endregion
    }
}
