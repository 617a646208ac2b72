namespace Telsavia.DXForm
{
    partial class XtraFormTaskWordsInfo
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XtraFormTaskWordsInfo));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barCbxSearchCondition = new DevExpress.XtraBars.BarEditItem();
            this.repositoryCbxSearchCondition = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barTxtSearchInfo = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.barBtnSelectOneStarWords = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSelectTwoStarWords = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSelectThreeStarWords = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSelectTwoGreenStarWords = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSelectTwoYellowStarWords = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSelectZeroLevelWords = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSelectOneLevelWords = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSelectTwoLevelWords = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSelectThreeLevelWords = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSelectFourLevelWords = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSelectFiveLevelWords = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSelectSixLevelWords = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSelectSevenLevelWords = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSelectEightLevelWords = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSelectNineLevelWords = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSelectTenLevelWords = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem4 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem37 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem12 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem13 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem160 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem5 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem6 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem142 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem14 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem15 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem16 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem17 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem18 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem19 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem20 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem21 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem7 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem143 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem22 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem23 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem24 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem25 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem8 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem144 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem26 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem27 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem28 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem29 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem30 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem31 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem32 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem33 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem9 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem34 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem35 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem10 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem36 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem37 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem11 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem38 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem39 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem32 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem148 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem149 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem19 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem83 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem20 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem84 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem85 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem33 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem153 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem154 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem155 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem21 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem88 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem89 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem36 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem38 = new DevExpress.XtraBars.BarSubItem();
            this.barItemChangeFormailPriceByValue = new DevExpress.XtraBars.BarButtonItem();
            this.barItemChangeCurrentPriceByValue = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem39 = new DevExpress.XtraBars.BarSubItem();
            this.barItemChangeFormailPriceByScale = new DevExpress.XtraBars.BarButtonItem();
            this.barItemChangeCurrentPriceByScale = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem12 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem40 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem41 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem145 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem42 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem43 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem44 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem34 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem156 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem157 = new DevExpress.XtraBars.BarButtonItem();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.ribbonImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.barButtonItem45 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem46 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem47 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem49 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem50 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem51 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem52 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem53 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem54 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem13 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem55 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem24 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem136 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem94 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem95 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem96 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem97 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem98 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem99 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem100 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem101 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem25 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem137 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem102 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem103 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem104 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem105 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem106 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem107 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem108 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem109 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem26 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem138 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem110 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem111 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem112 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem113 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem40 = new DevExpress.XtraBars.BarSubItem();
            this.barBtnMoveOneStarWords = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnMoveTwoStarWords = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnMoveThreeStarWords = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnMoveZeroLevelWords = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnMoveOneLevelWords = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnMoveTwoLevelWords = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnMoveThreeLevelWords = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnMoveFourLevelWords = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnMoveFiveLevelWords = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnMoveSixLevelWords = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnMoveSevenLevelWords = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnMoveEightLevelWords = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnMoveNineLevelWords = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnMoveTenLevelWords = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem14 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem56 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem57 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem58 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem59 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem60 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem61 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem62 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem63 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem64 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem15 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem65 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem66 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem67 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem68 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem69 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem16 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem70 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem71 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem72 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem73 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem74 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem75 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem76 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem77 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem78 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem17 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem79 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem80 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem81 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem18 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem82 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem29 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem139 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem115 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem116 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem117 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem118 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem119 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem120 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem121 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem122 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem30 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem140 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem123 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem124 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem125 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem126 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem127 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem128 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem129 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem130 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem31 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem141 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem131 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem132 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem133 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem134 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem90 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem48 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem22 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem23 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem27 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem28 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem114 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem135 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem146 = new DevExpress.XtraBars.BarButtonItem();
            this.barLargeButtonItem1 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonItem147 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem150 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem151 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem152 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem35 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem86 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem87 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWordName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProgress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFormalPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrentPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colFormalRank = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrentRank = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMFormalPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMCurrentPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colMobileFormalRank = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMobileCurrentRank = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReplacedWord = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastPlayer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNextPlayer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShowStyl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlanName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAvgPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMatchPattern = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaySum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuality = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.colTickCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUrl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMQuality = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.colFinishTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRankOrigin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRankIsStable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPriceFactor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.repositoryItemImageEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.repositoryItemImageEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.repositoryItemCalcEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbxSearchCondition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.Controller = this.barAndDockingController1;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.ribbonImageCollection;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItem1,
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3,
            this.barSubItem2,
            this.barBtnSelectOneStarWords,
            this.barBtnSelectTwoStarWords,
            this.barBtnSelectThreeStarWords,
            this.barBtnSelectTwoGreenStarWords,
            this.barBtnSelectTwoYellowStarWords,
            this.barSubItem3,
            this.barButtonItem9,
            this.barSubItem4,
            this.barButtonItem10,
            this.barButtonItem11,
            this.barSubItem5,
            this.barSubItem6,
            this.barSubItem7,
            this.barSubItem8,
            this.barButtonItem14,
            this.barButtonItem15,
            this.barButtonItem16,
            this.barButtonItem17,
            this.barButtonItem18,
            this.barButtonItem19,
            this.barButtonItem20,
            this.barButtonItem21,
            this.barButtonItem22,
            this.barButtonItem23,
            this.barButtonItem24,
            this.barButtonItem25,
            this.barButtonItem26,
            this.barButtonItem27,
            this.barButtonItem28,
            this.barButtonItem29,
            this.barButtonItem30,
            this.barButtonItem31,
            this.barButtonItem32,
            this.barButtonItem33,
            this.barSubItem9,
            this.barButtonItem34,
            this.barButtonItem35,
            this.barSubItem10,
            this.barButtonItem36,
            this.barButtonItem37,
            this.barSubItem11,
            this.barButtonItem38,
            this.barButtonItem39,
            this.barSubItem12,
            this.barButtonItem40,
            this.barButtonItem41,
            this.barButtonItem42,
            this.barButtonItem43,
            this.barButtonItem44,
            this.barButtonItem45,
            this.barButtonItem46,
            this.barButtonItem47,
            this.barButtonItem49,
            this.barButtonItem50,
            this.barButtonItem51,
            this.barButtonItem52,
            this.barButtonItem53,
            this.barButtonItem54,
            this.barSubItem13,
            this.barButtonItem55,
            this.barSubItem14,
            this.barButtonItem56,
            this.barButtonItem57,
            this.barButtonItem58,
            this.barButtonItem59,
            this.barButtonItem60,
            this.barButtonItem61,
            this.barButtonItem62,
            this.barButtonItem63,
            this.barButtonItem64,
            this.barSubItem15,
            this.barButtonItem65,
            this.barButtonItem66,
            this.barButtonItem67,
            this.barButtonItem68,
            this.barButtonItem69,
            this.barSubItem16,
            this.barButtonItem70,
            this.barButtonItem71,
            this.barButtonItem72,
            this.barButtonItem73,
            this.barButtonItem74,
            this.barButtonItem75,
            this.barButtonItem76,
            this.barButtonItem77,
            this.barButtonItem78,
            this.barSubItem17,
            this.barButtonItem79,
            this.barButtonItem80,
            this.barButtonItem81,
            this.barSubItem18,
            this.barButtonItem82,
            this.barSubItem19,
            this.barButtonItem83,
            this.barSubItem20,
            this.barButtonItem84,
            this.barButtonItem85,
            this.barSubItem21,
            this.barButtonItem88,
            this.barButtonItem89,
            this.barButtonItem90,
            this.barButtonItem48,
            this.barCbxSearchCondition,
            this.barTxtSearchInfo,
            this.barStaticItem1,
            this.barSubItem22,
            this.barSubItem23,
            this.barSubItem24,
            this.barSubItem25,
            this.barSubItem26,
            this.barSubItem27,
            this.barSubItem28,
            this.barBtnMoveOneStarWords,
            this.barBtnMoveTwoStarWords,
            this.barBtnMoveThreeStarWords,
            this.barButtonItem94,
            this.barButtonItem95,
            this.barButtonItem96,
            this.barButtonItem97,
            this.barButtonItem98,
            this.barButtonItem99,
            this.barButtonItem100,
            this.barButtonItem101,
            this.barButtonItem102,
            this.barButtonItem103,
            this.barButtonItem104,
            this.barButtonItem105,
            this.barButtonItem106,
            this.barButtonItem107,
            this.barButtonItem108,
            this.barButtonItem109,
            this.barButtonItem110,
            this.barButtonItem111,
            this.barButtonItem112,
            this.barButtonItem113,
            this.barButtonItem114,
            this.barSubItem29,
            this.barSubItem30,
            this.barSubItem31,
            this.barButtonItem115,
            this.barButtonItem116,
            this.barButtonItem117,
            this.barButtonItem118,
            this.barButtonItem119,
            this.barButtonItem120,
            this.barButtonItem121,
            this.barButtonItem122,
            this.barButtonItem123,
            this.barButtonItem124,
            this.barButtonItem125,
            this.barButtonItem126,
            this.barButtonItem127,
            this.barButtonItem128,
            this.barButtonItem129,
            this.barButtonItem130,
            this.barButtonItem131,
            this.barButtonItem132,
            this.barButtonItem133,
            this.barButtonItem134,
            this.barButtonItem135,
            this.barButtonItem136,
            this.barButtonItem137,
            this.barButtonItem138,
            this.barButtonItem139,
            this.barButtonItem140,
            this.barButtonItem141,
            this.barButtonItem142,
            this.barButtonItem143,
            this.barButtonItem144,
            this.barButtonItem145,
            this.barButtonItem146,
            this.barLargeButtonItem1,
            this.barButtonItem147,
            this.barSubItem32,
            this.barButtonItem148,
            this.barButtonItem149,
            this.barButtonItem150,
            this.barButtonItem151,
            this.barButtonItem152,
            this.barSubItem33,
            this.barButtonItem153,
            this.barButtonItem154,
            this.barButtonItem155,
            this.barSubItem34,
            this.barButtonItem156,
            this.barButtonItem157,
            this.barSubItem35,
            this.barButtonItem86,
            this.barButtonItem87,
            this.barSubItem36,
            this.barSubItem37,
            this.barButtonItem12,
            this.barButtonItem13,
            this.barButtonItem160,
            this.barSubItem38,
            this.barItemChangeFormailPriceByValue,
            this.barItemChangeCurrentPriceByValue,
            this.barSubItem39,
            this.barItemChangeFormailPriceByScale,
            this.barItemChangeCurrentPriceByScale,
            this.barBtnSelectOneLevelWords,
            this.barBtnSelectThreeLevelWords,
            this.barBtnSelectFourLevelWords,
            this.barBtnSelectFiveLevelWords,
            this.barBtnSelectSixLevelWords,
            this.barBtnSelectSevenLevelWords,
            this.barBtnSelectEightLevelWords,
            this.barBtnSelectNineLevelWords,
            this.barBtnSelectTenLevelWords,
            this.barBtnSelectZeroLevelWords,
            this.barButtonItem4,
            this.barSubItem40,
            this.barBtnMoveZeroLevelWords,
            this.barBtnSelectTwoLevelWords,
            this.barBtnMoveOneLevelWords,
            this.barBtnMoveTwoLevelWords,
            this.barBtnMoveThreeLevelWords,
            this.barBtnMoveFourLevelWords,
            this.barBtnMoveFiveLevelWords,
            this.barBtnMoveSixLevelWords,
            this.barBtnMoveSevenLevelWords,
            this.barBtnMoveEightLevelWords,
            this.barBtnMoveNineLevelWords,
            this.barBtnMoveTenLevelWords,
            this.barButtonItem5,
            this.barButtonItem6});
            this.barManager1.MaxItemId = 192;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryCbxSearchCondition,
            this.repositoryItemTextEdit1});
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 2";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barCbxSearchCondition, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barTxtSearchInfo, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItem1, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItem10, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItem19, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItem12, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem145, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem42, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem43, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem44, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItem34, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.Text = "Custom 2";
            // 
            // barCbxSearchCondition
            // 
            this.barCbxSearchCondition.Edit = this.repositoryCbxSearchCondition;
            this.barCbxSearchCondition.EditValue = "模糊查找";
            this.barCbxSearchCondition.Id = 120;
            this.barCbxSearchCondition.ImageIndex = 1;
            this.barCbxSearchCondition.Name = "barCbxSearchCondition";
            this.barCbxSearchCondition.Width = 72;
            // 
            // repositoryCbxSearchCondition
            // 
            this.repositoryCbxSearchCondition.AutoHeight = false;
            this.repositoryCbxSearchCondition.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryCbxSearchCondition.Items.AddRange(new object[] {
            "模糊查找",
            "定位查找"});
            this.repositoryCbxSearchCondition.Name = "repositoryCbxSearchCondition";
            this.repositoryCbxSearchCondition.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // barTxtSearchInfo
            // 
            this.barTxtSearchInfo.Edit = this.repositoryItemTextEdit1;
            this.barTxtSearchInfo.Id = 121;
            this.barTxtSearchInfo.Name = "barTxtSearchInfo";
            this.barTxtSearchInfo.Width = 100;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.ContextMenuStrip = this.contextMenuStrip1;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            this.barStaticItem1.Id = 122;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barStaticItem1.Width = 32;
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "选择词";
            this.barSubItem1.Id = 3;
            this.barSubItem1.ImageIndex = 8;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem4),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem5),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem9)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "选择所有词";
            this.barButtonItem1.Id = 4;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "取消所有选择";
            this.barButtonItem2.Id = 5;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "反选选中词";
            this.barButtonItem3.Id = 6;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "按质量度选择";
            this.barSubItem2.Id = 7;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSelectOneStarWords),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSelectTwoStarWords),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSelectThreeStarWords),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSelectTwoGreenStarWords),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSelectTwoYellowStarWords),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSelectZeroLevelWords),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSelectOneLevelWords),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSelectTwoLevelWords),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSelectThreeLevelWords),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSelectFourLevelWords),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSelectFiveLevelWords),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSelectSixLevelWords),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSelectSevenLevelWords),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSelectEightLevelWords),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSelectNineLevelWords),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSelectTenLevelWords)});
            this.barSubItem2.Name = "barSubItem2";
            // 
            // barBtnSelectOneStarWords
            // 
            this.barBtnSelectOneStarWords.Caption = "1星词";
            this.barBtnSelectOneStarWords.Id = 8;
            this.barBtnSelectOneStarWords.Name = "barBtnSelectOneStarWords";
            // 
            // barBtnSelectTwoStarWords
            // 
            this.barBtnSelectTwoStarWords.Caption = "2星词";
            this.barBtnSelectTwoStarWords.Id = 9;
            this.barBtnSelectTwoStarWords.Name = "barBtnSelectTwoStarWords";
            // 
            // barBtnSelectThreeStarWords
            // 
            this.barBtnSelectThreeStarWords.Caption = "3星词";
            this.barBtnSelectThreeStarWords.Id = 10;
            this.barBtnSelectThreeStarWords.Name = "barBtnSelectThreeStarWords";
            // 
            // barBtnSelectTwoGreenStarWords
            // 
            this.barBtnSelectTwoGreenStarWords.Caption = "2星绿星词";
            this.barBtnSelectTwoGreenStarWords.Id = 11;
            this.barBtnSelectTwoGreenStarWords.Name = "barBtnSelectTwoGreenStarWords";
            // 
            // barBtnSelectTwoYellowStarWords
            // 
            this.barBtnSelectTwoYellowStarWords.Caption = "2星黄星词";
            this.barBtnSelectTwoYellowStarWords.Id = 12;
            this.barBtnSelectTwoYellowStarWords.Name = "barBtnSelectTwoYellowStarWords";
            // 
            // barBtnSelectZeroLevelWords
            // 
            this.barBtnSelectZeroLevelWords.Caption = "质量度为0";
            this.barBtnSelectZeroLevelWords.Id = 175;
            this.barBtnSelectZeroLevelWords.Name = "barBtnSelectZeroLevelWords";
            // 
            // barBtnSelectOneLevelWords
            // 
            this.barBtnSelectOneLevelWords.Caption = "质量度为1";
            this.barBtnSelectOneLevelWords.Id = 165;
            this.barBtnSelectOneLevelWords.Name = "barBtnSelectOneLevelWords";
            // 
            // barBtnSelectTwoLevelWords
            // 
            this.barBtnSelectTwoLevelWords.Caption = "质量度为2";
            this.barBtnSelectTwoLevelWords.Id = 179;
            this.barBtnSelectTwoLevelWords.Name = "barBtnSelectTwoLevelWords";
            // 
            // barBtnSelectThreeLevelWords
            // 
            this.barBtnSelectThreeLevelWords.Caption = "质量度为3";
            this.barBtnSelectThreeLevelWords.Id = 167;
            this.barBtnSelectThreeLevelWords.Name = "barBtnSelectThreeLevelWords";
            // 
            // barBtnSelectFourLevelWords
            // 
            this.barBtnSelectFourLevelWords.Caption = "质量度为4";
            this.barBtnSelectFourLevelWords.Id = 168;
            this.barBtnSelectFourLevelWords.Name = "barBtnSelectFourLevelWords";
            // 
            // barBtnSelectFiveLevelWords
            // 
            this.barBtnSelectFiveLevelWords.Caption = "质量度为5";
            this.barBtnSelectFiveLevelWords.Id = 169;
            this.barBtnSelectFiveLevelWords.Name = "barBtnSelectFiveLevelWords";
            // 
            // barBtnSelectSixLevelWords
            // 
            this.barBtnSelectSixLevelWords.Caption = "质量度为6";
            this.barBtnSelectSixLevelWords.Id = 170;
            this.barBtnSelectSixLevelWords.Name = "barBtnSelectSixLevelWords";
            // 
            // barBtnSelectSevenLevelWords
            // 
            this.barBtnSelectSevenLevelWords.Caption = "质量度为7";
            this.barBtnSelectSevenLevelWords.Id = 171;
            this.barBtnSelectSevenLevelWords.Name = "barBtnSelectSevenLevelWords";
            // 
            // barBtnSelectEightLevelWords
            // 
            this.barBtnSelectEightLevelWords.Caption = "质量度为8";
            this.barBtnSelectEightLevelWords.Id = 172;
            this.barBtnSelectEightLevelWords.Name = "barBtnSelectEightLevelWords";
            // 
            // barBtnSelectNineLevelWords
            // 
            this.barBtnSelectNineLevelWords.Caption = "质量度为9";
            this.barBtnSelectNineLevelWords.Id = 173;
            this.barBtnSelectNineLevelWords.Name = "barBtnSelectNineLevelWords";
            // 
            // barBtnSelectTenLevelWords
            // 
            this.barBtnSelectTenLevelWords.Caption = "质量度为10";
            this.barBtnSelectTenLevelWords.Id = 174;
            this.barBtnSelectTenLevelWords.Name = "barBtnSelectTenLevelWords";
            // 
            // barSubItem3
            // 
            this.barSubItem3.Caption = "按点击量选择";
            this.barSubItem3.Id = 13;
            this.barSubItem3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem9)});
            this.barSubItem3.Name = "barSubItem3";
            // 
            // barButtonItem9
            // 
            this.barButtonItem9.Caption = "为0词";
            this.barButtonItem9.Id = 15;
            this.barButtonItem9.Name = "barButtonItem9";
            // 
            // barSubItem4
            // 
            this.barSubItem4.Caption = "按匹配模式选择";
            this.barSubItem4.Id = 16;
            this.barSubItem4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem10),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem11),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem37)});
            this.barSubItem4.Name = "barSubItem4";
            // 
            // barButtonItem10
            // 
            this.barButtonItem10.Caption = "精准";
            this.barButtonItem10.Id = 18;
            this.barButtonItem10.Name = "barButtonItem10";
            // 
            // barButtonItem11
            // 
            this.barButtonItem11.Caption = "广泛";
            this.barButtonItem11.Id = 19;
            this.barButtonItem11.Name = "barButtonItem11";
            // 
            // barSubItem37
            // 
            this.barSubItem37.Caption = "短语";
            this.barSubItem37.Id = 155;
            this.barSubItem37.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem12),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem13),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem160)});
            this.barSubItem37.Name = "barSubItem37";
            // 
            // barButtonItem12
            // 
            this.barButtonItem12.Caption = "短语_核心包含";
            this.barButtonItem12.Id = 156;
            this.barButtonItem12.Name = "barButtonItem12";
            // 
            // barButtonItem13
            // 
            this.barButtonItem13.Caption = "短语_同义包含";
            this.barButtonItem13.Id = 157;
            this.barButtonItem13.Name = "barButtonItem13";
            // 
            // barButtonItem160
            // 
            this.barButtonItem160.Caption = "短语_精确包含";
            this.barButtonItem160.Id = 158;
            this.barButtonItem160.Name = "barButtonItem160";
            // 
            // barSubItem5
            // 
            this.barSubItem5.Caption = "按广告类型选择";
            this.barSubItem5.Id = 22;
            this.barSubItem5.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem6),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem7),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem8),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6)});
            this.barSubItem5.Name = "barSubItem5";
            // 
            // barSubItem6
            // 
            this.barSubItem6.Caption = "左侧词";
            this.barSubItem6.Id = 23;
            this.barSubItem6.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem142),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem14),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem15),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem16),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem17),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem18),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem19),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem20),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem21)});
            this.barSubItem6.Name = "barSubItem6";
            // 
            // barButtonItem142
            // 
            this.barButtonItem142.Caption = "左侧全部";
            this.barButtonItem142.Id = 129;
            this.barButtonItem142.Name = "barButtonItem142";
            // 
            // barButtonItem14
            // 
            this.barButtonItem14.Caption = "左侧第一";
            this.barButtonItem14.Id = 26;
            this.barButtonItem14.Name = "barButtonItem14";
            // 
            // barButtonItem15
            // 
            this.barButtonItem15.Caption = "左侧第二";
            this.barButtonItem15.Id = 27;
            this.barButtonItem15.Name = "barButtonItem15";
            // 
            // barButtonItem16
            // 
            this.barButtonItem16.Caption = "左侧第三";
            this.barButtonItem16.Id = 28;
            this.barButtonItem16.Name = "barButtonItem16";
            // 
            // barButtonItem17
            // 
            this.barButtonItem17.Caption = "左侧第四";
            this.barButtonItem17.Id = 29;
            this.barButtonItem17.Name = "barButtonItem17";
            // 
            // barButtonItem18
            // 
            this.barButtonItem18.Caption = "左侧第五";
            this.barButtonItem18.Id = 30;
            this.barButtonItem18.Name = "barButtonItem18";
            // 
            // barButtonItem19
            // 
            this.barButtonItem19.Caption = "左侧第六";
            this.barButtonItem19.Id = 31;
            this.barButtonItem19.Name = "barButtonItem19";
            // 
            // barButtonItem20
            // 
            this.barButtonItem20.Caption = "左侧第七";
            this.barButtonItem20.Id = 32;
            this.barButtonItem20.Name = "barButtonItem20";
            // 
            // barButtonItem21
            // 
            this.barButtonItem21.Caption = "左侧第八";
            this.barButtonItem21.Id = 33;
            this.barButtonItem21.Name = "barButtonItem21";
            // 
            // barSubItem7
            // 
            this.barSubItem7.Caption = "顶部词";
            this.barSubItem7.Id = 24;
            this.barSubItem7.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem143),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem22),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem23),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem24),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem25)});
            this.barSubItem7.Name = "barSubItem7";
            // 
            // barButtonItem143
            // 
            this.barButtonItem143.Caption = "顶部全部";
            this.barButtonItem143.Id = 130;
            this.barButtonItem143.Name = "barButtonItem143";
            // 
            // barButtonItem22
            // 
            this.barButtonItem22.Caption = "顶部第一";
            this.barButtonItem22.Id = 34;
            this.barButtonItem22.Name = "barButtonItem22";
            // 
            // barButtonItem23
            // 
            this.barButtonItem23.Caption = "顶部第二";
            this.barButtonItem23.Id = 35;
            this.barButtonItem23.Name = "barButtonItem23";
            // 
            // barButtonItem24
            // 
            this.barButtonItem24.Caption = "顶部第三";
            this.barButtonItem24.Id = 36;
            this.barButtonItem24.Name = "barButtonItem24";
            // 
            // barButtonItem25
            // 
            this.barButtonItem25.Caption = "顶部第四";
            this.barButtonItem25.Id = 37;
            this.barButtonItem25.Name = "barButtonItem25";
            // 
            // barSubItem8
            // 
            this.barSubItem8.Caption = "右侧词";
            this.barSubItem8.Id = 25;
            this.barSubItem8.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem144),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem26),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem27),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem28),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem29),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem30),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem31),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem32),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem33)});
            this.barSubItem8.Name = "barSubItem8";
            // 
            // barButtonItem144
            // 
            this.barButtonItem144.Caption = "右侧全部";
            this.barButtonItem144.Id = 131;
            this.barButtonItem144.Name = "barButtonItem144";
            // 
            // barButtonItem26
            // 
            this.barButtonItem26.Caption = "右侧第一";
            this.barButtonItem26.Id = 38;
            this.barButtonItem26.Name = "barButtonItem26";
            // 
            // barButtonItem27
            // 
            this.barButtonItem27.Caption = "右侧第二";
            this.barButtonItem27.Id = 39;
            this.barButtonItem27.Name = "barButtonItem27";
            // 
            // barButtonItem28
            // 
            this.barButtonItem28.Caption = "右侧第三";
            this.barButtonItem28.Id = 40;
            this.barButtonItem28.Name = "barButtonItem28";
            // 
            // barButtonItem29
            // 
            this.barButtonItem29.Caption = "右侧第四";
            this.barButtonItem29.Id = 41;
            this.barButtonItem29.Name = "barButtonItem29";
            // 
            // barButtonItem30
            // 
            this.barButtonItem30.Caption = "右侧第五";
            this.barButtonItem30.Id = 42;
            this.barButtonItem30.Name = "barButtonItem30";
            // 
            // barButtonItem31
            // 
            this.barButtonItem31.Caption = "右侧第六";
            this.barButtonItem31.Id = 43;
            this.barButtonItem31.Name = "barButtonItem31";
            // 
            // barButtonItem32
            // 
            this.barButtonItem32.Caption = "右侧第七";
            this.barButtonItem32.Id = 44;
            this.barButtonItem32.Name = "barButtonItem32";
            // 
            // barButtonItem33
            // 
            this.barButtonItem33.Caption = "右侧第八";
            this.barButtonItem33.Id = 45;
            this.barButtonItem33.Name = "barButtonItem33";
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "没有排名";
            this.barButtonItem6.Id = 191;
            this.barButtonItem6.Name = "barButtonItem6";
            // 
            // barSubItem9
            // 
            this.barSubItem9.Caption = "按关键词状态选择";
            this.barSubItem9.Id = 46;
            this.barSubItem9.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem34),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem35)});
            this.barSubItem9.Name = "barSubItem9";
            // 
            // barButtonItem34
            // 
            this.barButtonItem34.Caption = "暂停关键词";
            this.barButtonItem34.Id = 47;
            this.barButtonItem34.Name = "barButtonItem34";
            // 
            // barButtonItem35
            // 
            this.barButtonItem35.Caption = "无法竞价词";
            this.barButtonItem35.Id = 48;
            this.barButtonItem35.Name = "barButtonItem35";
            // 
            // barSubItem10
            // 
            this.barSubItem10.Caption = "移除词";
            this.barSubItem10.Id = 49;
            this.barSubItem10.ImageIndex = 3;
            this.barSubItem10.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem36),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem37),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem11)});
            this.barSubItem10.Name = "barSubItem10";
            // 
            // barButtonItem36
            // 
            this.barButtonItem36.Caption = "移除选中词";
            this.barButtonItem36.Id = 50;
            this.barButtonItem36.Name = "barButtonItem36";
            // 
            // barButtonItem37
            // 
            this.barButtonItem37.Caption = "移除全部词";
            this.barButtonItem37.Id = 51;
            this.barButtonItem37.Name = "barButtonItem37";
            // 
            // barSubItem11
            // 
            this.barSubItem11.Caption = "移除重复词";
            this.barSubItem11.Id = 52;
            this.barSubItem11.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem38),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem39),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem32),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5)});
            this.barSubItem11.Name = "barSubItem11";
            // 
            // barButtonItem38
            // 
            this.barButtonItem38.Caption = "按质量度移除";
            this.barButtonItem38.Id = 53;
            this.barButtonItem38.Name = "barButtonItem38";
            // 
            // barButtonItem39
            // 
            this.barButtonItem39.Caption = "按点击量移除";
            this.barButtonItem39.Id = 54;
            this.barButtonItem39.Name = "barButtonItem39";
            // 
            // barSubItem32
            // 
            this.barSubItem32.Caption = "按初始价格移除";
            this.barSubItem32.Id = 136;
            this.barSubItem32.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem148),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem149)});
            this.barSubItem32.Name = "barSubItem32";
            // 
            // barButtonItem148
            // 
            this.barButtonItem148.Caption = "价格较高";
            this.barButtonItem148.Id = 137;
            this.barButtonItem148.Name = "barButtonItem148";
            // 
            // barButtonItem149
            // 
            this.barButtonItem149.Caption = "价格较低";
            this.barButtonItem149.Id = 138;
            this.barButtonItem149.Name = "barButtonItem149";
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "暂停推广关键词";
            this.barButtonItem5.Id = 190;
            this.barButtonItem5.Name = "barButtonItem5";
            // 
            // barSubItem19
            // 
            this.barSubItem19.Caption = "关键词管理";
            this.barSubItem19.Id = 106;
            this.barSubItem19.ImageIndex = 2;
            this.barSubItem19.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem83),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem20),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem21),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem36)});
            this.barSubItem19.Name = "barSubItem19";
            // 
            // barButtonItem83
            // 
            this.barButtonItem83.Caption = "修改选中词价格";
            this.barButtonItem83.Id = 107;
            this.barButtonItem83.Name = "barButtonItem83";
            // 
            // barSubItem20
            // 
            this.barSubItem20.Caption = "修改选中词匹配模式";
            this.barSubItem20.Id = 108;
            this.barSubItem20.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem84),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem85),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem33)});
            this.barSubItem20.Name = "barSubItem20";
            // 
            // barButtonItem84
            // 
            this.barButtonItem84.Caption = "更改为“精确”";
            this.barButtonItem84.Id = 109;
            this.barButtonItem84.Name = "barButtonItem84";
            // 
            // barButtonItem85
            // 
            this.barButtonItem85.Caption = "更改为“广泛”";
            this.barButtonItem85.Id = 110;
            this.barButtonItem85.Name = "barButtonItem85";
            // 
            // barSubItem33
            // 
            this.barSubItem33.Caption = "更改为“短语”";
            this.barSubItem33.Id = 142;
            this.barSubItem33.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem153),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem154),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem155)});
            this.barSubItem33.Name = "barSubItem33";
            // 
            // barButtonItem153
            // 
            this.barButtonItem153.Caption = "短语-核心包含";
            this.barButtonItem153.Id = 143;
            this.barButtonItem153.Name = "barButtonItem153";
            // 
            // barButtonItem154
            // 
            this.barButtonItem154.Caption = "短语-同义包含";
            this.barButtonItem154.Id = 144;
            this.barButtonItem154.Name = "barButtonItem154";
            // 
            // barButtonItem155
            // 
            this.barButtonItem155.Caption = "短语-精确包含";
            this.barButtonItem155.Id = 145;
            this.barButtonItem155.Name = "barButtonItem155";
            // 
            // barSubItem21
            // 
            this.barSubItem21.Caption = "开启/暂停关键词";
            this.barSubItem21.Id = 113;
            this.barSubItem21.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem88),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem89)});
            this.barSubItem21.Name = "barSubItem21";
            // 
            // barButtonItem88
            // 
            this.barButtonItem88.Caption = "启用选中词";
            this.barButtonItem88.Id = 114;
            this.barButtonItem88.Name = "barButtonItem88";
            // 
            // barButtonItem89
            // 
            this.barButtonItem89.Caption = "暂停选中词";
            this.barButtonItem89.Id = 115;
            this.barButtonItem89.Name = "barButtonItem89";
            // 
            // barSubItem36
            // 
            this.barSubItem36.Caption = "选中词降价（升价）";
            this.barSubItem36.Id = 152;
            this.barSubItem36.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem38),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem39)});
            this.barSubItem36.Name = "barSubItem36";
            // 
            // barSubItem38
            // 
            this.barSubItem38.Caption = "按差额";
            this.barSubItem38.Id = 159;
            this.barSubItem38.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemChangeFormailPriceByValue),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemChangeCurrentPriceByValue)});
            this.barSubItem38.Name = "barSubItem38";
            // 
            // barItemChangeFormailPriceByValue
            // 
            this.barItemChangeFormailPriceByValue.Caption = "初始出价";
            this.barItemChangeFormailPriceByValue.Id = 160;
            this.barItemChangeFormailPriceByValue.Name = "barItemChangeFormailPriceByValue";
            // 
            // barItemChangeCurrentPriceByValue
            // 
            this.barItemChangeCurrentPriceByValue.Caption = "当前出价";
            this.barItemChangeCurrentPriceByValue.Id = 161;
            this.barItemChangeCurrentPriceByValue.Name = "barItemChangeCurrentPriceByValue";
            // 
            // barSubItem39
            // 
            this.barSubItem39.Caption = "按比例";
            this.barSubItem39.Id = 162;
            this.barSubItem39.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemChangeFormailPriceByScale),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemChangeCurrentPriceByScale)});
            this.barSubItem39.Name = "barSubItem39";
            // 
            // barItemChangeFormailPriceByScale
            // 
            this.barItemChangeFormailPriceByScale.Caption = "初始出价";
            this.barItemChangeFormailPriceByScale.Id = 163;
            this.barItemChangeFormailPriceByScale.Name = "barItemChangeFormailPriceByScale";
            // 
            // barItemChangeCurrentPriceByScale
            // 
            this.barItemChangeCurrentPriceByScale.Caption = "当前出价";
            this.barItemChangeCurrentPriceByScale.Id = 164;
            this.barItemChangeCurrentPriceByScale.Name = "barItemChangeCurrentPriceByScale";
            // 
            // barSubItem12
            // 
            this.barSubItem12.Caption = "导出关键词";
            this.barSubItem12.Id = 55;
            this.barSubItem12.ImageIndex = 0;
            this.barSubItem12.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem40),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem41)});
            this.barSubItem12.Name = "barSubItem12";
            // 
            // barButtonItem40
            // 
            this.barButtonItem40.Caption = "保存全部词为Excel";
            this.barButtonItem40.Id = 56;
            this.barButtonItem40.Name = "barButtonItem40";
            // 
            // barButtonItem41
            // 
            this.barButtonItem41.Caption = "保存选中词为Excel";
            this.barButtonItem41.Id = 57;
            this.barButtonItem41.Name = "barButtonItem41";
            // 
            // barButtonItem145
            // 
            this.barButtonItem145.Caption = "定时调价";
            this.barButtonItem145.Id = 132;
            this.barButtonItem145.ImageIndex = 9;
            this.barButtonItem145.Name = "barButtonItem145";
            // 
            // barButtonItem42
            // 
            this.barButtonItem42.Caption = "禁止调词";
            this.barButtonItem42.Id = 58;
            this.barButtonItem42.ImageIndex = 6;
            this.barButtonItem42.Name = "barButtonItem42";
            // 
            // barButtonItem43
            // 
            this.barButtonItem43.Caption = "导入";
            this.barButtonItem43.Id = 59;
            this.barButtonItem43.ImageIndex = 4;
            this.barButtonItem43.Name = "barButtonItem43";
            // 
            // barButtonItem44
            // 
            this.barButtonItem44.Caption = "搜索";
            this.barButtonItem44.Id = 60;
            this.barButtonItem44.ImageIndex = 7;
            this.barButtonItem44.Name = "barButtonItem44";
            // 
            // barSubItem34
            // 
            this.barSubItem34.Caption = "调整列";
            this.barSubItem34.Id = 146;
            this.barSubItem34.ImageIndex = 5;
            this.barSubItem34.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem156),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem157)});
            this.barSubItem34.Name = "barSubItem34";
            // 
            // barButtonItem156
            // 
            this.barButtonItem156.Caption = "关键词报表";
            this.barButtonItem156.Id = 147;
            this.barButtonItem156.Name = "barButtonItem156";
            // 
            // barButtonItem157
            // 
            this.barButtonItem157.Caption = "统计信息";
            this.barButtonItem157.Id = 148;
            this.barButtonItem157.Name = "barButtonItem157";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(945, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 360);
            this.barDockControlBottom.Size = new System.Drawing.Size(945, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 329);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(945, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 329);
            // 
            // ribbonImageCollection
            // 
            this.ribbonImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ribbonImageCollection.ImageStream")));
            this.ribbonImageCollection.Images.SetKeyName(0, "Ribbon_Close_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(1, "Ribbon_Find_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(2, "Ribbon_Content_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(3, "移出词.png");
            this.ribbonImageCollection.Images.SetKeyName(4, "导入.png");
            this.ribbonImageCollection.Images.SetKeyName(5, "调整列.png");
            this.ribbonImageCollection.Images.SetKeyName(6, "禁止.png");
            this.ribbonImageCollection.Images.SetKeyName(7, "搜索.png");
            this.ribbonImageCollection.Images.SetKeyName(8, "选择词.png");
            this.ribbonImageCollection.Images.SetKeyName(9, "progress_wait.png");
            // 
            // barButtonItem45
            // 
            this.barButtonItem45.Caption = "调整列";
            this.barButtonItem45.Id = 61;
            this.barButtonItem45.ImageIndex = 5;
            this.barButtonItem45.Name = "barButtonItem45";
            // 
            // barButtonItem46
            // 
            this.barButtonItem46.Caption = "复制";
            this.barButtonItem46.Id = 63;
            this.barButtonItem46.Name = "barButtonItem46";
            // 
            // barButtonItem47
            // 
            this.barButtonItem47.Caption = "粘贴";
            this.barButtonItem47.Id = 64;
            this.barButtonItem47.Name = "barButtonItem47";
            // 
            // barButtonItem49
            // 
            this.barButtonItem49.Caption = "刷新";
            this.barButtonItem49.Id = 66;
            this.barButtonItem49.Name = "barButtonItem49";
            // 
            // barButtonItem50
            // 
            this.barButtonItem50.Caption = "清空报表";
            this.barButtonItem50.Id = 67;
            this.barButtonItem50.Name = "barButtonItem50";
            // 
            // barButtonItem51
            // 
            this.barButtonItem51.Caption = "修改价格";
            this.barButtonItem51.Id = 68;
            this.barButtonItem51.Name = "barButtonItem51";
            // 
            // barButtonItem52
            // 
            this.barButtonItem52.Caption = "重新查看当前排名";
            this.barButtonItem52.Id = 69;
            this.barButtonItem52.Name = "barButtonItem52";
            this.barButtonItem52.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem52_ItemClick);
            // 
            // barButtonItem53
            // 
            this.barButtonItem53.Caption = "定位到当前实况";
            this.barButtonItem53.Id = 70;
            this.barButtonItem53.Name = "barButtonItem53";
            // 
            // barButtonItem54
            // 
            this.barButtonItem54.Caption = "设置替换关键词";
            this.barButtonItem54.Id = 71;
            this.barButtonItem54.Name = "barButtonItem54";
            // 
            // barSubItem13
            // 
            this.barSubItem13.Caption = "移除关键词";
            this.barSubItem13.Id = 72;
            this.barSubItem13.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem55),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem24),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem25),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem26),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem40)});
            this.barSubItem13.Name = "barSubItem13";
            // 
            // barButtonItem55
            // 
            this.barButtonItem55.Caption = "当前选中词";
            this.barButtonItem55.Id = 73;
            this.barButtonItem55.Name = "barButtonItem55";
            // 
            // barSubItem24
            // 
            this.barSubItem24.Caption = "当前排位在左侧的词";
            this.barSubItem24.Id = 119;
            this.barSubItem24.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem136),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem94),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem95),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem96),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem97),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem98),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem99),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem100),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem101)});
            this.barSubItem24.Name = "barSubItem24";
            // 
            // barButtonItem136
            // 
            this.barButtonItem136.Caption = "当前左侧排位所有";
            this.barButtonItem136.Id = 123;
            this.barButtonItem136.Name = "barButtonItem136";
            // 
            // barButtonItem94
            // 
            this.barButtonItem94.Caption = "当前左侧排位第一";
            this.barButtonItem94.Id = 127;
            this.barButtonItem94.Name = "barButtonItem94";
            // 
            // barButtonItem95
            // 
            this.barButtonItem95.Caption = "当前左侧排位第二";
            this.barButtonItem95.Id = 128;
            this.barButtonItem95.Name = "barButtonItem95";
            // 
            // barButtonItem96
            // 
            this.barButtonItem96.Caption = "当前左侧排位第三";
            this.barButtonItem96.Id = 129;
            this.barButtonItem96.Name = "barButtonItem96";
            // 
            // barButtonItem97
            // 
            this.barButtonItem97.Caption = "当前左侧排位第四";
            this.barButtonItem97.Id = 130;
            this.barButtonItem97.Name = "barButtonItem97";
            // 
            // barButtonItem98
            // 
            this.barButtonItem98.Caption = "当前左侧排位第五";
            this.barButtonItem98.Id = 131;
            this.barButtonItem98.Name = "barButtonItem98";
            // 
            // barButtonItem99
            // 
            this.barButtonItem99.Caption = "当前左侧排位第六";
            this.barButtonItem99.Id = 132;
            this.barButtonItem99.Name = "barButtonItem99";
            // 
            // barButtonItem100
            // 
            this.barButtonItem100.Caption = "当前左侧排位第七";
            this.barButtonItem100.Id = 133;
            this.barButtonItem100.Name = "barButtonItem100";
            // 
            // barButtonItem101
            // 
            this.barButtonItem101.Caption = "当前左侧排位第八";
            this.barButtonItem101.Id = 134;
            this.barButtonItem101.Name = "barButtonItem101";
            // 
            // barSubItem25
            // 
            this.barSubItem25.Caption = "当前排位在右侧的词";
            this.barSubItem25.Id = 120;
            this.barSubItem25.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem137),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem102),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem103),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem104),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem105),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem106),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem107),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem108),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem109)});
            this.barSubItem25.Name = "barSubItem25";
            // 
            // barButtonItem137
            // 
            this.barButtonItem137.Caption = "当前右侧排位所有";
            this.barButtonItem137.Id = 124;
            this.barButtonItem137.Name = "barButtonItem137";
            // 
            // barButtonItem102
            // 
            this.barButtonItem102.Caption = "当前右侧排位第一";
            this.barButtonItem102.Id = 135;
            this.barButtonItem102.Name = "barButtonItem102";
            // 
            // barButtonItem103
            // 
            this.barButtonItem103.Caption = "当前右侧排位第二";
            this.barButtonItem103.Id = 136;
            this.barButtonItem103.Name = "barButtonItem103";
            // 
            // barButtonItem104
            // 
            this.barButtonItem104.Caption = "当前右侧排位第三";
            this.barButtonItem104.Id = 137;
            this.barButtonItem104.Name = "barButtonItem104";
            // 
            // barButtonItem105
            // 
            this.barButtonItem105.Caption = "当前右侧排位第四";
            this.barButtonItem105.Id = 138;
            this.barButtonItem105.Name = "barButtonItem105";
            // 
            // barButtonItem106
            // 
            this.barButtonItem106.Caption = "当前右侧排位第五";
            this.barButtonItem106.Id = 139;
            this.barButtonItem106.Name = "barButtonItem106";
            // 
            // barButtonItem107
            // 
            this.barButtonItem107.Caption = "当前右侧排位第六";
            this.barButtonItem107.Id = 140;
            this.barButtonItem107.Name = "barButtonItem107";
            // 
            // barButtonItem108
            // 
            this.barButtonItem108.Caption = "当前右侧排位第七";
            this.barButtonItem108.Id = 141;
            this.barButtonItem108.Name = "barButtonItem108";
            // 
            // barButtonItem109
            // 
            this.barButtonItem109.Caption = "当前右侧排位第八";
            this.barButtonItem109.Id = 142;
            this.barButtonItem109.Name = "barButtonItem109";
            // 
            // barSubItem26
            // 
            this.barSubItem26.Caption = "当前排位在顶部的词";
            this.barSubItem26.Id = 121;
            this.barSubItem26.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem138),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem110),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem111),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem112),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem113)});
            this.barSubItem26.Name = "barSubItem26";
            // 
            // barButtonItem138
            // 
            this.barButtonItem138.Caption = "当前顶部排位所有";
            this.barButtonItem138.Id = 125;
            this.barButtonItem138.Name = "barButtonItem138";
            // 
            // barButtonItem110
            // 
            this.barButtonItem110.Caption = "当前顶部排位第一";
            this.barButtonItem110.Id = 143;
            this.barButtonItem110.Name = "barButtonItem110";
            // 
            // barButtonItem111
            // 
            this.barButtonItem111.Caption = "当前顶部排位第二";
            this.barButtonItem111.Id = 144;
            this.barButtonItem111.Name = "barButtonItem111";
            // 
            // barButtonItem112
            // 
            this.barButtonItem112.Caption = "当前顶部排位第三";
            this.barButtonItem112.Id = 145;
            this.barButtonItem112.Name = "barButtonItem112";
            // 
            // barButtonItem113
            // 
            this.barButtonItem113.Caption = "当前顶部排位第四";
            this.barButtonItem113.Id = 146;
            this.barButtonItem113.Name = "barButtonItem113";
            // 
            // barSubItem40
            // 
            this.barSubItem40.Caption = "按质量度";
            this.barSubItem40.Id = 177;
            this.barSubItem40.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnMoveOneStarWords),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnMoveTwoStarWords),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnMoveThreeStarWords),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnMoveZeroLevelWords),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnMoveOneLevelWords),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnMoveTwoLevelWords),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnMoveThreeLevelWords),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnMoveFourLevelWords),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnMoveFiveLevelWords),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnMoveSixLevelWords),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnMoveSevenLevelWords),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnMoveEightLevelWords),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnMoveNineLevelWords),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnMoveTenLevelWords)});
            this.barSubItem40.Name = "barSubItem40";
            // 
            // barBtnMoveOneStarWords
            // 
            this.barBtnMoveOneStarWords.Caption = "质量度为一星的词";
            this.barBtnMoveOneStarWords.Id = 124;
            this.barBtnMoveOneStarWords.Name = "barBtnMoveOneStarWords";
            // 
            // barBtnMoveTwoStarWords
            // 
            this.barBtnMoveTwoStarWords.Caption = "质量度为二星的词";
            this.barBtnMoveTwoStarWords.Id = 125;
            this.barBtnMoveTwoStarWords.Name = "barBtnMoveTwoStarWords";
            // 
            // barBtnMoveThreeStarWords
            // 
            this.barBtnMoveThreeStarWords.Caption = "质量度为三星的词";
            this.barBtnMoveThreeStarWords.Id = 126;
            this.barBtnMoveThreeStarWords.Name = "barBtnMoveThreeStarWords";
            // 
            // barBtnMoveZeroLevelWords
            // 
            this.barBtnMoveZeroLevelWords.Caption = "质量度为0的词";
            this.barBtnMoveZeroLevelWords.Id = 178;
            this.barBtnMoveZeroLevelWords.Name = "barBtnMoveZeroLevelWords";
            // 
            // barBtnMoveOneLevelWords
            // 
            this.barBtnMoveOneLevelWords.Caption = "质量度为1的词";
            this.barBtnMoveOneLevelWords.Id = 180;
            this.barBtnMoveOneLevelWords.Name = "barBtnMoveOneLevelWords";
            // 
            // barBtnMoveTwoLevelWords
            // 
            this.barBtnMoveTwoLevelWords.Caption = "质量度为2的词";
            this.barBtnMoveTwoLevelWords.Id = 181;
            this.barBtnMoveTwoLevelWords.Name = "barBtnMoveTwoLevelWords";
            // 
            // barBtnMoveThreeLevelWords
            // 
            this.barBtnMoveThreeLevelWords.Caption = "质量度为3的词";
            this.barBtnMoveThreeLevelWords.Id = 182;
            this.barBtnMoveThreeLevelWords.Name = "barBtnMoveThreeLevelWords";
            // 
            // barBtnMoveFourLevelWords
            // 
            this.barBtnMoveFourLevelWords.Caption = "质量度为4的词";
            this.barBtnMoveFourLevelWords.Id = 183;
            this.barBtnMoveFourLevelWords.Name = "barBtnMoveFourLevelWords";
            // 
            // barBtnMoveFiveLevelWords
            // 
            this.barBtnMoveFiveLevelWords.Caption = "质量度为5的词";
            this.barBtnMoveFiveLevelWords.Id = 184;
            this.barBtnMoveFiveLevelWords.Name = "barBtnMoveFiveLevelWords";
            // 
            // barBtnMoveSixLevelWords
            // 
            this.barBtnMoveSixLevelWords.Caption = "质量度为6的词";
            this.barBtnMoveSixLevelWords.Id = 185;
            this.barBtnMoveSixLevelWords.Name = "barBtnMoveSixLevelWords";
            // 
            // barBtnMoveSevenLevelWords
            // 
            this.barBtnMoveSevenLevelWords.Caption = "质量度为7的词";
            this.barBtnMoveSevenLevelWords.Id = 186;
            this.barBtnMoveSevenLevelWords.Name = "barBtnMoveSevenLevelWords";
            // 
            // barBtnMoveEightLevelWords
            // 
            this.barBtnMoveEightLevelWords.Caption = "质量度为8的词";
            this.barBtnMoveEightLevelWords.Id = 187;
            this.barBtnMoveEightLevelWords.Name = "barBtnMoveEightLevelWords";
            // 
            // barBtnMoveNineLevelWords
            // 
            this.barBtnMoveNineLevelWords.Caption = "质量度为9的词";
            this.barBtnMoveNineLevelWords.Id = 188;
            this.barBtnMoveNineLevelWords.Name = "barBtnMoveNineLevelWords";
            // 
            // barBtnMoveTenLevelWords
            // 
            this.barBtnMoveTenLevelWords.Caption = "质量度为10的词";
            this.barBtnMoveTenLevelWords.Id = 189;
            this.barBtnMoveTenLevelWords.Name = "barBtnMoveTenLevelWords";
            // 
            // barSubItem14
            // 
            this.barSubItem14.Caption = "当前排位在左侧的词";
            this.barSubItem14.Id = 74;
            this.barSubItem14.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem56),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem57),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem58),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem59),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem60),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem61),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem62),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem63),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem64)});
            this.barSubItem14.Name = "barSubItem14";
            // 
            // barButtonItem56
            // 
            this.barButtonItem56.Caption = "左侧第一";
            this.barButtonItem56.Id = 75;
            this.barButtonItem56.Name = "barButtonItem56";
            // 
            // barButtonItem57
            // 
            this.barButtonItem57.Caption = "左侧第二";
            this.barButtonItem57.Id = 76;
            this.barButtonItem57.Name = "barButtonItem57";
            // 
            // barButtonItem58
            // 
            this.barButtonItem58.Caption = "左侧第三";
            this.barButtonItem58.Id = 77;
            this.barButtonItem58.Name = "barButtonItem58";
            // 
            // barButtonItem59
            // 
            this.barButtonItem59.Caption = "左侧第四";
            this.barButtonItem59.Id = 78;
            this.barButtonItem59.Name = "barButtonItem59";
            // 
            // barButtonItem60
            // 
            this.barButtonItem60.Caption = "左侧第五";
            this.barButtonItem60.Id = 79;
            this.barButtonItem60.Name = "barButtonItem60";
            // 
            // barButtonItem61
            // 
            this.barButtonItem61.Caption = "左侧第六";
            this.barButtonItem61.Id = 80;
            this.barButtonItem61.Name = "barButtonItem61";
            // 
            // barButtonItem62
            // 
            this.barButtonItem62.Caption = "左侧第七";
            this.barButtonItem62.Id = 81;
            this.barButtonItem62.Name = "barButtonItem62";
            // 
            // barButtonItem63
            // 
            this.barButtonItem63.Caption = "左侧第八";
            this.barButtonItem63.Id = 82;
            this.barButtonItem63.Name = "barButtonItem63";
            // 
            // barButtonItem64
            // 
            this.barButtonItem64.Caption = "忽略";
            this.barButtonItem64.Id = 83;
            this.barButtonItem64.Name = "barButtonItem64";
            // 
            // barSubItem15
            // 
            this.barSubItem15.Caption = "当前排位在顶部的词";
            this.barSubItem15.Id = 84;
            this.barSubItem15.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem65),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem66),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem67),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem68),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem69)});
            this.barSubItem15.Name = "barSubItem15";
            // 
            // barButtonItem65
            // 
            this.barButtonItem65.Caption = "顶部第一";
            this.barButtonItem65.Id = 85;
            this.barButtonItem65.Name = "barButtonItem65";
            // 
            // barButtonItem66
            // 
            this.barButtonItem66.Caption = "顶部第二";
            this.barButtonItem66.Id = 86;
            this.barButtonItem66.Name = "barButtonItem66";
            // 
            // barButtonItem67
            // 
            this.barButtonItem67.Caption = "顶部第三";
            this.barButtonItem67.Id = 87;
            this.barButtonItem67.Name = "barButtonItem67";
            // 
            // barButtonItem68
            // 
            this.barButtonItem68.Caption = "顶部第四";
            this.barButtonItem68.Id = 88;
            this.barButtonItem68.Name = "barButtonItem68";
            // 
            // barButtonItem69
            // 
            this.barButtonItem69.Caption = "忽略";
            this.barButtonItem69.Id = 89;
            this.barButtonItem69.Name = "barButtonItem69";
            // 
            // barSubItem16
            // 
            this.barSubItem16.Caption = "当前排位在右侧的词";
            this.barSubItem16.Id = 90;
            this.barSubItem16.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem70),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem71),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem72),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem73),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem74),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem75),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem76),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem77),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem78)});
            this.barSubItem16.Name = "barSubItem16";
            // 
            // barButtonItem70
            // 
            this.barButtonItem70.Caption = "右侧第一";
            this.barButtonItem70.Id = 91;
            this.barButtonItem70.Name = "barButtonItem70";
            // 
            // barButtonItem71
            // 
            this.barButtonItem71.Caption = "右侧第二";
            this.barButtonItem71.Id = 92;
            this.barButtonItem71.Name = "barButtonItem71";
            // 
            // barButtonItem72
            // 
            this.barButtonItem72.Caption = "右侧第三";
            this.barButtonItem72.Id = 93;
            this.barButtonItem72.Name = "barButtonItem72";
            // 
            // barButtonItem73
            // 
            this.barButtonItem73.Caption = "右侧第四";
            this.barButtonItem73.Id = 94;
            this.barButtonItem73.Name = "barButtonItem73";
            // 
            // barButtonItem74
            // 
            this.barButtonItem74.Caption = "右侧第五";
            this.barButtonItem74.Id = 95;
            this.barButtonItem74.Name = "barButtonItem74";
            // 
            // barButtonItem75
            // 
            this.barButtonItem75.Caption = "右侧第六";
            this.barButtonItem75.Id = 96;
            this.barButtonItem75.Name = "barButtonItem75";
            // 
            // barButtonItem76
            // 
            this.barButtonItem76.Caption = "右侧第七";
            this.barButtonItem76.Id = 97;
            this.barButtonItem76.Name = "barButtonItem76";
            // 
            // barButtonItem77
            // 
            this.barButtonItem77.Caption = "右侧第八";
            this.barButtonItem77.Id = 98;
            this.barButtonItem77.Name = "barButtonItem77";
            // 
            // barButtonItem78
            // 
            this.barButtonItem78.Caption = "忽略";
            this.barButtonItem78.Id = 99;
            this.barButtonItem78.Name = "barButtonItem78";
            // 
            // barSubItem17
            // 
            this.barSubItem17.Caption = "按质量度移除";
            this.barSubItem17.Id = 100;
            this.barSubItem17.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem79),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem80),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem81)});
            this.barSubItem17.Name = "barSubItem17";
            // 
            // barButtonItem79
            // 
            this.barButtonItem79.Caption = "1星词";
            this.barButtonItem79.Id = 101;
            this.barButtonItem79.Name = "barButtonItem79";
            // 
            // barButtonItem80
            // 
            this.barButtonItem80.Caption = "2星词";
            this.barButtonItem80.Id = 102;
            this.barButtonItem80.Name = "barButtonItem80";
            // 
            // barButtonItem81
            // 
            this.barButtonItem81.Caption = "3星词";
            this.barButtonItem81.Id = 103;
            this.barButtonItem81.Name = "barButtonItem81";
            // 
            // barSubItem18
            // 
            this.barSubItem18.Caption = "导出到Excel文件";
            this.barSubItem18.Id = 104;
            this.barSubItem18.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem82),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem29),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem30),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem31)});
            this.barSubItem18.Name = "barSubItem18";
            // 
            // barButtonItem82
            // 
            this.barButtonItem82.Caption = "所有词";
            this.barButtonItem82.Id = 105;
            this.barButtonItem82.Name = "barButtonItem82";
            // 
            // barSubItem29
            // 
            this.barSubItem29.Caption = "左侧关键词";
            this.barSubItem29.Id = 148;
            this.barSubItem29.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem139),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem115),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem116),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem117),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem118),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem119),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem120),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem121),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem122)});
            this.barSubItem29.Name = "barSubItem29";
            // 
            // barButtonItem139
            // 
            this.barButtonItem139.Caption = "当前左侧全部";
            this.barButtonItem139.Id = 126;
            this.barButtonItem139.Name = "barButtonItem139";
            // 
            // barButtonItem115
            // 
            this.barButtonItem115.Caption = "当前左侧第一";
            this.barButtonItem115.Id = 151;
            this.barButtonItem115.Name = "barButtonItem115";
            // 
            // barButtonItem116
            // 
            this.barButtonItem116.Caption = "当前左侧第二";
            this.barButtonItem116.Id = 152;
            this.barButtonItem116.Name = "barButtonItem116";
            // 
            // barButtonItem117
            // 
            this.barButtonItem117.Caption = "当前左侧第三";
            this.barButtonItem117.Id = 153;
            this.barButtonItem117.Name = "barButtonItem117";
            // 
            // barButtonItem118
            // 
            this.barButtonItem118.Caption = "当前左侧第四";
            this.barButtonItem118.Id = 154;
            this.barButtonItem118.Name = "barButtonItem118";
            // 
            // barButtonItem119
            // 
            this.barButtonItem119.Caption = "当前左侧第五";
            this.barButtonItem119.Id = 155;
            this.barButtonItem119.Name = "barButtonItem119";
            // 
            // barButtonItem120
            // 
            this.barButtonItem120.Caption = "当前左侧第六";
            this.barButtonItem120.Id = 156;
            this.barButtonItem120.Name = "barButtonItem120";
            // 
            // barButtonItem121
            // 
            this.barButtonItem121.Caption = "当前左侧第七";
            this.barButtonItem121.Id = 157;
            this.barButtonItem121.Name = "barButtonItem121";
            // 
            // barButtonItem122
            // 
            this.barButtonItem122.Caption = "当前左侧第八";
            this.barButtonItem122.Id = 158;
            this.barButtonItem122.Name = "barButtonItem122";
            // 
            // barSubItem30
            // 
            this.barSubItem30.Caption = "右侧关键词";
            this.barSubItem30.Id = 149;
            this.barSubItem30.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem140),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem123),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem124),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem125),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem126),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem127),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem128),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem129),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem130)});
            this.barSubItem30.Name = "barSubItem30";
            // 
            // barButtonItem140
            // 
            this.barButtonItem140.Caption = "当前右侧全部";
            this.barButtonItem140.Id = 127;
            this.barButtonItem140.Name = "barButtonItem140";
            // 
            // barButtonItem123
            // 
            this.barButtonItem123.Caption = "当前右侧第一";
            this.barButtonItem123.Id = 159;
            this.barButtonItem123.Name = "barButtonItem123";
            // 
            // barButtonItem124
            // 
            this.barButtonItem124.Caption = "当前右侧第二";
            this.barButtonItem124.Id = 160;
            this.barButtonItem124.Name = "barButtonItem124";
            // 
            // barButtonItem125
            // 
            this.barButtonItem125.Caption = "当前右侧第三";
            this.barButtonItem125.Id = 161;
            this.barButtonItem125.Name = "barButtonItem125";
            // 
            // barButtonItem126
            // 
            this.barButtonItem126.Caption = "当前右侧第四";
            this.barButtonItem126.Id = 162;
            this.barButtonItem126.Name = "barButtonItem126";
            // 
            // barButtonItem127
            // 
            this.barButtonItem127.Caption = "当前右侧第五";
            this.barButtonItem127.Id = 163;
            this.barButtonItem127.Name = "barButtonItem127";
            // 
            // barButtonItem128
            // 
            this.barButtonItem128.Caption = "当前右侧第六";
            this.barButtonItem128.Id = 164;
            this.barButtonItem128.Name = "barButtonItem128";
            // 
            // barButtonItem129
            // 
            this.barButtonItem129.Caption = "当前右侧第七";
            this.barButtonItem129.Id = 165;
            this.barButtonItem129.Name = "barButtonItem129";
            // 
            // barButtonItem130
            // 
            this.barButtonItem130.Caption = "当前右侧第八";
            this.barButtonItem130.Id = 166;
            this.barButtonItem130.Name = "barButtonItem130";
            // 
            // barSubItem31
            // 
            this.barSubItem31.Caption = "顶部关键词";
            this.barSubItem31.Id = 150;
            this.barSubItem31.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem141),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem131),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem132),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem133),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem134)});
            this.barSubItem31.Name = "barSubItem31";
            // 
            // barButtonItem141
            // 
            this.barButtonItem141.Caption = "当前顶部全部";
            this.barButtonItem141.Id = 128;
            this.barButtonItem141.Name = "barButtonItem141";
            // 
            // barButtonItem131
            // 
            this.barButtonItem131.Caption = "当前顶部第一";
            this.barButtonItem131.Id = 167;
            this.barButtonItem131.Name = "barButtonItem131";
            // 
            // barButtonItem132
            // 
            this.barButtonItem132.Caption = "当前顶部第二";
            this.barButtonItem132.Id = 168;
            this.barButtonItem132.Name = "barButtonItem132";
            // 
            // barButtonItem133
            // 
            this.barButtonItem133.Caption = "当前顶部第三";
            this.barButtonItem133.Id = 169;
            this.barButtonItem133.Name = "barButtonItem133";
            // 
            // barButtonItem134
            // 
            this.barButtonItem134.Caption = "当前顶部第四";
            this.barButtonItem134.Id = 170;
            this.barButtonItem134.Name = "barButtonItem134";
            // 
            // barButtonItem90
            // 
            this.barButtonItem90.Caption = "选中词降价（升价）";
            this.barButtonItem90.Id = 116;
            this.barButtonItem90.Name = "barButtonItem90";
            // 
            // barButtonItem48
            // 
            this.barButtonItem48.Caption = "改变单元格颜色";
            this.barButtonItem48.Id = 117;
            this.barButtonItem48.Name = "barButtonItem48";
            // 
            // barSubItem22
            // 
            this.barSubItem22.Caption = "barSubItem22";
            this.barSubItem22.Id = 117;
            this.barSubItem22.Name = "barSubItem22";
            // 
            // barSubItem23
            // 
            this.barSubItem23.Caption = "barSubItem23";
            this.barSubItem23.Id = 118;
            this.barSubItem23.Name = "barSubItem23";
            // 
            // barSubItem27
            // 
            this.barSubItem27.Caption = "质量度为一星的词";
            this.barSubItem27.Id = 122;
            this.barSubItem27.Name = "barSubItem27";
            // 
            // barSubItem28
            // 
            this.barSubItem28.Caption = "barSubItem28";
            this.barSubItem28.Id = 123;
            this.barSubItem28.Name = "barSubItem28";
            // 
            // barButtonItem114
            // 
            this.barButtonItem114.Caption = "当前顶部排位第五";
            this.barButtonItem114.Id = 147;
            this.barButtonItem114.Name = "barButtonItem114";
            // 
            // barButtonItem135
            // 
            this.barButtonItem135.Caption = "当前顶部第五";
            this.barButtonItem135.Id = 171;
            this.barButtonItem135.Name = "barButtonItem135";
            // 
            // barButtonItem146
            // 
            this.barButtonItem146.Caption = "按初始价格移除";
            this.barButtonItem146.Id = 133;
            this.barButtonItem146.Name = "barButtonItem146";
            // 
            // barLargeButtonItem1
            // 
            this.barLargeButtonItem1.Caption = "按初始价格移除";
            this.barLargeButtonItem1.Id = 134;
            this.barLargeButtonItem1.Name = "barLargeButtonItem1";
            // 
            // barButtonItem147
            // 
            this.barButtonItem147.Caption = "按初始价格移除";
            this.barButtonItem147.Id = 135;
            this.barButtonItem147.Name = "barButtonItem147";
            // 
            // barButtonItem150
            // 
            this.barButtonItem150.Caption = "重新调价";
            this.barButtonItem150.Id = 139;
            this.barButtonItem150.Name = "barButtonItem150";
            // 
            // barButtonItem151
            // 
            this.barButtonItem151.Caption = "移动关键词";
            this.barButtonItem151.Id = 140;
            this.barButtonItem151.Name = "barButtonItem151";
            // 
            // barButtonItem152
            // 
            this.barButtonItem152.Caption = "移动关键词";
            this.barButtonItem152.Id = 141;
            this.barButtonItem152.Name = "barButtonItem152";
            // 
            // barSubItem35
            // 
            this.barSubItem35.Caption = "按升降价排序";
            this.barSubItem35.Id = 149;
            this.barSubItem35.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem86),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem87)});
            this.barSubItem35.Name = "barSubItem35";
            // 
            // barButtonItem86
            // 
            this.barButtonItem86.Caption = "升序";
            this.barButtonItem86.Id = 150;
            this.barButtonItem86.Name = "barButtonItem86";
            // 
            // barButtonItem87
            // 
            this.barButtonItem87.Caption = "降序";
            this.barButtonItem87.Id = 151;
            this.barButtonItem87.Name = "barButtonItem87";
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "按质量度";
            this.barButtonItem4.Id = 176;
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 31);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.MenuManager = this.barManager1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageEdit1,
            this.repositoryItemImageEdit2,
            this.repositoryItemImageEdit3,
            this.repositoryItemPictureEdit1,
            this.repositoryItemPictureEdit2,
            this.repositoryItemTextEdit2,
            this.repositoryItemTextEdit3,
            this.repositoryItemCalcEdit1,
            this.repositoryItemTextEdit4});
            this.gridControl1.Size = new System.Drawing.Size(945, 329);
            this.gridControl1.TabIndex = 4;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridControl1_MouseClick);
            // 
            // gridView1
            // 
            this.gridView1.Appearance.FixedLine.BackColor = System.Drawing.Color.White;
            this.gridView1.Appearance.FixedLine.BackColor2 = System.Drawing.Color.White;
            this.gridView1.Appearance.FixedLine.BorderColor = System.Drawing.Color.White;
            this.gridView1.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.Transparent;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWordName,
            this.colProgress,
            this.colStatus,
            this.colFormalPrice,
            this.colCurrentPrice,
            this.colFormalRank,
            this.colCurrentRank,
            this.colMFormalPrice,
            this.colMCurrentPrice,
            this.colMobileFormalRank,
            this.colMobileCurrentRank,
            this.colReplacedWord,
            this.colLastPlayer,
            this.colNextPlayer,
            this.colShowStyl,
            this.colUnitName,
            this.colPlanName,
            this.colAvgPrice,
            this.colMatchPattern,
            this.colPaySum,
            this.colQuality,
            this.colTickCount,
            this.colUrl,
            this.colMQuality,
            this.colFinishTime,
            this.colRankOrigin,
            this.colRankIsStable,
            this.colPriceFactor,
            this.colTitle});
            this.gridView1.FixedLineWidth = 1;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.IndicatorWidth = 50;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.RowHeight = 6;
            this.gridView1.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView1_CustomDrawRowIndicator);
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            this.gridView1.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView1_RowStyle);
            this.gridView1.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView1_SelectionChanged);
            this.gridView1.EndSorting += new System.EventHandler(this.gridView1_EndSorting);
            this.gridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseDown);
            this.gridView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseMove);
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            this.gridView1.RowCountChanged += new System.EventHandler(this.gridView1_RowCountChanged);
            // 
            // colWordName
            // 
            this.colWordName.AppearanceHeader.BackColor = System.Drawing.Color.Fuchsia;
            this.colWordName.AppearanceHeader.BackColor2 = System.Drawing.Color.LightPink;
            this.colWordName.AppearanceHeader.BorderColor = System.Drawing.Color.LightPink;
            this.colWordName.AppearanceHeader.ForeColor = System.Drawing.Color.Transparent;
            this.colWordName.AppearanceHeader.Options.UseBackColor = true;
            this.colWordName.AppearanceHeader.Options.UseBorderColor = true;
            this.colWordName.Caption = "关键词名称";
            this.colWordName.FieldName = "WordName";
            this.colWordName.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colWordName.Name = "colWordName";
            this.colWordName.OptionsColumn.AllowEdit = false;
            this.colWordName.Visible = true;
            this.colWordName.VisibleIndex = 0;
            this.colWordName.Width = 150;
            // 
            // colProgress
            // 
            this.colProgress.Caption = "进度";
            this.colProgress.FieldName = "Progress";
            this.colProgress.Name = "colProgress";
            this.colProgress.OptionsColumn.AllowEdit = false;
            this.colProgress.Visible = true;
            this.colProgress.VisibleIndex = 1;
            // 
            // colStatus
            // 
            this.colStatus.Caption = "关键词状态";
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.OptionsColumn.AllowEdit = false;
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 2;
            // 
            // colFormalPrice
            // 
            this.colFormalPrice.AppearanceCell.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.colFormalPrice.AppearanceCell.Options.UseBorderColor = true;
            this.colFormalPrice.Caption = "初始出价";
            this.colFormalPrice.DisplayFormat.FormatString = "{0:F}";
            this.colFormalPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colFormalPrice.FieldName = "FormalPrice";
            this.colFormalPrice.FieldNameSortGroup = "FormalPriceV";
            this.colFormalPrice.Name = "colFormalPrice";
            this.colFormalPrice.OptionsColumn.AllowEdit = false;
            this.colFormalPrice.Visible = true;
            this.colFormalPrice.VisibleIndex = 3;
            // 
            // colCurrentPrice
            // 
            this.colCurrentPrice.AppearanceCell.Options.UseTextOptions = true;
            this.colCurrentPrice.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colCurrentPrice.Caption = "当前出价";
            this.colCurrentPrice.ColumnEdit = this.repositoryItemTextEdit2;
            this.colCurrentPrice.FieldName = "CurrentPrice";
            this.colCurrentPrice.FieldNameSortGroup = "CurrentPriceV";
            this.colCurrentPrice.Name = "colCurrentPrice";
            this.colCurrentPrice.Visible = true;
            this.colCurrentPrice.VisibleIndex = 4;
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.ContextMenuStrip = this.contextMenuStrip1;
            this.repositoryItemTextEdit2.Mask.EditMask = "###0.00";
            this.repositoryItemTextEdit2.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit2.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            this.repositoryItemTextEdit2.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.repositoryItemTextEdit2_CustomDisplayText);
            this.repositoryItemTextEdit2.EditValueChanged += new System.EventHandler(this.repositoryItemTextEdit2_EditValueChanged);
            // 
            // colFormalRank
            // 
            this.colFormalRank.Caption = "初始排位";
            this.colFormalRank.FieldName = "FormalRank";
            this.colFormalRank.Name = "colFormalRank";
            this.colFormalRank.OptionsColumn.AllowEdit = false;
            this.colFormalRank.Visible = true;
            this.colFormalRank.VisibleIndex = 5;
            // 
            // colCurrentRank
            // 
            this.colCurrentRank.Caption = "当前排位";
            this.colCurrentRank.FieldName = "CurrentRank";
            this.colCurrentRank.Name = "colCurrentRank";
            this.colCurrentRank.OptionsColumn.AllowEdit = false;
            this.colCurrentRank.Visible = true;
            this.colCurrentRank.VisibleIndex = 6;
            // 
            // colMFormalPrice
            // 
            this.colMFormalPrice.Caption = "移动原始出价";
            this.colMFormalPrice.DisplayFormat.FormatString = "{0:F}";
            this.colMFormalPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMFormalPrice.FieldName = "MFormalPrice";
            this.colMFormalPrice.FieldNameSortGroup = "MFormalPriceV";
            this.colMFormalPrice.Name = "colMFormalPrice";
            this.colMFormalPrice.OptionsColumn.AllowEdit = false;
            this.colMFormalPrice.Visible = true;
            this.colMFormalPrice.VisibleIndex = 7;
            this.colMFormalPrice.Width = 85;
            // 
            // colMCurrentPrice
            // 
            this.colMCurrentPrice.Caption = "移动当前出价";
            this.colMCurrentPrice.ColumnEdit = this.repositoryItemTextEdit3;
            this.colMCurrentPrice.FieldName = "MCurrentPrice";
            this.colMCurrentPrice.FieldNameSortGroup = "MCurrentPriceV";
            this.colMCurrentPrice.Name = "colMCurrentPrice";
            this.colMCurrentPrice.OptionsColumn.AllowEdit = false;
            this.colMCurrentPrice.Visible = true;
            this.colMCurrentPrice.VisibleIndex = 8;
            this.colMCurrentPrice.Width = 85;
            // 
            // repositoryItemTextEdit3
            // 
            this.repositoryItemTextEdit3.AutoHeight = false;
            this.repositoryItemTextEdit3.ContextMenuStrip = this.contextMenuStrip1;
            this.repositoryItemTextEdit3.Mask.EditMask = "###0.00";
            this.repositoryItemTextEdit3.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit3.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            this.repositoryItemTextEdit3.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.repositoryItemTextEdit3_CustomDisplayText);
            // 
            // colMobileFormalRank
            // 
            this.colMobileFormalRank.Caption = "移动原始排位";
            this.colMobileFormalRank.FieldName = "MobileFormalRank";
            this.colMobileFormalRank.Name = "colMobileFormalRank";
            this.colMobileFormalRank.OptionsColumn.AllowEdit = false;
            this.colMobileFormalRank.Visible = true;
            this.colMobileFormalRank.VisibleIndex = 9;
            this.colMobileFormalRank.Width = 85;
            // 
            // colMobileCurrentRank
            // 
            this.colMobileCurrentRank.Caption = "移动当前排位";
            this.colMobileCurrentRank.FieldName = "MobileCurrentRank";
            this.colMobileCurrentRank.Name = "colMobileCurrentRank";
            this.colMobileCurrentRank.OptionsColumn.AllowEdit = false;
            this.colMobileCurrentRank.Visible = true;
            this.colMobileCurrentRank.VisibleIndex = 10;
            this.colMobileCurrentRank.Width = 85;
            // 
            // colReplacedWord
            // 
            this.colReplacedWord.Caption = "替代关键词";
            this.colReplacedWord.FieldName = "ReplacedWord";
            this.colReplacedWord.Name = "colReplacedWord";
            this.colReplacedWord.OptionsColumn.AllowEdit = false;
            this.colReplacedWord.Visible = true;
            this.colReplacedWord.VisibleIndex = 11;
            // 
            // colLastPlayer
            // 
            this.colLastPlayer.Caption = "上一名";
            this.colLastPlayer.FieldName = "LastPlayer";
            this.colLastPlayer.Name = "colLastPlayer";
            this.colLastPlayer.OptionsColumn.AllowEdit = false;
            this.colLastPlayer.Visible = true;
            this.colLastPlayer.VisibleIndex = 12;
            // 
            // colNextPlayer
            // 
            this.colNextPlayer.Caption = "下一名";
            this.colNextPlayer.FieldName = "NextPlayer";
            this.colNextPlayer.Name = "colNextPlayer";
            this.colNextPlayer.OptionsColumn.AllowEdit = false;
            this.colNextPlayer.Visible = true;
            this.colNextPlayer.VisibleIndex = 13;
            // 
            // colShowStyl
            // 
            this.colShowStyl.Caption = "广告样式";
            this.colShowStyl.FieldName = "ShowStyl";
            this.colShowStyl.Name = "colShowStyl";
            this.colShowStyl.OptionsColumn.AllowEdit = false;
            this.colShowStyl.Visible = true;
            this.colShowStyl.VisibleIndex = 14;
            // 
            // colUnitName
            // 
            this.colUnitName.Caption = "单元名";
            this.colUnitName.FieldName = "UnitName";
            this.colUnitName.Name = "colUnitName";
            this.colUnitName.OptionsColumn.AllowEdit = false;
            this.colUnitName.Visible = true;
            this.colUnitName.VisibleIndex = 15;
            // 
            // colPlanName
            // 
            this.colPlanName.Caption = "计划名";
            this.colPlanName.FieldName = "PlanName";
            this.colPlanName.Name = "colPlanName";
            this.colPlanName.OptionsColumn.AllowEdit = false;
            this.colPlanName.Visible = true;
            this.colPlanName.VisibleIndex = 16;
            // 
            // colAvgPrice
            // 
            this.colAvgPrice.Caption = "平均价格";
            this.colAvgPrice.FieldName = "AvgPrice";
            this.colAvgPrice.FieldNameSortGroup = "AvgPriceV";
            this.colAvgPrice.Name = "colAvgPrice";
            this.colAvgPrice.OptionsColumn.AllowEdit = false;
            this.colAvgPrice.Visible = true;
            this.colAvgPrice.VisibleIndex = 17;
            // 
            // colMatchPattern
            // 
            this.colMatchPattern.Caption = "匹配模式";
            this.colMatchPattern.FieldName = "MatchPattern";
            this.colMatchPattern.Name = "colMatchPattern";
            this.colMatchPattern.OptionsColumn.AllowEdit = false;
            this.colMatchPattern.Visible = true;
            this.colMatchPattern.VisibleIndex = 18;
            // 
            // colPaySum
            // 
            this.colPaySum.Caption = "累计消费";
            this.colPaySum.FieldName = "PaySum";
            this.colPaySum.FieldNameSortGroup = "PaySumV";
            this.colPaySum.Name = "colPaySum";
            this.colPaySum.OptionsColumn.AllowEdit = false;
            this.colPaySum.Visible = true;
            this.colPaySum.VisibleIndex = 19;
            // 
            // colQuality
            // 
            this.colQuality.Caption = "关键词质量度";
            this.colQuality.ColumnEdit = this.repositoryItemPictureEdit1;
            this.colQuality.FieldName = "ImgQuality";
            this.colQuality.FieldNameSortGroup = "QualityForSort";
            this.colQuality.Name = "colQuality";
            this.colQuality.OptionsColumn.AllowEdit = false;
            this.colQuality.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colQuality.Visible = true;
            this.colQuality.VisibleIndex = 20;
            this.colQuality.Width = 85;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // colTickCount
            // 
            this.colTickCount.Caption = "累计点击";
            this.colTickCount.FieldName = "TickCount";
            this.colTickCount.FieldNameSortGroup = "TickCountV";
            this.colTickCount.Name = "colTickCount";
            this.colTickCount.OptionsColumn.AllowEdit = false;
            this.colTickCount.Visible = true;
            this.colTickCount.VisibleIndex = 21;
            // 
            // colUrl
            // 
            this.colUrl.Caption = "链接";
            this.colUrl.FieldName = "Url";
            this.colUrl.Name = "colUrl";
            this.colUrl.OptionsColumn.AllowEdit = false;
            this.colUrl.Visible = true;
            this.colUrl.VisibleIndex = 22;
            // 
            // colMQuality
            // 
            this.colMQuality.Caption = "手机质量度";
            this.colMQuality.ColumnEdit = this.repositoryItemPictureEdit2;
            this.colMQuality.FieldName = "ImgMQuality";
            this.colMQuality.FieldNameSortGroup = "MQualityForSort";
            this.colMQuality.Name = "colMQuality";
            this.colMQuality.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colMQuality.Visible = true;
            this.colMQuality.VisibleIndex = 23;
            // 
            // repositoryItemPictureEdit2
            // 
            this.repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
            // 
            // colFinishTime
            // 
            this.colFinishTime.Caption = "完成时间";
            this.colFinishTime.FieldName = "FinishTime";
            this.colFinishTime.Name = "colFinishTime";
            this.colFinishTime.OptionsColumn.AllowEdit = false;
            this.colFinishTime.Visible = true;
            this.colFinishTime.VisibleIndex = 24;
            this.colFinishTime.Width = 130;
            // 
            // colRankOrigin
            // 
            this.colRankOrigin.Caption = "排位来源";
            this.colRankOrigin.FieldName = "RankOrigin";
            this.colRankOrigin.Name = "colRankOrigin";
            this.colRankOrigin.OptionsColumn.AllowEdit = false;
            this.colRankOrigin.Visible = true;
            this.colRankOrigin.VisibleIndex = 25;
            // 
            // colRankIsStable
            // 
            this.colRankIsStable.Caption = "排位是否稳定";
            this.colRankIsStable.FieldName = "StrRankIsStable";
            this.colRankIsStable.Name = "colRankIsStable";
            this.colRankIsStable.OptionsColumn.AllowEdit = false;
            this.colRankIsStable.Visible = true;
            this.colRankIsStable.VisibleIndex = 26;
            this.colRankIsStable.Width = 85;
            // 
            // colPriceFactor
            // 
            this.colPriceFactor.Caption = "移动出价比例";
            this.colPriceFactor.FieldName = "PriceFactor";
            this.colPriceFactor.Name = "colPriceFactor";
            this.colPriceFactor.OptionsColumn.AllowEdit = false;
            this.colPriceFactor.Visible = true;
            this.colPriceFactor.VisibleIndex = 27;
            this.colPriceFactor.Width = 85;
            // 
            // colTitle
            // 
            this.colTitle.Caption = "标题";
            this.colTitle.FieldName = "Title";
            this.colTitle.Name = "colTitle";
            this.colTitle.OptionsColumn.AllowEdit = false;
            this.colTitle.Visible = true;
            this.colTitle.VisibleIndex = 28;
            // 
            // repositoryItemImageEdit1
            // 
            this.repositoryItemImageEdit1.AutoHeight = false;
            this.repositoryItemImageEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageEdit1.Name = "repositoryItemImageEdit1";
            // 
            // repositoryItemImageEdit2
            // 
            this.repositoryItemImageEdit2.AutoHeight = false;
            this.repositoryItemImageEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageEdit2.Name = "repositoryItemImageEdit2";
            // 
            // repositoryItemImageEdit3
            // 
            this.repositoryItemImageEdit3.AutoHeight = false;
            this.repositoryItemImageEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageEdit3.Name = "repositoryItemImageEdit3";
            // 
            // repositoryItemCalcEdit1
            // 
            this.repositoryItemCalcEdit1.AutoHeight = false;
            this.repositoryItemCalcEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemCalcEdit1.ContextMenuStrip = this.contextMenuStrip1;
            this.repositoryItemCalcEdit1.DisplayFormat.FormatString = "{0:F}";
            this.repositoryItemCalcEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCalcEdit1.EditFormat.FormatString = "{0:F}";
            this.repositoryItemCalcEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCalcEdit1.Name = "repositoryItemCalcEdit1";
            // 
            // repositoryItemTextEdit4
            // 
            this.repositoryItemTextEdit4.AutoHeight = false;
            this.repositoryItemTextEdit4.DisplayFormat.FormatString = "{0:F}";
            this.repositoryItemTextEdit4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEdit4.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEdit4.Name = "repositoryItemTextEdit4";
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem46),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem47),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem49, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem50),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem35),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem51, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem52),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem150),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem54),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem53),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem13, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem18),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem152)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // bar2
            // 
            this.bar2.BarName = "Custom 3";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 1;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.Text = "Custom 3";
            // 
            // XtraFormTaskWordsInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "XtraFormTaskWordsInfo";
            this.Size = new System.Drawing.Size(945, 360);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbxSearchCondition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
