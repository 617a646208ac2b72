/*
 * Maps the trimmed display text of a menu or toolbar item to a click delegate, then runs that
 * command against the DataGridView passed in at lookup time. GetEventHandlerByItemText stores the
 * grid in _currentGrid and returns a delegate bound to this same instance, so a later click acts
 * on whatever grid that instance holds at that moment. Each read of the static CommandManager
 * property yields a fresh instance, so handlers obtained through separate reads never share a
 * grid. Filtering commands copy the grid's BindingList<REPORT_ENTITY_T>, let SelectChooseWord
 * choose row indices and hand them to SelectRowsByIndex; the import and search dialogs feed
 * RefreshGridDataSource. The word-editing commands build a quoted WordID list from the rows chosen
 * by SelectPitchByWordName and pass it, with the current task's AccountName, to DbMgr.DBManager.
 */
using System;
using System.Collections.Generic;

using Telsavia.AdjustColumnManage;
using Telsavia.NoToneWords;
using Telsavia.Import;
using Telsavia.Search;

using DataType;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;
using Telsavia.UpdateWordInfo;

namespace Telsavia.MenuAndToolBarManage
{
    /// <summary>
    /// 菜单和工具条项命令处理
    /// </summary>
    public class MenuAndToolBarItemCommandManager
    {
        /// <summary>
        /// 当前正在操作的数据网格
        /// </summary>
        private DataGridView _currentGrid = null;
        /// <summary>
        /// 得到菜单或工具条项的命令管理
        /// </summary>
        public static MenuAndToolBarItemCommandManager CommandManager
        {
            get
            {
                // Builds a new instance on every read instead of caching one, so each caller gets
                // its own _currentGrid and no state is shared between callers.
                return new MenuAndToolBarItemCommandManager();
            }
        }

        /// <summary>
        /// 菜单和工具条项单击事件处理
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">单击事件参数</param>
        public delegate void MenuAndToolBarItemClickHandler(object sender, EventArgs e);

        /// <summary>
        /// 根据菜单项(或工具条项)显示文本获得该项的鼠标单击事件委托
        /// </summary>
        /// <param name="itemText">菜单(或工具条)项显示文本</param>
        /// <param name="currentGrid">当前正在操作的数据网格</param>
        /// <returns>菜单(或工具条)项的鼠标单击事件委托</returns>
        public MenuAndToolBarItemClickHandler GetEventHandlerByItemText(string itemText, DataGridView currentGrid)
        {
            // Stored before the switch because every returned delegate is an instance method that
            // reads _currentGrid when clicked, not when looked up; calling this again on the same
            // instance retargets all handlers already taken from it.
            _currentGrid = currentGrid;
            // Stays null when no case below matches, and that null is what the caller receives.
            MenuAndToolBarItemClickHandler ItemClickHandler = null;
            // Trim lets padded text such as " 导入 " still match its case; a null itemText throws
            // NullReferenceException here before any case is tested.
            switch (itemText.Trim())
            {
                // Each case wraps one private handler of this instance; two texts that map to the
                // same method share its behaviour exactly.
                case "禁止调词": ItemClickHandler = new MenuAndToolBarItemClickHandler(EnjoinAdjustWordEventHandler); break;
                case "导入": ItemClickHandler = new MenuAndToolBarItemClickHandler(ImportEventHandler); break;
                case "搜索": ItemClickHandler = new MenuAndToolBarItemClickHandler(SearchEventHandler); break;
                case "调整列": ItemClickHandler = new MenuAndToolBarItemClickHandler(AdjustColumnEventHandler); break;
                case "选择所有词": ItemClickHandler = new MenuAndToolBarItemClickHandler(SelectAllWordEventHandler); break;
                case "取消所有选择": ItemClickHandler = new MenuAndToolBarItemClickHandler(CancelAllSelectedEventHandler); break;
                case "反选选中词": ItemClickHandler = new MenuAndToolBarItemClickHandler(ReverseSelectedWordsEventHandler); break;
                case "1星词": ItemClickHandler = new MenuAndToolBarItemClickHandler(OneStarWordsEventHandler); break;
                case "2星词": ItemClickHandler = new MenuAndToolBarItemClickHandler(TwoStarWordsEventHandler); break;
                case "3星词": ItemClickHandler = new MenuAndToolBarItemClickHandler(ThreeStarWordsEventHandler); break;
                case "2星绿星词": ItemClickHandler = new MenuAndToolBarItemClickHandler(TwoGreenStarWordsEventHandler); break;
                case "2星黄星词": ItemClickHandler = new MenuAndToolBarItemClickHandler(TwoYellowStarWordsEventHandler); break;
                case "为0词": ItemClickHandler = new MenuAndToolBarItemClickHandler(EqualZeroWordsEventHandler); break;
                case "精准": ItemClickHandler = new MenuAndToolBarItemClickHandler(AccurateEventHandler); break;
                case "广泛": ItemClickHandler = new MenuAndToolBarItemClickHandler(AbroadEventHandler); break;
                case "短语": ItemClickHandler = new MenuAndToolBarItemClickHandler(PhraseEventHandler); break;
                case "短语精准": ItemClickHandler = new MenuAndToolBarItemClickHandler(PhraseAccurateEventHandler); break;
                case "左侧词": ItemClickHandler = new MenuAndToolBarItemClickHandler(LeftWordsEventHandler); break;
                case "左侧第一": ItemClickHandler = new MenuAndToolBarItemClickHandler(LeftWordsEventHandlerOne); break;
                case "左侧第二": ItemClickHandler = new MenuAndToolBarItemClickHandler(LeftWordsEventHandlerTwo); break;
                case "左侧第三": ItemClickHandler = new MenuAndToolBarItemClickHandler(LeftWordsEventHandlerThree); break;
                case "左侧第四": ItemClickHandler = new MenuAndToolBarItemClickHandler(LeftWordsEventHandlerFour); break;
                case "左侧第五": ItemClickHandler = new MenuAndToolBarItemClickHandler(LeftWordsEventHandlerFive); break;
                case "左侧第六": ItemClickHandler = new MenuAndToolBarItemClickHandler(LeftWordsEventHandlerSex); break;
                case "左侧第七": ItemClickHandler = new MenuAndToolBarItemClickHandler(LeftWordsEventHandlerSeven); break;
                case "左侧第八": ItemClickHandler = new MenuAndToolBarItemClickHandler(LeftWordsEventHandlerEight); break;
                case "右侧第一": ItemClickHandler = new MenuAndToolBarItemClickHandler(RightWordsEventHandlerOne); break;
                case "右侧第二": ItemClickHandler = new MenuAndToolBarItemClickHandler(RightWordsEventHandlerTow); break;
                case "右侧第三": ItemClickHandler = new MenuAndToolBarItemClickHandler(RightWordsEventHandlerThree); break;
                case "右侧第四": ItemClickHandler = new MenuAndToolBarItemClickHandler(RightWordsEventHandlerFour); break;
                case "右侧第五": ItemClickHandler = new MenuAndToolBarItemClickHandler(RightWordsEventHandlerFive); break;
                case "右侧第六": ItemClickHandler = new MenuAndToolBarItemClickHandler(RightWordsEventHandlerSex); break;
                case "右侧第七": ItemClickHandler = new MenuAndToolBarItemClickHandler(RightWordsEventHandlerSeven); break;
                case "右侧第八": ItemClickHandler = new MenuAndToolBarItemClickHandler(RightWordsEventHandlerEight); break;
                case "顶部第一": ItemClickHandler = new MenuAndToolBarItemClickHandler(TopWordsEventHandlerOne); break;
                case "顶部第二": ItemClickHandler = new MenuAndToolBarItemClickHandler(TopWordsEventHandlerTow); break;
                case "顶部第三": ItemClickHandler = new MenuAndToolBarItemClickHandler(TopWordsEventHandlerThree); break;
                case "顶部第四": ItemClickHandler = new MenuAndToolBarItemClickHandler(TopWordsEventHandlerFour); break;
                case "顶部第五": ItemClickHandler = new MenuAndToolBarItemClickHandler(TopWordsEventHandlerFive); break;
                case "顶部词": ItemClickHandler = new MenuAndToolBarItemClickHandler(TopWordsEventHandler); break;
                case "右侧词": ItemClickHandler = new MenuAndToolBarItemClickHandler(RightWordsEventHandler); break;
                case "暂停关键词": ItemClickHandler = new MenuAndToolBarItemClickHandler(BreakWordsEventHandler); break;
                case "无法竞价词": ItemClickHandler = new MenuAndToolBarItemClickHandler(CannotBidWordsEventHandler); break;
                case "移除选中词": ItemClickHandler = new MenuAndToolBarItemClickHandler(RemoveSelectedWordsEventHandler); break;
                case "移除全部词": ItemClickHandler = new MenuAndToolBarItemClickHandler(RemoveAllWordsEventHandler); break;
                case "按质量度移除": ItemClickHandler = new MenuAndToolBarItemClickHandler(RemoveByQualityRateEventHandler); break;
                case "按点击量移除": ItemClickHandler = new MenuAndToolBarItemClickHandler(RemoveByClickCountEventHandler); break;
                case "保存全部词为Excel": ItemClickHandler = new MenuAndToolBarItemClickHandler(SaveAllToExcelEventHandler); break;
                case "保存选中词为Excel": ItemClickHandler = new MenuAndToolBarItemClickHandler(SaveSelectedToExcelEventHandler); break;
                case "编辑任务": ItemClickHandler = new MenuAndToolBarItemClickHandler(SaveSelectedToExcelEventHandler); break;
                case "合并任务": ItemClickHandler = new MenuAndToolBarItemClickHandler(SaveSelectedToExcelEventHandler); break;
                case "删除任务": ItemClickHandler = new MenuAndToolBarItemClickHandler(SaveSelectedToExcelEventHandler); break;

                // From here on, the handlers act on the rows chosen by SelectPitchByWordName and
                // write changes through DbMgr.DBManager rather than changing the grid's selection.
                case "修改选中词价格": ItemClickHandler = new MenuAndToolBarItemClickHandler(ChangePriceBySelelctWordName); break;
                case "更改为“精确“": ItemClickHandler = new MenuAndToolBarItemClickHandler(ChangeWmatchAccurateBySelectWordName); break;
                case "更改为“广泛”": ItemClickHandler = new MenuAndToolBarItemClickHandler(ChangeWmatchWidespreadBySelectWordName); break;
                case "更改为“短语”": ItemClickHandler = new MenuAndToolBarItemClickHandler(ChangeWatchPhraseBySelectWordName); break;
                case "更改为“短语精确”": ItemClickHandler = new MenuAndToolBarItemClickHandler(ChangeWmatchAccPhraseBySelectWordName); break;
                case "启用选中词": ItemClickHandler = new MenuAndToolBarItemClickHandler(StatrBySelectWordName); break;
                case "暂停选中词": ItemClickHandler = new MenuAndToolBarItemClickHandler(SuspendBySelectWordName); break;
                case "选中词降价(升价)": ItemClickHandler = new MenuAndToolBarItemClickHandler(FallOrRiseBySelectWordName); break;
            }
            // Null for unmatched text, so a caller that invokes the result directly must test for
            // null first; adding a null delegate to an event with += simply adds nothing.
            return ItemClickHandler;
        }

        #region 工具条和菜单的统一事件处理方法

        /// <summary>
        /// 禁止调词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void EnjoinAdjustWordEventHandler(object sender, EventArgs e)
        {
            // Shown modally; its dialog result is not read, so this command never changes the grid
            // or its data source.
            Telsavia.NoToneWords.XtraFrmNoToneWordName NoToneWordsForm = new XtraFrmNoToneWordName();
            NoToneWordsForm.ShowDialog();
        }

        /// <summary>
        /// 导入的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void ImportEventHandler(object sender, EventArgs e)
        {
            // The using block disposes the import dialog once it closes, whatever the result.
            using (XtraFrmImport importForm = new XtraFrmImport())
            {
                // Only an OK result reaches RefreshGridDataSource, so cancelling leaves the grid's
                // data untouched; SourceList and AppendFlag are read after ShowDialog returns and
                // decide between replacing and appending. RefreshGridDataSource dereferences
                // _currentGrid, so this command needs a non-null grid from the lookup.
                if (DialogResult.OK == importForm.ShowDialog()) RefreshGridDataSource(importForm.SourceList, importForm.AppendFlag);
            }
        }

        /// <summary>
        /// 搜索的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void SearchEventHandler(object sender, EventArgs e)
        {
            // Same flow as import: the search dialog is disposed by the using block after it
            // closes.
            using (XtraFrmSearch searchForm = new XtraFrmSearch())
            {
                // On OK the search result list is applied through RefreshGridDataSource, replacing
                // or appending according to the dialog's AppendFlag; on any other result nothing
                // changes.
                if (DialogResult.OK == searchForm.ShowDialog()) RefreshGridDataSource(searchForm.SourceList, searchForm.AppendFlag);
            }
        }

        /// <summary>
        /// 调整列的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void AdjustColumnEventHandler(object sender, EventArgs e)
        {
            // Returns silently when the lookup was given no grid; the grid-only commands below
            // share this guard and otherwise accept any data source type.
            if (_currentGrid != null)
                AdjustColumnManager.ShowOrHideColumn(_currentGrid);
        }

        /// <summary>
        /// 选中所有词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void SelectAllWordEventHandler(object sender, EventArgs e)
        {
            // Passes the grid itself rather than a list snapshot, so this works whatever the grid
            // is bound to.
            if (_currentGrid != null)
                SelectChooseWord.SelectCellsAll(_currentGrid);
        }

        /// <summary>
        /// 取消所有选中的的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void CancelAllSelectedEventHandler(object sender, EventArgs e)
        {
            // The same call is made at the start of SelectRowsByIndex to clear the grid before a
            // filter result is applied.
            if (_currentGrid != null)
                SelectChooseWord.SelectCellsNotAll(_currentGrid);
        }

        /// <summary>
        /// 反选选中的行的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void ReverseSelectedWordsEventHandler(object sender, EventArgs e)
        {
            // Needs only a non-null grid; the data source type is not checked here.
            if (_currentGrid != null)
                SelectChooseWord.SelectCellsReverse(_currentGrid);
        }

        /// <summary>
        /// 选择一星词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void OneStarWordsEventHandler(object sender, EventArgs e)
        {
            // Runs only when the grid is bound to a BindingList<REPORT_ENTITY_T>; a null or
            // differently typed data source makes the command do nothing, leaving the current
            // selection as it was.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                // The as cast cannot yield null here because the is test above has already passed.
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                // ToList makes a snapshot in bound order, so an index returned by SelectChooseWord
                // points at the same position in the grid's list; for example, index 0 is the
                // first row.
                List<int> listIndex = SelectChooseWord.SelectShowqByOne(bindingSource.ToList<REPORT_ENTITY_T>());
                // The returned indices replace the grid's selection rather than adding to it.
                SelectRowsByIndex(listIndex);
            }
        }

        /// <summary>
        /// 选择二星词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void TwoStarWordsEventHandler(object sender, EventArgs e)
        {
            // Same pattern as the one-star handler: type-checked list, ordered snapshot, indices
            // from SelectShowqByTow, then selection replaced.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                // Safe cast after the is test, so bindingSource is non-null.
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                List<int> listIndex = SelectChooseWord.SelectShowqByTow(bindingSource.ToList<REPORT_ENTITY_T>());
                SelectRowsByIndex(listIndex);
            }
        }

        /// <summary>
        /// 选择三星词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void ThreeStarWordsEventHandler(object sender, EventArgs e)
        {
            // Same pattern, with SelectShowqByThree choosing which snapshot positions are
            // selected.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                List<int> listIndex = SelectChooseWord.SelectShowqByThree(bindingSource.ToList<REPORT_ENTITY_T>());
                SelectRowsByIndex(listIndex);
            }
        }

        /// <summary>
        /// 绿属性2星词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void TwoGreenStarWordsEventHandler(object sender, EventArgs e)
        {
            // Same pattern, with SelectShowqByGreenTow supplying the indices; a grid with no
            // matching rows ends up with nothing selected.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                List<int> listIndex = SelectChooseWord.SelectShowqByGreenTow(bindingSource.ToList<REPORT_ENTITY_T>());
                SelectRowsByIndex(listIndex);
            }
        }

        /// <summary>
        /// 黄属性2星词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void TwoYellowStarWordsEventHandler(object sender, EventArgs e)
        {
            // Same pattern, with SelectShowqByYellowTwo supplying the indices.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                List<int> listIndex = SelectChooseWord.SelectShowqByYellowTwo(bindingSource.ToList<REPORT_ENTITY_T>());
                SelectRowsByIndex(listIndex);
            }
        }

        /// <summary>
        /// 选择0词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void EqualZeroWordsEventHandler(object sender, EventArgs e)
        {
            // Same pattern, with SelectCilksByZero supplying the indices from the snapshot.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                List<int> listIndex = SelectChooseWord.SelectCilksByZero(bindingSource.ToList<REPORT_ENTITY_T>());
                SelectRowsByIndex(listIndex);
            }
        }

        /// <summary>
        /// 精准的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void AccurateEventHandler(object sender, EventArgs e)
        {
            // Same pattern, with SelectWmatchByAccurate supplying the indices.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                List<int> listIndex = SelectChooseWord.SelectWmatchByAccurate(bindingSource.ToList<REPORT_ENTITY_T>());
                SelectRowsByIndex(listIndex);
            }
        }

        /// <summary>
        /// 广泛的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void AbroadEventHandler(object sender, EventArgs e)
        {
            // Same pattern, with SelectWmatchByWidespread supplying the indices.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                List<int> listIndex = SelectChooseWord.SelectWmatchByWidespread(bindingSource.ToList<REPORT_ENTITY_T>());
                SelectRowsByIndex(listIndex);
            }
        }

        /// <summary>
        /// 短语的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void PhraseEventHandler(object sender, EventArgs e)
        {
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                var bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
            }
        }

        /// <summary>
        /// 短语精准的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void PhraseAccurateEventHandler(object sender, EventArgs e)
        {
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                var bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
            }
        }

        /// <summary>
        /// 选中左侧词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void LeftWordsEventHandler(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 选中左侧第1位词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void LeftWordsEventHandlerOne(object sender, EventArgs e)
        {
            // Same guard-snapshot-select pattern; SelectCurrentRankLeftOne picks the indices. The
            // seven handlers that follow differ only in which SelectCurrentRankLeft method they
            // call.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                List<int> listIndex = SelectChooseWord.SelectCurrentRankLeftOne(bindingSource.ToList<REPORT_ENTITY_T>());
                SelectRowsByIndex(listIndex);
            }
        }

        /// <summary>
        /// 选中左侧第2位词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void LeftWordsEventHandlerTwo(object sender, EventArgs e)
        {
            // Indices from SelectCurrentRankLeftTow; an empty result clears the selection and
            // selects nothing.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                List<int> listIndex = SelectChooseWord.SelectCurrentRankLeftTow(bindingSource.ToList<REPORT_ENTITY_T>());
                SelectRowsByIndex(listIndex);
            }
        }

        /// <summary>
        /// 选中左侧第3位词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void LeftWordsEventHandlerThree(object sender, EventArgs e)
        {
            // Indices from SelectCurrentRankLeftThree.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                List<int> listIndex = SelectChooseWord.SelectCurrentRankLeftThree(bindingSource.ToList<REPORT_ENTITY_T>());
                SelectRowsByIndex(listIndex);
            }
        }

        /// <summary>
        /// 选中左侧第4位词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void LeftWordsEventHandlerFour(object sender, EventArgs e)
        {
            // Indices from SelectCurrentRankLeftFour.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                List<int> listIndex = SelectChooseWord.SelectCurrentRankLeftFour(bindingSource.ToList<REPORT_ENTITY_T>());
                SelectRowsByIndex(listIndex);
            }
        }

        /// <summary>
        /// 选中左侧第5位词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void LeftWordsEventHandlerFive(object sender, EventArgs e)
        {
            // Indices from SelectCurrentRankLeftFive.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                List<int> listIndex = SelectChooseWord.SelectCurrentRankLeftFive(bindingSource.ToList<REPORT_ENTITY_T>());
                SelectRowsByIndex(listIndex);
            }
        }


        /// <summary>
        /// 选中左侧第6位词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void LeftWordsEventHandlerSex(object sender, EventArgs e)
        {
            // Indices from SelectCurrentRankLeftSex.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                List<int> listIndex = SelectChooseWord.SelectCurrentRankLeftSex(bindingSource.ToList<REPORT_ENTITY_T>());
                SelectRowsByIndex(listIndex);
            }
        }

        /// <summary>
        /// 选中左侧第七位词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void LeftWordsEventHandlerSeven(object sender, EventArgs e)
        {
            // Indices from SelectCurrentRankLeftSeven.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                List<int> listIndex = SelectChooseWord.SelectCurrentRankLeftSeven(bindingSource.ToList<REPORT_ENTITY_T>());
                SelectRowsByIndex(listIndex);
            }
        }


        /// <summary>
        /// 选中左侧第8位词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void LeftWordsEventHandlerEight(object sender, EventArgs e)
        {
            // Indices from SelectCurrentRankLeftEight.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                List<int> listIndex = SelectChooseWord.SelectCurrentRankLeftEight(bindingSource.ToList<REPORT_ENTITY_T>());
                SelectRowsByIndex(listIndex);
            }
        }


        /// <summary>
        /// 选中右侧第1位词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void RightWordsEventHandlerOne(object sender, EventArgs e)
        {
            // The right-side handlers repeat the left-side pattern, each calling its own
            // SelectCurrentRankRight method on the ordered snapshot.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                List<int> listIndex = SelectChooseWord.SelectCurrentRankRightOne(bindingSource.ToList<REPORT_ENTITY_T>());
                SelectRowsByIndex(listIndex);
            }
        }

        /// <summary>
        /// 选中右侧第2位词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void RightWordsEventHandlerTow(object sender, EventArgs e)
        {
            // Indices from SelectCurrentRankRightTow.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                List<int> listIndex = SelectChooseWord.SelectCurrentRankRightTow(bindingSource.ToList<REPORT_ENTITY_T>());
                SelectRowsByIndex(listIndex);
            }
        }

        /// <summary>
        /// 选中右侧第3位词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void RightWordsEventHandlerThree(object sender, EventArgs e)
        {
            // Indices from SelectCurrentRankRightThree.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                List<int> listIndex = SelectChooseWord.SelectCurrentRankRightThree(bindingSource.ToList<REPORT_ENTITY_T>());
                SelectRowsByIndex(listIndex);
            }
        }

        /// <summary>
        /// 选中右侧第4位词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void RightWordsEventHandlerFour(object sender, EventArgs e)
        {
            // Indices from SelectCurrentRankRightFour.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                List<int> listIndex = SelectChooseWord.SelectCurrentRankRightFour(bindingSource.ToList<REPORT_ENTITY_T>());
                SelectRowsByIndex(listIndex);
            }
        }

        /// <summary>
        /// 选中右侧第5位词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void RightWordsEventHandlerFive(object sender, EventArgs e)
        {
            // Indices from SelectCurrentRankRightFive.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                List<int> listIndex = SelectChooseWord.SelectCurrentRankRightFive(bindingSource.ToList<REPORT_ENTITY_T>());
                SelectRowsByIndex(listIndex);
            }
        }

        /// <summary>
        /// 选中右侧第6位词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void RightWordsEventHandlerSex(object sender, EventArgs e)
        {
            // Indices from SelectCurrentRankRightSex.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                List<int> listIndex = SelectChooseWord.SelectCurrentRankRightSex(bindingSource.ToList<REPORT_ENTITY_T>());
                SelectRowsByIndex(listIndex);
            }
        }

        /// <summary>
        /// 选中右侧第七位词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void RightWordsEventHandlerSeven(object sender, EventArgs e)
        {
            // Indices from SelectCurrentRankRightSeven.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                List<int> listIndex = SelectChooseWord.SelectCurrentRankRightSeven(bindingSource.ToList<REPORT_ENTITY_T>());
                SelectRowsByIndex(listIndex);
            }
        }


        /// <summary>
        /// 选中右侧第8位词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void RightWordsEventHandlerEight(object sender, EventArgs e)
        {
            // Indices from SelectCurrentRankRightEight.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                List<int> listIndex = SelectChooseWord.SelectCurrentRankRightEight(bindingSource.ToList<REPORT_ENTITY_T>());
                SelectRowsByIndex(listIndex);
            }
        }

        /// <summary>
        /// 选中顶部第1位词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void TopWordsEventHandlerOne(object sender, EventArgs e)
        {
            // The top handlers repeat the same pattern with the SelectCurrentRankTop methods,
            // numbered one to five.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                List<int> listIndex = SelectChooseWord.SelectCurrentRankTopOne(bindingSource.ToList<REPORT_ENTITY_T>());
                SelectRowsByIndex(listIndex);
            }
        }

        /// <summary>
        /// 选中顶部第2位词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void TopWordsEventHandlerTow(object sender, EventArgs e)
        {
            // Indices from SelectCurrentRankTopTow.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                List<int> listIndex = SelectChooseWord.SelectCurrentRankTopTow(bindingSource.ToList<REPORT_ENTITY_T>());
                SelectRowsByIndex(listIndex);
            }
        }

        /// <summary>
        /// 选中顶部第3位词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void TopWordsEventHandlerThree(object sender, EventArgs e)
        {
            // Indices from SelectCurrentRankTopThree.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                List<int> listIndex = SelectChooseWord.SelectCurrentRankTopThree(bindingSource.ToList<REPORT_ENTITY_T>());
                SelectRowsByIndex(listIndex);
            }
        }

        /// <summary>
        /// 选中顶部第4位词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void TopWordsEventHandlerFour(object sender, EventArgs e)
        {
            // Indices from SelectCurrentRankTopFour.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                List<int> listIndex = SelectChooseWord.SelectCurrentRankTopFour(bindingSource.ToList<REPORT_ENTITY_T>());
                SelectRowsByIndex(listIndex);
            }
        }

        /// <summary>
        /// 选中顶部第5位词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void TopWordsEventHandlerFive(object sender, EventArgs e)
        {
            // Indices from SelectCurrentRankTopFive.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                List<int> listIndex = SelectChooseWord.SelectCurrentRankTopFive(bindingSource.ToList<REPORT_ENTITY_T>());
                SelectRowsByIndex(listIndex);
            }
        }

        /// <summary>
        /// 选中顶部词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void TopWordsEventHandler(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 选中右侧侧词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void RightWordsEventHandler(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 选中暂停关键词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void BreakWordsEventHandler(object sender, EventArgs e)
        {
            // Same filter pattern; SelectPausestarBySuspend chooses the rows from the snapshot.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                List<int> listIndex = SelectChooseWord.SelectPausestarBySuspend(bindingSource.ToList<REPORT_ENTITY_T>());
                SelectRowsByIndex(listIndex);
            }
        }

        /// <summary>
        /// 选中无法竞价词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void CannotBidWordsEventHandler(object sender, EventArgs e)
        {
            // Same filter pattern; SelectPausestarByBidding chooses the rows from the snapshot.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                List<int> listIndex = SelectChooseWord.SelectPausestarByBidding(bindingSource.ToList<REPORT_ENTITY_T>());
                SelectRowsByIndex(listIndex);
            }
        }

        /// <summary>
        /// 移除选中词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void RemoveSelectedWordsEventHandler(object sender, EventArgs e)
        {
            // Hands over the whole grid rather than its list, so the data source type is not
            // checked here.
            if (_currentGrid != null)
                MoveChooseWord.MovePitchAll(_currentGrid);
        }

        /// <summary>
        /// 移除全部词的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void RemoveAllWordsEventHandler(object sender, EventArgs e)
        {
            // Also takes the grid itself; only a missing grid stops the call.
            if (_currentGrid != null)
                MoveChooseWord.MoveFull(_currentGrid);
        }

        /// <summary>
        /// 按质量度移除的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void RemoveByQualityRateEventHandler(object sender, EventArgs e)
        {
            // Requires a BindingList<REPORT_ENTITY_T> source, like the filter commands.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                // The live BindingList is passed, not a ToList copy, so any change the callee
                // makes to it shows up in the grid at once through the binding.
                MoveChooseWord.MoveShowqStat(bindingSource);
            }
        }

        /// <summary>
        /// 按点击量移除的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void RemoveByClickCountEventHandler(object sender, EventArgs e)
        {
            // Same guard as the quality-based command.
            if (_currentGrid != null && _currentGrid.DataSource is BindingList<REPORT_ENTITY_T>)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                // Again the bound list itself is passed, so edits made by the callee reach the
                // grid directly.
                MoveChooseWord.MoveCilks(bindingSource);
            }
        }

        /// <summary>
        /// 保存全部词为Excel的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void SaveAllToExcelEventHandler(object sender, EventArgs e)
        {
            // Export is handed the grid, not its list, so no data source type is required.
            if (_currentGrid != null)
            {
                ImportAndExport.ExportExcel(_currentGrid);
            }
        }

        /// <summary>
        /// 保存选中词为Excel的事件处理方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">鼠标单击事件参数</param>
        private void SaveSelectedToExcelEventHandler(object sender, EventArgs e)
        {
            // Only a null grid is rejected; the grid is passed on as it is.
            if (_currentGrid != null)
            {
                ImportAndExport.ExportExcelSelectRow(_currentGrid);
            }
        }

        /// <summary>
        /// 修改选中词价格事件处理
        /// </summary>
        private void ChangePriceBySelelctWordName(object sender, EventArgs e)
        {
            // Indices are taken before the price dialog opens; if the dialog is not closed with OK
            // they are discarded and nothing is written.
            List<int> listIndex = SelectChooseWord.SelectPitchByWordName(_currentGrid);
            // Collects a comma-separated list of quoted WordIDs so that one database call covers
            // all chosen words.
            string strWordIdList = string.Empty;
            // The dialog supplies the single price applied to every chosen word.
            XtraFrmUpdatePrice cheagePriceForm = new XtraFrmUpdatePrice();
            if (DialogResult.OK == cheagePriceForm.ShowDialog())
            {
                // The count test also keeps the Substring below valid: with no rows the string
                // would stay empty and Substring(0, -1) would throw ArgumentOutOfRangeException.
                if (listIndex.Count != 0)
                {
                    // Requires the grid to be bound to a BindingList<REPORT_ENTITY_T>, since the
                    // indices are used to read WordID from it.
                    BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                    for (int i = 0; i < listIndex.Count; i++)
                    {
                        // Example: indices [0, 2] whose rows hold WordIDs 11 and 15 build
                        // '11','15', with a trailing comma.
                        strWordIdList += "'" + bindingSource[listIndex[i]].WordID + "',";
                    }
                    // Drops that final comma, turning '11','15', into '11','15'.
                    string strNewWordId = strWordIdList.Substring(0, strWordIdList.Length - 1);
                    // One call sets every listed word to the same price, GetChangePrice converted
                    // to text, scoped to the current task's AccountName.
                    DbMgr.DBManager.GetInstance().UpdateBidByWordId(TaskAllocator.GetInstance().GetCurrentTask().AccountName, cheagePriceForm.GetChangePrice().ToString(), strNewWordId);
                }
            }
            
        }

        /// <summary>
        /// 更改为精确事件处理
        /// </summary>
        private void ChangeWmatchAccurateBySelectWordName(object sender, EventArgs e)
        {
            // Same quoted-WordID flow as the price change but without a dialog, so the chosen
            // words are updated as soon as the item is clicked.
            List<int> listIndex = SelectChooseWord.SelectPitchByWordName(_currentGrid);
            string strWordIdList = string.Empty;
            // Empty selection skips the database call and avoids the Substring on an empty string.
            if (listIndex.Count != 0)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                for (int i = 0; i < listIndex.Count; i++)
                {
                    // Builds '11','15', for WordIDs 11 and 15, exactly as in the price change.
                    strWordIdList += "'" + bindingSource[listIndex[i]].WordID + "',";
                }
                // Removes the trailing comma before the list is sent.
                string strNewWordId = strWordIdList.Substring(0, strWordIdList.Length - 1);
                // The whole list goes in a single call, together with the current task's
                // AccountName.
                DbMgr.DBManager.GetInstance().UpdateWmatchAccurateByWordId(TaskAllocator.GetInstance().GetCurrentTask().AccountName, strNewWordId);
            }

        }

        /// <summary>
        /// 更改为广泛
        /// </summary>
        private void ChangeWmatchWidespreadBySelectWordName(object sender, EventArgs e)
        {
            // Same flow as the accurate change, ending in UpdateWmatchWidespreadByWordId.
            List<int> listIndex = SelectChooseWord.SelectPitchByWordName(_currentGrid);
            string strWordIdList = string.Empty;
            // An empty result leaves the database untouched.
            if (listIndex.Count != 0)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;

                for (int i = 0; i < listIndex.Count; i++)
                {
                    strWordIdList += "'" + bindingSource[listIndex[i]].WordID + "',";
                }
                string strNewWordId = strWordIdList.Substring(0, strWordIdList.Length - 1);
                // One call for all listed WordIDs under the current task's account.
                DbMgr.DBManager.GetInstance().UpdateWmatchWidespreadByWordId(TaskAllocator.GetInstance().GetCurrentTask().AccountName, strNewWordId);
            }

        }

        /// <summary>
        /// 更改为短语
        /// </summary>
        private void ChangeWatchPhraseBySelectWordName(object sender, EventArgs e)
        {
            // Same flow, ending in UpdateWmatchPhraseByWordId.
            List<int> listIndex = SelectChooseWord.SelectPitchByWordName(_currentGrid);
            string strWordIdList = string.Empty;
            if (listIndex.Count != 0)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                for (int i = 0; i < listIndex.Count; i++)
                {
                    strWordIdList += "'" + bindingSource[listIndex[i]].WordID + "',";
                }
                string strNewWordId = strWordIdList.Substring(0, strWordIdList.Length - 1);
                // The list built above, without its final comma, is sent with the current account
                // name.
                DbMgr.DBManager.GetInstance().UpdateWmatchPhraseByWordId(TaskAllocator.GetInstance().GetCurrentTask().AccountName, strNewWordId);
            }

        }

        /// <summary>
        /// 更改为短语精确
        /// </summary>
        private void ChangeWmatchAccPhraseBySelectWordName(object sender, EventArgs e)
        {
            // Same flow, ending in UpdatWmatchAccPhraseByWordId.
            List<int> listIndex = SelectChooseWord.SelectPitchByWordName(_currentGrid);
            string strWordIdList = string.Empty;
            if (listIndex.Count != 0)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                for (int i = 0; i < listIndex.Count; i++)
                {
                    strWordIdList += "'" + bindingSource[listIndex[i]].WordID + "',";
                }
                string strNewWordId = strWordIdList.Substring(0, strWordIdList.Length - 1);
                // One call covers every chosen word.
                DbMgr.DBManager.GetInstance().UpdatWmatchAccPhraseByWordId(TaskAllocator.GetInstance().GetCurrentTask().AccountName, strNewWordId);
            }

        }

        /// <summary>
        /// 启用选中词
        /// </summary>
        private void StatrBySelectWordName(object sender, EventArgs e)
        {
            // Same flow, ending in UpdateStatrPausestatByWordId.
            List<int> listIndex = SelectChooseWord.SelectPitchByWordName(_currentGrid);
            string strWordIdList = string.Empty;
            if (listIndex.Count != 0)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                for (int i = 0; i < listIndex.Count; i++)
                {
                    strWordIdList += "'" + bindingSource[listIndex[i]].WordID + "',";
                }
                string strNewWordId = strWordIdList.Substring(0, strWordIdList.Length - 1);
                // Sends the quoted WordID list with the current task's AccountName.
                DbMgr.DBManager.GetInstance().UpdateStatrPausestatByWordId(TaskAllocator.GetInstance().GetCurrentTask().AccountName, strNewWordId);
            }

        }

        /// <summary>
        /// 暂停选中词
        /// </summary>
        private void SuspendBySelectWordName(object sender, EventArgs e)
        {
            // Same flow, ending in UpdateSuspenPausestatByWordId.
            List<int> listIndex = SelectChooseWord.SelectPitchByWordName(_currentGrid);
            string strWordIdList = string.Empty;
            if (listIndex.Count != 0)
            {
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                for (int i = 0; i < listIndex.Count; i++)
                {
                    strWordIdList += "'" + bindingSource[listIndex[i]].WordID + "',";
                }
                string strNewWordId = strWordIdList.Substring(0, strWordIdList.Length - 1);
                // Sends the quoted WordID list with the current task's AccountName.
                DbMgr.DBManager.GetInstance().UpdateSuspenPausestatByWordId(TaskAllocator.GetInstance().GetCurrentTask().AccountName, strNewWordId);
            }

        }

        /// <summary>
        /// 选中词降价（升价）
        /// </summary>
        private void FallOrRiseBySelectWordName(object sender, EventArgs e)
        {
            // Unlike the fixed-price command, each word gets its own new bid, derived from its
            // FormalPrice plus or minus the offset entered in the dialog.
            List<int> listIndex = SelectChooseWord.SelectPitchByWordName(_currentGrid);
            // Overwritten on every loop pass before it is used.
            double newBid = 0.0d;
            XtraFrmUpdateFallOrRise xtraFrmUpdateFallOrRise = new XtraFrmUpdateFallOrRise(0);
            // Nothing is written unless the dialog closes with OK.
            if (DialogResult.OK == xtraFrmUpdateFallOrRise.ShowDialog())
            {
                // Cast only after OK; the grid must be bound to a BindingList<REPORT_ENTITY_T> for
                // the indexing below.
                BindingList<REPORT_ENTITY_T> bindingSource = _currentGrid.DataSource as BindingList<REPORT_ENTITY_T>;
                if (listIndex.Count != 0)
                {
                    // The offset arrives as text and is read once for all words; a minus sign
                    // marks a decrease.
                    string difBid = xtraFrmUpdateFallOrRise.GetDifBid();

                    for (int i = 0; i < listIndex.Count; i++)
                    {
                        // Tested on every pass, although difBid does not change inside the loop.
                        if (difBid.Contains("-"))
                        {
                            // Drops the first character, the minus sign, and subtracts:
                            // FormalPrice 2.0 with "-0.5" gives 2.0 - 0.5 = 1.5.
                            string difBidNew = difBid.Substring(1, difBid.Length - 1);
                            newBid = Convert.ToDouble(bindingSource[listIndex[i]].FormalPrice) - Convert.ToDouble(difBidNew);
                        }
                        else
                        {
                            newBid = Convert.ToDouble(bindingSource[listIndex[i]].FormalPrice) + Convert.ToDouble(difBid);
                        }
                        // One database call per word, with its single WordID quoted to match the
                        // list format of the bulk commands; newBid.ToString follows the current
                        // culture's decimal separator.
                        DbMgr.DBManager.GetInstance().UpdateBidByWordId(TaskAllocator.GetInstance().GetCurrentTask().AccountName, newBid.ToString(), "'" + bindingSource[listIndex[i]].WordID + "'");
                    }
                }
            }
        }


        #endregion

        #region 私有方法

        /// <summary>
        /// Applies a result list from the import or search dialog to _currentGrid, replacing its
        /// rows or appending after the existing ones; _currentGrid must not be null.
        /// </summary>
        private void RefreshGridDataSource(List<REPORT_ENTITY_T> newList, bool bAppendFlag)
        {
            // Append mode keeps the existing rows when it can.
            if (bAppendFlag)
            {
                // If the current source is neither null nor a BindingList<REPORT_ENTITY_T>,
                // neither branch below runs and newList is ignored.
                var oldDataSource = this._currentGrid.DataSource;
                // With nothing bound yet, appending is the same as replacing.
                if (oldDataSource == null)
                {
                    this._currentGrid.DataSource = new BindingList<REPORT_ENTITY_T>(newList);
                    return;
                }
                else if (oldDataSource is BindingList<REPORT_ENTITY_T>)
                {
                    // Safe cast after the is test.
                    var tempSource = oldDataSource as BindingList<REPORT_ENTITY_T>;
                    // Copies the old items into a new List and adds the new ones after them: 3 old
                    // plus 2 new gives 5 rows, old first; the old BindingList itself is not
                    // changed.
                    var newSource = tempSource.ToList<REPORT_ENTITY_T>();
                    newSource.AddRange(newList);
                    // Assigning a new BindingList makes the grid rebind to the combined list.
                    this._currentGrid.DataSource = new BindingList<REPORT_ENTITY_T>(newSource);
                    return;
                }
            }
            else
            {
                // The BindingList constructor wraps newList instead of copying it, so in replace
                // mode the grid is backed by the dialog's own list.
                this._currentGrid.DataSource = new BindingList<REPORT_ENTITY_T>(newList);
            }

        }

        /// <summary>
        /// Makes the rows at the given indices the only selected ones; each index must be a valid
        /// row index or the Rows indexer throws ArgumentOutOfRangeException.
        /// </summary>
        private void SelectRowsByIndex(List<int> rowIndexList)
        {
            // Cleared first so earlier selections do not survive; an empty index list therefore
            // leaves nothing selected.
            Telsavia.SelectChooseWord.SelectCellsNotAll(this._currentGrid);
            // Indices are applied in list order; a duplicate index just sets the same row twice.
            rowIndexList.ForEach(x =>
            {
                // Row x shows list item x because the grid is bound directly to the BindingList in
                // its stored order.
                this._currentGrid.Rows[x].Selected = true;
            }
                );
        }




        #endregion
    }
}
