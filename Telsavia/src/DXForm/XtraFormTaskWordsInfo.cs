/*
 * Declares the designer-built parts of a DevExpress user control and the state it keeps between
 * events. A BarManager with its bars, dock controls, sub-menus, buttons and a popup menu supplies
 * the commands. A search bar pairs a combo box with a text box, and a GridControl with its
 * GridView and columns shows the rows. Private fields hold the account and task names, delegates
 * for refreshing the grid and for signalling task completion, sort flags, the last word list,
 * mouse-down tracking and a rank control reference. The Dispose override releases the component
 * container before the base control.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CommonUtility;
using DataType;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using QueryRank;

namespace Telsavia.DXForm
{
	public partial class XtraFormTaskWordsInfo : XtraUserControl, UIArgsAcceptor
	{

		/// <summary>
		/// Owns every bar, sub-menu and button item declared below; bar items only appear and raise
		/// clicks when they are registered with this manager.
		/// </summary>
		private BarManager barManager1;

		/// <summary>
		/// Hosts the data grid; its rows are drawn through the GridView that follows.
		/// </summary>
		private GridControl gridControl1;

		/// <summary>
		/// The view that lays out rows and columns of the grid; sorting, selection and row handles
		/// are read through this object.
		/// </summary>
		private GridView gridView1;

		private BarSubItem barSubItem1;

		private BarButtonItem barButtonItem1;

		private BarButtonItem barButtonItem2;

		private BarButtonItem barButtonItem3;

		private BarSubItem barSubItem2;

		/// <summary>
		/// The select-by-star items here, and the select-by-level and move-by-level items further
		/// down, are separate buttons, so each star or level has its own click target.
		/// </summary>
		private BarButtonItem barBtnSelectOneStarWords;

		private BarButtonItem barBtnSelectTwoStarWords;

		private BarButtonItem barBtnSelectThreeStarWords;

		private BarButtonItem barBtnSelectTwoGreenStarWords;

		private BarButtonItem barBtnSelectTwoYellowStarWords;

		private BarSubItem barSubItem3;

		private BarButtonItem barButtonItem9;

		private BarSubItem barSubItem4;

		private BarButtonItem barButtonItem10;

		private BarButtonItem barButtonItem11;

		private BarSubItem barSubItem5;

		private BarSubItem barSubItem6;

		private BarButtonItem barButtonItem14;

		private BarButtonItem barButtonItem15;

		private BarButtonItem barButtonItem16;

		private BarButtonItem barButtonItem17;

		private BarButtonItem barButtonItem18;

		private BarButtonItem barButtonItem19;

		private BarButtonItem barButtonItem20;

		private BarButtonItem barButtonItem21;

		private BarSubItem barSubItem7;

		private BarButtonItem barButtonItem22;

		private BarButtonItem barButtonItem23;

		private BarButtonItem barButtonItem24;

		private BarSubItem barSubItem8;

		private BarButtonItem barButtonItem25;

		private BarButtonItem barButtonItem26;

		private BarButtonItem barButtonItem27;

		private BarButtonItem barButtonItem28;

		private BarButtonItem barButtonItem29;

		private BarButtonItem barButtonItem30;

		private BarButtonItem barButtonItem31;

		private BarButtonItem barButtonItem32;

		private BarButtonItem barButtonItem33;

		private BarSubItem barSubItem9;

		private BarButtonItem barButtonItem34;

		private BarButtonItem barButtonItem35;

		private BarSubItem barSubItem10;

		private BarButtonItem barButtonItem36;

		private BarButtonItem barButtonItem37;

		private BarSubItem barSubItem11;

		private BarButtonItem barButtonItem38;

		private BarButtonItem barButtonItem39;

		private BarSubItem barSubItem12;

		private BarButtonItem barButtonItem40;

		private BarButtonItem barButtonItem41;

		private BarButtonItem barButtonItem42;

		private BarButtonItem barButtonItem43;

		private BarButtonItem barButtonItem44;

		private BarButtonItem barButtonItem45;

		/// <summary>
		/// Columns of the grid view; a column only displays data once it is bound to a field of the
		/// grid's data source.
		/// </summary>
		private GridColumn colWordName;

		private GridColumn colFormalPrice;

		private GridColumn colCurrentPrice;

		private GridColumn colFormalRank;

		private GridColumn colCurrentRank;

		private GridColumn colMFormalPrice;

		private GridColumn colMCurrentPrice;

		private GridColumn colMobileFormalRank;

		private GridColumn colMobileCurrentRank;

		private GridColumn colLastPlayer;

		private GridColumn colNextPlayer;

		private GridColumn colShowStyl;

		private GridColumn colUnitName;

		private GridColumn colPlanName;

		private GridColumn colAvgPrice;

		private GridColumn colMatchPattern;

		private GridColumn colPaySum;

		private GridColumn colProgress;

		private GridColumn colQuality;

		private GridColumn colTickCount;

		private GridColumn colUrl;

		/// <summary>
		/// A DevExpress popup menu, shown on demand rather than docked, whose items come from the
		/// same bar manager.
		/// </summary>
		private PopupMenu popupMenu1;

		private BarButtonItem barButtonItem46;

		private BarButtonItem barButtonItem47;

		private BarButtonItem barButtonItem49;

		private BarButtonItem barButtonItem50;

		private BarButtonItem barButtonItem51;

		private BarButtonItem barButtonItem52;

		private BarButtonItem barButtonItem53;

		private BarButtonItem barButtonItem54;

		private BarSubItem barSubItem13;

		private BarButtonItem barButtonItem55;

		private BarSubItem barSubItem14;

		private BarButtonItem barButtonItem56;

		private BarButtonItem barButtonItem57;

		private BarButtonItem barButtonItem58;

		private BarButtonItem barButtonItem59;

		private BarButtonItem barButtonItem60;

		private BarButtonItem barButtonItem61;

		private BarButtonItem barButtonItem62;

		private BarButtonItem barButtonItem63;

		private BarButtonItem barButtonItem64;

		private BarSubItem barSubItem15;

		private BarButtonItem barButtonItem65;

		private BarButtonItem barButtonItem66;

		private BarButtonItem barButtonItem67;

		private BarButtonItem barButtonItem68;

		private BarButtonItem barButtonItem69;

		private BarSubItem barSubItem16;

		private BarButtonItem barButtonItem70;

		private BarButtonItem barButtonItem71;

		private BarButtonItem barButtonItem72;

		private BarButtonItem barButtonItem73;

		private BarButtonItem barButtonItem74;

		private BarButtonItem barButtonItem75;

		private BarButtonItem barButtonItem76;

		private BarButtonItem barButtonItem77;

		private BarButtonItem barButtonItem78;

		private BarSubItem barSubItem17;

		private BarButtonItem barButtonItem79;

		private BarButtonItem barButtonItem80;

		private BarButtonItem barButtonItem81;

		private BarSubItem barSubItem18;

		private BarButtonItem barButtonItem82;

		private BarSubItem barSubItem19;

		private BarButtonItem barButtonItem83;

		private BarSubItem barSubItem20;

		private BarButtonItem barButtonItem84;

		private BarButtonItem barButtonItem85;

		private BarSubItem barSubItem21;

		private BarButtonItem barButtonItem88;

		private BarButtonItem barButtonItem89;

		private BarButtonItem barButtonItem90;

		private BarButtonItem barButtonItem48;

		/// <summary>
		/// Together with bar1, one of the two toolbars docked through the dock controls below.
		/// </summary>
		private Bar bar2;

		/// <summary>
		/// The bar manager docks toolbars into these four edge controls; a bar docked to an edge
		/// without its control has nowhere to be placed.
		/// </summary>
		private BarDockControl barDockControlTop;

		private BarDockControl barDockControlBottom;

		private BarDockControl barDockControlLeft;

		private BarDockControl barDockControlRight;

		private Bar bar1;

		/// <summary>
		/// Bar edit item that shows the search-condition combo box; the chosen value is read from
		/// the item's EditValue, not from the repository item.
		/// </summary>
		private BarEditItem barCbxSearchCondition;

		/// <summary>
		/// Editor settings (items list, behaviour) shared by the search-condition bar item; the
		/// repository item itself holds no per-item value.
		/// </summary>
		private RepositoryItemComboBox repositoryCbxSearchCondition;

		/// <summary>
		/// Bar edit item for the search text, paired with the condition combo box above.
		/// </summary>
		private BarEditItem barTxtSearchInfo;

		private RepositoryItemTextEdit repositoryItemTextEdit1;

		private BarStaticItem barStaticItem1;

		private BarSubItem barSubItem24;

		private BarSubItem barSubItem25;

		private BarSubItem barSubItem26;

		private BarSubItem barSubItem22;

		private BarSubItem barSubItem23;

		private BarButtonItem barButtonItem94;

		private BarButtonItem barBtnMoveOneStarWords;

		private BarButtonItem barBtnMoveTwoStarWords;

		private BarButtonItem barBtnMoveThreeStarWords;

		private BarSubItem barSubItem27;

		private BarSubItem barSubItem28;

		private BarButtonItem barButtonItem95;

		private BarButtonItem barButtonItem96;

		private BarButtonItem barButtonItem97;

		private BarButtonItem barButtonItem98;

		private BarButtonItem barButtonItem99;

		private BarButtonItem barButtonItem100;

		private BarButtonItem barButtonItem101;

		private BarButtonItem barButtonItem102;

		private BarButtonItem barButtonItem103;

		private BarButtonItem barButtonItem104;

		private BarButtonItem barButtonItem105;

		private BarButtonItem barButtonItem106;

		private BarButtonItem barButtonItem107;

		private BarButtonItem barButtonItem108;

		private BarButtonItem barButtonItem109;

		private BarButtonItem barButtonItem110;

		private BarButtonItem barButtonItem111;

		private BarButtonItem barButtonItem112;

		private BarButtonItem barButtonItem113;

		private BarButtonItem barButtonItem114;

		private BarSubItem barSubItem29;

		private BarButtonItem barButtonItem115;

		private BarButtonItem barButtonItem116;

		private BarButtonItem barButtonItem117;

		private BarButtonItem barButtonItem118;

		private BarButtonItem barButtonItem119;

		private BarButtonItem barButtonItem120;

		private BarButtonItem barButtonItem121;

		private BarButtonItem barButtonItem122;

		private BarSubItem barSubItem30;

		private BarSubItem barSubItem31;

		private BarButtonItem barButtonItem123;

		private BarButtonItem barButtonItem124;

		private BarButtonItem barButtonItem125;

		private BarButtonItem barButtonItem126;

		private BarButtonItem barButtonItem127;

		private BarButtonItem barButtonItem128;

		private BarButtonItem barButtonItem129;

		private BarButtonItem barButtonItem130;

		private BarButtonItem barButtonItem131;

		private BarButtonItem barButtonItem132;

		private BarButtonItem barButtonItem133;

		private BarButtonItem barButtonItem134;

		private BarButtonItem barButtonItem135;

		private BarButtonItem barButtonItem136;

		private BarButtonItem barButtonItem137;

		private BarButtonItem barButtonItem138;

		private BarButtonItem barButtonItem139;

		private BarButtonItem barButtonItem140;

		private BarButtonItem barButtonItem141;

		private BarButtonItem barButtonItem142;

		private BarButtonItem barButtonItem143;

		private BarButtonItem barButtonItem144;

		private GridColumn colReplacedWord;

		/// <summary>
		/// Repository editors like these are settings objects that grid columns or bar items
		/// reference for in-place editing and display; several cells can share one.
		/// </summary>
		private RepositoryItemImageEdit repositoryItemImageEdit1;

		private RepositoryItemImageEdit repositoryItemImageEdit2;

		private RepositoryItemImageEdit repositoryItemImageEdit3;

		private RepositoryItemPictureEdit repositoryItemPictureEdit1;

		private BarButtonItem barButtonItem145;

		/// <summary>
		/// Image list that bar items can refer to by index instead of each holding its own image.
		/// </summary>
		private ImageCollection ribbonImageCollection;

		private GridColumn colMQuality;

		private GridColumn colStatus;

		private RepositoryItemPictureEdit repositoryItemPictureEdit2;

		private RepositoryItemTextEdit repositoryItemTextEdit2;

		private RepositoryItemCalcEdit repositoryItemCalcEdit1;

		private RepositoryItemTextEdit repositoryItemTextEdit3;

		/// <summary>
		/// A WinForms context menu, separate from the DevExpress popup menu above.
		/// </summary>
		private ContextMenuStrip contextMenuStrip1;

		/// <summary>
		/// Supplies shared appearance and behaviour settings to the bar manager it is assigned to.
		/// </summary>
		private BarAndDockingController barAndDockingController1;

		private GridColumn colFinishTime;

		private RepositoryItemTextEdit repositoryItemTextEdit4;

		private GridColumn colRankOrigin;

		private BarButtonItem barButtonItem146;

		private BarLargeButtonItem barLargeButtonItem1;

		private BarButtonItem barButtonItem147;

		private BarSubItem barSubItem32;

		private BarButtonItem barButtonItem148;

		private BarButtonItem barButtonItem149;

		private BarButtonItem barButtonItem150;

		private BarButtonItem barButtonItem151;

		private BarButtonItem barButtonItem152;

		private BarSubItem barSubItem33;

		private BarButtonItem barButtonItem153;

		private BarButtonItem barButtonItem154;

		private BarButtonItem barButtonItem155;

		private BarSubItem barSubItem34;

		private BarButtonItem barButtonItem156;

		private BarButtonItem barButtonItem157;

		private BarSubItem barSubItem35;

		private BarButtonItem barButtonItem86;

		private BarButtonItem barButtonItem87;

		private BarSubItem barSubItem36;

		private BarSubItem barSubItem37;

		private BarButtonItem barButtonItem12;

		private BarButtonItem barButtonItem13;

		private BarButtonItem barButtonItem160;

		private BarSubItem barSubItem38;

		/// <summary>
		/// The "by value" and "by scale" items for formal and current price are distinct buttons,
		/// so each pairing of price and method has its own handler.
		/// </summary>
		private BarButtonItem barItemChangeFormailPriceByValue;

		private BarButtonItem barItemChangeCurrentPriceByValue;

		private BarSubItem barSubItem39;

		private BarButtonItem barItemChangeFormailPriceByScale;

		private BarButtonItem barItemChangeCurrentPriceByScale;

		private GridColumn colRankIsStable;

		private GridColumn colPriceFactor;

		private BarButtonItem barBtnSelectOneLevelWords;

		private BarButtonItem barBtnSelectThreeLevelWords;

		private BarButtonItem barBtnSelectFourLevelWords;

		private BarButtonItem barBtnSelectFiveLevelWords;

		private BarButtonItem barBtnSelectSixLevelWords;

		private BarButtonItem barBtnSelectSevenLevelWords;

		private BarButtonItem barBtnSelectEightLevelWords;

		private BarButtonItem barBtnSelectNineLevelWords;

		private BarButtonItem barBtnSelectTenLevelWords;

		private BarButtonItem barBtnSelectZeroLevelWords;

		private BarSubItem barSubItem40;

		private BarButtonItem barBtnMoveZeroLevelWords;

		private BarButtonItem barButtonItem4;

		private BarButtonItem barBtnSelectTwoLevelWords;

		private BarButtonItem barBtnMoveOneLevelWords;

		private BarButtonItem barBtnMoveTwoLevelWords;

		private BarButtonItem barBtnMoveThreeLevelWords;

		private BarButtonItem barBtnMoveFourLevelWords;

		private BarButtonItem barBtnMoveFiveLevelWords;

		private BarButtonItem barBtnMoveSixLevelWords;

		private BarButtonItem barBtnMoveSevenLevelWords;

		private BarButtonItem barBtnMoveEightLevelWords;

		private BarButtonItem barBtnMoveNineLevelWords;

		private BarButtonItem barBtnMoveTenLevelWords;

		private BarButtonItem barButtonItem5;

		private BarButtonItem barButtonItem6;

		private GridColumn colTitle;

		/// <summary>
		/// Account name this control was set up for; null until assigned.
		/// </summary>
		private string _accName;

		/// <summary>
		/// Task name paired with the account name above; null until assigned.
		/// </summary>
		private string _taskName;

		/// <summary>
		/// Delegate of the nested RefreshDataGrid type; it stays null until a handler is stored, so
		/// it must be checked before it is invoked.
		/// </summary>
		private XtraFormTaskWordsInfo.RefreshDataGrid OnFreshDataGrid;

		/// <summary>
		/// Delegate of the nested delgTaskFinish type, likewise null until set.
		/// </summary>
		private XtraFormTaskWordsInfo.delgTaskFinish OnTaskFinish;

		/// <summary>
		/// Starts false; together with _bSort it tracks sorting state between grid events.
		/// </summary>
		private bool _bClickSort;

		/// <summary>
		/// The only flag here initialised to true.
		/// </summary>
		private bool _bSort = true;

		/// <summary>
		/// Task information object; null until assigned, so code reading it must not assume it is
		/// set.
		/// </summary>
		private RankTaskInfo _RankTaskInfo;

		/// <summary>
		/// Created empty by the constructor; JudgeToUpdateTreeNode refills it with the task's words.
		/// </summary>
		private List<REPORT_ENTITY_T> _lastWordlist;

		/// <summary>
		/// Row handle captured on mouse down. It defaults to 0, which a DevExpress grid treats as
		/// the first data row rather than as no row, so a fresh instance already points at a real
		/// row.
		/// </summary>
		private int mouseDownRowHandle;

		/// <summary>
		/// Vertical position captured alongside mouseDownRowHandle on mouse down.
		/// </summary>
		private int mouseDownVertPos;

		/// <summary>
		/// Rank control reference held by this form; null until assigned.
		/// </summary>
		private XtraFrmRankIECtrl _RankCtrl;

		/// <summary>
		/// Delegate of the nested RefreshGridAllData type, used for refreshing all grid data once
		/// it is set.
		/// </summary>
		private XtraFormTaskWordsInfo.RefreshGridAllData _refreshAllDataDelegate;

		/// <summary>
		/// Standard dispose pattern: disposing is true when called through Dispose() and false from
		/// a finalizer, in which case managed objects must not be touched.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container is only created when the designer adds components that need
			// it, so it can be null here.
			if (disposing && components != null)
			{
				// Disposes everything the container tracks before the control itself goes away.
				components.Dispose();
			}
			// Always runs, in both the disposing and finalizer paths, so the base control releases
			// its window handle and child controls.
			base.Dispose(disposing);
		}
	}
}
