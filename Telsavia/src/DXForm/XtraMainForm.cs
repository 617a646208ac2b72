/*
 * Runs the main ribbon window. It hosts one child form per logged-in account, copies the selected
 * task's settings into the ribbon editors, and reacts to task lifecycle events. The constructor
 * wires the callback delegates and starts the heartbeat. Form1_Load registers the form with the
 * login dialog and the task allocator. Login results reach LoginResuleCallBack, which marshals
 * them to OnDealLoginSuc on the UI thread; that method registers each account with the managers
 * and shows the "home" child form. Task events arrive through the On* handlers, each of which
 * invokes its matching Event* method so the button state changes run on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Telsavia.Imp;
using Telsavia.UIManage;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using CommonUtility;
using LoginDeal;
using DbMgr;
using Telsavia.ParamSetting;
using Telsavia.DataSource;
using DataType;
using Telsavia.AreaStore;

using DevExpress.XtraSplashScreen;
using Telsavia.AccountExpire;
using Telsavia.Synmanager;
using Telsavia.AdjustColumnManage;

namespace Telsavia.DXForm
{
    public partial class XtraMainForm : DevExpress.XtraBars.Ribbon.RibbonForm, ILoginCallBack, UIArgsAcceptor
    {
        /// <summary>
        /// Set to true only while OnTaskSelected writes the current task's values into the ribbon
        /// editors, and reset to false at its end.
        /// </summary>
        private bool bChangedTask;
        /// <summary>
        /// Created in Form1_Load and used by UpdateStatusBarOneStarsStatistical to marshal caption
        /// updates onto the UI thread. It is null until Load has run.
        /// </summary>
        private UpdateOneStarsDelegate _dUpdateOneStars;
        private bool _isMaxSize;
        /// <summary>
        /// Bound to AccountExpireTipR in the constructor.
        /// </summary>
        private delegateAccountExpireTip AccExpTip;
        /// <summary>
        /// Created in Form1_Load and bound to ShowNotifyInfo.
        /// </summary>
        private ShowNotifyDelegate _showNotifyDelegate;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.BarButtonItem btnLogin;
        private DevExpress.XtraBars.BarButtonItem iAbout;
        private DevExpress.XtraBars.BarStaticItem siAccountAndTask;
        private DevExpress.XtraBars.RibbonGalleryBarItem rgbiSkins;
        private DevExpress.XtraBars.Ribbon.RibbonPage homeRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup LoginGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPage helpRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup helpRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu appMenu;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.Utils.ImageCollection ribbonImageCollection;
        private DevExpress.Utils.ImageCollection ribbonImageCollectionLarge;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup BasicSettingGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup RankingSettingGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup HighSettingGroup;
        /// <summary>
        /// Panel that ShowForm fills with the account child forms.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl pChildFrm;
        private DevExpress.XtraBars.BarEditItem rCbxArea;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryCbxArea;
        private DevExpress.XtraBars.BarEditItem rCbxSpeed;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryCbxSpeed;
        private DevExpress.XtraBars.BarEditItem rCbxReCheck;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryCbxReCheck;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryCbxEquipment;
        private DevExpress.XtraBars.BarEditItem rCbxLocalModel;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryCbxLocalModel;
        private DevExpress.XtraBars.BarEditItem rCbxLeftRanking;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryCbxLeftRanking;
        private DevExpress.XtraBars.BarEditItem rCbxTopRanking;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryCbxTopRanking;
        private DevExpress.XtraBars.BarEditItem rCbxRightRanking;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryCbxRightRanking;
        private DevExpress.XtraBars.BarEditItem rTxtLeftLimitedPrice;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryTxtLeftLimitedPrice;
        private DevExpress.XtraBars.BarEditItem rTxtTopLimitedPrice;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryTxtTopLimitedPrice;
        private DevExpress.XtraBars.BarEditItem rTxtRightLimitedPrice;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryTxtRightLimitedPrice;
        private DevExpress.XtraBars.BarEditItem rCbxLeftBeyondOperate;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryCbxLeftBeyondOperate;
        private DevExpress.XtraBars.BarEditItem rCbxTopBeyondOperate;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryCbxTopBeyondOperate;
        private DevExpress.XtraBars.BarEditItem rCbxRightBeyondOperate;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryCbxRightBeyondOperate;
        private DevExpress.XtraBars.BarEditItem rCbxSkipWords;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryCbxSkipWords;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryTxtHighCapacitanceValue;
        private DevExpress.XtraBars.BarEditItem rCbCacheExceptionHandle;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryCbCacheExceptionHandle;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryCbxIgnore;
        private DevExpress.XtraBars.BarEditItem rCbLowestLimitedPrice;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryCbLowestLimitedPrice;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryTxtLowestLimitedPrice;
        private DevExpress.XtraBars.BarButtonItem btnSaveTask;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup SaveGroup;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraBars.BarEditItem rCbxEquipment;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem siSelectWordsCount;
        private DevExpress.XtraBars.BarSubItem StartBtnGroup;
        private DevExpress.XtraBars.BarButtonItem PauseBtn;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup OperateGroup;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem ResumeBtn;
        private DevExpress.XtraBars.BarButtonItem btnGloableOption;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup GloableOptionGroup;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private DevExpress.XtraBars.BarEditItem rTxtHighCapacitanceValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositorySpinHighCapacitanceValue;
        private DevExpress.XtraBars.BarEditItem rTxtLowestLimitedPrice;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositorySpinLowestLimitedPrice;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private DevExpress.XtraBars.BarButtonItem btnExtandBackstage;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarStaticItem siVerson;
        private DevExpress.XtraBars.BarButtonItem btnShowSynInfo;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ShowSynInfo;
        private DevExpress.XtraBars.BarButtonItem barBtnShutdown;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarSubItem StopMenu;
        private DevExpress.XtraBars.BarButtonItem StopBtn;
        private DevExpress.XtraBars.BarButtonItem ForcedStopBtn;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpTools;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgDataReport;
        private DevExpress.XtraBars.BarButtonItem barBtnDataReport;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barBtnNotExistWordsAnalysis;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup AccOptionGroup;
        private DevExpress.XtraBars.BarButtonItem btnAccOptManage;
        private DevExpress.XtraBars.BarButtonItem btnAccountExpire;
        private DevExpress.XtraBars.BarButtonItem barBtnExtandBackstage;
        private DevExpress.XtraBars.BarButtonItem barBtnAccountExpire;
        private DevExpress.XtraBars.BarButtonItem barBtnCloseOpt;
        private DevExpress.XtraBars.BarButtonItem barBtnShowApplication;
        private DevExpress.XtraBars.BarButtonItem barBtnExitApplication;
        private DevExpress.XtraBars.PopupMenu notifyPopupMenu;
        private DevExpress.XtraBars.BarButtonItem barBtnGroupNet;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup GroupNetPage;
        private DevExpress.XtraBars.BarEditItem barLinkQualityStatistical;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private DevExpress.XtraBars.BarButtonItem iHelp;
        private DevExpress.XtraBars.BarEditItem barLinkOneStarStatistical;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit2;
        private DevExpress.XtraBars.BarButtonItem batBtnQuicklyAdjust;
        private DevExpress.XtraBars.BarButtonItem barBtnResumnFormailPrice;
        private DevExpress.XtraBars.BarEditItem rCbxCity;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryCbxCity;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarStaticItem SiRepeatWordNameCount;
        private DevExpress.XtraBars.BarButtonItem barBtnOpponent;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgDataOpponent;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup AdvanceSetting;
        private DevExpress.XtraBars.BarButtonItem btnRankAdvSetting;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraBars.BarButtonItem btnAccExam;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgAccExamination;
        private DevExpress.XtraBars.BarButtonItem barBtnPrecision;

        // Dialog
        public XtraFrmLoginManage m_LoginManage = new XtraFrmLoginManage();
        /// <summary>
        /// Gains an entry for each account the login handlers register. Unlike the local acclist
        /// inside those handlers, it keeps its entries across login rounds.
        /// </summary>
        List<HttpUtil.SingleAccount> _Acclist = new List<HttpUtil.SingleAccount>();

        /// <summary>
        /// Tray icon that Form1_Load sets up. It also shows the balloon tips for task completion
        /// and the shutdown countdown.
        /// </summary>
        System.Windows.Forms.NotifyIcon notify = new System.Windows.Forms.NotifyIcon();//定义系统托盘
        /// <summary>
        /// The icon path is relative, so it resolves against the process's current directory when
        /// the form is constructed.
        /// </summary>
        System.Drawing.Icon icoun = new System.Drawing.Icon("Images\\百度竞价.ico");//加载ico格式的图标

        /// <summary>
        /// Shown in the status bar and passed to the login library by InitStatusBarVersionInfo.
        /// </summary>
        private string m_strVersion = "7.5.2";
        /// <summary>
        /// Each task event has an On* handler, which may be called off the UI thread, and a
        /// delegate of the matching type. The handler passes the delegate to Invoke so that the
        /// Event* method runs on the UI thread.
        /// </summary>
        public delegate void TaskEndCallback();
        TaskEndCallback TaskEndCB;
        //
        public delegate void TaskStartCallback();
        TaskStartCallback TaskStartCB;
        //
        public delegate void TaskPauseCallback();
        TaskPauseCallback TaskPauseCB;
        //
        public delegate void TaskStopingCallback();
        TaskStopingCallback TaskStopingCB;

        /// <summary>
        /// Carries the account and task names so EventTaskDisabled can look up the blocked plans
        /// and units for that task.
        /// </summary>
        public delegate void TaskDisabledCallback(string strAccName, string strTaskName);
        TaskDisabledCallback TaskDisabled;

        /// <summary>
        /// nType 0 means a warning with dRestTime seconds remaining; any other value shuts down
        /// immediately.
        /// </summary>
        public delegate void TaskShutDownCallback(int nType, long dRestTime);
        TaskShutDownCallback TaskShutDown;

        /// <summary>
        /// InitializeComponent must run first, because the skin gallery and the edit-value event
        /// registration both touch the ribbon items it creates. After that, the task callbacks are
        /// bound to their Event* handlers.
        /// </summary>
        public XtraMainForm()
        {
            InitializeComponent();

            // 添加皮肤
            InitSkinGallery();
            // 注册事件
            RegItemEditValueChangedEvent();

            TaskEndCB = new TaskEndCallback(EventTaskEnd);
            TaskStartCB = new TaskStartCallback(EventTaskStart);
            TaskPauseCB = new TaskPauseCallback(EventTaskPause);
            TaskStopingCB = new TaskStopingCallback(EventTaskStoping);
            TaskDisabled = new TaskDisabledCallback(EventTaskDisabled);
            TaskShutDown = new TaskShutDownCallback(EventTaskShutDown);
            AccExpTip = new delegateAccountExpireTip(AccountExpireTipR);
            // Registers this form with the shared shutdown-timer form.
            XtraFrmTimeShutdown.GetInstance().RegisterParent(this);

            // The heartbeat starts as soon as the main form is constructed, before any account has
            // logged in.
            var oHeart = Telsavia.Imp.HeartBeatTask.GetInstance();
            oHeart.Start();
        }

        /// <summary>
        /// Static handler that both login handlers reassign to ShowForm on every loop pass before
        /// invoking it.
        /// </summary>
        static ShowMDIChildForm OnShowForm;

        private void InitSkinGallery()
        {
            DevExpress.XtraBars.Helpers.SkinHelper.InitSkinGallery(rgbiSkins, true);
        }

        private void btnLogin_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Reopens the login dialog that this form holds for its whole lifetime.
            m_LoginManage.ShowDlg(true);
        }

        private void btnLoadData_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Blocks the UI thread for one second before setting up the login-related state.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // 等待1秒后，关闭登录界面（加载页面）
            System.Threading.Thread.Sleep(1000);
            // Appends a text marker and the path of Telsavia.exe in the startup folder to the
            // title. Path.Combine only joins the strings; it does not check that the file exists.
            Text = Text + "（非医疗版）【" + System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Telsavia.exe") + "】";
            // The tools page and the quick-adjust button start hidden.
            rpTools.Visible = false;
            batBtnQuicklyAdjust.Visibility = BarItemVisibility.Never;
            //
            m_LoginManage.Hide();
            m_LoginManage.StartPosition = FormStartPosition.CenterScreen;
            m_LoginManage.FormBorderStyle = FormBorderStyle.FixedDialog;
            // Hands this form to the login dialog as its ILoginCallBack, so login results come
            // back through LoginResuleCallBack.
            m_LoginManage.SetMainFromCallBack(this);
            AccExpireDeal.GetInstance().RegisterMainForm(this);
            // OnDealLogin is only assigned here, so a login result can be handled only after Load
            // has run.
            OnDealLogin = new DealLoginDelegate(OnDealLoginSuc);
            // Subscribes this form to the task allocator, which is the source of the OnTask*
            // events below.
            TaskAllocator.GetInstance().AddUIArgAcceptor(this);
            // Leaves only the login button usable. EnableBarItemsWithoutStopBtn, called when an
            // account form is shown or a task is selected, turns the other items back on.
            DisableBarItemsWithoutLoginBtn();

            // Sets up the tray icon. A double click or a mouse click on it goes to the NotifyIcon
            // handlers.
            notify.Icon = icoun;
            notify.Visible = true;// 系统托盘显示
            notify.DoubleClick += new EventHandler(NotifyIconDbClickEventHandle);
            notify.MouseClick += new System.Windows.Forms.MouseEventHandler(NotifyIconMouseClickEventHandle);
            notify.Text = "开启竞价助手（非医疗版）";

            // Loads the saved grid column settings before any account grid is created.
            XtraAdjustColumnManager.Manager.GetAllGridColumnOptInfo();

            this.InitStatusBarVersionInfo();

            // Both statistics hyperlinks stay hidden until VisibleQualityStatistical is called.
            HideQualityStatistical();
            this._showNotifyDelegate = new ShowNotifyDelegate(ShowNotifyInfo);

            // Must be created before anything calls UpdateStatusBarOneStarsStatistical, which
            // invokes it.
            this._dUpdateOneStars = new UpdateOneStarsDelegate(this.UpdateOneStars);
            // 关闭加载提示
            if (SplashScreenManager.Default.IsSplashFormVisible)
            {
                SplashScreenManager.CloseForm();
            }
        }


        #region ILoginCallBack接口
        public void LoginErrorCallBack(LoginAccount Account, string strError)
        {
        }
        public void LoginResuleCallBack(LoginAccount Account, ObroTra.LoginError ret, string strContent)
        {
        }

        /// <summary>
        /// May be called from a login worker thread. Invoke runs OnDealLogin on the UI thread and
        /// blocks until it returns; the array order must match the DealLoginDelegate parameters.
        /// </summary>
        public void LoginResuleCallBack(List<LoginAccount> vAccount, ObroTra.LoginError ret, string strContent)
        {
            object[] objs = new object[3] { vAccount, ret, strContent };
            this.Invoke(OnDealLogin, objs);

        }


        public void LoginStatusNotify(HttpUtil.SingleAccount Account, LoginingStatus status)
        {
        }
        #endregion

        public delegate void DealLoginDelegate(List<LoginAccount> vAccount, ObroTra.LoginError ret, string strContent);
        private DealLoginDelegate OnDealLogin;

        /// <summary>
        /// Handles the "Quit" login result. Unlike OnDealLoginSuc, accounts in Disable status are
        /// not registered with any manager. If the existing home form reports the account as
        /// hidden, the loop skips it. Otherwise a disabled account still goes on to ShowForm.
        /// </summary>
        private void OnDealLoginSucInQuitAccList(List<LoginAccount> vAccount, ObroTra.LoginError ret, string strContent)
        {
            // Shows a wait form over this window while the accounts load; it is closed after the
            // loop.
            SplashScreenManager.ShowForm(this, typeof(DevExpress.XtraWaitForm.DemoWaitForm), true, true, false);

            SplashScreenManager.Default.SetWaitFormCaption("请稍候");

            // Area data is loaded before the accounts, because OnTaskSelected later resolves
            // province and city names through AreaStoreMgr.
            AreaStoreMgr.GetInstance().LoadXmlFromResource();

            List<HttpUtil.SingleAccount> acclist = new List<HttpUtil.SingleAccount>();
            foreach (LoginAccount _account in vAccount)
            {
                string strTempAccount = _account.m_SingleAccount.mInfo.strAccName;
                string strInfo = "账户--" + strTempAccount + "\r\n正在加载数据...";
                SplashScreenManager.Default.SetWaitFormDescription(strInfo);

                if (_account.m_Status == LoginStatus.Disable)
                {  //不能登陆的帐号
                    // Fetches the home child form that is already open; ShowHideAcc is asked about
                    // the disabled account only if that form exists.
                    XtraFormChild preformChild = (XtraFormChild)UIManager.Manager.GetSpecifyTypeChildForm("home");
                    if (preformChild != null && preformChild.ShowHideAcc(_account.m_SingleAccount.mInfo.strAccName))
                    {
                        continue;
                    }
                }
                else
                {
                    // Enabled accounts go into both the local list for the sync manager and the
                    // long-lived _Acclist. They are then registered with the account, database and
                    // group-site managers, all under the account name.
                    acclist.Add(_account.m_SingleAccount);
                    _Acclist.Add(_account.m_SingleAccount);

                    AccountsMgr.GetInstance().AddNewAccount(_account.m_SingleAccount.mInfo.strAccName, _account.m_SingleAccount);
                    DBManager.GetInstance().Add(_account.m_SingleAccount.mInfo.strAccName);
                    GroupSiteOptMgr.GetInstance().InitGroupAcc(_account.m_SingleAccount.mInfo.strAccName);
                }

                // Invoke is already on the UI thread here, so ShowForm runs synchronously before
                // the next account is processed.
                object[] objs = new object[] { _account.m_SingleAccount };
                OnShowForm = ShowForm;
                EnableBarItemsWithoutStopBtn();
                this.Invoke(OnShowForm, objs);
            }

            // The sync manager receives only the accounts added to acclist in this round, which
            // excludes disabled ones.
            XtraFrmSynManage.GetInstance().InitAccListData(acclist);

            // 关闭加载提示
            if (SplashScreenManager.Default.IsSplashFormVisible)
            {
                SplashScreenManager.CloseForm();
            }

            EnableStausBarButton();
        }

        /// <summary>
        /// Any content other than "Quit" takes the path below, which registers every account
        /// regardless of status. For example, accounts A and B give acclist [A, B]; each gets
        /// AddNewAccount, a DB entry and group init, and then ShowForm.
        /// </summary>
        private void OnDealLoginSuc(List<LoginAccount> vAccount, ObroTra.LoginError ret, string strContent)
        {
            if (strContent == "Quit")
            {
                OnDealLoginSucInQuitAccList(vAccount, ret, strContent);

                return;
            }

            // Shows a wait form whose description is updated with each account name while its data
            // loads.
            SplashScreenManager.ShowForm(this, typeof(DevExpress.XtraWaitForm.DemoWaitForm), true, true, false);

            SplashScreenManager.Default.SetWaitFormCaption("请稍候");

            //
            AreaStoreMgr.GetInstance().LoadXmlFromResource();

            List<HttpUtil.SingleAccount> acclist = new List<HttpUtil.SingleAccount>();
            foreach (LoginAccount _account in vAccount)
            {
                string strTempAccount = _account.m_SingleAccount.mInfo.strAccName;
                string strInfo = "账户--" + strTempAccount + "\r\n正在加载数据...";
                SplashScreenManager.Default.SetWaitFormDescription(strInfo);

                acclist.Add(_account.m_SingleAccount);
                _Acclist.Add(_account.m_SingleAccount);

                AccountsMgr.GetInstance().AddNewAccount(_account.m_SingleAccount.mInfo.strAccName, _account.m_SingleAccount);

                DBManager.GetInstance().Add(_account.m_SingleAccount.mInfo.strAccName);

                GroupSiteOptMgr.GetInstance().InitGroupAcc(_account.m_SingleAccount.mInfo.strAccName);

                object[] objs = new object[] { _account.m_SingleAccount };
                OnShowForm = ShowForm;
                EnableBarItemsWithoutStopBtn();
                this.Invoke(OnShowForm, objs);

            }

            // Hands this round's accounts to the sync manager after all of them have been shown.
            XtraFrmSynManage.GetInstance().InitAccListData(acclist);

            // 关闭加载提示
            if (SplashScreenManager.Default.IsSplashFormVisible)
            {
                SplashScreenManager.CloseForm();
            }

            // Runs after the wait form is closed, once all accounts are loaded.
            EnableStausBarButton();
        }

        /// <summary>
        /// Asks UIManager for the "home" child form and adds it to pChildFrm only if the panel does
        /// not already contain it. If the same instance comes back, it is shown once, while
        /// InitAccountInfo runs on every call so that each account is passed to the form.
        /// </summary>
        private void ShowForm(HttpUtil.SingleAccount account)
        {
            XtraFormChild form = UIManager.Manager.AddNewChildForm("home") as XtraFormChild;


            if (!pChildFrm.Controls.Contains(form))
            {
                pChildFrm.Controls.Add(form);
                form.Show();
            }
            form.InitAccountInfo(account, m_LoginManage);
        }

        /// <summary>
        /// 更新状态条定位任务个数
        /// </summary>
        /// <param name="info"></param>
        public void UpdateStatusBarAccountAndTaskInfo(string info)
        {
            // Sets the caption directly, without Invoke, so callers must already be on the UI
            // thread. The same holds for the next two methods.
            siAccountAndTask.Caption = info;
        }

        public void UpdateStatusBarSelectedWordsCountInfo(string info)
        {
            siSelectWordsCount.Caption = info;
        }

        public void UpdateRepeatWordNameCountInfo(string info)
        {
            this.SiRepeatWordNameCount.Caption = info;
        }

        public void UpdateStatusBarOneStarsStatistical(string info)
        {
            // Unlike the other status-bar setters, this one marshals through Invoke, so it can be
            // called from worker threads once Form1_Load has created the delegate.
            this.Invoke(this._dUpdateOneStars, new object[] { info });
        }
        private void UpdateOneStars(string info)
        {
            barLinkOneStarStatistical.EditValue = info;
        }
        /// <summary>
        /// Does nothing when no task is current. Otherwise it builds the statistics text and shows
        /// it in a modal dialog, which the using block disposes.
        /// </summary>
        private void repositoryItemHyperLinkEdit1_Click(object sender, EventArgs e)
        {
            TaskBase curTask = TaskAllocator.GetInstance().GetCurrentTask();
            if (curTask == null)
            {
                return;
            }

            string strInfo = UIManager.Manager.GenerateQualityStatisticalInfo();
            using (XtraFrmQualityStatistical form = new XtraFrmQualityStatistical(curTask.AccountName, curTask.TaskName, strInfo))//显示质量度统计列表
            {
                form.ShowDialog();
            }
        }
        //一星词优化刷新
        private void repositoryItemHyperLinkEdit2_Click(object sender, EventArgs e)
        {
            // Delegates the whole refresh to UIManager.
            UIManager.Manager.RefreshOneStarStatisticalInfo();


        }

        /// <summary>
        /// Hides both statistics hyperlinks; Form1_Load calls this during startup.
        /// </summary>
        public void HideQualityStatistical()
        {
            barLinkOneStarStatistical.Visibility = BarItemVisibility.Never;
            barLinkQualityStatistical.Visibility = BarItemVisibility.Never;
        }

        /// <summary>
        /// Shows both statistics hyperlinks again.
        /// </summary>
        public void VisibleQualityStatistical()
        {
            barLinkOneStarStatistical.Visibility = BarItemVisibility.Always;
            barLinkQualityStatistical.Visibility = BarItemVisibility.Always;
        }
        /// <summary>
        /// 初始化状态栏版本信息
        /// </summary>
        private void InitStatusBarVersionInfo()
        {
            siVerson.Caption = "版本:" + m_strVersion;

            //网络监测版本信息传入LoginDeal库
            DealLogin.GetInstance().SetVersion(m_strVersion);
        }


        /// <summary>
        /// Saves the current task in four steps: its parameter settings, then its in-memory
        /// TaskConfig, then its word list stored under the config Id, then the grid layout. It does
        /// nothing when no task is current.
        /// </summary>
        private void btnSaveTask_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TaskBase task = TaskAllocator.GetInstance().GetCurrentTask();
            if (task == null)
            {
                return;
            }

            string strAccount = task.AccountName;
            string strTask = task.TaskName;
            // save
            TELSAVIA_TSKCONFIG_OPT opt = TaskOptMgr.GetInstance().GetTaskConfig(strAccount, strTask);
            //
            ParamSettingManager.Manager.SaveSpecifyUserTaskParamInfo(strAccount, opt);
            task.TaskConfig = opt;
            // save words
            WordsEntrySouce ws = WordsEntryMgr.GetInstance().GetWordsEntrySouce(strAccount, strTask);
            DBManager.GetInstance().SaveSpecifyTaskInfo(strAccount, opt.Id, ws.mList);

            // 保存表格样式,列宽,隐藏,顺序
            XtraAdjustColumnManager.Manager.SaveTaskGridFormat(strAccount, strTask);
        }


        /// <summary>
        /// 任务选中时，加载任务参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnTaskSelected(Object sender, TaskSelectedEventArgs e)
        {
            TaskBase task = TaskAllocator.GetInstance().GetCurrentTask();
            if (task == null)
            {
                return;
            }

            // Marks the editor updates below as coming from a task switch rather than from the
            // user.
            bChangedTask = true;

            EnableBarItemsWithoutStopBtn();
            // Sets the start, pause and stop buttons to match the newly selected task's status.
            BtnStatusChange(task.TaskStatus.Status);

            //加载任务参数

            String strAccount = task.AccountName;
            String strTask = task.TaskName;

            TELSAVIA_TSKCONFIG_OPT opt = TaskOptMgr.GetInstance().GetTaskConfig(strAccount, strTask);

            // Both ids are passed by ref, so AreaStoreMgr may replace them. The resulting ids are
            // written back into opt, and the city lookup uses the updated province.
            int iProvinceId = opt.Province;
            int iCityId = opt.City;
            string strProvice = AreaStoreMgr.GetInstance().GetAreaName(ref iProvinceId);
            opt.Province = iProvinceId;

            string strCity = AreaStoreMgr.GetInstance().GetCityName(opt.Province, ref iCityId);
            opt.City = iCityId;


            rCbxArea.EditValue = strProvice;
            // Refills the city combo for the resolved province and selects the resolved city.
            LoadCityList(strProvice, strCity);

            // 调参轮询速度
            rCbxSpeed.EditValue = repositoryCbxSpeed.Items[opt.AdjustSpeed];
            // 调参定时
            rCbxReCheck.EditValue = repositoryCbxReCheck.Items[Convert.ToInt32(opt.ReCheckRank)];
            // Cookie伪装 设备
            if(opt.Device <= 0)
            {
                opt.Device = 1;
            }
            rCbxEquipment.EditValue = repositoryCbxEquipment.Items[opt.Device-1];
            // Cookie伪装 本地型号
            rCbxLocalModel.EditValue = repositoryCbxLocalModel.Items[Convert.ToInt32(opt.LocalMode)];
            // The device-dependent items are adjusted before the ranking combos below are filled.
            ItemsChangedByDevice(opt.Device);
            // 左侧排名
            // 如果是忽略，要显示忽略而不是具体的排名
            rCbxLeftRanking.EditValue = opt.sLeftRankSet.Ignore ? "忽略" : repositoryCbxLeftRanking.Items[opt.sLeftRankSet.TargetRank];
            rTxtLeftLimitedPrice.EditValue = opt.sLeftRankSet.TargetBid;
            rCbxLeftBeyondOperate.EditValue = repositoryCbxLeftBeyondOperate.Items[opt.sLeftRankSet.AfterOver];
            // 顶部排名
            rCbxTopRanking.EditValue = opt.sTopRankSet.Ignore ?  "忽略" : repositoryCbxTopRanking.Items[(opt.Device == 2 && opt.sTopRankSet.TargetRank > 3) ? opt.sTopRankSet.TargetRank = 1 : opt.sTopRankSet.TargetRank];
            rTxtTopLimitedPrice.EditValue = opt.sTopRankSet.TargetBid;
            rCbxTopBeyondOperate.EditValue = repositoryCbxTopBeyondOperate.Items[opt.sTopRankSet.AfterOver];
            // 右侧排名
            rCbxRightRanking.EditValue = opt.sRightRankSet.Ignore ?  "忽略" : repositoryCbxRightRanking.Items[(opt.Device == 2 && opt.sRightRankSet.TargetRank > 3) ? opt.sRightRankSet.TargetRank = 1 : opt.sRightRankSet.TargetRank];
            rTxtRightLimitedPrice.EditValue = opt.sRightRankSet.TargetBid;
            rCbxRightBeyondOperate.EditValue = repositoryCbxRightBeyondOperate.Items[opt.sRightRankSet.AfterOver];
            // 跳过错别字
            rCbxSkipWords.EditValue = repositoryCbxSkipWords.Items[opt.IgnoreCor];
            // 高溢价容错
            rTxtHighCapacitanceValue.EditValue = opt.FaultTolerant;

            // 最低出价
            rTxtLowestLimitedPrice.EditValue = opt.LowestPrice;

            // Switches the flag back so that later editor changes count as user edits.
            bChangedTask = false;
        }




        /// <summary>
        /// First runs EventTaskEnd on the UI thread to reset the buttons, then shows a tray balloon
        /// naming the account and task, with a 2000 ms timeout.
        /// </summary>
        public void OnTaskEnd(Object sender, TaskEndEventArgs e)
        {
            Invoke(TaskEndCB);

            string strInfo = "账户名: ";
            strInfo += e.strAccount;
            strInfo += "\r\n任务名: ";
            strInfo += e.strTaskName;
            notify.ShowBalloonTip(2000, "任务已完成", strInfo, System.Windows.Forms.ToolTipIcon.Info);
        }

        public void EventTaskEnd()
        {
            StopBtnStatus();
        }


        /// <summary>
        /// Marshals the start event to the UI thread; the pause and stopping handlers below follow
        /// the same pattern.
        /// </summary>
        public void OnTaskStart(Object sender, TaskStartEventArgs e)
        {
            Invoke(TaskStartCB);
        }

        public void EventTaskStart()
        {
            StartBtnStatus();
        }

        public void OnTaskPause(Object sender, TaskPauseEventArgs e)
        {
            Invoke(TaskPauseCB);
        }

        public void EventTaskPause()
        {
            PauseBtnStatus();
        }

        public void OnTaskStoping(Object sender, TaskStopingEventArgs e)
        {
            Invoke(TaskStopingCB);
        }

        public void EventTaskStoping()
        {
            StopingBtnStatus();
        }

        public void OnTaskDisabled(Object sender, TaskDisableEventArgs e)
        {
            // The array order must match the EventTaskDisabled parameters: account name, then task
            // name.
            object[] objs = new object[2] { e.strAccount, e.strTask };
            Invoke(TaskDisabled, objs);
        }


        public void OnTaskShutDown(Object sender, TaskShutDownEventArgs e)
        {
            // The boxed int and long must match the TaskShutDownCallback parameter types for
            // Invoke to bind them.
            object[] objs = new object[2] { e.nType, e.dRestTime };
            Invoke(TaskShutDown, objs);
        }

        /// <summary>
        /// Looks up the blocked plans and units for the account. If both lists are empty, the task
        /// continues without asking. Otherwise a modal dialog lists them: OK continues the task,
        /// and Cancel passes false to RunTaskContinu. Any other dialog result makes no
        /// RunTaskContinu call.
        /// </summary>
        public void EventTaskDisabled(string strAccName, string strTaskName)
        {
            var oDisableInfo = TaskDisableMgr.GetInstance().GetAccountInfo(strAccName);
            var oTask = AdjustTaskMgr.GetInstance().GetTask(strAccName, strTaskName);
            string strPlanList = oDisableInfo.GetDisablePlanList();
            string strUnitList = oDisableInfo.GetDisableUnitList();
            if (string.IsNullOrEmpty(strPlanList) && string.IsNullOrEmpty(strUnitList))
            {// 判断如果没有监管对象拦截可以非继续任务
                oTask.RunTaskContinu(true);
                return;
            }
            XtraFormDisabledInfo oDisableDlg = new XtraFormDisabledInfo();
            oDisableDlg.SetPlanList(strPlanList);
            oDisableDlg.SetUnitList(strUnitList);
            var iResult = oDisableDlg.ShowDialog();
            if (iResult == DialogResult.OK)
            {
                oTask.RunTaskContinu(true);
                return;
            }
            if (iResult == DialogResult.Cancel)
            {
                oTask.RunTaskContinu(false);
                return;
            }
        }

        /// <summary>
        /// Type 0 only warns through a tray balloon. For example, dTime 60 gives a message saying
        /// the computer closes in 60 seconds. Any other type calls ShutDown at once.
        /// </summary>
        public void EventTaskShutDown(int nType, long dTime)
        {
            if (nType == 0)
            {
                string strInfo = string.Format("计算机将在{0}秒之后自动关闭，请做好准备！", dTime);
                notify.ShowBalloonTip(2000, "定时关机", strInfo, System.Windows.Forms.ToolTipIcon.Info);
                return;
            }
            else
            {
                ShutDown();
            }
        }
    }
}
