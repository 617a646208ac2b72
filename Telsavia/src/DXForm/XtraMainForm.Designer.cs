using System;
using System.Collections.Generic;

namespace Telsavia.DXForm
{
    partial class XtraMainForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Telsavia.DXForm.XtraMainForm));
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.appMenu = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.btnLogin = new DevExpress.XtraBars.BarButtonItem();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.ribbonImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.iAbout = new DevExpress.XtraBars.BarButtonItem();
            this.siAccountAndTask = new DevExpress.XtraBars.BarStaticItem();
            this.rgbiSkins = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.rCbxArea = new DevExpress.XtraBars.BarEditItem();
            this.repositoryCbxArea = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rCbxSpeed = new DevExpress.XtraBars.BarEditItem();
            this.repositoryCbxSpeed = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rCbxReCheck = new DevExpress.XtraBars.BarEditItem();
            this.repositoryCbxReCheck = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rCbxLocalModel = new DevExpress.XtraBars.BarEditItem();
            this.repositoryCbxLocalModel = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rCbxLeftRanking = new DevExpress.XtraBars.BarEditItem();
            this.repositoryCbxLeftRanking = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rCbxTopRanking = new DevExpress.XtraBars.BarEditItem();
            this.repositoryCbxTopRanking = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rCbxRightRanking = new DevExpress.XtraBars.BarEditItem();
            this.repositoryCbxRightRanking = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rTxtLeftLimitedPrice = new DevExpress.XtraBars.BarEditItem();
            this.repositoryTxtLeftLimitedPrice = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.rTxtTopLimitedPrice = new DevExpress.XtraBars.BarEditItem();
            this.repositoryTxtTopLimitedPrice = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.rTxtRightLimitedPrice = new DevExpress.XtraBars.BarEditItem();
            this.repositoryTxtRightLimitedPrice = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.rCbxLeftBeyondOperate = new DevExpress.XtraBars.BarEditItem();
            this.repositoryCbxLeftBeyondOperate = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rCbxTopBeyondOperate = new DevExpress.XtraBars.BarEditItem();
            this.repositoryCbxTopBeyondOperate = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rCbxRightBeyondOperate = new DevExpress.XtraBars.BarEditItem();
            this.repositoryCbxRightBeyondOperate = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rCbxSkipWords = new DevExpress.XtraBars.BarEditItem();
            this.repositoryCbxSkipWords = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rCbCacheExceptionHandle = new DevExpress.XtraBars.BarEditItem();
            this.repositoryCbCacheExceptionHandle = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rCbLowestLimitedPrice = new DevExpress.XtraBars.BarEditItem();
            this.repositoryCbLowestLimitedPrice = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.btnSaveTask = new DevExpress.XtraBars.BarButtonItem();
            this.rCbxEquipment = new DevExpress.XtraBars.BarEditItem();
            this.repositoryCbxEquipment = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.siSelectWordsCount = new DevExpress.XtraBars.BarStaticItem();
            this.StartBtnGroup = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.batBtnQuicklyAdjust = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnResumnFormailPrice = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnPrecision = new DevExpress.XtraBars.BarButtonItem();
            this.PauseBtn = new DevExpress.XtraBars.BarButtonItem();
            this.ResumeBtn = new DevExpress.XtraBars.BarButtonItem();
            this.btnGloableOption = new DevExpress.XtraBars.BarButtonItem();
            this.rTxtHighCapacitanceValue = new DevExpress.XtraBars.BarEditItem();
            this.repositorySpinHighCapacitanceValue = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.rTxtLowestLimitedPrice = new DevExpress.XtraBars.BarEditItem();
            this.repositorySpinLowestLimitedPrice = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            this.btnExtandBackstage = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.siVerson = new DevExpress.XtraBars.BarStaticItem();
            this.btnShowSynInfo = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnShutdown = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.StopMenu = new DevExpress.XtraBars.BarSubItem();
            this.StopBtn = new DevExpress.XtraBars.BarButtonItem();
            this.ForcedStopBtn = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnDataReport = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnNotExistWordsAnalysis = new DevExpress.XtraBars.BarButtonItem();
            this.btnAccOptManage = new DevExpress.XtraBars.BarButtonItem();
            this.btnAccountExpire = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnExtandBackstage = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnAccountExpire = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnCloseOpt = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnShowApplication = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnExitApplication = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnGroupNet = new DevExpress.XtraBars.BarButtonItem();
            this.barLinkQualityStatistical = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.iHelp = new DevExpress.XtraBars.BarButtonItem();
            this.barLinkOneStarStatistical = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemHyperLinkEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.rCbxCity = new DevExpress.XtraBars.BarEditItem();
            this.repositoryCbxCity = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.SiRepeatWordNameCount = new DevExpress.XtraBars.BarStaticItem();
            this.barBtnOpponent = new DevExpress.XtraBars.BarButtonItem();
            this.btnRankAdvSetting = new DevExpress.XtraBars.BarButtonItem();
            this.btnAccExam = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonImageCollectionLarge = new DevExpress.Utils.ImageCollection(this.components);
            this.homeRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.LoginGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ShowSynInfo = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.OperateGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.SaveGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.BasicSettingGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.RankingSettingGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.AdvanceSetting = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.HighSettingGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.AccOptionGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.GroupNetPage = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.GloableOptionGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpTools = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgAccExamination = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgDataReport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgDataOpponent = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.helpRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.helpRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.repositoryTxtHighCapacitanceValue = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryCbxIgnore = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryTxtLowestLimitedPrice = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.pChildFrm = new DevExpress.XtraEditors.PanelControl();
            this.notifyPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbxArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbxSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbxReCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbxLocalModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbxLeftRanking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbxTopRanking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbxRightRanking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryTxtLeftLimitedPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryTxtTopLimitedPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryTxtRightLimitedPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbxLeftBeyondOperate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbxTopBeyondOperate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbxRightBeyondOperate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbxSkipWords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbCacheExceptionHandle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbLowestLimitedPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbxEquipment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositorySpinHighCapacitanceValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositorySpinLowestLimitedPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbxCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollectionLarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryTxtHighCapacitanceValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbxIgnore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryTxtLowestLimitedPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pChildFrm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.notifyPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ApplicationButtonDropDownControl = this.appMenu;
            this.ribbonControl.ApplicationButtonText = null;
            this.ribbonControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.ribbonControl.Controller = this.barAndDockingController1;
            // 
            // 
            // 
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Images = this.ribbonImageCollection;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.btnLogin,
            this.iAbout,
            this.siAccountAndTask,
            this.rgbiSkins,
            this.rCbxArea,
            this.rCbxSpeed,
            this.rCbxReCheck,
            this.rCbxLocalModel,
            this.rCbxLeftRanking,
            this.rCbxTopRanking,
            this.rCbxRightRanking,
            this.rTxtLeftLimitedPrice,
            this.rTxtTopLimitedPrice,
            this.rTxtRightLimitedPrice,
            this.rCbxLeftBeyondOperate,
            this.rCbxTopBeyondOperate,
            this.rCbxRightBeyondOperate,
            this.rCbxSkipWords,
            this.rCbCacheExceptionHandle,
            this.rCbLowestLimitedPrice,
            this.btnSaveTask,
            this.rCbxEquipment,
            this.barStaticItem1,
            this.siSelectWordsCount,
            this.StartBtnGroup,
            this.PauseBtn,
            this.barButtonItem3,
            this.barButtonItem4,
            this.ResumeBtn,
            this.btnGloableOption,
            this.rTxtHighCapacitanceValue,
            this.rTxtLowestLimitedPrice,
            this.barStaticItem3,
            this.btnExtandBackstage,
            this.barStaticItem2,
            this.barButtonItem1,
            this.siVerson,
            this.btnShowSynInfo,
            this.barBtnShutdown,
            this.barButtonItem2,
            this.StopMenu,
            this.StopBtn,
            this.ForcedStopBtn,
            this.barBtnDataReport,
            this.barButtonItem5,
            this.barBtnNotExistWordsAnalysis,
            this.btnAccOptManage,
            this.btnAccountExpire,
            this.barBtnExtandBackstage,
            this.barBtnAccountExpire,
            this.barBtnCloseOpt,
            this.barBtnShowApplication,
            this.barBtnExitApplication,
            this.barBtnGroupNet,
            this.barLinkQualityStatistical,
            this.iHelp,
            this.barLinkOneStarStatistical,
            this.batBtnQuicklyAdjust,
            this.barBtnResumnFormailPrice,
            this.rCbxCity,
            this.SiRepeatWordNameCount,
            this.barBtnOpponent,
            this.btnRankAdvSetting,
            this.btnAccExam,
            this.barBtnPrecision});
            this.ribbonControl.LargeImages = this.ribbonImageCollectionLarge;
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 365;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.homeRibbonPage,
            this.rpTools,
            this.helpRibbonPage});
            this.ribbonControl.SetPopupContextMenu(this.ribbonControl, this.popupMenu1);
            this.ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryCbxArea,
            this.repositoryCbxSpeed,
            this.repositoryCbxReCheck,
            this.repositoryCbxEquipment,
            this.repositoryCbxLocalModel,
            this.repositoryCbxLeftRanking,
            this.repositoryCbxTopRanking,
            this.repositoryCbxRightRanking,
            this.repositoryTxtLeftLimitedPrice,
            this.repositoryTxtTopLimitedPrice,
            this.repositoryTxtRightLimitedPrice,
            this.repositoryCbxLeftBeyondOperate,
            this.repositoryCbxTopBeyondOperate,
            this.repositoryCbxRightBeyondOperate,
            this.repositoryCbxSkipWords,
            this.repositoryTxtHighCapacitanceValue,
            this.repositoryCbCacheExceptionHandle,
            this.repositoryCbxIgnore,
            this.repositoryCbLowestLimitedPrice,
            this.repositoryTxtLowestLimitedPrice,
            this.repositoryItemLookUpEdit1,
            this.repositoryItemComboBox1,
            this.repositorySpinHighCapacitanceValue,
            this.repositorySpinLowestLimitedPrice,
            this.repositoryItemHyperLinkEdit1,
            this.repositoryItemHyperLinkEdit2,
            this.repositoryItemTextEdit1,
            this.repositoryItemComboBox2,
            this.repositoryCbxCity,
            this.repositoryItemPictureEdit1});
            this.ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this.ribbonControl.ShowToolbarCustomizeItem = false;
            this.ribbonControl.Size = new System.Drawing.Size(1490, 147);
            this.ribbonControl.StatusBar = this.ribbonStatusBar;
            this.ribbonControl.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl.SelectedPageChanged += new System.EventHandler(this.ribbonControl_SelectedPageChanged);
            this.ribbonControl.Click += new System.EventHandler(this.ribbonControl_Click);
            this.ribbonControl.Paint += new System.Windows.Forms.PaintEventHandler(this.ribbonControl_Paint);
            // 
            // appMenu
            // 
            this.appMenu.ItemLinks.Add(this.btnLogin);
            this.appMenu.Name = "appMenu";
            this.appMenu.Ribbon = this.ribbonControl;
            this.appMenu.ShowRightPane = true;
            // 
            // btnLogin
            // 
            this.btnLogin.Caption = "登录账户";
            this.btnLogin.Id = 1;
            this.btnLogin.ImageIndex = 0;
            this.btnLogin.LargeImageIndex = 34;
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLogin_ItemClick);
            // 
            // barAndDockingController1
            // 
            // 
            // 
            // 
            this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            // 
            // ribbonImageCollection
            // 
            this.ribbonImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ribbonImageCollection.ImageStream")));
            this.ribbonImageCollection.Images.SetKeyName(0, "Ribbon_New_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(1, "Ribbon_Open_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(2, "Ribbon_Close_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(3, "Ribbon_Find_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(4, "Ribbon_Save_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(5, "Ribbon_SaveAs_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(6, "Ribbon_Exit_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(7, "Ribbon_Content_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(8, "Ribbon_Info_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(9, "Ribbon_Bold_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(10, "Ribbon_Italic_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(11, "Ribbon_Underline_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(12, "Ribbon_AlignLeft_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(13, "Ribbon_AlignCenter_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(14, "Ribbon_AlignRight_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(15, "定时关机1.png");
            this.ribbonImageCollection.Images.SetKeyName(16, "推广实况图标.png");
            this.ribbonImageCollection.Images.SetKeyName(17, "登陆2.png");
            this.ribbonImageCollection.Images.SetKeyName(18, "账户到期查询.png");
            this.ribbonImageCollection.Images.SetKeyName(19, "高级竞价设置.png");
            this.ribbonImageCollection.Images.SetKeyName(20, "集团网址.png");
            this.ribbonImageCollection.Images.SetKeyName(21, "域名设置.png");
            this.ribbonImageCollection.Images.SetKeyName(22, "全局设置.png");
            this.ribbonImageCollection.Images.SetKeyName(23, "全局设置_16.png");
            this.ribbonImageCollection.Images.SetKeyName(24, "域名设置1.png");
            // 
            // iAbout
            // 
            this.iAbout.Caption = "关于";
            this.iAbout.Description = "Displays general program information.";
            this.iAbout.Hint = "Displays general program information";
            this.iAbout.Id = 24;
            this.iAbout.LargeImageIndex = 15;
            this.iAbout.Name = "iAbout";
            this.iAbout.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // siAccountAndTask
            // 
            this.siAccountAndTask.Id = 31;
            this.siAccountAndTask.Name = "siAccountAndTask";
            this.siAccountAndTask.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // rgbiSkins
            // 
            this.rgbiSkins.Caption = "Skins";
            // 
            // 
            // 
            this.rgbiSkins.Gallery.AllowHoverImages = true;
            this.rgbiSkins.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseFont = true;
            this.rgbiSkins.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseTextOptions = true;
            this.rgbiSkins.Gallery.Appearance.ItemCaptionAppearance.Normal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rgbiSkins.Gallery.ColumnCount = 4;
            this.rgbiSkins.Gallery.FixedHoverImageSize = false;
            this.rgbiSkins.Gallery.ImageSize = new System.Drawing.Size(32, 17);
            this.rgbiSkins.Gallery.ItemImageLocation = DevExpress.Utils.Locations.Top;
            this.rgbiSkins.Gallery.RowCount = 4;
            this.rgbiSkins.Id = 60;
            this.rgbiSkins.Name = "rgbiSkins";
            // 
            // rCbxArea
            // 
            this.rCbxArea.Caption = "地域:";
            this.rCbxArea.Edit = this.repositoryCbxArea;
            this.rCbxArea.EditValue = "当前地域";
            this.rCbxArea.Id = 63;
            this.rCbxArea.Name = "rCbxArea";
            this.rCbxArea.Width = 72;
            // 
            // repositoryCbxArea
            // 
            this.repositoryCbxArea.AutoHeight = false;
            this.repositoryCbxArea.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryCbxArea.Items.AddRange(new object[] {
            "当前地域",
            "北京",
            "上海",
            "天津",
            "广东",
            "福建",
            "海南",
            "安徽",
            "贵州",
            "甘肃",
            "广西",
            "河北",
            "河南",
            "黑龙江",
            "湖北",
            "湖南",
            "吉林",
            "江苏",
            "江西",
            "辽宁",
            "内蒙古",
            "宁夏",
            "青海",
            "山东",
            "山西",
            "陕西",
            "四川",
            "西藏",
            "新疆",
            "云南",
            "浙江",
            "重庆",
            "香港",
            "台湾",
            "澳门",
            "国外"});
            this.repositoryCbxArea.Name = "repositoryCbxArea";
            this.repositoryCbxArea.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // rCbxSpeed
            // 
            this.rCbxSpeed.Caption = "速度:";
            this.rCbxSpeed.Edit = this.repositoryCbxSpeed;
            this.rCbxSpeed.EditValue = "普通";
            this.rCbxSpeed.Id = 64;
            this.rCbxSpeed.Name = "rCbxSpeed";
            this.rCbxSpeed.Width = 72;
            // 
            // repositoryCbxSpeed
            // 
            this.repositoryCbxSpeed.AutoHeight = false;
            this.repositoryCbxSpeed.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryCbxSpeed.Items.AddRange(new object[] {
            "普通",
            "标准",
            "快速",
            "异地"});
            this.repositoryCbxSpeed.Name = "repositoryCbxSpeed";
            this.repositoryCbxSpeed.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // rCbxReCheck
            // 
            this.rCbxReCheck.Caption = "复查:";
            this.rCbxReCheck.Edit = this.repositoryCbxReCheck;
            this.rCbxReCheck.EditValue = "禁用";
            this.rCbxReCheck.Id = 65;
            this.rCbxReCheck.Name = "rCbxReCheck";
            this.rCbxReCheck.Width = 72;
            // 
            // repositoryCbxReCheck
            // 
            this.repositoryCbxReCheck.AutoHeight = false;
            this.repositoryCbxReCheck.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryCbxReCheck.Items.AddRange(new object[] {
            "禁用",
            "启用"});
            this.repositoryCbxReCheck.Name = "repositoryCbxReCheck";
            this.repositoryCbxReCheck.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // rCbxLocalModel
            // 
            this.rCbxLocalModel.Caption = "本地模式:";
            this.rCbxLocalModel.Edit = this.repositoryCbxLocalModel;
            this.rCbxLocalModel.EditValue = "禁用";
            this.rCbxLocalModel.Id = 67;
            this.rCbxLocalModel.Name = "rCbxLocalModel";
            this.rCbxLocalModel.Width = 72;
            // 
            // repositoryCbxLocalModel
            // 
            this.repositoryCbxLocalModel.AutoHeight = false;
            this.repositoryCbxLocalModel.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryCbxLocalModel.Items.AddRange(new object[] {
            "禁用",
            "启用"});
            this.repositoryCbxLocalModel.Name = "repositoryCbxLocalModel";
            this.repositoryCbxLocalModel.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // rCbxLeftRanking
            // 
            this.rCbxLeftRanking.Caption = "左侧:";
            this.rCbxLeftRanking.Edit = this.repositoryCbxLeftRanking;
            this.rCbxLeftRanking.EditValue = "第一";
            this.rCbxLeftRanking.Id = 68;
            this.rCbxLeftRanking.Name = "rCbxLeftRanking";
            this.rCbxLeftRanking.Width = 48;
            // 
            // repositoryCbxLeftRanking
            // 
            this.repositoryCbxLeftRanking.AutoHeight = false;
            this.repositoryCbxLeftRanking.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryCbxLeftRanking.Items.AddRange(new object[] {
            "忽略",
            "第一",
            "第二",
            "第三",
            "第四",
            "第五",
            "第六",
            "第七",
            "第八"});
            this.repositoryCbxLeftRanking.Name = "repositoryCbxLeftRanking";
            this.repositoryCbxLeftRanking.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // rCbxTopRanking
            // 
            this.rCbxTopRanking.Caption = "顶部:";
            this.rCbxTopRanking.Edit = this.repositoryCbxTopRanking;
            this.rCbxTopRanking.EditValue = "第一";
            this.rCbxTopRanking.Id = 69;
            this.rCbxTopRanking.Name = "rCbxTopRanking";
            this.rCbxTopRanking.Width = 48;
            // 
            // repositoryCbxTopRanking
            // 
            this.repositoryCbxTopRanking.AutoHeight = false;
            this.repositoryCbxTopRanking.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryCbxTopRanking.Name = "repositoryCbxTopRanking";
            this.repositoryCbxTopRanking.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // rCbxRightRanking
            // 
            this.rCbxRightRanking.Caption = "右侧:";
            this.rCbxRightRanking.Edit = this.repositoryCbxRightRanking;
            this.rCbxRightRanking.EditValue = "第一";
            this.rCbxRightRanking.Id = 70;
            this.rCbxRightRanking.Name = "rCbxRightRanking";
            this.rCbxRightRanking.Width = 48;
            // 
            // repositoryCbxRightRanking
            // 
            this.repositoryCbxRightRanking.AutoHeight = false;
            this.repositoryCbxRightRanking.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryCbxRightRanking.Items.AddRange(new object[] {
            "忽略",
            "第一",
            "第二",
            "第三",
            "第四",
            "第五",
            "第六",
            "第七",
            "第八"});
            this.repositoryCbxRightRanking.Name = "repositoryCbxRightRanking";
            this.repositoryCbxRightRanking.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // rTxtLeftLimitedPrice
            // 
            this.rTxtLeftLimitedPrice.Caption = "限价:";
            this.rTxtLeftLimitedPrice.Edit = this.repositoryTxtLeftLimitedPrice;
            this.rTxtLeftLimitedPrice.EditValue = "30";
            this.rTxtLeftLimitedPrice.Id = 71;
            this.rTxtLeftLimitedPrice.Name = "rTxtLeftLimitedPrice";
            this.rTxtLeftLimitedPrice.Width = 45;
            // 
            // repositoryTxtLeftLimitedPrice
            // 
            this.repositoryTxtLeftLimitedPrice.AutoHeight = false;
            this.repositoryTxtLeftLimitedPrice.ContextMenuStrip = this.contextMenuStrip1;
            this.repositoryTxtLeftLimitedPrice.Mask.EditMask = "###0.00";
            this.repositoryTxtLeftLimitedPrice.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryTxtLeftLimitedPrice.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryTxtLeftLimitedPrice.Name = "repositoryTxtLeftLimitedPrice";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // rTxtTopLimitedPrice
            // 
            this.rTxtTopLimitedPrice.Caption = "限价:";
            this.rTxtTopLimitedPrice.Edit = this.repositoryTxtTopLimitedPrice;
            this.rTxtTopLimitedPrice.EditValue = "30";
            this.rTxtTopLimitedPrice.Id = 72;
            this.rTxtTopLimitedPrice.Name = "rTxtTopLimitedPrice";
            this.rTxtTopLimitedPrice.Width = 45;
            // 
            // repositoryTxtTopLimitedPrice
            // 
            this.repositoryTxtTopLimitedPrice.AutoHeight = false;
            this.repositoryTxtTopLimitedPrice.ContextMenuStrip = this.contextMenuStrip1;
            this.repositoryTxtTopLimitedPrice.Mask.EditMask = "###0.00";
            this.repositoryTxtTopLimitedPrice.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryTxtTopLimitedPrice.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryTxtTopLimitedPrice.Name = "repositoryTxtTopLimitedPrice";
            // 
            // rTxtRightLimitedPrice
            // 
            this.rTxtRightLimitedPrice.Caption = "限价:";
            this.rTxtRightLimitedPrice.Edit = this.repositoryTxtRightLimitedPrice;
            this.rTxtRightLimitedPrice.EditValue = "10";
            this.rTxtRightLimitedPrice.Id = 73;
            this.rTxtRightLimitedPrice.Name = "rTxtRightLimitedPrice";
            this.rTxtRightLimitedPrice.Width = 45;
            // 
            // repositoryTxtRightLimitedPrice
            // 
            this.repositoryTxtRightLimitedPrice.AutoHeight = false;
            this.repositoryTxtRightLimitedPrice.ContextMenuStrip = this.contextMenuStrip1;
            this.repositoryTxtRightLimitedPrice.Mask.EditMask = "###0.00";
            this.repositoryTxtRightLimitedPrice.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryTxtRightLimitedPrice.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryTxtRightLimitedPrice.Name = "repositoryTxtRightLimitedPrice";
            // 
            // rCbxLeftBeyondOperate
            // 
            this.rCbxLeftBeyondOperate.Caption = "超过则:";
            this.rCbxLeftBeyondOperate.Edit = this.repositoryCbxLeftBeyondOperate;
            this.rCbxLeftBeyondOperate.EditValue = "限价内最优排名";
            this.rCbxLeftBeyondOperate.Id = 74;
            this.rCbxLeftBeyondOperate.Name = "rCbxLeftBeyondOperate";
            this.rCbxLeftBeyondOperate.Width = 105;
            // 
            // repositoryCbxLeftBeyondOperate
            // 
            this.repositoryCbxLeftBeyondOperate.AutoHeight = false;
            this.repositoryCbxLeftBeyondOperate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryCbxLeftBeyondOperate.Items.AddRange(new object[] {
            "限价内最优排名",
            "最高限价",
            "设为起价",
            "保持关键词原价"});
            this.repositoryCbxLeftBeyondOperate.Name = "repositoryCbxLeftBeyondOperate";
            this.repositoryCbxLeftBeyondOperate.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // rCbxTopBeyondOperate
            // 
            this.rCbxTopBeyondOperate.Caption = "超过则:";
            this.rCbxTopBeyondOperate.Edit = this.repositoryCbxTopBeyondOperate;
            this.rCbxTopBeyondOperate.EditValue = "限价内最优排名";
            this.rCbxTopBeyondOperate.Id = 75;
            this.rCbxTopBeyondOperate.Name = "rCbxTopBeyondOperate";
            this.rCbxTopBeyondOperate.Width = 105;
            // 
            // repositoryCbxTopBeyondOperate
            // 
            this.repositoryCbxTopBeyondOperate.AutoHeight = false;
            this.repositoryCbxTopBeyondOperate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryCbxTopBeyondOperate.Items.AddRange(new object[] {
            "限价内最优排名",
            "最高限价",
            "设为起价",
            "保持关键词原价"});
            this.repositoryCbxTopBeyondOperate.Name = "repositoryCbxTopBeyondOperate";
            this.repositoryCbxTopBeyondOperate.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // rCbxRightBeyondOperate
            // 
            this.rCbxRightBeyondOperate.Caption = "超过则:";
            this.rCbxRightBeyondOperate.Edit = this.repositoryCbxRightBeyondOperate;
            this.rCbxRightBeyondOperate.EditValue = "限价内最优排名";
            this.rCbxRightBeyondOperate.Id = 76;
            this.rCbxRightBeyondOperate.Name = "rCbxRightBeyondOperate";
            this.rCbxRightBeyondOperate.Width = 105;
            // 
            // repositoryCbxRightBeyondOperate
            // 
            this.repositoryCbxRightBeyondOperate.AutoHeight = false;
            this.repositoryCbxRightBeyondOperate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryCbxRightBeyondOperate.Items.AddRange(new object[] {
            "限价内最优排名",
            "最高限价",
            "设为起价",
            "保持关键词原价"});
            this.repositoryCbxRightBeyondOperate.Name = "repositoryCbxRightBeyondOperate";
            this.repositoryCbxRightBeyondOperate.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // rCbxSkipWords
            // 
            this.rCbxSkipWords.Caption = "跳过排名:";
            this.rCbxSkipWords.Edit = this.repositoryCbxSkipWords;
            this.rCbxSkipWords.EditValue = "禁用";
            this.rCbxSkipWords.Id = 77;
            this.rCbxSkipWords.Name = "rCbxSkipWords";
            this.rCbxSkipWords.Width = 72;
            // 
            // repositoryCbxSkipWords
            // 
            this.repositoryCbxSkipWords.AutoHeight = false;
            this.repositoryCbxSkipWords.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryCbxSkipWords.Items.AddRange(new object[] {
            "禁用",
            "等于",
            "大于等于"});
            this.repositoryCbxSkipWords.Name = "repositoryCbxSkipWords";
            this.repositoryCbxSkipWords.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // rCbCacheExceptionHandle
            // 
            this.rCbCacheExceptionHandle.Caption = "百度异常处理";
            this.rCbCacheExceptionHandle.CaptionAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.rCbCacheExceptionHandle.Edit = this.repositoryCbCacheExceptionHandle;
            this.rCbCacheExceptionHandle.EditValue = false;
            this.rCbCacheExceptionHandle.Id = 80;
            this.rCbCacheExceptionHandle.ItemAppearance.Disabled.BackColor = System.Drawing.Color.Transparent;
            this.rCbCacheExceptionHandle.ItemAppearance.Disabled.Options.UseBackColor = true;
            this.rCbCacheExceptionHandle.Name = "rCbCacheExceptionHandle";
            this.rCbCacheExceptionHandle.Width = 15;
            // 
            // repositoryCbCacheExceptionHandle
            // 
            this.repositoryCbCacheExceptionHandle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.repositoryCbCacheExceptionHandle.Appearance.Options.UseBackColor = true;
            this.repositoryCbCacheExceptionHandle.AutoHeight = false;
            this.repositoryCbCacheExceptionHandle.Name = "repositoryCbCacheExceptionHandle";
            // 
            // rCbLowestLimitedPrice
            // 
            this.rCbLowestLimitedPrice.Caption = "启用最低限价";
            this.rCbLowestLimitedPrice.CaptionAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.rCbLowestLimitedPrice.Edit = this.repositoryCbLowestLimitedPrice;
            this.rCbLowestLimitedPrice.EditValue = false;
            this.rCbLowestLimitedPrice.Id = 82;
            this.rCbLowestLimitedPrice.Name = "rCbLowestLimitedPrice";
            this.rCbLowestLimitedPrice.Width = 15;
            this.rCbLowestLimitedPrice.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rCbLowestLimitedPrice_ItemClick);
            // 
            // repositoryCbLowestLimitedPrice
            // 
            this.repositoryCbLowestLimitedPrice.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.repositoryCbLowestLimitedPrice.Appearance.Options.UseBackColor = true;
            this.repositoryCbLowestLimitedPrice.AutoHeight = false;
            this.repositoryCbLowestLimitedPrice.Name = "repositoryCbLowestLimitedPrice";

            // 
            // btnSaveTask
            // 
            this.btnSaveTask.Caption = "保存任务";
            this.btnSaveTask.Enabled = false;
            this.btnSaveTask.Id = 89;
            this.btnSaveTask.LargeImageIndex = 41;
            this.btnSaveTask.Name = "btnSaveTask";
            this.btnSaveTask.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSaveTask_ItemClick);
            // 
            // rCbxEquipment
            // 
            this.rCbxEquipment.Caption = "推广设备:";
            this.rCbxEquipment.Edit = this.repositoryCbxEquipment;
            this.rCbxEquipment.EditValue = "计算机";
            this.rCbxEquipment.Id = 111;
            this.rCbxEquipment.Name = "rCbxEquipment";
            this.rCbxEquipment.Width = 72;
            // 
            // repositoryCbxEquipment
            // 
            this.repositoryCbxEquipment.AutoHeight = false;
            this.repositoryCbxEquipment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryCbxEquipment.Items.AddRange(new object[] {
            "计算机",
            "移动设备"});
            this.repositoryCbxEquipment.Name = "repositoryCbxEquipment";
            this.repositoryCbxEquipment.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Id = 119;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // siSelectWordsCount
            // 
            this.siSelectWordsCount.Id = 121;
            this.siSelectWordsCount.Name = "siSelectWordsCount";
            this.siSelectWordsCount.TextAlignment = System.Drawing.StringAlignment.Near;

            // 
            // StartBtnGroup
            // 
            this.StartBtnGroup.Caption = "开始";
            this.StartBtnGroup.Id = 125;
            this.StartBtnGroup.LargeImageIndex = 39;
            this.StartBtnGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.batBtnQuicklyAdjust),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnResumnFormailPrice, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnPrecision, true)});
            this.StartBtnGroup.Name = "StartBtnGroup";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.AllowRightClickInMenu = false;
            this.barButtonItem3.Caption = "仅查看排名";
            this.barButtonItem3.Id = 130;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.AllowRightClickInMenu = false;
            this.barButtonItem4.Caption = "一键智能竞价";
            this.barButtonItem4.Id = 131;
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            // 
            // batBtnQuicklyAdjust
            // 
            this.batBtnQuicklyAdjust.AllowRightClickInMenu = false;
            this.batBtnQuicklyAdjust.Caption = "一键快速竞价";
            this.batBtnQuicklyAdjust.Id = 270;
            this.batBtnQuicklyAdjust.Name = "batBtnQuicklyAdjust";
            this.batBtnQuicklyAdjust.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.batBtnQuicklyAdjust_ItemClick);
            // 
            // barBtnResumnFormailPrice
            // 
            this.barBtnResumnFormailPrice.Caption = "一键恢复原价";
            this.barBtnResumnFormailPrice.Id = 271;
            this.barBtnResumnFormailPrice.Name = "barBtnResumnFormailPrice";
            this.barBtnResumnFormailPrice.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnResumnFormailPrice_ItemClick);
            // 
            // barBtnPrecision
            // 
            this.barBtnPrecision.Caption = "按精度调价";
            this.barBtnPrecision.Id = 364;
            this.barBtnPrecision.Name = "barBtnPrecision";
            this.barBtnPrecision.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnPrecision_ItemClick);
            // 
            // PauseBtn
            // 
            this.PauseBtn.Caption = "暂停";
            this.PauseBtn.Id = 126;
            this.PauseBtn.LargeImageIndex = 38;
            this.PauseBtn.Name = "PauseBtn";
            this.PauseBtn.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.PauseBtn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // ResumeBtn
            // 
            this.ResumeBtn.Caption = "恢复";
            this.ResumeBtn.Id = 155;
            this.ResumeBtn.LargeImageIndex = 37;
            this.ResumeBtn.Name = "ResumeBtn";
            this.ResumeBtn.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ResumeBtn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ResumeBtn_ItemClick);
            // 
            // btnGloableOption
            // 
            this.btnGloableOption.Caption = "全局设置";
            this.btnGloableOption.Id = 156;
            this.btnGloableOption.ImageIndex = 23;
            this.btnGloableOption.Name = "btnGloableOption";
            this.btnGloableOption.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGloableOption_ItemClick);
            // 
            // rTxtHighCapacitanceValue
            // 
            this.rTxtHighCapacitanceValue.Caption = "调价精度:";
            this.rTxtHighCapacitanceValue.Edit = this.repositorySpinHighCapacitanceValue;
            this.rTxtHighCapacitanceValue.EditValue = "1";
            this.rTxtHighCapacitanceValue.Id = 180;
            this.rTxtHighCapacitanceValue.Name = "rTxtHighCapacitanceValue";
            this.rTxtHighCapacitanceValue.Width = 72;
            // 
            // repositorySpinHighCapacitanceValue
            // 
            this.repositorySpinHighCapacitanceValue.Appearance.Options.UseTextOptions = true;
            this.repositorySpinHighCapacitanceValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.repositorySpinHighCapacitanceValue.AutoHeight = false;
            this.repositorySpinHighCapacitanceValue.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositorySpinHighCapacitanceValue.Mask.EditMask = "#0.00";
            this.repositorySpinHighCapacitanceValue.Mask.UseMaskAsDisplayFormat = true;
            this.repositorySpinHighCapacitanceValue.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.repositorySpinHighCapacitanceValue.Name = "repositorySpinHighCapacitanceValue";
            // 
            // rTxtLowestLimitedPrice
            // 
            this.rTxtLowestLimitedPrice.Caption = "最低限价:";
            this.rTxtLowestLimitedPrice.Edit = this.repositorySpinLowestLimitedPrice;
            this.rTxtLowestLimitedPrice.EditValue = "1";
            this.rTxtLowestLimitedPrice.Id = 181;
            this.rTxtLowestLimitedPrice.Name = "rTxtLowestLimitedPrice";
            this.rTxtLowestLimitedPrice.Width = 72;
            // 
            // repositorySpinLowestLimitedPrice
            // 
            this.repositorySpinLowestLimitedPrice.Appearance.Options.UseTextOptions = true;
            this.repositorySpinLowestLimitedPrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.repositorySpinLowestLimitedPrice.AutoHeight = false;
            this.repositorySpinLowestLimitedPrice.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositorySpinLowestLimitedPrice.Mask.EditMask = "###0.00";
            this.repositorySpinLowestLimitedPrice.Mask.UseMaskAsDisplayFormat = true;
            this.repositorySpinLowestLimitedPrice.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.repositorySpinLowestLimitedPrice.Name = "repositorySpinLowestLimitedPrice";
            // 
            // barStaticItem3
            // 
            this.barStaticItem3.Id = 188;
            this.barStaticItem3.Name = "barStaticItem3";
            this.barStaticItem3.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // btnExtandBackstage
            // 
            this.btnExtandBackstage.Caption = "推广实况";
            this.btnExtandBackstage.Id = 201;
            this.btnExtandBackstage.LargeImageIndex = 17;
            this.btnExtandBackstage.Name = "btnExtandBackstage";
            this.btnExtandBackstage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExtandBackstage_ItemClick);
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Caption = "barStaticItem2";
            this.barStaticItem2.Id = 206;
            this.barStaticItem2.Name = "barStaticItem2";
            this.barStaticItem2.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 207;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // siVerson
            // 
            this.siVerson.Id = 208;
            this.siVerson.Name = "siVerson";
            this.siVerson.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // btnShowSynInfo
            // 
            this.btnShowSynInfo.Caption = "账户同步";
            this.btnShowSynInfo.Id = 220;
            this.btnShowSynInfo.LargeImageIndex = 35;
            this.btnShowSynInfo.Name = "btnShowSynInfo";
            this.btnShowSynInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnShowSynInfo_ItemClick);
            // 
            // barBtnShutdown
            // 
            this.barBtnShutdown.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barBtnShutdown.Caption = "定时关机";
            this.barBtnShutdown.Enabled = false;
            this.barBtnShutdown.Id = 228;
            this.barBtnShutdown.ImageIndex = 15;
            this.barBtnShutdown.Name = "barBtnShutdown";
            this.barBtnShutdown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnShutdown_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Id = 244;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // StopMenu
            // 
            this.StopMenu.Caption = "停止";
            this.StopMenu.Id = 245;
            this.StopMenu.LargeImageIndex = 40;
            this.StopMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.StopBtn),
            new DevExpress.XtraBars.LinkPersistInfo(this.ForcedStopBtn)});
            this.StopMenu.Name = "StopMenu";
            // 
            // StopBtn
            // 
            this.StopBtn.Caption = "停止";
            this.StopBtn.Id = 246;
            this.StopBtn.Name = "StopBtn";
            this.StopBtn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.StopBtn_ItemClick);
            // 
            // ForcedStopBtn
            // 
            this.ForcedStopBtn.Caption = "强制停止";
            this.ForcedStopBtn.Id = 247;
            this.ForcedStopBtn.Name = "ForcedStopBtn";
            this.ForcedStopBtn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ForcedStopBtn_ItemClick);
            // 
            // barBtnDataReport
            // 
            this.barBtnDataReport.Caption = "小时报表";
            this.barBtnDataReport.Id = 248;
            this.barBtnDataReport.LargeImageIndex = 43;
            this.barBtnDataReport.Name = "barBtnDataReport";
            this.barBtnDataReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnDataReport_ItemClick);
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "barButtonItem5";
            this.barButtonItem5.Id = 249;
            this.barButtonItem5.Name = "barButtonItem5";
            // 
            // barBtnNotExistWordsAnalysis
            // 
            this.barBtnNotExistWordsAnalysis.Caption = "无词排名";
            this.barBtnNotExistWordsAnalysis.Id = 250;
            this.barBtnNotExistWordsAnalysis.LargeImageIndex = 44;
            this.barBtnNotExistWordsAnalysis.Name = "barBtnNotExistWordsAnalysis";
            this.barBtnNotExistWordsAnalysis.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnNotExistWordsAnalysis_ItemClick);
            // 
            // btnAccOptManage
            // 
            this.btnAccOptManage.Caption = "域名设置";
            this.btnAccOptManage.Id = 251;
            this.btnAccOptManage.ImageIndex = 24;
            this.btnAccOptManage.Name = "btnAccOptManage";
            this.btnAccOptManage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAccOptManage_ItemClick);
            // 
            // btnAccountExpire
            // 
            this.btnAccountExpire.Caption = "账户到期查询";
            this.btnAccountExpire.Id = 253;
            this.btnAccountExpire.LargeImageIndex = 8;
            this.btnAccountExpire.Name = "btnAccountExpire";
            // 
            // barBtnExtandBackstage
            // 
            this.barBtnExtandBackstage.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barBtnExtandBackstage.Caption = "推广实况";
            this.barBtnExtandBackstage.Enabled = false;
            this.barBtnExtandBackstage.Id = 254;
            this.barBtnExtandBackstage.ImageIndex = 16;
            this.barBtnExtandBackstage.Name = "barBtnExtandBackstage";
            this.barBtnExtandBackstage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnExtandBackstage_ItemClick);
            // 
            // barBtnAccountExpire
            // 
            this.barBtnAccountExpire.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barBtnAccountExpire.Caption = "到期查询";
            this.barBtnAccountExpire.Enabled = false;
            this.barBtnAccountExpire.Id = 255;
            this.barBtnAccountExpire.ImageIndex = 18;
            this.barBtnAccountExpire.Name = "barBtnAccountExpire";
            this.barBtnAccountExpire.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnAccountExpire_ItemClick);
            // 
            // barBtnCloseOpt
            // 
            this.barBtnCloseOpt.Caption = "关闭设置";
            this.barBtnCloseOpt.Id = 256;
            this.barBtnCloseOpt.Name = "barBtnCloseOpt";
            this.barBtnCloseOpt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnCloseOpt_ItemClick);
            // 
            // barBtnShowApplication
            // 
            this.barBtnShowApplication.Caption = "显示程序";
            this.barBtnShowApplication.Id = 257;
            this.barBtnShowApplication.Name = "barBtnShowApplication";
            this.barBtnShowApplication.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnShowApplication_ItemClick);
            // 
            // barBtnExitApplication
            // 
            this.barBtnExitApplication.Caption = "退出程序";
            this.barBtnExitApplication.Id = 258;
            this.barBtnExitApplication.Name = "barBtnExitApplication";
            this.barBtnExitApplication.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnExitApplication_ItemClick);
            // 
            // barBtnGroupNet
            // 
            this.barBtnGroupNet.Caption = "集团网址";
            this.barBtnGroupNet.Id = 263;
            this.barBtnGroupNet.ImageIndex = 20;
            this.barBtnGroupNet.Name = "barBtnGroupNet";
            this.barBtnGroupNet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnGroupNet_ItemClick);
            // 
            // barLinkQualityStatistical
            // 
            this.barLinkQualityStatistical.Edit = this.repositoryItemHyperLinkEdit1;
            this.barLinkQualityStatistical.EditValue = "质量度统计:";
            this.barLinkQualityStatistical.Id = 267;
            this.barLinkQualityStatistical.Name = "barLinkQualityStatistical";
            this.barLinkQualityStatistical.Width = 72;
            // 
            // repositoryItemHyperLinkEdit1
            // 
            this.repositoryItemHyperLinkEdit1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemHyperLinkEdit1.Appearance.Options.UseBackColor = true;
            this.repositoryItemHyperLinkEdit1.AppearanceFocused.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemHyperLinkEdit1.AppearanceFocused.Options.UseBackColor = true;
            this.repositoryItemHyperLinkEdit1.AutoHeight = false;
            this.repositoryItemHyperLinkEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            this.repositoryItemHyperLinkEdit1.SingleClick = true;
            this.repositoryItemHyperLinkEdit1.Click += new System.EventHandler(this.repositoryItemHyperLinkEdit1_Click);
            // 
            // iHelp
            // 
            this.iHelp.Caption = "帮助";
            this.iHelp.Id = 268;
            this.iHelp.LargeImageIndex = 16;
            this.iHelp.Name = "iHelp";
            this.iHelp.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barLinkOneStarStatistical
            // 
            this.barLinkOneStarStatistical.Edit = this.repositoryItemHyperLinkEdit2;
            this.barLinkOneStarStatistical.Id = 269;
            this.barLinkOneStarStatistical.Name = "barLinkOneStarStatistical";
            this.barLinkOneStarStatistical.Width = 85;
            // 
            // repositoryItemHyperLinkEdit2
            // 
            this.repositoryItemHyperLinkEdit2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemHyperLinkEdit2.Appearance.Options.UseBackColor = true;
            this.repositoryItemHyperLinkEdit2.AppearanceFocused.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemHyperLinkEdit2.AppearanceFocused.Options.UseBackColor = true;
            this.repositoryItemHyperLinkEdit2.AutoHeight = false;
            this.repositoryItemHyperLinkEdit2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemHyperLinkEdit2.Name = "repositoryItemHyperLinkEdit2";
            this.repositoryItemHyperLinkEdit2.SingleClick = true;
            this.repositoryItemHyperLinkEdit2.Click += new System.EventHandler(this.repositoryItemHyperLinkEdit2_Click);
            // 
            // rCbxCity
            // 
            this.rCbxCity.Caption = "下辖城市:";
            this.rCbxCity.Edit = this.repositoryCbxCity;
            this.rCbxCity.EditValue = "全部";
            this.rCbxCity.Id = 289;
            this.rCbxCity.Name = "rCbxCity";
            this.rCbxCity.Width = 72;
            // 
            // repositoryCbxCity
            // 
            this.repositoryCbxCity.AutoHeight = false;
            this.repositoryCbxCity.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryCbxCity.Name = "repositoryCbxCity";
            this.repositoryCbxCity.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // SiRepeatWordNameCount
            // 
            this.SiRepeatWordNameCount.Id = 308;
            this.SiRepeatWordNameCount.Name = "SiRepeatWordNameCount";
            this.SiRepeatWordNameCount.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barBtnOpponent
            // 
            this.barBtnOpponent.Caption = "查对手词";
            this.barBtnOpponent.Id = 312;
            this.barBtnOpponent.LargeImageIndex = 42;
            this.barBtnOpponent.Name = "barBtnOpponent";
            this.barBtnOpponent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnOpponent_ItemClick);
            // 
            // btnRankAdvSetting
            // 
            this.btnRankAdvSetting.Caption = "高级竞价设置";
            this.btnRankAdvSetting.Id = 317;
            this.btnRankAdvSetting.ImageIndex = 19;
            this.btnRankAdvSetting.Name = "btnRankAdvSetting";
            this.btnRankAdvSetting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRankAdvSetting_ItemClick);
            // 
            // btnAccExam
            // 
            this.btnAccExam.Caption = "账户伴侣";
            this.btnAccExam.Id = 363;
            this.btnAccExam.LargeImageIndex = 45;
            this.btnAccExam.Name = "btnAccExam";
            this.btnAccExam.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAccExam_ItemClick);
            // 
            // ribbonImageCollectionLarge
            // 
            this.ribbonImageCollectionLarge.ImageSize = new System.Drawing.Size(32, 32);
            this.ribbonImageCollectionLarge.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ribbonImageCollectionLarge.ImageStream")));
            this.ribbonImageCollectionLarge.Images.SetKeyName(0, "登陆.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(1, "Ribbon_Save_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(2, "暂停.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(3, "恢复.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(4, "集团网址.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(5, "开始.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(6, "停止.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(7, "登陆1.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(8, "登陆2.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(9, "登陆3.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(10, "登陆4.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(11, "恢复1.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(12, "开始1.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(13, "停止1.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(14, "暂停1.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(15, "关于1.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(16, "帮助1.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(17, "推广实况图标.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(18, "btn_SynInfo.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(19, "账户配置.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(20, "小时报表.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(21, "全局设置.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(22, "无词排名.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(23, "查找对手词.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(24, "小时报表.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(25, "恢复.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(26, "集团网址.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(27, "开始.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(28, "全局设置.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(29, "停止.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(30, "暂停.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(31, "账号配置管理.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(32, "账户同步.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(33, "登陆账户.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(34, "登录.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(35, "账户下载数据同步.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(36, "小时报表大图.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(37, "恢复.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(38, "继续.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(39, "开始.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(40, "停止.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(41, "保存2.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(42, "查对手词.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(43, "小时报表.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(44, "无词排名分析.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(45, "账户管理.png");
            // 
            // homeRibbonPage
            // 
            this.homeRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.LoginGroup,
            this.ShowSynInfo,
            this.OperateGroup,
            this.SaveGroup,
            this.BasicSettingGroup,
            this.RankingSettingGroup,
            this.AdvanceSetting,
            this.HighSettingGroup,
            this.AccOptionGroup,
            this.GroupNetPage,
            this.GloableOptionGroup});
            this.homeRibbonPage.Name = "homeRibbonPage";
            this.homeRibbonPage.Text = "首页";
            // 
            // LoginGroup
            // 
            this.LoginGroup.ItemLinks.Add(this.btnLogin);
            this.LoginGroup.Name = "LoginGroup";
            this.LoginGroup.Text = "登录";
            // 
            // ShowSynInfo
            // 
            this.ShowSynInfo.ItemLinks.Add(this.btnShowSynInfo);
            this.ShowSynInfo.Name = "ShowSynInfo";
            this.ShowSynInfo.Text = "同步";
            // 
            // OperateGroup
            // 
            this.OperateGroup.ItemLinks.Add(this.StartBtnGroup);
            this.OperateGroup.ItemLinks.Add(this.PauseBtn);
            this.OperateGroup.ItemLinks.Add(this.ResumeBtn);
            this.OperateGroup.ItemLinks.Add(this.StopMenu);
            this.OperateGroup.Name = "OperateGroup";
            this.OperateGroup.Text = "任务操作";
            // 
            // SaveGroup
            // 
            this.SaveGroup.ItemLinks.Add(this.btnSaveTask);
            this.SaveGroup.Name = "SaveGroup";
            this.SaveGroup.Text = "保存";
            // 
            // BasicSettingGroup
            // 
            this.BasicSettingGroup.ItemLinks.Add(this.rCbxArea);
            this.BasicSettingGroup.ItemLinks.Add(this.rCbxSpeed);
            this.BasicSettingGroup.ItemLinks.Add(this.rCbxReCheck);
            this.BasicSettingGroup.ItemLinks.Add(this.rCbxCity);
            this.BasicSettingGroup.ItemLinks.Add(this.rTxtLowestLimitedPrice);
            this.BasicSettingGroup.ItemLinks.Add(this.rTxtHighCapacitanceValue);
            this.BasicSettingGroup.ItemLinks.Add(this.rCbxEquipment);
            this.BasicSettingGroup.ItemLinks.Add(this.rCbxLocalModel);
            this.BasicSettingGroup.ItemLinks.Add(this.rCbxSkipWords);
            this.BasicSettingGroup.Name = "BasicSettingGroup";
            this.BasicSettingGroup.Text = "竞价基本设置";
            // 
            // RankingSettingGroup
            // 
            this.RankingSettingGroup.AllowMinimize = false;
            this.RankingSettingGroup.ItemLinks.Add(this.rCbxLeftRanking);
            this.RankingSettingGroup.ItemLinks.Add(this.rCbxTopRanking);
            this.RankingSettingGroup.ItemLinks.Add(this.rCbxRightRanking);
            this.RankingSettingGroup.ItemLinks.Add(this.rTxtLeftLimitedPrice);
            this.RankingSettingGroup.ItemLinks.Add(this.rTxtTopLimitedPrice);
            this.RankingSettingGroup.ItemLinks.Add(this.rTxtRightLimitedPrice);
            this.RankingSettingGroup.ItemLinks.Add(this.rCbxLeftBeyondOperate);
            this.RankingSettingGroup.ItemLinks.Add(this.rCbxTopBeyondOperate);
            this.RankingSettingGroup.ItemLinks.Add(this.rCbxRightBeyondOperate);
            this.RankingSettingGroup.Name = "RankingSettingGroup";
            this.RankingSettingGroup.Text = "竞价排名设置";
            // 
            // AdvanceSetting
            // 
            this.AdvanceSetting.ItemLinks.Add(this.btnAccOptManage);
            this.AdvanceSetting.ItemLinks.Add(this.barBtnGroupNet);
            this.AdvanceSetting.ItemLinks.Add(this.btnGloableOption);
            this.AdvanceSetting.Name = "AdvanceSetting";
            this.AdvanceSetting.ShowCaptionButton = false;
            this.AdvanceSetting.Text = "高级设置组";
            // 
            // HighSettingGroup
            // 
            this.HighSettingGroup.AllowMinimize = false;
            this.HighSettingGroup.ItemLinks.Add(this.rCbLowestLimitedPrice);
            this.HighSettingGroup.ItemLinks.Add(this.rCbCacheExceptionHandle);
            this.HighSettingGroup.ItemLinks.Add(this.barStaticItem3);
            this.HighSettingGroup.Name = "HighSettingGroup";
            this.HighSettingGroup.Text = "竞价高级设置";
            this.HighSettingGroup.Visible = false;
            // 
            // AccOptionGroup
            // 
            this.AccOptionGroup.Name = "AccOptionGroup";
            this.AccOptionGroup.Text = "账户配置";
            this.AccOptionGroup.Visible = false;
            // 
            // GroupNetPage
            // 
            this.GroupNetPage.Name = "GroupNetPage";
            this.GroupNetPage.Text = "网址";
            this.GroupNetPage.Visible = false;
            // 
            // GloableOptionGroup
            // 
            this.GloableOptionGroup.Name = "GloableOptionGroup";
            this.GloableOptionGroup.Text = "全局";
            this.GloableOptionGroup.Visible = false;
            // 
            // rpTools
            // 
            this.rpTools.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgAccExamination,
            this.rpgDataReport,
            this.rpgDataOpponent,
            this.ribbonPageGroup1});
            this.rpTools.Name = "rpTools";
            this.rpTools.Text = "工具";
            // 
            // rpgAccExamination
            // 
            this.rpgAccExamination.ItemLinks.Add(this.btnAccExam);
            this.rpgAccExamination.Name = "rpgAccExamination";
            this.rpgAccExamination.Text = "检测";
            // 
            // rpgDataReport
            // 
            this.rpgDataReport.ItemLinks.Add(this.barBtnDataReport);
            this.rpgDataReport.Name = "rpgDataReport";
            this.rpgDataReport.Text = "报表";
            // 
            // rpgDataOpponent
            // 
            this.rpgDataOpponent.ItemLinks.Add(this.barBtnOpponent);
            this.rpgDataOpponent.Name = "rpgDataOpponent";
            this.rpgDataOpponent.Text = "对手";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barBtnNotExistWordsAnalysis);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "无词";
            // 
            // helpRibbonPage
            // 
            this.helpRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.helpRibbonPageGroup});
            this.helpRibbonPage.Name = "helpRibbonPage";
            this.helpRibbonPage.Text = "产品展示";
            // 
            // helpRibbonPageGroup
            // 
            this.helpRibbonPageGroup.ItemLinks.Add(this.iHelp);
            this.helpRibbonPageGroup.ItemLinks.Add(this.iAbout);
            this.helpRibbonPageGroup.Name = "helpRibbonPageGroup";
            this.helpRibbonPageGroup.Text = "帮助";
            this.helpRibbonPageGroup.Visible = false;
            // 
            // popupMenu1
            // 
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.Ribbon = this.ribbonControl;
            // 
            // repositoryTxtHighCapacitanceValue
            // 
            this.repositoryTxtHighCapacitanceValue.AutoHeight = false;
            this.repositoryTxtHighCapacitanceValue.ContextMenuStrip = this.contextMenuStrip1;
            this.repositoryTxtHighCapacitanceValue.Mask.EditMask = "#.00";
            this.repositoryTxtHighCapacitanceValue.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryTxtHighCapacitanceValue.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryTxtHighCapacitanceValue.Name = "repositoryTxtHighCapacitanceValue";
            // 
            // repositoryCbxIgnore
            // 
            this.repositoryCbxIgnore.AutoHeight = false;
            this.repositoryCbxIgnore.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryCbxIgnore.Items.AddRange(new object[] {
            "不忽略",
            "忽略"});
            this.repositoryCbxIgnore.Name = "repositoryCbxIgnore";
            this.repositoryCbxIgnore.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryTxtLowestLimitedPrice
            // 
            this.repositoryTxtLowestLimitedPrice.AutoHeight = false;
            this.repositoryTxtLowestLimitedPrice.ContextMenuStrip = this.contextMenuStrip1;
            this.repositoryTxtLowestLimitedPrice.Mask.EditMask = "###0.00";
            this.repositoryTxtLowestLimitedPrice.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryTxtLowestLimitedPrice.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryTxtLowestLimitedPrice.Name = "repositoryTxtLowestLimitedPrice";
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name1", "Name1")});
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";


            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemComboBox2
            // 
            this.repositoryItemComboBox2.AutoHeight = false;
            this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.siVerson);
            this.ribbonStatusBar.ItemLinks.Add(this.siAccountAndTask);
            this.ribbonStatusBar.ItemLinks.Add(this.siSelectWordsCount);
            this.ribbonStatusBar.ItemLinks.Add(this.barBtnExtandBackstage);
            this.ribbonStatusBar.ItemLinks.Add(this.barBtnAccountExpire);
            this.ribbonStatusBar.ItemLinks.Add(this.barBtnShutdown);
            this.ribbonStatusBar.ItemLinks.Add(this.barLinkQualityStatistical);
            this.ribbonStatusBar.ItemLinks.Add(this.barLinkOneStarStatistical);
            this.ribbonStatusBar.ItemLinks.Add(this.SiRepeatWordNameCount);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 868);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbonControl;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1490, 31);
            // 
            // pChildFrm
            // 
            this.pChildFrm.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.pChildFrm.Appearance.Options.UseBackColor = true;
            this.pChildFrm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pChildFrm.Location = new System.Drawing.Point(0, 147);
            this.pChildFrm.Name = "pChildFrm";
            this.pChildFrm.Size = new System.Drawing.Size(1490, 721);
            this.pChildFrm.TabIndex = 7;
            // 
            // notifyPopupMenu
            // 
            this.notifyPopupMenu.ItemLinks.Add(this.barBtnCloseOpt);
            this.notifyPopupMenu.ItemLinks.Add(this.barBtnShowApplication, true);
            this.notifyPopupMenu.ItemLinks.Add(this.barBtnExitApplication);
            this.notifyPopupMenu.Name = "notifyPopupMenu";
            this.notifyPopupMenu.Ribbon = this.ribbonControl;
            // 
            // XtraMainForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1490, 899);
            this.Controls.Add(this.pChildFrm);
            this.Controls.Add(this.ribbonControl);
            this.Controls.Add(this.ribbonStatusBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "XtraMainForm";
            this.Ribbon = this.ribbonControl;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "开启竞价助手";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XtraMainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.XtraMainForm_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.SizeChanged += new System.EventHandler(this.XtraMainForm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbxArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbxSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbxReCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbxLocalModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbxLeftRanking)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbxTopRanking)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbxRightRanking)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryTxtLeftLimitedPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryTxtTopLimitedPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryTxtRightLimitedPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbxLeftBeyondOperate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbxTopBeyondOperate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbxRightBeyondOperate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbxSkipWords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbCacheExceptionHandle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbLowestLimitedPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbxEquipment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositorySpinHighCapacitanceValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositorySpinLowestLimitedPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbxCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollectionLarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryTxtHighCapacitanceValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCbxIgnore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryTxtLowestLimitedPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pChildFrm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.notifyPopupMenu)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
