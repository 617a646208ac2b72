/*
 * Shows a keyword report grid bound to a list of REPORT_ENTITY_T rows and turns its right-click
 * menu into actions on those rows. The account constructor walks the context menu recursively and
 * attaches a handler to each item whose visible text matches a case in GetEventHandlerByMenuText.
 * Removal handlers ask SelectChooseWord for matching row positions and delete those grid rows from
 * the highest position down. Export handlers pass the same positions to ImportAndExport. Handlers
 * read the grid's current DataSource rather than _WordInfo, because paste and ClearWorkBook rebind
 * the grid to other lists. The task notification handlers that RegEvent subscribes have empty
 * bodies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using DataType;
using HttpUtil;
using CommonUtility;

using Telsavia.Imp;
using System.Xml.Linq;
using DevExpress.XtraTreeList.Localization;

namespace Telsavia
{
    /// <summary>
    /// 关键词管理界面.
    /// </summary>
    /// <remarks>
    ///  正常情况下： 1、【单次查词】读取界面线程开启时，该类初始化1次。跟随界面线程终止而消失。
    /// </remarks>
    public partial class MDIChildTask : System.Windows.Forms.Form, UIArgsAcceptor
	{
		#region 自建代理
		/// <summary>
		/// Every menu action below has this signature, so GetEventHandlerByMenuText can return any
		/// of them as one value. Its Invoke is later attached as an ordinary Click handler.
		/// </summary>
		private delegate void MenuItemClickHandler(object sender, EventArgs e);
		private delegate void RefreshDataGrid();
		private delegate void delgTaskFinish();

		#endregion

		#region 自定义数据类型
		/// <summary>
		/// Rows the grid shows from Load onward. InitWorkBook swaps in a new instance and
		/// ClearWorkBook empties it. Paste binds the grid to a different list, and after that this
		/// field no longer matches what is displayed.
		/// </summary>
		private BindingList<DataType.REPORT_ENTITY_T> _WordInfo = new BindingList<DataType.REPORT_ENTITY_T>();
		/// <summary>
		/// Account the form works for. It starts as a blank SingleAccount rather than null. Paste
		/// reads its account name, BaiduRank passes it to the rank query, and UpdateCurrentAccount
		/// replaces it.
		/// </summary>
		private SingleAccount _accountInfo = new SingleAccount();
        #endregion

		#region MDIChild3构造函数
		/// <summary>
		/// Builds the designer controls. InitToolBarItemClickEvent has an empty body, so a form
		/// made with this constructor alone gets no context-menu click handlers.
		/// </summary>
		public MDIChildTask()
		{
			InitializeComponent();
            // 工具栏按钮和右键菜单按钮增加了事件，放在这里执行一次
            InitToolBarItemClickEvent();
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so contextMenuStrip1 and its items exist
		/// before InitContextMenuEvents walks them. This is the only caller of
		/// InitContextMenuEvents. Calling it a second time would attach every handler twice and run
		/// each action twice per click.
		/// </summary>
		public MDIChildTask(SingleAccount accountInfo):this()
		{
			_accountInfo = accountInfo;
			// 工具栏按钮和右键菜单按钮增加了事件，放在这里执行一次
			InitContextMenuEvents();
		}
		#endregion
		
		#region MDIChild3_Load
		/// <summary>
		/// base.OnLoad raises Load, which runs MDIChild3_Load and binds _WordInfo. After that the
		/// form is brought in front of its sibling windows and selected cells get a sky-blue
		/// background.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			BringToFront();
			dataGridView1.DefaultCellStyle.SelectionBackColor = Color.SkyBlue;
		}
		/// <summary>
		/// The designer wires this to Load. Because InitWorkBook stores its list in _WordInfo, a
		/// list given to InitWorkBook before the form loads is simply bound again here.
		/// </summary>
		private void MDIChild3_Load(object sender, EventArgs e)
		{
			dataGridView1.DataSource = _WordInfo;
		}

		#endregion
		
		#region 清空当前任务报表数据
		/// <summary>
		/// 清空当前任务报表数据
		/// </summary>
		public void ClearWorkBook()
		{
			// Clearing first leaves the loop below with nothing to copy. The grid ends bound to a
			// new, empty list that is a separate instance from _WordInfo, so items later added to
			// _WordInfo do not appear until it is bound again.
			_WordInfo.Clear();
			BindingList<DataType.REPORT_ENTITY_T> mData = new BindingList<DataType.REPORT_ENTITY_T>();

			foreach (DataType.REPORT_ENTITY_T uwi in this._WordInfo)
			{
				mData.Add(uwi);
			}

			dataGridView1.DataSource = mData;
		}
		#endregion

		#region 初始化当前Grid里单次查词结果
		/// <summary>
		/// 初始化当前Grid里单次查词结果
		/// </summary>
		public void InitWorkBook(List<REPORT_ENTITY_T> wordinfo)
		{
			// A null argument keeps the existing _WordInfo and just rebinds it. The BindingList
			// constructor wraps the caller's list instead of copying it, so rows removed through
			// the grid also disappear from that list.
			if (wordinfo != null) {
                _WordInfo = new BindingList<REPORT_ENTITY_T>(wordinfo);
            }
            // Rebinding even when nothing changed makes the grid show _WordInfo again after a
            // paste or ClearWorkBook had bound it to another list.
            dataGridView1.DataSource = _WordInfo;
        }
		#endregion
		
		#region 工具栏按钮事件
		/// <summary>
		/// 工具栏按钮和右键菜单按钮增加了事件，为了便于处理放在一个方法里，这样以便管理
		/// </summary>
		private void InitContextMenuEvents()
		{
			// Only top-level items are iterated here; AddContextMenuItemsEvents recurses into each
			// submenu.
			foreach (ToolStripMenuItem toolStripItem in contextMenuStrip1.Items)
			{
				AddContextMenuItemsEvents(toolStripItem);
			}
		}

		/// <summary>
		/// 工具栏上的按钮如果包含着子菜单，为使子菜单可以点击，递归方式给子菜单添加事件
		/// </summary>
		/// <param name="menuItem">按钮名称</param>
		private void AddContextMenuItemsEvents(ToolStripMenuItem menuItem)
		{
			// The action is looked up by the item's visible Text, not its field name. An item
			// without a matching case, such as the top-level remove item or the Excel item, gets
			// no handler, but its children are still visited.
			MenuItemClickHandler eventHandler = GetEventHandlerByMenuText(menuItem.Text);
			if (eventHandler != null)
			{
				// Invoke has the (object, EventArgs) shape of EventHandler, so the method group
				// converts to a Click handler.
				menuItem.Click += eventHandler.Invoke;
			}
			// Recursion reaches every depth. For example, 移除关键词 → 当前排位在左侧的词 → 左侧第一 gets handlers
			// on its second and third levels but none on the first.
			if (menuItem.HasDropDownItems)
			{
				foreach (ToolStripMenuItem childMenuItem in menuItem.DropDownItems)
				{
					AddContextMenuItemsEvents(childMenuItem);
				}
			}
		}

		/// <summary>
		/// 获取按钮的动作
		/// </summary>
		/// <param name="menuText"></param>
		/// <returns>字面文本名称</returns>
		private MenuItemClickHandler GetEventHandlerByMenuText(string menuText)
		{
			// Stays null when no case matches, which the caller treats as attaching nothing.
			MenuItemClickHandler eventHandler = null;
			
			// The keys are menu texts, so renaming a label in the designer silently detaches its
			// action. A text used by several items maps them all to one handler: both 忽略 items, in
			// the left and the right submenus, run MoveQualiFyingIgnore.
			switch (menuText)
			{
			    case "复制":
				eventHandler = CopyEventHandler;
				break;
		        case "粘贴":
				eventHandler = PasteEventHandler;
				break;
			    case "刷新":
				eventHandler = RefreshReport;
				break;
			    case "清空报表":
				eventHandler = ClearReport;
				break;
			    case "修改价格":
				eventHandler = RevisePrice;
				break;
			    case "重新查看当前排名":
				eventHandler = AgainCurrentRanked;
				break;
			    case "定位到当前实况":
				eventHandler = PositionTheActual;
				break;
			    case "设置替换关键词":
				eventHandler = ReplaceWordName;
			    break;
			    //删除关键词
			    case "当前选中词":
				eventHandler = MoveSelectedRow;
				break;
			    case "当前排位在左侧的词":
				eventHandler = MoveQualiFyingLeft;
				break;
			    case "当前排位在右侧的词":
				eventHandler = MoveQualiFyingRight;
				break;
			    case "当前排位在顶侧的词":
				eventHandler = MoveQualiFyingTop;
				break;
			    case "左侧第一":
				eventHandler = MoveQualiFyingLeftOne;
				break;
			    case "左侧第二":
				eventHandler = MoveQualiFyingLeftTow;
				break;
			    case "左侧第三":
				eventHandler = MoveQualiFyingLeftThree;
				break;
			    case "左侧第四":
				eventHandler = MoveQualiFyingLeftFour;
				break;
			    case "左侧第五":
				eventHandler = MoveQualiFyingLeftFive;
				break;
			    case "左侧第六":
				eventHandler = MoveQualiFyingLeftSex;
				break;
			    case "左侧第七":
				eventHandler = MoveQualiFyingLeftSeven;
				break;
			    case "左侧第八":
				eventHandler = MoveQualiFyingLeftEight;
				break;
			    case "忽略":
				eventHandler = MoveQualiFyingIgnore;
				break;
			    case "右侧第一":
				eventHandler = MoveQualiFyingRightOne;
				break;
			    case "右侧第二":
				eventHandler = MoveQualiFyingRightTow;
				break;
			    case "右侧第三":
				eventHandler = MoveQualiFyingRightThree;
				break;
			    case "右侧第四":
				eventHandler = MoveQualiFyingRightFour;
				break;
			    case "右侧第五":
				eventHandler = MoveQualiFyingRightFive;
				break;
			    case "右侧第六":
				eventHandler = MoveQualiFyingRightSex;
				break;
			    case "右侧第七":
				eventHandler = MoveQualiFyingRightSeven;
				break;
			    case "右侧第八":
                eventHandler = MoveQualiFyingRightEight;
				break;
			    case "顶部第一":
				eventHandler = MoveQualiFyingTopOne;
				break;
			    case "顶部第二":
				eventHandler = MoveQualiFyingTopTow;
				break;
			    case "顶部第三":
				eventHandler = MoveQualiFyingTopThree;
				break;
			    case "顶部第四":
				eventHandler = MoveQualiFyingTopFour;
				break;
			    case "顶部第五":
				eventHandler = MoveQualiFyingTopFive;
				break;
			    case "质量度为一星的词":
				eventHandler = MoveSatarOne;
				break;
			    case "质量度为二星的词":
				eventHandler = MoveSatarTow;
				break;
			    case "质量度为三星的词":
				eventHandler = MoveSatarThree;
				break;
			    // From here on the cases serve the Excel submenu. Every Import handler they name
			    // writes an export and removes no rows.
			    case "所有关键词":
				eventHandler = ImportAllWordName;
				break;
			    case "当前左侧第一":
				eventHandler = ImportLeftWrodNameOne;
				break;
			    case "当前左侧第二":
				eventHandler = ImportLeftWordNameTow;
				break;
			    case "当前左侧第三":
				eventHandler = ImportLeftWordNameThree;
				break;
			    case "当前左侧第四":
				eventHandler = ImportLeftWordNameFour;
				break;
			    case "当前左侧第五":
				eventHandler = ImportLeftWordNameFive;
				break;
			    case "当前左侧第六":
				eventHandler = ImportLeftWordNameSex;
				break;
			    case "当前左侧第七":
				eventHandler = ImportLeftWordNameSeven;
				break;
			    case "当前左侧第八":
				eventHandler = ImportLeftWordNameEight;
				break;
			    // In the right-side Excel submenu, the items whose Text is 当前右侧第一 through 第四 have
			    // field names reading 当前左侧. Because lookup uses Text, they still reach these
			    // right-side handlers.
			    case "当前右侧第一":
				eventHandler = ImportRightWordNameOne;
				break;
			    case "当前右侧第二":
				eventHandler = ImportRightWordNameTow;
				break;
			    case "当前右侧第三":
				eventHandler = ImportRightWordNameThree;
				break;
			    case "当前右侧第四":
				eventHandler = ImportRightWordNameFour;
				break;
			    case "当前右侧第五":
				eventHandler = ImportRightWordNameFive;
				break;
			    case "当前右侧第六":
				eventHandler = ImportRightWordNameSex;
				break;
			    case "当前右侧第七":
				eventHandler = ImportRightWordNameSeven;
				break;
			    case "当前右侧第八":
				eventHandler = ImportRightWordNameEight;
				break;
			    case "当前顶部第一":
				eventHandler = ImportTopWordNameOne;
				break;
			    case "当前顶部第二":
				eventHandler = ImportTopWordNameTow;
				break;
			    case "当前顶部第三":
				eventHandler = ImportTopWordNameThree;
				break;
			    case "当前顶部第四":
				eventHandler = ImportTopWordNameFour;
				break;
			    case "当前顶部第五":
				eventHandler = ImportTopWordNameFive;
				break;
			    // These three texts belong to the submenu headers themselves. Clicking a header
			    // such as 右侧关键词 exports all right-side rows, while its children export single
			    // positions.
			    case "右侧关键词":
				eventHandler = ImportRightWordName;
				break;
			    case "左侧关键词":
				eventHandler = ImportLeftWordName;
				break;
			    case "顶部关键词":
				eventHandler = ImportTopWordName;
				break;
			}
			return eventHandler;
		}

		/// <summary>
		/// 在复制按钮之后添加执行动作
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CopyEventHandler(object sender, EventArgs e)
		{
			var copyWord = string.Empty;
			var wordList = new List<string>();

			// The grid uses FullRowSelect, so selecting any cell puts its whole row in
			// SelectedRows. Rows bound to anything other than REPORT_ENTITY_T are skipped.
			foreach (DataGridViewRow dataGridViewRow in dataGridView1.SelectedRows)
			{
				var row = dataGridViewRow.DataBoundItem;
				if (row is DataType.REPORT_ENTITY_T)
				{
					var wordRow=row as DataType.REPORT_ENTITY_T;
					wordList.Add(wordRow.WordName);
				}
			}
			// Words are joined with CRLF, one per line and in SelectedRows order: rows with words
			// a and b give "a\r\nb". With nothing selected, an empty string is handed to the
			// clipboard helper.
			copyWord = string.Join("\r\n", wordList.ToArray());

			CopyAndPasteManage.CopyAndPasteManager.CopyToClipboard(copyWord);
		}

		/// <summary>
		/// 在粘贴按钮之后添加执行动作
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PasteEventHandler(object sender, EventArgs e)
		{
			// ImportAndExport.WriteToGrid turns the clipboard text into rows under the current
			// account name. That result replaces the grid's data source outright: existing rows
			// are not merged and _WordInfo is left untouched.
			var pasteValues = CopyAndPasteManage.CopyAndPasteManager.GetDataFromClipboard();
			var writeToGridValues=ImportAndExport.WriteToGrid(this._accountInfo.mInfo.strAccName, pasteValues);
			dataGridView1.DataSource = writeToGridValues;
		}

		/// <summary>
		/// 刷新按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RefreshReport(object sender, EventArgs e)
		{
			// Refresh only repaints; it does not re-read the bound list.
			dataGridView1.Refresh();
		}

		/// <summary>
		/// 清空报表
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ClearReport(object sender, EventArgs e)
		{
			// Emptying the report is left to MoveChooseWord.MoveFull, which works on the grid
			// directly.
			MoveChooseWord.MoveFull(dataGridView1);
		}

		/// <summary>
		/// 修改价格
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RevisePrice(object sender, EventArgs e)
		{
			UpdateWordInfo.XtraFrmUpdatePrice mCheagePriceForm = new UpdateWordInfo.XtraFrmUpdatePrice();
			var dataSoure = dataGridView1.DataSource;
			if (mCheagePriceForm.ShowDialog() == DialogResult.OK)
			{
				//当选中的原始价格小于当前选择后的价格则该词为升价出价,否则为降价出价
				if (Convert.ToDouble(dataGridView1.CurrentRow.Cells["FormalPrice"].Value) < Convert.ToDouble(mCheagePriceForm.GetChangePrice()))
				{   //设置修改后的出价
					// Example: with FormalPrice 1.5, a new price of 2.0 takes this branch and the
					// first selected row turns red. A price of 1.0 takes the next branch and turns
					// blue. Exactly 1.5 only writes the values.
					dataGridView1.CurrentRow.Cells["MCurrentPrice"].Value = mCheagePriceForm.GetChangePrice();
					dataGridView1.CurrentRow.Cells["MFormalPrice"].Value = mCheagePriceForm.GetChangePrice();
					//标记降价或者升价的行的颜色
					dataGridView1.SelectedRows[0].DefaultCellStyle.ForeColor = Color.Red;
				}
				else if (Convert.ToDouble(dataGridView1.CurrentRow.Cells["FormalPrice"].Value) > Convert.ToDouble(mCheagePriceForm.GetChangePrice()))
				{
					//设置修改后的出价
					dataGridView1.CurrentRow.Cells["MCurrentPrice"].Value = mCheagePriceForm.GetChangePrice();
					dataGridView1.CurrentRow.Cells["MFormalPrice"].Value = mCheagePriceForm.GetChangePrice();
					//标记降价或者升价的行的颜色
					dataGridView1.SelectedRows[0].DefaultCellStyle.ForeColor = Color.Blue;
				}
				else
				{   //设置修改后的出价
					// Equal prices still overwrite both mobile price cells, so the dialog's value
					// is stored even though no colour marks the row.
					dataGridView1.CurrentRow.Cells["MCurrentPrice"].Value = mCheagePriceForm.GetChangePrice();
					dataGridView1.CurrentRow.Cells["MFormalPrice"].Value = mCheagePriceForm.GetChangePrice();
				}
			}
		}

		/// <summary>
		/// 重新查看当前排名
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AgainCurrentRanked(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// 定位到当前实况
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PositionTheActual(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// 设置替换关键词.替换关键词可以是关键词集,组合词或者是组合词集
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ReplaceWordName(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// 当前选中词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MoveSelectedRow(object sender, EventArgs e)
		{
			// No positions are computed here, unlike the rank and quality handlers; the grid
			// itself goes to MoveChooseWord.MovePitchAll.
			MoveChooseWord.MovePitchAll(dataGridView1);
		}

		/// <summary>
		/// 当前排位在左侧第1位的词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MoveQualiFyingLeftOne(object sender, EventArgs e)
		{
			// The grid's DataSource is read on every click because paste and ClearWorkBook may
			// have rebound it. ToList takes a snapshot, so the positions SelectChooseWord returns
			// describe the rows as they were before any removal.
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			// Positions in the list are used directly as grid row indices. This holds as long as
			// the grid lists rows in the bound list's order.
			List<int> index = SelectChooseWord.SelectCurrentRankLeftOne(datagrid.ToList());
            if (index.Count != 0)
            {
				// Removal runs from the highest position down. For an ascending result [1, 3, 4],
				// rows 4, 3 and then 1 are removed. Removing 1 first would shift the rows at 3 and
				// 4 down to 2 and 3, and the later removals would hit the wrong rows or run past
				// the end.
				index.Reverse();
				// Removing a row from a grid bound to a BindingList also removes that item from
				// the list, so the change reaches the data and not only the screen.
				index.ForEach(x=>dataGridView1.Rows.Remove(dataGridView1.Rows[x]));
			}
		}

		/// <summary>
		/// 当前排位在左侧第2位的词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MoveQualiFyingLeftTow(object sender, EventArgs e)
		{
			// Same snapshot, reverse and remove sequence as the first-left handler; only the
			// selector differs.
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankLeftTow(datagrid.ToList());
			if (index.Count != 0)
			{
				index.Reverse();
				index.ForEach(x => dataGridView1.Rows.Remove(dataGridView1.Rows[x]));
			}
		}

		/// <summary>
		/// 当前排位在左侧第3位的词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MoveQualiFyingLeftThree(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankLeftThree(datagrid.ToList());
			if (index.Count != 0)
			{
				index.Reverse();
				index.ForEach(x => dataGridView1.Rows.Remove(dataGridView1.Rows[x]));
			}
		}

		/// <summary>
		/// 当前排位在左侧第4位的词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MoveQualiFyingLeftFour(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankLeftFour(datagrid.ToList());
			if (index.Count != 0)
			{
				index.Reverse();
				index.ForEach(x => dataGridView1.Rows.Remove(dataGridView1.Rows[x]));
			}
		}

		/// <summary>
		/// 当前排位在左侧第5位的词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MoveQualiFyingLeftFive(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankLeftFive(datagrid.ToList());
			if (index.Count != 0)
			{
				index.Reverse();
				index.ForEach(x => dataGridView1.Rows.Remove(dataGridView1.Rows[x]));
			}
		}

		/// <summary>
		/// 当前排位在左侧第6位的词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MoveQualiFyingLeftSex(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankLeftSex(datagrid.ToList());
			if (index.Count != 0)
			{
				index.Reverse();
				index.ForEach(x => dataGridView1.Rows.Remove(dataGridView1.Rows[x]));
			}
		}

		/// <summary>
		/// 当前排位在左侧第7位的词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MoveQualiFyingLeftSeven(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankLeftSeven(datagrid.ToList());
			if (index.Count != 0)
			{
				index.Reverse();
				index.ForEach(x => dataGridView1.Rows.Remove(dataGridView1.Rows[x]));
			}
		}

		/// <summary>
		/// 当前排位在左侧第8位的词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MoveQualiFyingLeftEight(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankLeftEight(datagrid.ToList());
			if (index.Count != 0)
			{
				index.Reverse();
				index.ForEach(x => dataGridView1.Rows.Remove(dataGridView1.Rows[x]));
			}
		}

		/// <summary>
		/// 当前排位在左侧（不进行统计）词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MoveQualiFyingIgnore(object sender, EventArgs e)
		{
			// SelectCurrentRankIgnore decides which rows count as ignored; this handler only
			// removes the positions it returns.
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankIgnore(datagrid.ToList());
			if (index.Count != 0)
			{
				index.Reverse();
				index.ForEach(x => dataGridView1.Rows.Remove(dataGridView1.Rows[x]));
			}
		}

		/// <summary>
		/// 当前排位在右侧第一位的词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MoveQualiFyingRightOne(object sender, EventArgs e)
		{
			// Right-side counterpart of the left handlers. Reverse works in place on the returned
			// list, which is not used again afterwards.
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankRightOne(datagrid.ToList());
			if (index.Count != 0)
			{
				index.Reverse();
				index.ForEach(x => dataGridView1.Rows.Remove(dataGridView1.Rows[x]));
			}
		}

		/// <summary>
		/// 当前排位在右侧第2位的词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MoveQualiFyingRightTow(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankRightTow(datagrid.ToList());
			if (index.Count != 0)
			{
				index.Reverse();
				index.ForEach(x => dataGridView1.Rows.Remove(dataGridView1.Rows[x]));
			}
		}

		/// <summary>
		/// 当前排位在右侧第3位的词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MoveQualiFyingRightThree(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankRightThree(datagrid.ToList());
			if (index.Count != 0)
			{
				index.Reverse();
				index.ForEach(x => dataGridView1.Rows.Remove(dataGridView1.Rows[x]));
			}
		}

		/// <summary>
		/// 当前排位在右侧第4位的词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MoveQualiFyingRightFour(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankRightFour(datagrid.ToList());
			if (index.Count != 0)
			{
				index.Reverse();
				index.ForEach(x => dataGridView1.Rows.Remove(dataGridView1.Rows[x]));
			}
		}

		/// <summary>
		/// 当前排位在右侧第5位的词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MoveQualiFyingRightFive(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankRightFive(datagrid.ToList());
			if (index.Count != 0)
			{
				index.Reverse();
				index.ForEach(x => dataGridView1.Rows.Remove(dataGridView1.Rows[x]));
			}
		}

		/// <summary>
		/// 当前排位在右侧第6位的词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MoveQualiFyingRightSex(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankRightSex(datagrid.ToList());
			if (index.Count != 0)
			{
				index.Reverse();
				index.ForEach(x => dataGridView1.Rows.Remove(dataGridView1.Rows[x]));
			}
		}

		/// <summary>
		/// 当前排位在右侧第7位的词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MoveQualiFyingRightSeven(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankRightSeven(datagrid.ToList());
			if (index.Count != 0)
			{
				index.Reverse();
				index.ForEach(x => dataGridView1.Rows.Remove(dataGridView1.Rows[x]));
			}
		}

		/// <summary>
		/// 当前排位在右侧第8位的词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MoveQualiFyingRightEight(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankRightEight(datagrid.ToList());
			if (index.Count != 0)
			{
				index.Reverse();
				index.ForEach(x => dataGridView1.Rows.Remove(dataGridView1.Rows[x]));
			}
		}

		/// <summary>
		/// 当前排位在顶侧第一位的词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MoveQualiFyingTopOne(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankTopOne(datagrid.ToList());
			if (index.Count != 0)
			{
				index.Reverse();
				index.ForEach(x => dataGridView1.Rows.Remove(dataGridView1.Rows[x]));
			}
		}

		/// <summary>
		/// 当前排位在顶侧第2位的词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MoveQualiFyingTopTow(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankTopTow(datagrid.ToList());
			if (index.Count != 0)
			{
				index.Reverse();
				// The block-bodied lambda behaves exactly like the one-line form in the sibling
				// handlers.
				index.ForEach(x => {
					dataGridView1.Rows.Remove(dataGridView1.Rows[x]); 
				});
			}
		}

		/// <summary>
		/// 当前排位在顶侧第3位的词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MoveQualiFyingTopThree(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankTopThree(datagrid.ToList());
			if (index.Count != 0)
			{
				index.Reverse();
				index.ForEach(x => dataGridView1.Rows.Remove(dataGridView1.Rows[x]));
			}
		}

		/// <summary>
		/// 当前排位在顶侧第4位的词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MoveQualiFyingTopFour(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankTopFour(datagrid.ToList());
			if (index.Count != 0)
			{
				index.Reverse();
				index.ForEach(x => dataGridView1.Rows.Remove(dataGridView1.Rows[x]));
			}
		}

		/// <summary>
		/// 当前排位在顶侧第5位的词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MoveQualiFyingTopFive(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankTopFive(datagrid.ToList());
			if (index.Count != 0)
			{
				index.Reverse();
				index.ForEach(x => dataGridView1.Rows.Remove(dataGridView1.Rows[x]));
			}
		}

		/// <summary>
		/// 当前排位在左侧的词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MoveQualiFyingLeft(object sender, EventArgs e)
		{
			// Reached by clicking the 当前排位在左侧的词 submenu header itself rather than one of its
			// numbered children.
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankLeftAll(datagrid.ToList());
			if (index.Count != 0)
			{
				index.Reverse();
				index.ForEach(x => dataGridView1.Rows.Remove(dataGridView1.Rows[x]));
			}
		}

		/// <summary>
		/// 当前排位在右侧的词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MoveQualiFyingRight(object sender, EventArgs e)
		{
			// Reached by the 当前排位在右侧的词 header; its numbered children and the 忽略 item have their
			// own handlers.
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankRightAll(datagrid.ToList());
			if (index.Count != 0)
			{
				index.Reverse();
				index.ForEach(x => dataGridView1.Rows.Remove(dataGridView1.Rows[x]));
			}
		}

		/// <summary>
		/// 当前排位在顶侧的词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MoveQualiFyingTop(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankTopAll(datagrid.ToList());
			if (index.Count != 0)
			{
				index.Reverse();
				index.ForEach(x => dataGridView1.Rows.Remove(dataGridView1.Rows[x]));
			}
		}

		/// <summary>
		/// 质量度为一星的词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MoveSatarOne(object sender, EventArgs e)
		{
			// Quality-based removal follows the same position-then-reverse pattern. The one-, two-
			// and three-star items sit directly under the remove menu, not in a submenu.
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectShowqByOne(datagrid.ToList());
			if (index.Count != 0)
			{
				index.Reverse();
				index.ForEach(x => dataGridView1.Rows.Remove(dataGridView1.Rows[x]));
			}
		}

		/// <summary>
		/// 质量度为二星的词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MoveSatarTow(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectShowqByTow(datagrid.ToList());
			if (index.Count != 0)
			{
				index.Reverse();
				index.ForEach(x => dataGridView1.Rows.Remove(dataGridView1.Rows[x]));
			}
		}

		/// <summary>
		/// 质量度为三星的词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MoveSatarThree(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectShowqByThree(datagrid.ToList());
			if (index.Count != 0)
			{
				index.Reverse();
				index.ForEach(x => dataGridView1.Rows.Remove(dataGridView1.Rows[x]));
			}
		}
	
		/// <summary>
		/// 导出所有关键词到Excel表格
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImportAllWordName(object sender, EventArgs e)
		{
			// The whole grid goes to ExportExcel, with no filtering and no position list.
			ImportAndExport.ExportExcel(dataGridView1);
		}

		/// <summary>
		/// 到处左侧第1位词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImportLeftWrodNameOne(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
		    // Positions come from the same selector the matching removal handler uses. Here they
		    // are passed on in the order returned and are not reversed, since no row is deleted.
		    List<int> index = SelectChooseWord.SelectCurrentRankLeftOne(datagrid.ToList());
			// When no row matches, the exporter is never called, so no export is produced.
			if (index.Count != 0)
			{
				ImportAndExport.ExportCurrentRankExcel(dataGridView1, index);
			}
		}

		/// <summary>
		/// 到处左侧第2位词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImportLeftWordNameTow(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankLeftTow(datagrid.ToList());
			if (index.Count != 0)
			{
				ImportAndExport.ExportCurrentRankExcel(dataGridView1, index);
			}
		}
		/// <summary>
		/// 到处左侧第3位词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImportLeftWordNameThree(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankLeftThree(datagrid.ToList());
			if (index.Count != 0)
			{
				ImportAndExport.ExportCurrentRankExcel(dataGridView1, index);
			}
		}

		/// <summary>
		/// 到处左侧第4位词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImportLeftWordNameFour(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankLeftFour(datagrid.ToList());
			if (index.Count != 0)
			{
				ImportAndExport.ExportCurrentRankExcel(dataGridView1, index);
			}
		}

		/// <summary>
		/// 到处左侧第5位词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImportLeftWordNameFive(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankLeftFive(datagrid.ToList());
			if (index.Count != 0)
			{
				ImportAndExport.ExportCurrentRankExcel(dataGridView1, index);
			}
		}

		/// <summary>
		/// 到处左侧第六位词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImportLeftWordNameSex(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankLeftSex(datagrid.ToList());
			if (index.Count != 0)
			{
				ImportAndExport.ExportCurrentRankExcel(dataGridView1, index);
			}
		}

		/// <summary>
		/// 到处左侧第七位词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImportLeftWordNameSeven(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankLeftSeven(datagrid.ToList());
			if (index.Count != 0)
			{
				ImportAndExport.ExportCurrentRankExcel(dataGridView1, index);
			}
		}

		/// <summary>
		/// 到处左侧第八位词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImportLeftWordNameEight(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankLeftEight(datagrid.ToList());
			if (index.Count != 0)
			{
				ImportAndExport.ExportCurrentRankExcel(dataGridView1, index);
			}
		}

		/// <summary>
		/// 到处右侧第1位词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImportRightWordNameOne(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankRightOne(datagrid.ToList());
			if (index.Count != 0)
			{
				ImportAndExport.ExportCurrentRankExcel(dataGridView1, index);
			}
		}

		/// <summary>
		/// 到处右侧第2位词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImportRightWordNameTow(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankRightTow(datagrid.ToList());
			if (index.Count != 0)
			{
				ImportAndExport.ExportCurrentRankExcel(dataGridView1, index);
			}
		}
		/// <summary>
		/// 到处右侧第3位词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImportRightWordNameThree(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankRightThree(datagrid.ToList());
			if (index.Count != 0)
			{
				ImportAndExport.ExportCurrentRankExcel(dataGridView1, index);
			}
		}

		/// <summary>
		/// 到处右侧第4位词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImportRightWordNameFour(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankRightFour(datagrid.ToList());
			if (index.Count != 0)
			{
				ImportAndExport.ExportCurrentRankExcel(dataGridView1, index);
			}
		}

		/// <summary>
		/// 到处右侧第5位词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImportRightWordNameFive(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankRightFive(datagrid.ToList());
			if (index.Count != 0)
			{
				ImportAndExport.ExportCurrentRankExcel(dataGridView1, index);
			}
		}

		/// <summary>
		/// 到处右侧第6位词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImportRightWordNameSex(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankRightSex(datagrid.ToList());
			if (index.Count != 0)
			{
				ImportAndExport.ExportCurrentRankExcel(dataGridView1, index);
			}
		}

		/// <summary>
		/// 到处右侧第7位词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImportRightWordNameSeven(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankRightSeven(datagrid.ToList());
			if (index.Count != 0)
			{
				ImportAndExport.ExportCurrentRankExcel(dataGridView1, index);
			}
		}

		/// <summary>
		/// 到处右侧第8位词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImportRightWordNameEight(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankRightEight(datagrid.ToList());
			if (index.Count != 0)
			{
				ImportAndExport.ExportCurrentRankExcel(dataGridView1, index);
			}
		}

		/// <summary>
		/// 到处顶侧第1位词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImportTopWordNameOne(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankTopOne(datagrid.ToList());
			if (index.Count != 0)
			{
				ImportAndExport.ExportCurrentRankExcel(dataGridView1, index);
			}
		}

		/// <summary>
		/// 到处顶侧第2位词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImportTopWordNameTow(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankTopTow(datagrid.ToList());
			if (index.Count != 0)
			{
				ImportAndExport.ExportCurrentRankExcel(dataGridView1, index);
			}
		}

		/// <summary>
		/// 到处顶侧第3位词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImportTopWordNameThree(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankTopThree(datagrid.ToList());
			if (index.Count != 0)
			{
				ImportAndExport.ExportCurrentRankExcel(dataGridView1, index);
			}
		}

		/// <summary>
		/// 到处顶侧第4位词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImportTopWordNameFour(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankTopFour(datagrid.ToList());
			if (index.Count != 0)
			{
				ImportAndExport.ExportCurrentRankExcel(dataGridView1, index);
			}
		}

		/// <summary>
		/// 到处顶侧第5位词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImportTopWordNameFive(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankTopFive(datagrid.ToList());
			if (index.Count != 0)
			{
				ImportAndExport.ExportCurrentRankExcel(dataGridView1, index);
			}
		}

		/// <summary>
		/// 到处左侧广告词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImportLeftWordName(object sender, EventArgs e)
		{
			// Bound to the 左侧关键词 submenu header; every position SelectCurrentRankLeftAll returns
			// is exported in one call.
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankLeftAll(datagrid.ToList());
			if (index.Count != 0)
			{
				ImportAndExport.ExportCurrentRankExcel(dataGridView1, index);
			}
		}

		/// <summary>
		/// 到处右侧广告词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImportRightWordName(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankRightAll(datagrid.ToList());
			if (index.Count != 0)
			{
				ImportAndExport.ExportCurrentRankExcel(dataGridView1, index);
			}
		}

		/// <summary>
		/// 到处顶侧广告词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImportTopWordName(object sender, EventArgs e)
		{
			BindingList<DataType.REPORT_ENTITY_T> datagrid = dataGridView1.DataSource as BindingList<DataType.REPORT_ENTITY_T>;
			List<int> index = SelectChooseWord.SelectCurrentRankTopAll(datagrid.ToList());
			if (index.Count != 0)
			{
				ImportAndExport.ExportCurrentRankExcel(dataGridView1, index);
			}
		}

		#endregion

		#region Grid事件
		/// <summary>
		/// 加载右键菜单
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataGridView1_MouseUp(object sender, MouseEventArgs e)
		{
			// Only right-button releases are handled. The menu opens because it is the grid's
			// ContextMenuStrip; this handler adjusts the selection and the Copy item around it.
			if (e.Button == MouseButtons.Right)
			{
				var hitTestInfo = dataGridView1.HitTest(e.X, e.Y); //通过鼠标的新坐标可以操作下面的selectedrows 
				// RowIndex is -1 for headers, scroll bars and empty space; the else branches sort
				// those cases out by hit type.
				if (-1 != hitTestInfo.RowIndex)
				{   //判断是否选中了行数
					// There are three cases. With nothing selected, the clicked row is selected. A
					// selection that already contains the clicked row is kept, so the menu acts on
					// every selected row. A selection elsewhere is replaced by the clicked row
					// alone.
					DataGridViewSelectedRowCollection rows = dataGridView1.SelectedRows;
					if (rows.Count == 0) //判断当单元框没有选中东西时
					{
						dataGridView1.Rows[hitTestInfo.RowIndex].Selected = true;  //选中鼠标坐标所在行
					}
					else if (!rows.Contains(dataGridView1.Rows[hitTestInfo.RowIndex]))
					{ //当rows行中不含有鼠标的新坐标所在时返回false
						foreach (DataGridViewRow dr in rows)
						{
							dr.Selected = false;//cancel all row if foucs is out of boundary
						}
						dataGridView1.Rows[hitTestInfo.RowIndex].Selected = true;
					}
					// Items[string] matches by Name ignoring case, so the key MenuItemCopy finds
					// the item named menuItemCopy.
					contextMenuStrip1.Items["MenuItemCopy"].Enabled = true;
				}
				else if (DataGridViewHitTestType.ColumnHeader == hitTestInfo.Type ||//如果点击的是标题列
						 DataGridViewHitTestType.TopLeftHeader == hitTestInfo.Type ||//如果点击的是左上角标题
						 DataGridViewHitTestType.HorizontalScrollBar == hitTestInfo.Type ||//如果点击的是横向滚动条
						 DataGridViewHitTestType.VerticalScrollBar == hitTestInfo.Type)
				{
					// Clicks on headers and scroll bars close the menu instead of offering row
					// actions.
					contextMenuStrip1.Hide();  //执行contextMenuStrip1.Hide();
				}
				else if (DataGridViewHitTestType.None == hitTestInfo.Type)
				{
					// Empty grid area leaves no row to copy, so Copy is disabled. It is enabled
					// again on the next right-click over a row.
					contextMenuStrip1.Items["MenuItemCopy"].Enabled = false;
				}
			}
		}

		/// <summary>
		/// 绘制Grid的左侧行号
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
			// The rectangle covers the row header minus a 4-pixel right margin, so right-aligned
			// numbers do not touch the first cell.
			Rectangle rectangle = new Rectangle(e.RowBounds.Location.X,
				e.RowBounds.Location.Y,
				dataGridView1.RowHeadersWidth-4,
				e.RowBounds.Height);

			// Numbers are 1-based: RowIndex 0 shows 1 and RowIndex 9 shows 10, drawn in the
			// header's own font and colour.
			TextRenderer.DrawText(e.Graphics,
				(e.RowIndex + 1).ToString(),
				dataGridView1.RowHeadersDefaultCellStyle.Font,
				rectangle,
				dataGridView1.RowHeadersDefaultCellStyle.ForeColor,
				TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

		/// <summary>
		/// 工具栏按钮和右键菜单按钮增加了事件
		/// </summary>
		private void InitToolBarItemClickEvent()
		{
		}

		/// <summary>
		/// 为工具栏一级按钮增加二级按钮点击事件
		/// </summary>
		private void AddDropDownItemsClickEvent(ToolStripDropDownItem menuItem)
		{
		}
		#endregion

		#region 关键字达到下限时以左键或移动方式实点添加值

		private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{

		}

		#endregion
		
		#region 自定义方法
		/// <summary>
		/// 重新扫描账号配置文件之前需要更新当前账户
		/// </summary>
		public void UpdateCurrentAccount(SingleAccount account)
		{
			// Only the field is replaced. Handlers read _accountInfo at click time, so the menu
			// wiring does not need to be redone.
			this._accountInfo = account;
		}
		#endregion

		#region 自定义方法
		/// <summary>
		/// Each call adds one handler to each of the three notifier events, so calling this twice
		/// subscribes twice.
		/// </summary>
		public void RegEvent(TaskNotifyUIMgrBase pUINotify)
		{
			pUINotify.TaskStart += OnTaskStart;
			pUINotify.SingleWordFinish += OnTaskSingleWordFinish;
			pUINotify.TaskEnd += OnTaskEnd;
		}

		/// <summary>
		/// Removes the same three handlers. The notifier's events hold delegates that point at this
		/// form, so the form stays reachable from the notifier until this runs.
		/// </summary>
		public void UnRegEvent(TaskNotifyUIMgrBase pUINotify)
		{
			pUINotify.TaskStart -= OnTaskStart;
			pUINotify.SingleWordFinish -= OnTaskSingleWordFinish;
			pUINotify.TaskEnd -= OnTaskEnd;
		}
        public void RegMutiEvent(TaskNotifyUIMgrBase pUINotify)
        {
        }

        public void UnRegMutiEvent(TaskNotifyUIMgrBase pUINotify)
        {
        }

        public void OnTaskStart(Object sender, TaskStartEventArgs e)
		{
		}

		public void OnTaskSingleWordFinish(Object sender, SingleWordFinishEventArgs e)
		{
		}

		public void OnTaskEnd(Object sender, TaskEndEventArgs e)
		{
		}

		public void TaskFinish()
		{
		}
		#endregion

        public void FreshDataGrid()
        {
            // Repaints only; the bound data is not reloaded.
            this.dataGridView1.Refresh();
        }

        public void DataFinish()
        {
            ;
        }

        public void WordFinishCallBack(ref List<DataType.REPORT_ENTITY_T> WordInfo)
        {
			
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {

        }

		public void BaiduRank()
		{
			try
			{
				// Queries one fixed keyword and prints the left and right result lists to the
				// console; nothing appears in the grid.
				string pWord = "南京妇科";
				// The account and the argument 1 are passed unchanged to QueryWordInfo, and
				// GetWordPos runs before any getter reads results.
				QueryRank.QueryWordInfo pWordInfo = new QueryRank.QueryWordInfo(_accountInfo, 1, pWord);
				pWordInfo.GetWordPos();
				System.Console.WriteLine("百度搜索关键字：{0}！\n", pWord);
				List<string> pleft = pWordInfo.getLeft();
				List<string> pRight = pWordInfo.getRight();
				bool flag1, flag2, flag3;
				// The three out flags gate three printouts. The first two both print the list from
				// getLeft, and the third prints the list from getRight.
				pWordInfo.getFlag(out flag1, out flag2, out flag3);
				if (flag1 == true)
				{
					System.Console.WriteLine("左上侧推广！");
					foreach (string s in pleft)
					{
						System.Console.WriteLine(s);
					}
				}
				if (flag2 == true)
				{
					System.Console.WriteLine("左下侧推广！");
					foreach (string s in pleft)
					{
						System.Console.WriteLine(s);
					}
				}
				if (flag3 == true)
				{
					System.Console.WriteLine("右侧推广！");
					foreach (string s in pRight)
					{
						System.Console.WriteLine(s);
					}
				}
				// clear runs only on success; an earlier exception skips it and goes to the catch.
				pWordInfo.clear();
				// Blocks the calling thread for two seconds. If this runs on the UI thread, the
				// form does not repaint during that time.
				Thread.Sleep(2000);
			}
			catch (Exception e)
			{
				// Every exception, including one from GetWordPos, is written to the console and
				// swallowed, so callers see no failure.
				Console.WriteLine("发生错误：" + e.ToString());
			}
		}
	}
}
