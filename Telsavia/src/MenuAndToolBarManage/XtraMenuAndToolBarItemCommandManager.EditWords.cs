/*
 * Handles menu and toolbar clicks that act on the keyword grid of the current task. Each handler
 * gets the grid view from UIManager.Manager, and most also get the current task from
 * TaskAllocator, then work on rows bound as a BindingList<REPORT_ENTITY_T>. Duplicate removal
 * changes that bound list in place through MoveChooseWord, between BeginDataUpdate and
 * EndDataUpdate. Bid, match and pause changes collect the rows chosen by
 * SelectChooseWord.SelectPitchByWordName and build a BATCH_MOD_T for TaskAllocator.startBatch;
 * most of them also send the same change to the account's database through DBManager as a quoted
 * list of word IDs. Other handlers copy and paste keyword names through the clipboard, export the
 * selected rows, re-run price adjustment according to task status and open a keyword by name.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using DataType;
using CommonUtility;
using Telsavia.UpdateWordInfo;
using Telsavia.DataSource;
using System.Windows.Forms;
using Telsavia.UIManage;
using Telsavia.Imp;
using DevExpress.XtraGrid.Views.Grid;
using DbMgr;
using Telsavia.CopyAndPasteManage;
using DevExpress.XtraBars;

namespace Telsavia.MenuAndToolBarManage
{
    /// <summary>
    /// 功能菜单和工具栏菜单命令管理器，负责处理菜单的命令响应
    /// </summary>
    public partial class XtraMenuAndToolBarItemCommandManager : IDisposable
    {
        /// <summary>
        /// 按价格移除重复的关键词(顺序)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RemoveByPriceOrderByEventhandler(object sender, ItemClickEventArgs e)
        {
            // Any exception from getting the grid or from MovePrice is written to the console, and
            // the click then ends without a message box.
            try
            {
                GridView trueView = UIManager.Manager.GetTaskInfoGridView();
                // The handler runs only when the grid exists and is bound to a
                // BindingList<REPORT_ENTITY_T>; with any other data source the click does nothing.
                if (trueView != null && trueView.DataSource is BindingList<REPORT_ENTITY_T>)
                {
                    BindingList<REPORT_ENTITY_T> reportList = trueView.DataSource as BindingList<REPORT_ENTITY_T>;
                    // BeginDataUpdate stops the grid from redrawing while MovePrice works on the
                    // same list the grid shows, and EndDataUpdate then refreshes the grid once;
                    // the count that MovePrice returns is what the message reports.
                    trueView.BeginDataUpdate();
                    int removeCount = MoveChooseWord.MovePrice(reportList);
                    trueView.EndDataUpdate();
                    // A count of 3 puts 3 into the completion message; a count of zero or less
                    // shows the no-duplicates message instead.
                    if (removeCount > 0)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(String.Format("移除重复词完成，共移除: {0} 个词！", removeCount.ToString()), "系统提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("没有重复词，无需移除！", "系统提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

        }

        /// <summary>
        /// 按价格移除重复的关键词(倒序)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RemoveByPriceOrderByDESEventHanler(object sender, ItemClickEventArgs e)
        {
            // Follows the same steps as RemoveByPriceOrderByEventhandler but calls MovePriceDES,
            // and it calls BeginDataUpdate before casting the list; there is no try/catch here, so
            // exceptions go back to whatever raised the click event.
            GridView trueView = UIManager.Manager.GetTaskInfoGridView();
            if (trueView != null && trueView.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                trueView.BeginDataUpdate();
                BindingList<REPORT_ENTITY_T> reportList = trueView.DataSource as BindingList<REPORT_ENTITY_T>;
                int removeCount = MoveChooseWord.MovePriceDES(reportList);
                trueView.EndDataUpdate();
                if (removeCount > 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(String.Format("移除重复词完成，共移除: {0} 个词！", removeCount.ToString()), "系统提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("没有重复词，无需移除！", "系统提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
        }
        /// <summary>
        /// 暂停词和投放地区重复的关键词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RemoveByPauseWordrSatarHandler(object sender, ItemClickEventArgs e)
        {
            GridView trueView = UIManager.Manager.GetTaskInfoGridView();
            TaskBase task = TaskAllocator.GetInstance().GetCurrentTask();
            if (trueView != null && trueView.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                trueView.BeginDataUpdate();
                BindingList<REPORT_ENTITY_T> reportList = trueView.DataSource as BindingList<REPORT_ENTITY_T>;
                // MoveWordrStatrPause supplies the removal rule; the update bracket and the two
                // messages are the same as in the price-based handlers.
                int removeCount = MoveChooseWord.MoveWordrStatrPause(reportList);
                trueView.EndDataUpdate();
                if (removeCount > 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(String.Format("移除重复词完成，共移除: {0} 个词！", removeCount.ToString()), "系统提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("没有重复词，无需移除！", "系统提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
        }
        //导出选中数据
        private void SaveSelectedToExcelEventHandler(object sender, ItemClickEventArgs e)
        {
            // Export uses the rows the user has selected in the grid, checked with
            // SelectedRowsCount, and not the word-name selection that the edit handlers below use.
            GridView trueView = UIManager.Manager.GetTaskInfoGridView();
            if (trueView != null)
            {
                //获取所有已选中行的数量
                if (trueView.SelectedRowsCount == 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("请选择需要导出的关键词！", "系统提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // ExportExcelSelectRow is given the whole view and reads the selection from it.
                ImportAndExport.ExportExcelSelectRow(trueView);
            }
        }
        /// <summary>
        /// 按关键词修改选中的关键词的价格
        /// </summary>
        private void ChangePriceBySelelctWordName(object sender, ItemClickEventArgs e)
        {
            GridView trueView = UIManager.Manager.GetTaskInfoGridView();
            TaskBase task = TaskAllocator.GetInstance().GetCurrentTask();
            // All three must be present: the grid, a BindingList<REPORT_ENTITY_T> data source and
            // a current task, whose AccountName decides which account's database gets the bid.
            if (trueView == null || !(trueView.DataSource is BindingList<REPORT_ENTITY_T>) || task == null)
            {
                return;
            }

            //根据关键词获取所有选中的列的LIST
            List<int> indexList = SelectChooseWord.SelectPitchByWordName(trueView);
            // The values from SelectPitchByWordName are used below as row handles for GetRow; when
            // the list is empty a prompt is shown and the method returns before the price dialog
            // opens.
            if (indexList.Count == 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("请选择需要修改价格的关键词！", "系统提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string ids = string.Empty;
            XtraFrmUpdatePrice changePrice = new XtraFrmUpdatePrice();
            // Work continues only if the dialog returns OK and gives a non-empty price string;
            // cancelling or leaving the price empty changes nothing.
            if (DialogResult.OK == (changePrice).ShowDialog()
                && changePrice.GetChangePrice() != "" && indexList.Count != 0)
            {
                //通过长度循环，通过数组里面的数修改DATASOURCE里面的东西，需修改的次数显示到进度条上
                List<REPORT_ENTITY_T> entList = new List<REPORT_ENTITY_T>();
                for (int i = 0; i < indexList.Count; i++)
                {
                    REPORT_ENTITY_T ent = trueView.GetRow(indexList[i]) as REPORT_ENTITY_T;
                    // Builds a comma-separated list of quoted IDs: WordIDs 11 and 12 give
                    // '11','12', at this point and '11','12' once the trailing comma is cut below.
                    ids += "'" + ent.WordID + "',";
                    entList.Add(ent);
                }
                // The loop ran at least once because indexList is not empty, so ids ends with a
                // comma, and this line removes it.
                string idArray = ids.Substring(0, ids.Length - 1);
                // The database gets the price as the dialog's string, while the batch below gets
                // it converted to a float by CommMethod.StringToFloat; in this handler the
                // database write happens before the batch starts.
                DBManager.GetInstance().UpdateBidByWordId(task.AccountName, changePrice.GetChangePrice(), idArray);

                // The batch holds the row objects returned by GetRow, which are the items of the
                // bound list, together with the CHGBID type and the bid; startBatch takes it over
                // from here.
                BATCH_MOD_T task1 = new BATCH_MOD_T();
                task1.vList = entList;
                task1.type = BATCHTYPE.CHGBID;
                task1.content.Bid = CommMethod.StringToFloat(changePrice.GetChangePrice().ToString());
                TaskAllocator.GetInstance().startBatch(task1);
            }
        }

        /// <summary>
        /// 按关键词修改精确匹配
        /// </summary>
        private void ChangeWmatchAccurateBySelectWordName(object sender, ItemClickEventArgs e)
        {
            GridView trueView = UIManager.Manager.GetTaskInfoGridView();
            TaskBase task = TaskAllocator.GetInstance().GetCurrentTask();
            if (trueView == null || !(trueView.DataSource is BindingList<REPORT_ENTITY_T>) || task == null)
            {
                return;
            }

            //根据关键词名称获取所有选中的列的LIST
            List<int> indexList = SelectChooseWord.SelectPitchByWordName(trueView);
            string ids = string.Empty;
            // When no rows match, nothing happens and no prompt is shown, unlike in the price
            // handler.
            if (indexList.Count != 0)
            {
                List<REPORT_ENTITY_T> entList = new List<REPORT_ENTITY_T>();
                for (int i = 0; i < indexList.Count; i++)
                {
                    REPORT_ENTITY_T ent = trueView.GetRow(indexList[i]) as REPORT_ENTITY_T;
                    ids += "'" + ent.WordID + "',";
                    entList.Add(ent);
                }
                string idArray = ids.Substring(0, ids.Length - 1);
                BATCH_MOD_T taskInfo = new BATCH_MOD_T();
                taskInfo.vList = entList;
                taskInfo.type = BATCHTYPE.CHGMATCH;
                // The batch for this handler carries match code 63; the widespread, core and
                // system handlers differ mainly in this value and in which DBManager method they
                // call.
                taskInfo.content.MatchMode = 63;
                // Here the batch starts before the database update, the reverse of the order in
                // ChangePriceBySelelctWordName; both use the same set of rows.
                TaskAllocator.GetInstance().startBatch(taskInfo);

                DBManager.GetInstance().UpdateWmatchAccurateByWordId(task.AccountName, idArray);
            }
        }

        /// <summary>
        /// 按关键词名称修改广泛匹配
        /// </summary>
        private void ChangeWmatchWidespreadBySelectWordName(object sender, ItemClickEventArgs e)
        {
            GridView trueView = UIManager.Manager.GetTaskInfoGridView();
            TaskBase task = TaskAllocator.GetInstance().GetCurrentTask();
            if (trueView == null || !(trueView.DataSource is BindingList<REPORT_ENTITY_T>) || task == null)
            {
                return;
            }

            //根据关键词名称获取所有选中的列的LIST
            List<int> indexList = SelectChooseWord.SelectPitchByWordName(trueView);
            string ids = string.Empty;
            if (indexList.Count != 0)
            {
                List<REPORT_ENTITY_T> entList = new List<REPORT_ENTITY_T>();
                for (int i = 0; i < indexList.Count; i++)
                {
                    REPORT_ENTITY_T ent = trueView.GetRow(indexList[i]) as REPORT_ENTITY_T;
                    ids += "'" + ent.WordID + "',";
                    entList.Add(ent);
                }
                string idArray = ids.Substring(0, ids.Length - 1);
                BATCH_MOD_T taskInfo = new BATCH_MOD_T();
                taskInfo.vList = entList;
                taskInfo.type = BATCHTYPE.CHGMATCH;
                // Sends match code 15 in the batch and writes to the database through
                // UpdateWmatchWidespreadByWordId.
                taskInfo.content.MatchMode = (15);
                TaskAllocator.GetInstance().startBatch(taskInfo);
                DBManager.GetInstance().UpdateWmatchWidespreadByWordId(task.AccountName, idArray);
            }

        }

        /// <summary>
        /// 按关键词修改核心匹配
        /// </summary>
        public void ChageWmatchCoreContained(object sender, ItemClickEventArgs e)
        {
            GridView trueView = UIManager.Manager.GetTaskInfoGridView();
            TaskBase task = TaskAllocator.GetInstance().GetCurrentTask();
            if (trueView == null || !(trueView.DataSource is BindingList<REPORT_ENTITY_T>) || task == null)
            {
                return;
            }

            //根据关键词名称获取所有选中的列的LIST
            List<int> indexList = SelectChooseWord.SelectPitchByWordName(trueView);
            string ids = string.Empty;
            if (indexList.Count != 0)
            {
                List<REPORT_ENTITY_T> entList = new List<REPORT_ENTITY_T>();
                for (int i = 0; i < indexList.Count; i++)
                {
                    REPORT_ENTITY_T ent = trueView.GetRow(indexList[i]) as REPORT_ENTITY_T;
                    ids += "'" + ent.WordID + "',";
                    entList.Add(ent);
                }
                BATCH_MOD_T task1 = new BATCH_MOD_T();
                task1.vList = entList;
                task1.type = BATCHTYPE.CHGMATCH;

                // Sends match code 3166; the database write below uses UpdateWmatchPhraseByWordId,
                // the same method ChageWmatchSysContained calls with a different batch code.
                task1.content.MatchMode = (3166);
                TaskAllocator.GetInstance().startBatch(task1);

                string idArray = ids.Substring(0, ids.Length - 1);
                DBManager.GetInstance().UpdateWmatchPhraseByWordId(task.AccountName, idArray);
            }
        }

        /// <summary>
        /// 按关键词修改系统匹配
        /// </summary>
        public void ChageWmatchSysContained(object sender, ItemClickEventArgs e)
        {
            GridView trueView = UIManager.Manager.GetTaskInfoGridView();
            TaskBase task = TaskAllocator.GetInstance().GetCurrentTask();
            if (trueView == null || !(trueView.DataSource is BindingList<REPORT_ENTITY_T>) || task == null)
            {
                return;
            }

            //根据关键词名称获取所有选中的列的LIST
            List<int> indexList = SelectChooseWord.SelectPitchByWordName(trueView);
            string ids = string.Empty;
            if (indexList.Count != 0)
            {
                List<REPORT_ENTITY_T> entList = new List<REPORT_ENTITY_T>();
                for (int i = 0; i < indexList.Count; i++)
                {
                    REPORT_ENTITY_T ent = trueView.GetRow(indexList[i]) as REPORT_ENTITY_T;
                    ids += "'" + ent.WordID + "',";
                    entList.Add(ent);
                }
                BATCH_MOD_T task1 = new BATCH_MOD_T();
                task1.vList = entList;
                task1.type = BATCHTYPE.CHGMATCH;
                // Sends match code 31, while the database write below is the same
                // UpdateWmatchPhraseByWordId call that ChageWmatchCoreContained makes.
                task1.content.MatchMode = (31);
                TaskAllocator.GetInstance().startBatch(task1);
                string idArray = ids.Substring(0, ids.Length - 1);
                DBManager.GetInstance().UpdateWmatchPhraseByWordId(task.AccountName, idArray);
            }
        }

        /// <summary>
        /// 按关键词修改精确匹配
        /// </summary>
        public void ChageWmatchExactContained(object sender, ItemClickEventArgs e)
        {
            GridView trueView = UIManager.Manager.GetTaskInfoGridView();
            TaskBase task = TaskAllocator.GetInstance().GetCurrentTask();
            if (trueView == null || !(trueView.DataSource is BindingList<REPORT_ENTITY_T>) || task == null)
            {
                return;
            }

            //根据关键词名称获取所有选中的列的LIST
            List<int> indexList = SelectChooseWord.SelectPitchByWordName(trueView);
            string ids = string.Empty;
            if (indexList.Count != 0)
            {
                List<REPORT_ENTITY_T> entList = new List<REPORT_ENTITY_T>();
                for (int i = 0; i < indexList.Count; i++)
                {
                    REPORT_ENTITY_T ent = trueView.GetRow(indexList[i]) as REPORT_ENTITY_T;
                    ids += "'" + ent.WordID + "',";
                    entList.Add(ent);
                }
                BATCH_MOD_T task1 = new BATCH_MOD_T();
                task1.vList = entList;
                task1.type = BATCHTYPE.CHGMATCH;
                // Sends match code 3163 and writes through UpdatWmatchAccPhraseByWordId, which is
                // a different call from the one in ChangeWmatchAccurateBySelectWordName.
                task1.content.MatchMode = (3163);
                TaskAllocator.GetInstance().startBatch(task1);
                string idArray = ids.Substring(0, ids.Length - 1);
                DBManager.GetInstance().UpdatWmatchAccPhraseByWordId(task.AccountName, idArray);
            }
        }


        /// <summary>
        /// 按关键词修改开启
        /// </summary>
        private void StatrBySelectWordName(object sender, ItemClickEventArgs e)
        {
            GridView trueView = UIManager.Manager.GetTaskInfoGridView();
            TaskBase task = TaskAllocator.GetInstance().GetCurrentTask();
            if (trueView == null || !(trueView.DataSource is BindingList<REPORT_ENTITY_T>) || task == null)
            {
                return;
            }

            //根据关键词名称获取所有选中的列的LIST
            List<int> indexList = SelectChooseWord.SelectPitchByWordName(trueView);
            string ids = string.Empty;
            if (indexList.Count != 0)
            {
                List<REPORT_ENTITY_T> entList = new List<REPORT_ENTITY_T>();
                for (int i = 0; i < indexList.Count; i++)
                {
                    REPORT_ENTITY_T ent = trueView.GetRow(indexList[i]) as REPORT_ENTITY_T;
                    ids += "'" + ent.WordID + "',";
                    entList.Add(ent);
                }
                BATCH_MOD_T task1 = new BATCH_MOD_T();
                task1.vList = entList;
                // Opening sends a CHGSTOP batch with WordPause 0 and SuspendBySelectWordName sends
                // the same type with 1; each has its own DBManager method for the database side.
                task1.type = BATCHTYPE.CHGSTOP;
                task1.content.WordPause = (0);
                TaskAllocator.GetInstance().startBatch(task1);
                string idArray = ids.Substring(0, ids.Length - 1);
                DBManager.GetInstance().UpdateStatrPausestatByWordId(task.AccountName, idArray);
            }
        }


        /// <summary>
        /// 按关键词修改暂停
        /// </summary>
        private void SuspendBySelectWordName(object sender, ItemClickEventArgs e)
        {
            GridView trueView = UIManager.Manager.GetTaskInfoGridView();
            TaskBase task = TaskAllocator.GetInstance().GetCurrentTask();
            if (trueView == null || !(trueView.DataSource is BindingList<REPORT_ENTITY_T>) || task == null)
            {
                return;
            }

            //根据关键词名称获取所有选中的列的LIST
            List<int> indexList = SelectChooseWord.SelectPitchByWordName(trueView);
            string ids = string.Empty;
            if (indexList.Count != 0)
            {
                List<REPORT_ENTITY_T> entList = new List<REPORT_ENTITY_T>();
                for (int i = 0; i < indexList.Count; i++)
                {
                    REPORT_ENTITY_T ent = trueView.GetRow(indexList[i]) as REPORT_ENTITY_T;
                    ids += "'" + ent.WordID + "',";
                    entList.Add(ent);
                }

                BATCH_MOD_T task1 = new BATCH_MOD_T();
                task1.vList = entList;
                task1.type = BATCHTYPE.CHGSTOP;
                // WordPause 1 marks the suspend case in the CHGSTOP batch; its IDs are written
                // through UpdateSuspenPausestatByWordId.
                task1.content.WordPause = (1);
                TaskAllocator.GetInstance().startBatch(task1);
                string idArray = ids.Substring(0, ids.Length - 1);
                DBManager.GetInstance().UpdateSuspenPausestatByWordId(task.AccountName, idArray);
            }
        }
        /// <summary>
        /// 选中关键词绝对值降(固定值)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ChangeSelectedWordsFormailPriceByValue(object sender, ItemClickEventArgs e)
        {
            // Each of these four handlers only passes a mode code to FallOrRiseBySelectWordName: 0
            // here, then 1, 10 and 11 in the next three.
            FallOrRiseBySelectWordName(0);
        }

        /// <summary>
        /// 选中关键词绝对值降(当前时段)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ChangeSelectedWordsCurrentPriceByValue(object sender, ItemClickEventArgs e)
        {
            FallOrRiseBySelectWordName(1);
        }

        /// <summary>
        /// 选中关键词比例降(固定值)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ChangeSelectedWordsFormailPriceByScale(object sender, ItemClickEventArgs e)
        {
            FallOrRiseBySelectWordName(10);
        }

        /// <summary>
        /// 选中关键词比例降(当前时段)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ChangeSelectedWordsCurrentPriceByScale(object sender, ItemClickEventArgs e)
        {
            FallOrRiseBySelectWordName(11);
        }

        /// <summary>
        /// 按关键词名称调整关键词的价格
        /// </summary>
        /// <param name="nType"></param>
        private void FallOrRiseBySelectWordName(int nType)
        {
            GridView trueView = UIManager.Manager.GetTaskInfoGridView();
            TaskBase task = TaskAllocator.GetInstance().GetCurrentTask();
            if (trueView == null || !(trueView.DataSource is BindingList<REPORT_ENTITY_T>) || task == null)
            {
                return;
            }

            //根据关键词名称获取所有选中的列的LIST
            List<int> indexList = SelectChooseWord.SelectPitchByWordName(trueView);
            // With no rows found by word name, a prompt is shown and the difference dialog does
            // not open.
            if (indexList.Count == 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("请选择需要升降价的关键词！", "系统提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The same nType is passed to the dialog's constructor and later stored in the batch's
            // DifBidMode, so the handler that was clicked sets both.
            XtraFrmUpdateFallOrRise fallOrRise = new XtraFrmUpdateFallOrRise(nType);
            //窗口操作模式
            if (DialogResult.OK == (fallOrRise).ShowDialog())
            {
                if (indexList.Count != 0)
                {
                    string difBid = fallOrRise.GetDifBid();
                    // An empty difference string from the dialog ends the action with no batch; a
                    // non-empty string is converted with CommMethod.StringToFloat into DifBid.
                    if (difBid != "")
                    {
                        List<REPORT_ENTITY_T> entList = new List<REPORT_ENTITY_T>();
                        for (int i = 0; i < indexList.Count; i++)
                        {
                            REPORT_ENTITY_T ent = trueView.GetRow(indexList[i]) as REPORT_ENTITY_T;
                            // Rows whose object is not a REPORT_ENTITY_T are skipped, so the batch
                            // can hold fewer rows than indexList.
                            if (ent != null)
                            {
                                entList.Add(ent);
                            }
                        }

                        // Only a CHGDIFBID batch is started; unlike the fixed-price handler, no
                        // DBManager write is made here.
                        BATCH_MOD_T task1 = new BATCH_MOD_T();
                        task1.vList = entList;
                        task1.type = BATCHTYPE.CHGDIFBID;
                        task1.content.DifBidMode = nType;
                        task1.content.DifBid = CommMethod.StringToFloat(difBid);
                        TaskAllocator.GetInstance().startBatch(task1);
                    }
                }
            }
        }
        /// <summary>
        /// 复制功能响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CopyEventHandler(object sender, ItemClickEventArgs e)
        {
            GridView trueView = UIManager.Manager.GetTaskInfoGridView();
            if (trueView == null)
            {
                return;
            }
            // Copying uses the grid's own selection and not SelectPitchByWordName.
            int[] selectIndex = trueView.GetSelectedRows();
            if (selectIndex == null || selectIndex.Count() == 0)
            {
                return;
            }

            string content = string.Empty;
            List<string> resList = new List<string>();
            for (int i = 0; i < selectIndex.Count(); i++)
            {
                object obj = trueView.GetRow(selectIndex[i]);
                // Rows whose object is not a REPORT_ENTITY_T add nothing to the copied text.
                if (obj is REPORT_ENTITY_T)
                {
                    REPORT_ENTITY_T ent = obj as REPORT_ENTITY_T;
                    resList.Add(ent.WordName);
                }
            }

            // The names are joined with CRLF, so selected words a and b become two lines with no
            // line break after the last one.
            content = string.Join("\r\n", resList.ToArray());
            CopyAndPasteManager.CopyToClipboard(content);
        }

        /// <summary>
        /// 粘贴功能响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PasteEventHandler(object sender, ItemClickEventArgs e)
        {
            try
            {
                GridView trueView = UIManager.Manager.GetTaskInfoGridView();
                TaskBase task = TaskAllocator.GetInstance().GetCurrentTask();
                // This return comes before the wait form is shown; the finally block still runs,
                // but it closes a splash form only if one is visible.
                if (trueView == null || task == null)
                {
                    return;
                }

                // The wait form stays up while the clipboard text is resolved against the
                // account's database, and the finally block closes it on every path, including the
                // early return on a null list and on exceptions.
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(DevExpress.XtraWaitForm.DemoWaitForm));
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("请稍候");
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("正在处理数据...");

                //获取指定的关键词信息列表
                List<REPORT_ENTITY_T> wordsInfoList = DBManager.GetInstance().GetWordsInfoByStreamReader(task.AccountName, CopyAndPasteManager.GetDataFromClipboard());
                if (wordsInfoList == null)
                {
                    return;
                }
                // The task's WordsEntrySouce, looked up by account and task name, has its mList
                // replaced by the pasted entries before the form is refreshed; if no source is
                // found, only the form is refreshed.
                WordsEntrySouce source = WordsEntryMgr.GetInstance().GetWordsEntrySouce(task.AccountName, task.TaskName);
                if (source != null)
                {
                    source.mList = wordsInfoList;
                }
                UIManager.Manager.RefreshTaskInfoForm(task.AccountName, wordsInfoList, true);
            }

            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            finally
            {
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                {
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
            }
        }

        private void Refresh(object sender, ItemClickEventArgs e)
        {
            GridView trueView = UIManager.Manager.GetTaskInfoGridView();
            if (trueView == null)
            {
                return;
            }
            // RefreshData reloads the bound data into the grid and keeps the same data source.
            trueView.RefreshData();
        }

        void ClearReport(object sender, ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// 批量改价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void AdjustPrice(object sender, ItemClickEventArgs e)
        {

            GridView trueView = UIManager.Manager.GetTaskInfoGridView();
            TaskBase task = TaskAllocator.GetInstance().GetCurrentTask();


            if (trueView == null || !(trueView.DataSource is BindingList<REPORT_ENTITY_T>) || task == null)
            {
                return;
            }

            //根据关键词名称获取所有选中的列的LIST
            List<int> indexList = SelectChooseWord.SelectPitchByWordName(trueView);
            string ids = string.Empty;
            XtraFrmUpdatePrice changePrice = new XtraFrmUpdatePrice();
            // Unlike ChangePriceBySelelctWordName, the dialog opens even when no rows were found,
            // and the new price is written straight into each grid row's CurrentPrice cell and
            // then to the database; no batch is started.
            if (DialogResult.OK == (changePrice).ShowDialog() && indexList.Count != 0)
            {
                //通过长度循环，通过数组里面的数修改DATASOURCE里面的东西，需修改的次数显示到进度条上
                for (int i = 0; i < indexList.Count; i++)
                {
                    ids += "'" + (trueView.GetRow(indexList[i]) as REPORT_ENTITY_T).WordID + "',";
                    // SetRowCellValue uses the same row handle as GetRow, so each changed cell is
                    // on the row whose ID was just added.
                    trueView.SetRowCellValue(indexList[i], "CurrentPrice", changePrice.GetChangePrice());
                }
                string idArray = ids.Substring(0, ids.Length - 1);
                DBManager.GetInstance().UpdateBidByWordId(task.AccountName, changePrice.GetChangePrice().ToString(), idArray);
            }
        }

        void ReLookCurrentRanking(object sender, ItemClickEventArgs e)
        {

        }

        void ReAdjustPrice(object sender, ItemClickEventArgs e)
        {
            GridView trueView = UIManager.Manager.GetTaskInfoGridView();
            TaskBase task = TaskAllocator.GetInstance().GetCurrentTask();
            if (trueView == null || task == null)
            {
                return;
            }

            // Rows come from the grid's own selection; entries that are not a REPORT_ENTITY_T are
            // dropped, so the task receives only keyword rows.
            int[] selectIndex = trueView.GetSelectedRows();
            if (selectIndex.Count() == 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("请选择关键词！", "系统提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            List<REPORT_ENTITY_T> wordInfoList = new List<REPORT_ENTITY_T>();
            for (int i = 0; i < selectIndex.Count(); i++)
            {
                REPORT_ENTITY_T wordInfo = trueView.GetRow(selectIndex[i]) as REPORT_ENTITY_T;

                if (wordInfo == null)
                {
                    continue;
                }

                wordInfoList.Add(wordInfo);
            }

            // The task's status decides the path: a running task re-adjusts the words itself,
            // choosing its method by whether it is already a re-adjust task, while a completed or
            // not-yet-run task has TaskAllocator start a new re-adjust task; any other status does
            // nothing.
            switch (task.TaskStatus.Status)
            {
                case TASK_STATUS.TASK_STATUS_RUNNING:
                    {
                        bool isReAdjust = task.IsReAdjustTask();
                        if (isReAdjust == false)
                        {
                            task.ReAdjustWhenNormalAdjustTaskRunning(wordInfoList);
                        }
                        else
                        {
                            task.ReAdjustWhenReAdjustTaskRunning(wordInfoList);
                        }
                    }
                    break;
                case TASK_STATUS.TASK_STATUS_COMPLETED:
                case TASK_STATUS.TASK_STATUS_UNRUN:
                    TaskAllocator.GetInstance().ReAdjustTaskStart(wordInfoList);
                    break;
                default:
                    return;
            }
        }

        void LocatedCurrentCondition(object sender, ItemClickEventArgs e)
        {
            GridView trueView = UIManager.Manager.GetTaskInfoGridView();
            TaskBase task = TaskAllocator.GetInstance().GetCurrentTask();
            if (trueView == null || task == null)
            {
                return;
            }

            // Only the first selected row is used, even when several are selected; its WordName is
            // passed to CommonMethod.OpenExtandBackstage.
            int[] selectIndex = trueView.GetSelectedRows();
            if (selectIndex.Count() == 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("请选择关键词！", "系统提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            REPORT_ENTITY_T waitOpenWordInfo = new REPORT_ENTITY_T(); ;

            waitOpenWordInfo = trueView.GetRow(selectIndex[0]) as REPORT_ENTITY_T;

            // If the first selected row is not a REPORT_ENTITY_T, the click does nothing.
            if (waitOpenWordInfo != null)
            {
                string sWordName = waitOpenWordInfo.WordName;
                CommonMethod.OpenExtandBackstage(sWordName);
            }
        }
    }
}
