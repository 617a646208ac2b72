/*
 * Shows a two-level tree of logged-in accounts and their tasks, and switches the docked plan,
 * monitor-folder, statistics, log and task-info panels through UIManager as the focus moves in the
 * tree. InitAccountInfo adds one account at a time: it queries the account's state, appends a root
 * node whose Tag is the SingleAccount, loads or creates its tasks through TaskAllocator and
 * DBManager, and creates the account's own panels. Right-click menus come from bar items whose
 * handlers are bound by caption, and they create, rename, merge and delete tasks, sync account
 * info, open the log folder, or log an account out, which only hides its node. Task start, end and
 * pause events and account updates arrive through handlers attached by the Reg methods, and each
 * is passed to Invoke before the tree changes. The name-to-node dictionary and the node Tags are
 * the shared state that most methods depend on: accounts carry a SingleAccount Tag and tasks carry
 * a task-name string.
 */
namespace Telsavia.DXForm
{
    using CallBackManager;
    using CommonUtility;
    using DataType;
    using DbMgr;
    using DevExpress.Utils;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraBars.Docking2010.Views;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.XtraTreeList.ViewInfo;
    using HttpUtil;
    using Telsavia;
    using Telsavia.AdjustColumnManage;
    using Telsavia.DataSource;
    using Telsavia.GroupHtml;
    using Telsavia.Imp;
    using Telsavia.ParamSetting;
    using Telsavia.StatisticalInfo;
    using Telsavia.Synmanager;
    using Telsavia.TaskOperator;
    using Telsavia.TaskRecordInfo;
    using Telsavia.UIManage;
    using QueryRank;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Synchronous;

    /// <summary>
    /// The constructor registers the form with TaskAllocator, HeartBeatTask and CallBackManage. The
    /// public Reg and UnReg methods let a TaskNotifyUIMgrBase attach the task-status and
    /// account-update handlers. Each of those handlers goes through Invoke, so the tree is only
    /// touched on the thread that owns the form.
    /// </summary>
    public class XtraFormChild : XtraForm, UIArgsAcceptor, IAccInfoCallBack
    {
        /// <summary>
        /// Container that owns the non-visual components created with it: the dock manager, the bar
        /// manager, the bar-and-docking controller, both popup menus, the tooltip controller and
        /// the status image collection. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// dpAccounts is the only root panel. The plan and monitor-folder container sits in the
        /// left auto-hide container, and the statistics and log container sits in the bottom
        /// auto-hide container.
        /// </summary>
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dpAccounts;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlTop;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;
        /// <summary>
        /// Two columns. colAccount is bound to the field "Name", which SetSpecifyNodeStatus
        /// searches and OnUpdateAccInfo reads as column 0. colStatus is bound to "Status" and shows
        /// an image through repositoryItemPictureEdit1. MultiSelect is on, and the menu, sync and
        /// delete handlers depend on it.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeListAccounts;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAccount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colStatus;
        private BarButtonItem barButtonItem6;
        private BarButtonItem barButtonItem7;
        private BarButtonItem barButtonItem8;
        /// <summary>
        /// Holds barButtonItem1, barButtonItem2 and barButtonItem3 as its links.
        /// ShowAccountPopupMenu reaches them by position.
        /// </summary>
        private PopupMenu popupMenuAccount;
        private PopupMenu popupMenuTask;
        /// <summary>
        /// Four images are loaded from the form's resources and given key names in
        /// InitializeComponent. Code looks them up by those keys, so renaming a key means changing
        /// the matching strings in InitTasksInfo, AddNewTask and SetSpecifyNodeStatus.
        /// </summary>
        private DevExpress.Utils.ImageCollection imgCollectionForStatus;
        /// <summary>
        /// Passed to UIManager.ShowTaskInfoForm as the place for the task-info grid.
        /// </summary>
        private PanelControl pTaskWordsInfoFrm;
        /// <summary>
        /// Passed to AddNewStatisticalInfoForm by whichever task first finds no statistics form.
        /// </summary>
        private DockPanel dpStatisticalInfo;
        private ControlContainer controlContainer2;
        /// <summary>
        /// Passed to AddNewTaskRecordInfoForm the first time a task node takes the focus while no
        /// record form exists.
        /// </summary>
        private DockPanel dpLogInfo;
        private ControlContainer controlContainer3;
        /// <summary>
        /// Tabbed, bottom-docked, auto-hide container for the statistics and log panels. Floating,
        /// the close button and docking to the other sides are all turned off.
        /// </summary>
        private DockPanel panelContainerInfos;
        private AutoHideContainer hideContainerBottom;
        /// <summary>
        /// Passed to AddNewPlanForm for every account added.
        /// </summary>
        private DockPanel dpPlanList;
        private ControlContainer controlContainer1;
        /// <summary>
        /// Passed to AddNewMonitorFolderForm for every account added.
        /// </summary>
        private DockPanel dpMonitorFolder;
        private ControlContainer controlContainer4;
        /// <summary>
        /// Tabbed, left-docked, auto-hide container that holds both dpPlanList and dpMonitorFolder.
        /// CheckPlanPanelIsAutoHide reads its Visibility.
        /// </summary>
        private DockPanel panelContainerWordsList;
        private AutoHideContainer hideContainerLeft;
        private RepositoryItemImageEdit repositoryItemImageEdit1;
        private RepositoryItemPictureEdit repositoryItemPictureEdit1;
        /// <summary>
        /// Shared by the dock manager and the bar manager. The constructor sets its bar item font
        /// from CommonMethod.GetFontOption.
        /// </summary>
        private BarAndDockingController barAndDockingController1;
        /// <summary>
        /// RegBarManagerItemsClickEvent walks its Items collection. The three BarStaticItems in it
        /// have no caption and are not BarButtonItems, so no handler is bound to them.
        /// </summary>
        private BarManager barManager1;
        private BarStaticItem barStaticItem1;
        private BarStaticItem barStaticItem2;
        private BarStaticItem barStaticItem3;
        private BarButtonItem barButtonItem9;
        /// <summary>
        /// Assigned as the tree's ToolTipController. Its GetActiveObjectInfo event drives the
        /// status-column tooltips.
        /// </summary>
        private ToolTipController toolTipController1;
        private BarButtonItem barButtonItem3;
        /// <summary>
        /// Maps an account name to its root node. Logged-out accounts keep their entry because
        /// their node is only hidden.
        /// </summary>
        private Dictionary<string, TreeListNode> m_dicNameToNode = new Dictionary<string, TreeListNode>();
        /// <summary>
        /// These three delegates are bound in the constructor to OnTaskBegin, OnTaskFinish and
        /// OnTaskPause_. OnTaskStart, OnTaskEnd and OnTaskPause pass them to Invoke, together with
        /// the account and task names.
        /// </summary>
        private RefreshTaskStart OnFreshTaskStart;
        private RefreshTaskEnd OnFreshTaskEnd;
        private RefreshTaskPause OnFreshTaskPause;
        /// <summary>
        /// Bound to OnUpdateAccInfo. OnTaskHeartBeat and UpdateAccInfo both pass it to Invoke.
        /// </summary>
        private LoadAccInfo _UpdateAccInfo;
        /// <summary>
        /// Reassigned on every InitAccountInfo call, so it holds the login manager from the most
        /// recent call. QuitAccount uses it to log the account out there before hiding the node.
        /// </summary>
        private XtraFrmLoginManage LoginDlg;
        #region BarManagerItem事件

        /// <summary>
        /// InitializeComponent must run first, because RegBarManagerItemsClickEvent reads the
        /// captions of barManager1.Items. The task delegates are assigned before the form registers
        /// with TaskAllocator, so they exist before that source can call back.
        /// </summary>
        public XtraFormChild()
        {
            this.InitializeComponent();
            this.RegBarManagerItemsClickEvent();
            this.OnFreshTaskStart = new RefreshTaskStart(this.OnTaskBegin);
            this.OnFreshTaskEnd = new RefreshTaskEnd(this.OnTaskFinish);
            this.OnFreshTaskPause = new RefreshTaskPause(this.OnTaskPause_);
            // From here on TaskAllocator can use the form as a UI argument acceptor, so the three
            // task delegates must already be set above.
            TaskAllocator.GetInstance().AddUIArgAcceptor(this);
            Telsavia.Imp.HeartBeatTask.GetInstance().RegisterParent(this);
            // Registers the form as the child-form callback with CallBackManage. The class
            // implements IAccInfoCallBack.
            CallBackManage.GetInstance().RegChildFrmCallBack(this);
            this._UpdateAccInfo = new LoadAccInfo(this.OnUpdateAccInfo);
            //选择关键词，账户列表，重点词标签框字体设置成自定义字体
           this.barAndDockingController1.AppearancesBar.ItemsFont = (Font)CommonMethod.GetFontOption();
        }

        /// <summary>
        /// An existing entry for the name is replaced, so the most recently added node wins.
        /// </summary>
        public void AddDicNameToNode(string strName, DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            // Either branch leaves exactly one entry, and that entry maps the name to the node
            // just passed in.
            if (this.m_dicNameToNode.ContainsKey(strName))
            {
                this.m_dicNameToNode.Remove(strName);
                this.m_dicNameToNode[strName] = node;
            }
            else
            {
                this.m_dicNameToNode[strName] = node;
            }
        }

        /// <summary>
        /// Removes only the lookup entry. The node stays in treeListAccounts, and a name that is
        /// not present is ignored.
        /// </summary>
        public void DelDicNameToNode(string strName)
        {
            if (this.m_dicNameToNode.ContainsKey(strName))
            {
                this.m_dicNameToNode.Remove(strName);
            }
        }

        /// <summary>
        /// Returns null for an unknown name instead of throwing, and QuitAccount checks for that
        /// null before hiding a node.
        /// </summary>
        public TreeListNode GetNodeByName(string strName)
        {
            if (this.m_dicNameToNode.ContainsKey(strName))
            {
                return this.m_dicNameToNode[strName];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Makes a hidden account node visible again. Returns false for a name that was never
        /// added.
        /// </summary>
        public bool ShowHideAcc(string strName)
        {
            if (this.m_dicNameToNode.ContainsKey(strName))
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode node = this.m_dicNameToNode[strName];
                // Only Visible changes. The Tag, the child tasks and the per-account panels kept
                // since the logout are reused as they are.
                node.Visible = true;
                return true;
            }

            return false;
        }


        /// <summary>
        /// Adds one account as a root node, loads its stored tasks, and creates its plan and
        /// monitor-folder panels. The state query returns -1 for failure, 0 for offline and 1 for
        /// normal. Any exception is shown the same way as a failed load.
        /// </summary>
        public void InitAccountInfo(HttpUtil.SingleAccount account, XtraFrmLoginManage LoginManage)
        {
            string strAccName = account.mInfo.strAccName;
            int loadTime = System.Environment.TickCount;
            string strStateInfo = "";
            string strDisplayStaterInfo = "";
            int accStateRst = -1;//{-1:失败；0:offline状态；1:正常账号状态}
            try
            {
                // TimeLimit's parameters are refreshed before the object is handed to the state
                // query.
                CommonUtility.TimeLimit pTimeLimit = new CommonUtility.TimeLimit();
                pTimeLimit.UpdateLimitParam();
                
                // strStateInfo is only read when the result is 1.
                accStateRst = LoadAccountInfo.HttpLoadAccountStateInfo(account, pTimeLimit, ref strStateInfo);
                // A result of 1 turns the raw state text into display text through
                // getAccStateInfo. Results 0 and -1 get fixed texts. Any other value leaves the
                // display text empty, and that empty text then decides the icon.
                if (1 == accStateRst)
                {
                    strDisplayStaterInfo = CommonUtility.CommMethod.getAccStateInfo(strStateInfo);
                }
                else if (0 == accStateRst)
                {
                    strDisplayStaterInfo = "离线";
                }
                else if (-1 == accStateRst)
                {
                    strDisplayStaterInfo = "状态加载失败";
                }
            }
            catch (System.Exception ee)
            {
                System.Console.WriteLine(ee.ToString());
                strDisplayStaterInfo = "状态加载失败";
            }

            // The display text is stored back on the account. The tooltip shows it for account
            // nodes, and the status icon is chosen from it.
            account.mInfo.strAccState = strDisplayStaterInfo;
            // The second argument is 0 here and also in OnUpdateAccInfo, so both places choose
            // icons the same way.
            Image img = CommonUtility.CommMethod.JudgToSetImageByState(strDisplayStaterInfo, 0);
            // The Tag must be the SingleAccount itself, because the focus, menu and status code
            // tell account nodes from task nodes by Tag type.
            TreeListNode accountNode = this.treeListAccounts.AppendNode(new object[] { strAccName, img }, null, account);
            // The entry lets QuitAccount and ShowHideAcc find this node later. Adding the same
            // name a second time replaces the entry, but the first node stays in the tree.
            this.AddDicNameToNode(strAccName, accountNode);

            // 将XtraFrmLoginManage传入，用于在登出doc之前，先登出UI账户
            this.LoginDlg = LoginManage;

            int dTimeInitUI = System.Environment.TickCount;

            //加载任务
            this.InitTasksInfo(account, accountNode);
            int afterInitTask = System.Environment.TickCount;



            // Plan and monitor-folder panels are created once per account and kept.
            // FocusedNodeChanged later hides or shows them by account name instead of rebuilding
            // them.
            this.InitPlanInfo(account);
            int afterInitPlan = System.Environment.TickCount;

            this.InitMonitorFolderForm(account);
            int afterInitMDirFile = System.Environment.TickCount;

            // Only the first root node drives the initial focus. Once it is expanded, later
            // accounts do not move the focus. Clearing the selection and focusing its first task
            // fires FocusedNodeChanged, which loads that task's panels.
            if (null != this.treeListAccounts.Nodes[0]
                && !this.treeListAccounts.Nodes[0].Expanded)
            {
                if (this.treeListAccounts.Nodes[0].HasChildren)
                {
                    this.treeListAccounts.Nodes[0].Expanded = true;
                    this.treeListAccounts.Selection.Clear();
                    this.treeListAccounts.SetFocusedNode(this.treeListAccounts.Nodes[0].Nodes[0]);
                }
                else
                {
                    // With no children, the account node itself takes the focus, and
                    // FocusedNodeChanged then runs its account branch.
                    this.treeListAccounts.SetFocusedNode(this.treeListAccounts.Nodes[0]);
                }

                // Shows the panels of the account just added. Because the block only runs while
                // Nodes[0] is collapsed, this usually happens on the first call, when that account
                // is Nodes[0].
                UIManager.Manager.ShowPlanForm(strAccName);
                UIManager.Manager.ShowMonitorFolderForm(strAccName);
            }

            int afterSetFocusNode = System.Environment.TickCount;
        }

        /// <summary>
        /// Creates the plan form for the account through UIManager, giving it this form and
        /// dpPlanList. A null account is ignored.
        /// </summary>
        private void InitPlanInfo(HttpUtil.SingleAccount account)
        {
            if (null == account)
            {
                return;
            }

            string accountName = account.mInfo.strAccName;

            UIManager.Manager.AddNewPlanForm(account, this, this.dpPlanList);
        }

        /// <summary>
        /// Creates the monitor-folder form for the account through UIManager, in dpMonitorFolder. A
        /// null account is ignored.
        /// </summary>
        private void InitMonitorFolderForm(HttpUtil.SingleAccount account)
        {
            if (null == account)
            {
                return;
            }

            UIManager.Manager.AddNewMonitorFolderForm(account, this, this.dpMonitorFolder);
        }

        /// <summary>
        /// Each stored task gets a node with the wait icon and is loaded into TaskAllocator with
        /// its saved parameters and timer. The first task creates the statistics panel; the rest
        /// append rows to it. A task that throws is logged and skipped, and the others still load.
        /// An account with no stored tasks gets "默认任务" through AddNewTask, which also stores it.
        /// </summary>
        private void InitTasksInfo(HttpUtil.SingleAccount account, TreeListNode accountNode)
        {
            string accountName = account.mInfo.strAccName;
            // Task names come from the database for this account, and their order sets the order
            // of the child nodes.
            List<string> allTaskName = DBManager.GetInstance().GetAllTaskName(accountName);

            if (0 != allTaskName.Count)
            {
                allTaskName.ForEach(delegate(string t)
                {
                    try
                    {
                        // Every stored task starts with the wait icon, whatever its saved state.
                        // The icon only changes when a start, end or pause event reaches
                        // SetSpecifyNodeStatus.
                        System.Drawing.Image img = this.imgCollectionForStatus.Images["progress_wait.png"];
                        // Node values are the name and the image, in column order. The Tag is the
                        // bare task name, which is how later code tells a task node from an
                        // account node.
                        this.treeListAccounts.AppendNode(new object[] { t, img }, accountNode, t);

                        KES_TSKCONFIG_OPT param = ParamSettingManager.Manager.GetSpecifyUserTaskParamInfo(accountName, t);
                        KES_TIMING_OPT timing = DBManager.GetInstance().GetTaskTimerByName(accountName, t);
                        // The saved parameters and timer are handed to TaskAllocator before the
                        // task's statistics row is read and converted for display.
                        TaskAllocator.GetInstance().LoadTask(accountName, t, param, timing);
                        KES_TASK_STATISTICAL_INFO taskStatisticalInfo = TaskInfoMgr.GetInstance().GetTaskInfo(accountName, t);
                        StatisticalInfoViewData viewData = ConvertViewDataManage.ConvertStatisticalInfoViewData(taskStatisticalInfo, accountName);
                        // The lookup takes no account, so one statistics form serves every
                        // account. Only the first task to find it missing creates it, and all
                        // later rows from any account are appended to it.
                        XUCStatisticalInfo StatisticalInfoForm = UIManager.Manager.GetStatisticalInfoForm();
                        if (null != StatisticalInfoForm)
                        {
                            UIManager.Manager.AppendStatisticalnfoFormData(viewData);
                        }
                        else
                        {
                            List<StatisticalInfoViewData> dataList = new List<StatisticalInfoViewData>();
                            dataList.Add(viewData);
                            UIManager.Manager.AddNewStatisticalInfoForm(dataList, dpStatisticalInfo);
                        }
                    }
                    catch (System.Exception ee)
                    {
                        System.Console.WriteLine("任务【{0}】加载失败！", t);
                        System.Console.WriteLine(ee.ToString());

                    }
                });
            }
            else
            {
                this.AddNewTask(accountName, "默认任务", accountNode);
            }
        }

        /// <summary>
        /// The tree has two levels. Root nodes are accounts (ParentNode null, Tag a SingleAccount);
        /// their children are tasks (Tag the task name string). Each branch below covers one pair
        /// of old and new node kinds, split by whether the account changed. Plan and monitor-folder
        /// panels are kept per account, so they are swapped only when the account differs. The
        /// task-info grid is reloaded from WordsEntryMgr for a task, or emptied for an account.
        /// </summary>
        private void treeListAccounts_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode OldNode = e.OldNode;
            DevExpress.XtraTreeList.Nodes.TreeListNode NewNode = e.Node;
            string accountNameOld = string.Empty;
            string accountName = string.Empty;
            string taskNameNew = string.Empty;
            string taskNameOld = string.Empty;
            // pData stays null unless WordsEntryMgr has an entry for the new task. In that case
            // ShowTaskInfoForm or RefreshTaskInfoForm receives null, not an empty list.
            List<REPORT_ENTITY_T> pData = null;
            // No node had focus before, so this is the first focus since the tree was filled.
            // Nothing older has to be hidden.
            if (null == OldNode)
            {
                //OldNode为null
                if (null == NewNode.ParentNode)
                {
                    //该账户第一次被选中
                    UIManager.Manager.UpdateMainFrmBarItemsStatuWhenSelectedAcc("home");
                    // On a root node the Tag is the SingleAccount, and that is the only source of
                    // the account name here.
                    accountName = (NewNode.Tag as HttpUtil.SingleAccount).mInfo.strAccName;
                    UIManager.Manager.ShowPlanForm(accountName);
                    UIManager.Manager.ShowMonitorFolderForm(accountName);
                    // An empty list leaves the task-info grid with no rows, because an account
                    // node has no words of its own.
                    UIManager.Manager.ShowTaskInfoForm(new List<REPORT_ENTITY_T>(), pTaskWordsInfoFrm);
                    // Runs after ShowTaskInfoForm, once the grid exists, so the default layout
                    // saved is that of the freshly shown grid.
                    XtraAdjustColumnManager.Manager.SaveDefaultGridFormat();
                }
                else
                {
                    //该任务第一次被选中
                    accountName = (NewNode.ParentNode.Tag as HttpUtil.SingleAccount).mInfo.strAccName;
                    taskNameNew = (NewNode.Tag as string);
                    // Unlike the account branch, this branch calls the dock-panel variants of the
                    // plan and monitor-folder show calls, not the form variants.
                    UIManager.Manager.ShowPlanDockPanel(accountName);
                    UIManager.Manager.ShowMonitorFolderDockPanel(accountName);

                    UIManager.Manager.UpdateTaskInfoFormPropity(accountName, taskNameNew);
                    // If the task-info form is already showing, only its account and task binding
                    // is updated above. Its contents are not rebuilt here.
                    if (!UIManager.Manager.CheckTaskInfoFormIsShow())
                    {
                        WordsEntrySouce pEntry = WordsEntryMgr.GetInstance().GetWordsEntrySouce(accountName, taskNameNew);
                        if (null != pEntry)
                        {
                            pData = pEntry.mList;
                        }
                        
                        UIManager.Manager.ShowTaskInfoForm(pData, pTaskWordsInfoFrm);
                        XtraAdjustColumnManager.Manager.SaveDefaultGridFormat();
                        // the form made just now takes the task too (the update above had no form yet)
                        UIManager.Manager.UpdateTaskInfoFormPropity(accountName, taskNameNew);
                    }
                    // The log form is created once, on the first task focus when none exists, and
                    // is reused afterwards.
                    XUCTaskRecordInfo TaskRecordInfo = UIManager.Manager.GetTaskRecordInfoForm();
                    if (null == TaskRecordInfo)
                    {
                        UIManager.Manager.AddNewTaskRecordInfoForm(dpLogInfo);
                    }
                }
            }//OldNode不为null、选中账户、账户组下的任一SubFile
            else if (null == OldNode.ParentNode
                && null == NewNode.ParentNode)
            {
                // Account to a different account: the old account's panels are hidden before the
                // new ones are shown. The task-info grid is not reloaded in this branch.
                accountName = (NewNode.Tag as HttpUtil.SingleAccount).mInfo.strAccName;
                accountNameOld = (OldNode.Tag as HttpUtil.SingleAccount).mInfo.strAccName;

                // taskNameNew is still empty in this branch, so the form is bound to the account
                // with no task.
                UIManager.Manager.UpdateTaskInfoFormPropity(accountName, taskNameNew);

                UIManager.Manager.HidePlanForm(accountNameOld);
                UIManager.Manager.ShowPlanForm(accountName);

                UIManager.Manager.HideMonitorFolderForm(accountNameOld);
                UIManager.Manager.ShowMonitorFolderForm(accountName);
                // 清空搜索框内的信息
                UIManager.Manager.ClearSearchInfoInTaskInfoForm();
            }
            else if (null == OldNode.ParentNode
                && null != NewNode.ParentNode
                && OldNode == NewNode.ParentNode)
            {
                // Account to one of its own tasks: the account is unchanged, so the per-account
                // panels stay as they are and only the grid is reloaded with the task's entries.
                accountName = (NewNode.ParentNode.Tag as HttpUtil.SingleAccount).mInfo.strAccName;
                taskNameNew = (NewNode.Tag as string);
                UIManager.Manager.UpdateTaskInfoFormPropity(accountName, taskNameNew);
                WordsEntrySouce pEntry = WordsEntryMgr.GetInstance().GetWordsEntrySouce(accountName, taskNameNew);
                if (null != pEntry)
                {
                    pData = pEntry.mList;
                }
                
                UIManager.Manager.RefreshTaskInfoForm(accountName, pData, true);


                XUCTaskRecordInfo TaskRecordInfo = UIManager.Manager.GetTaskRecordInfoForm();
                if (null == TaskRecordInfo)
                {
                    UIManager.Manager.AddNewTaskRecordInfoForm(dpLogInfo);
                }
            }
            else if (null == OldNode.ParentNode
                && null != NewNode.ParentNode
                && OldNode != NewNode.ParentNode)
            {
                // Account to a task of another account: panels are swapped as in the
                // account-to-account case, then the grid is reloaded for the new task.
                accountName = (NewNode.ParentNode.Tag as HttpUtil.SingleAccount).mInfo.strAccName;
                taskNameNew = (NewNode.Tag as string);
                accountNameOld = (OldNode.Tag as HttpUtil.SingleAccount).mInfo.strAccName;

                UIManager.Manager.UpdateTaskInfoFormPropity(accountName, taskNameNew);
                UIManager.Manager.HidePlanForm(accountNameOld);
                UIManager.Manager.ShowPlanForm(accountName);
                UIManager.Manager.HideMonitorFolderForm(accountNameOld);
                UIManager.Manager.ShowMonitorFolderForm(accountName);
                WordsEntrySouce pEntry = WordsEntryMgr.GetInstance().GetWordsEntrySouce(accountName, taskNameNew);
                if (null != pEntry)
                {
                    pData = pEntry.mList;
                }
                UIManager.Manager.RefreshTaskInfoForm
                    (accountName, pData, true);


                XUCTaskRecordInfo TaskRecordInfo = UIManager.Manager.GetTaskRecordInfoForm();
                if (null == TaskRecordInfo)
                {
                    UIManager.Manager.AddNewTaskRecordInfoForm(dpLogInfo);
                }
            }
            else if (null != OldNode.ParentNode
                && null == NewNode.ParentNode
                && OldNode.ParentNode == NewNode)
            {
                // 影响账户菜单上的栏目
                UIManager.Manager.UpdateMainFrmBarItemsStatuWhenSelectedAcc("home");

                // Task to its own account: the grid is emptied. The old account and task names are
                // kept so that the shared code after the branches saves that task's grid layout
                // and unselects it.
                accountNameOld = (OldNode.ParentNode.Tag as HttpUtil.SingleAccount).mInfo.strAccName;
                taskNameOld = (OldNode.Tag as string);
                accountName = (NewNode.Tag as HttpUtil.SingleAccount).mInfo.strAccName;

                UIManager.Manager.UpdateTaskInfoFormPropity(accountName, taskNameNew);

                UIManager.Manager.RefreshTaskInfoForm(accountName, new List<REPORT_ENTITY_T>(), true);
            }
            else if (null != OldNode.ParentNode
                && null == NewNode.ParentNode
                && OldNode.ParentNode != NewNode)
            {
                // 影响账户菜单上的栏目
                UIManager.Manager.UpdateMainFrmBarItemsStatuWhenSelectedAcc("home");

                // Task to a different account: the panels are swapped, the grid is emptied and the
                // search box is cleared. The old task's layout is saved after the branches.
                accountName = (NewNode.Tag as HttpUtil.SingleAccount).mInfo.strAccName;
                accountNameOld = (OldNode.ParentNode.Tag as HttpUtil.SingleAccount).mInfo.strAccName;
                taskNameOld = (OldNode.Tag as string);

                UIManager.Manager.UpdateTaskInfoFormPropity(accountName, taskNameNew);
                UIManager.Manager.HidePlanForm(accountNameOld);
                UIManager.Manager.ShowPlanForm(accountName);
                UIManager.Manager.HideMonitorFolderForm(accountNameOld);
                UIManager.Manager.ShowMonitorFolderForm(accountName);
                UIManager.Manager.RefreshTaskInfoForm(accountName, new List<REPORT_ENTITY_T>(), true);

                // 清空搜索框内的信息
                UIManager.Manager.ClearSearchInfoInTaskInfoForm();
            }
            else if (null != OldNode.ParentNode
                && null != NewNode.ParentNode
                && OldNode.ParentNode == NewNode.ParentNode)
            {
                // Task to a sibling task under the same account: the panels stay, and only the
                // grid is reloaded. The old task is unselected and the new one selected after the
                // branches.
                accountName = (NewNode.ParentNode.Tag as HttpUtil.SingleAccount).mInfo.strAccName;
                taskNameNew = (NewNode.Tag as string);
                accountNameOld = (OldNode.ParentNode.Tag as HttpUtil.SingleAccount).mInfo.strAccName;
                taskNameOld = (OldNode.Tag as string);

                UIManager.Manager.UpdateTaskInfoFormPropity(accountName, taskNameNew);
                WordsEntrySouce pEntry = WordsEntryMgr.GetInstance().GetWordsEntrySouce(accountName, taskNameNew);
                if (null != pEntry)
                {
                    pData = pEntry.mList;
                }
                UIManager.Manager.RefreshTaskInfoForm
                    (accountName, pData, true);

                XUCTaskRecordInfo TaskRecordInfo = UIManager.Manager.GetTaskRecordInfoForm();
                if (null == TaskRecordInfo)
                {
                    UIManager.Manager.AddNewTaskRecordInfoForm(dpLogInfo);
                }
            }
            else if (null != OldNode.ParentNode
                && null != NewNode.ParentNode
                && OldNode.ParentNode != NewNode.ParentNode)
            {
                // Task to a task of another account: the panels are swapped, the grid is reloaded
                // for the new task and the search box is cleared.
                accountName = (NewNode.ParentNode.Tag as HttpUtil.SingleAccount).mInfo.strAccName;
                taskNameNew = (NewNode.Tag as string);
                accountNameOld = (OldNode.ParentNode.Tag as HttpUtil.SingleAccount).mInfo.strAccName;
                taskNameOld = (OldNode.Tag as string);

                UIManager.Manager.UpdateTaskInfoFormPropity(accountName, taskNameNew);
                UIManager.Manager.HidePlanForm(accountNameOld);
                UIManager.Manager.ShowPlanForm(accountName);
                UIManager.Manager.HideMonitorFolderForm(accountNameOld);
                UIManager.Manager.ShowMonitorFolderForm(accountName);
                WordsEntrySouce pEntry = WordsEntryMgr.GetInstance().GetWordsEntrySouce(accountName, taskNameNew);
                if (null != pEntry)
                {
                    pData = pEntry.mList;
                }
                UIManager.Manager.RefreshTaskInfoForm
                    (accountName, pData, true);

                XUCTaskRecordInfo TaskRecordInfo = UIManager.Manager.GetTaskRecordInfoForm();
                if (null == TaskRecordInfo)
                {
                    UIManager.Manager.AddNewTaskRecordInfoForm(dpLogInfo);
                }

                // 清空搜索框内的信息
                UIManager.Manager.ClearSearchInfoInTaskInfoForm();
            }
            // Both old names are set only when the old node was a task. Its grid layout is saved
            // before the new task's layout is applied below.
            if (!string.IsNullOrEmpty(accountNameOld) && !string.IsNullOrEmpty(taskNameOld))
            {
                XtraAdjustColumnManager.Manager.SaveTaskGridFormat(accountNameOld, taskNameOld);

                //解决停止的任务被取消选中时，若没有数据，导致任务控制面板上，按钮状态全部变成可开始状态
                TaskAllocator.GetInstance().UnSelectTask(accountNameOld, taskNameOld);
            }
            // Both names are set only when the new node is a task. The task is marked as selected
            // after its grid format is loaded.
            if (!String.IsNullOrEmpty(accountName) & !string.IsNullOrEmpty(taskNameNew))
            {
                XtraAdjustColumnManager.Manager.GetSpecifyTaskGridFormat(accountName, taskNameNew);
                //当前任务被选中后，通知taskcontroller，使控制面板上的按钮状态能作出相应改变
                TaskAllocator.GetInstance().SelectTask(accountName, taskNameNew);

                //刷新显示底部的第二个标签页“人工抽检查询指标”以及显示该标签页
                //解决：切换账号时，底部的第二个标签页“人工抽检查询指标”仍然显示上一个账户的值的问题
                (this.ParentForm as XtraMainForm).VisibleQualityStatistical();

                // Runs only for a task focus, after the task is marked selected in TaskAllocator.
                UIManager.Manager.RefreshOneStarStatisticalInfo();
            }
            if (!String.IsNullOrEmpty(accountName))
            {
                // For account "A" and task "T" this gives "当前账户:A\r当前任务:T". For an account node
                // the task part stays empty.
                string strTxt = "当前账户:" + accountName + "\r当前任务:";



                if (!string.IsNullOrEmpty(taskNameNew))
                {
                    strTxt += taskNameNew;
                }

                (this.ParentForm as XtraMainForm).UpdateStatusBarAccountAndTaskInfo(strTxt);
            }

            // Runs on every focus change and receives the new node's account, whether an account
            // or a task was focused.
            UIManager.Manager.ClearSpecifyPlanFormAllCheckState(accountName);
        }

        private void ShowTaskDocument(string accountName, string taskName)
        {
        }

        private BaseDocument CheckDocIsOpenedInTabView(Control control)
        {
            return null;
        }

        public void RefreshTaskInfoForm(List<REPORT_ENTITY_T> wordsInfo)
        {
        }

        /// <summary>
        /// Right-click with no modifier keys on a cell focuses, selects and expands the hit node.
        /// It then opens the account or task menu, chosen by the node's Tag type. No menu appears
        /// when the selection mixes accounts and tasks. A left click on empty space while every
        /// node is selected clears the selection.
        /// </summary>
        private void treeListAccounts_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // The tree is read from sender for hit testing, while selection and focus are
                // changed through treeListAccounts. Both refer to the same control, because only
                // this tree's MouseClick is bound to the handler.
                TreeList tree = sender as TreeList;

                // State must be Regular, so a right-click while the tree is busy in another state
                // opens no menu. Any held modifier key also suppresses the menu.
                if (e.Button == System.Windows.Forms.MouseButtons.Right && Control.ModifierKeys == System.Windows.Forms.Keys.None && treeListAccounts.State == TreeListState.Regular)
                {
                    // The popup is placed at the screen cursor position. Hit testing uses the
                    // client-relative e.Location.
                    System.Drawing.Point p = new System.Drawing.Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);

                    var hitInfo = tree.CalcHitInfo(e.Location);
                    // Only a hit on a cell opens a menu. Clicks on empty space, headers or other
                    // areas return without changing the selection.
                    if (hitInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell)
                    {
                        // With exactly one node selected, a right-click moves the selection to the
                        // clicked node. With two or more selected, the clicked node is added to
                        // them, so the menu acts on the whole group.
                        if (1 == this.treeListAccounts.Selection.Count)
                        {
                            this.treeListAccounts.Selection.Clear();
                        }

                        //改变选中行状态
                        hitInfo.Node.Selected = true;
                        this.treeListAccounts.SetFocusedNode(hitInfo.Node);

                        // Expanding on right-click also reveals the tasks under an account that
                        // was right-clicked.
                        if (!hitInfo.Node.Expanded)
                            hitInfo.Node.Expanded = true;

                        // The check runs after the clicked node is added. For example,
                        // right-clicking a task while two accounts are selected gives levels 0, 0
                        // and 1, which is mixed, so no menu appears.
                        if (this.CheckSelectionIsMutilLevel())
                        {
                            return;
                        }

                        if (hitInfo.Node.Tag is HttpUtil.SingleAccount)
                        {
                            //账户右键菜单
                            this.ShowAccountPopupMenu(p);
                        }
                        else if (hitInfo.Node.Tag is string)
                        {
                            //任务右键菜单
                            this.ShowTaskPopupMenu(p);
                        }
                    }
                    else
                    {
                        return;
                    }
                }//按下左键，所有账户节点 都选中的情况下，单击账户列表中的空白处，就取消选中的所有节点
                else if (e.Button == System.Windows.Forms.MouseButtons.Left && this.treeListAccounts.Selection.Count == this.treeListAccounts.AllNodesCount)
                {
                    System.Drawing.Point p = new System.Drawing.Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);
                    var hitInfo = tree.CalcHitInfo(e.Location);
                    if (hitInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Empty)
                        this.treeListAccounts.Selection.Clear();
                }
            }
            catch (System.Exception ee)
            {
                // Exceptions raised while the selection changes or a menu is prepared are written
                // to the console and go no further.
                System.Console.WriteLine(ee);
            }
        }

        /// <summary>
        /// Returns true when the selection holds nodes of different Level (0 for accounts, 1 for
        /// tasks). An empty or single-node selection returns false.
        /// </summary>
        private bool CheckSelectionIsMutilLevel()
        {
            bool bMutilLevel = false;
            // -1 means no level has been recorded yet, since real levels start at 0.
            int preLevel = -1;
            foreach (TreeListNode p in this.treeListAccounts.Selection)
            {
                if (-1 == preLevel)
                {
                    preLevel = p.Level;
                }
                else
                {
                    if (preLevel != p.Level)
                    {
                        bMutilLevel = true;
                        break;
                    }
                }
            }

            return bMutilLevel;

        }

        #region operating popup Operate event

        /// <summary>
        /// Handlers are bound by each BarButtonItem's caption, matched after Trim. Every button
        /// caption set in InitializeComponent therefore needs a case in GetEventHandlerByItemText.
        /// BarStaticItems are skipped by the type check.
        /// </summary>
        private void RegBarManagerItemsClickEvent()
        {
            //Toolbar绑定事件
            foreach (object obj in this.barManager1.Items)
            {
                // All seven BarButtonItems in barManager1 have a caption with a matching case. The
                // "集团网址" case has no button with that caption among them.
                if (obj is BarButtonItem)
                {
                    BarButtonItem pbbi = obj as BarButtonItem;
                    // Wrapping the private delegate in ItemClickEventHandler is what lets the
                    // handler be attached to ItemClick.
                    pbbi.ItemClick += new ItemClickEventHandler(this.GetEventHandlerByItemText(pbbi.Caption));
                }
            }
        }

        /// <summary>
        /// 根据Item显示的文本，返回对应的事件处理程序
        /// </summary>
        /// <param name="itemText">菜单项显示的文本</param>
        /// <returns>处理菜单项点击的事件处理程序</returns>
        private AccountTreeContextMenuEventHandle GetEventHandlerByItemText(string itemText)
        {
            // Stays null for a caption with no case.
            AccountTreeContextMenuEventHandle pEvent = null;
            // Trim lets a caption with leading or trailing spaces still match its case.
            switch (itemText.Trim())
            {
                #region Account和Task右键菜单
                case "新建任务":
                    pEvent = new AccountTreeContextMenuEventHandle(this.Acc_NewTask);
                    break;
                case "同步账号信息":
                    pEvent = new AccountTreeContextMenuEventHandle(this.SynAccInfo);
                    break;
                case "重命名":
                    pEvent = new AccountTreeContextMenuEventHandle(this.Task_Edit);
                    break;
                case "合并任务":
                    pEvent = new AccountTreeContextMenuEventHandle(this.Task_Merge);
                    break;
                case "删除任务":
                    pEvent = new AccountTreeContextMenuEventHandle(this.Task_Delete);
                    break;
                case "集团网址":
                    pEvent = new AccountTreeContextMenuEventHandle(this.GroupNetOption);
                    break;
                case "定位到日志目录":
                    pEvent = new AccountTreeContextMenuEventHandle(this.Task_PositionRecordDirectory);
                    break;
                case "退出登录":
                    pEvent = new AccountTreeContextMenuEventHandle(this.QuitAccount);
                    break;
                #endregion

               
            }

            return pEvent;
        }

        //添加"新建任务"事件处理程序
        private void Acc_NewTask(object sender, ItemClickEventArgs e)
        {
            // Uses the focused node, which the right-click handler has just set. With several
            // accounts selected, ShowAccountPopupMenu disables this item.
            DevExpress.XtraTreeList.Nodes.TreeListNode selectedNode = this.treeListAccounts.FocusedNode;
            if (null != selectedNode)
            {
                if (selectedNode.Tag is HttpUtil.SingleAccount)
                {
                    //1.计算则当前账户已经存在的任务
                    List<string> existTaskNames = new List<string>();
                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode subNode in selectedNode.Nodes)
                    {
                        string taskName = (subNode.Tag as string);
                        existTaskNames.Add(taskName);
                    }

                    //2.弹出新建任务窗口
                    var frmAddTask = new Telsavia.DXForm.XtraFrmNewTask(existTaskNames, true);

                    if (System.Windows.Forms.DialogResult.OK == frmAddTask.ShowDialog())
                    {
                        string taskName = frmAddTask.GetTaskName();
                        string accountName = (selectedNode.Tag as HttpUtil.SingleAccount).mInfo.strAccName;

                        //3.放置于树形集合中
                        DevExpress.XtraTreeList.Nodes.TreeListNode subTaskNode
                            = this.AddNewTask(accountName, taskName, selectedNode);
                        // Setting FocusedNode after clearing the selection raises
                        // FocusedNodeChanged, which loads the new task's panels and marks it
                        // selected in TaskAllocator.
                        this.treeListAccounts.Selection.Clear();
                        this.treeListAccounts.FocusedNode = subTaskNode;
                    }
                }
            }
        }

        /// <summary>
        /// 退出一个账户
        /// </summary>
        /// <param name="sender">触发事件的源</param>
        /// <param name="e">触发的事件参数</param>
        private void QuitAccount(object sender, ItemClickEventArgs e)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode selectedNode = this.treeListAccounts.FocusedNode;
            if (null != selectedNode)
            {
                if (selectedNode.Tag is HttpUtil.SingleAccount)
                {
                    HttpUtil.SingleAccount account = (selectedNode.Tag as HttpUtil.SingleAccount);

                    //进行判断，如果存在需要退出的账户，则退出之
                    if (this.CheckAccHasTaskActive(account.mInfo.strAccName))
                    {
                        XtraMessageBox.Show("账号有任务运行，请先结束任务再退出！",
                        "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        return;
                    }

                    // LoginDlg is set only by InitAccountInfo. If it is null, the node is still
                    // hidden, but the login manager is not told.
                    if (null != LoginDlg)
                    {
                        LoginDlg.QuitAccount(account.mInfo.strAccName);
                    }

                    TreeListNode pAccNode = GetNodeByName(account.mInfo.strAccName);
                    if (null != pAccNode)
                    {
                        // The node and its dictionary entry both remain, so ShowHideAcc can bring
                        // the account back and GetAllaccounts still returns it.
                        pAccNode.Visible = false;
                    }//退出帐户的时候只隐藏，而不删除 

                }
            }
        }

        /// <summary>
        /// Creates the node, allocates the task, adds a statistics row, then saves its parameters
        /// and timer. The Tag is the task name, which later code reads back as the task's key.
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode AddNewTask(string accountName, string taskName, DevExpress.XtraTreeList.Nodes.TreeListNode accountNode)
        {
            // Same wait icon as tasks loaded from storage, so a new task looks like an idle loaded
            // one.
            System.Drawing.Image img = this.imgCollectionForStatus.Images["progress_wait.png"];
            DevExpress.XtraTreeList.Nodes.TreeListNode taskNode = this.treeListAccounts.AppendNode(new object[] { taskName, img }, accountNode, taskName);

            //新建任务时，创建一个空的对象传到任务中
            KES_TSKCONFIG_OPT param = new KES_TSKCONFIG_OPT();
            param.TaskName = taskName;
            Guid pGuid = Guid.NewGuid();
            // The Id is a fresh GUID with hyphens removed: 36 characters become 32 hex digits.
            param.Id = pGuid.ToString().Replace("-", string.Empty).Trim();
            KES_TIMING_OPT timingdefault = new KES_TIMING_OPT();
            timingdefault.TaskName = taskName;
            // The timing passed in is otherwise default and only carries the task name. The same
            // object is stored in the database below.
            TaskAllocator.GetInstance().AllocNewTask(accountName, taskName, param, timingdefault);

            StatisticalInfoViewData viewData = new StatisticalInfoViewData();
            viewData.AccountName = accountName;
            viewData.TaskName = taskName;
            XUCStatisticalInfo StatisticalInfoForm = UIManager.Manager.GetStatisticalInfoForm();

            if (null != StatisticalInfoForm)
            {
                UIManager.Manager.AppendStatisticalnfoFormData(viewData);
            }
            else
            {
                List<StatisticalInfoViewData> dataList = new List<StatisticalInfoViewData>();
                dataList.Add(viewData);
                UIManager.Manager.AddNewStatisticalInfoForm(dataList,this.dpStatisticalInfo);
            }

            // Parameters and timer are saved only after allocation and the statistics row.
            // AddNewTask has no try, so if an earlier step throws, nothing is stored for the task,
            // although its node is already in the tree.
            ParamSettingManager.Manager.SaveSpecifyUserTaskParamInfo(accountName, param);
            // 插入计划任务
            DBManager.GetInstance().InertTaskTimer(accountName, timingdefault);
            return taskNode;
        }

        /// <summary>
        /// 将选中的账户的账户信息从网页端导入到本地！
        /// </summary>
        /// <param name="sender">触发事件的源</param>
        /// <param name="e">触发的事件参数</param>
        private void SynAccInfo(object sender, ItemClickEventArgs e)
        {
            // Only selected account nodes whose API check passes are collected. Task nodes in the
            // selection, and accounts that fail the check, are left out.
            List<SingleAccount> AccInfoList = new List<SingleAccount>();
            List<string> apiJudgeInfo = new List<string>();
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in this.treeListAccounts.Selection)
            {
                if (node.Tag is HttpUtil.SingleAccount)
                {
                    HttpUtil.SingleAccount account = node.Tag as HttpUtil.SingleAccount;
                    if (CommonMethod.JudgeAPIIsEnabled(account, ref apiJudgeInfo))
                    {
                        AccInfoList.Add(account);
                    }
                }
            }

            // The sync dialog is prepared with the collected accounts and shown modally, even when
            // the list is empty.
            XtraFrmSynManage.GetInstance().IniSynManagerAcc(AccInfoList);
            XtraFrmSynManage.GetInstance().ShowDialog();
        }

        /// <summary>
        /// 重命名一个任务
        /// </summary>
        /// <param name="sender">触发事件的源</param>
        /// <param name="e">触发的事件参数</param>
        private void Task_Edit(object sender, ItemClickEventArgs e)
        {
            try
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode selectedNode = this.treeListAccounts.FocusedNode;
                if (null == selectedNode
                    || !(selectedNode.Tag is string))
                {
                    return;
                }

                // A string Tag marks a task, so ParentNode here is the account node that holds a
                // SingleAccount.
                string taskNameOld = (selectedNode.Tag as string);
                string accountName = (selectedNode.ParentNode.Tag as HttpUtil.SingleAccount).mInfo.strAccName;
                List<string> existTaskName = new List<string>();
                // With only one task the exclusion list stays empty, so the dialog checks the new
                // name against no siblings.
                if (selectedNode.ParentNode.Nodes.Count > 1)
                {
                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode subNode in selectedNode.ParentNode.Nodes)
                    {
                        if (subNode.Tag is string)
                        {
                            string taskName = (subNode.Tag as string);
                            if (taskName != taskNameOld)
                            {
                                existTaskName.Add(taskName);
                            }
                        }
                    }
                }

                // A null result means the name did not change. Otherwise both the Tag and the Name
                // cell are updated, because other code reads the task name from the Tag and
                // searches by the Name field.
                string newTaskName = TaskOperateManager.Manager.EditTaskName(accountName, taskNameOld, existTaskName);
                if (null != newTaskName)
                {
                    selectedNode.Tag = newTaskName;
                    selectedNode.SetValue(0, newTaskName);
                }
            }
            catch (System.Exception ee)
            {
                throw ee;
            }
        }

        /// <summary>
        /// 合并任务
        /// </summary>
        /// <param name="sender">触发事件的源</param>
        /// <param name="e">触发的事件参数</param>
        private void Task_Merge(object sender, ItemClickEventArgs e)
        {
            try
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode selectedNode = this.treeListAccounts.FocusedNode;
                if (null == selectedNode
                    || !(selectedNode.Tag is string))
                {
                    return;
                }

                // A task that is the only one under its account has nothing to merge with, so the
                // message box returns before any work.
                if (1 == selectedNode.ParentNode.Nodes.Count)
                {
                    XtraMessageBox.Show("没有可用于合并的任务！",
                            "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    return;
                }
                string accountName = (selectedNode.ParentNode.Tag as HttpUtil.SingleAccount).mInfo.strAccName;
                string taskName = (selectedNode.Tag as string);
                List<string> existTaskName = new List<string>();

                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode subNode in selectedNode.ParentNode.Nodes)
                {
                    if (subNode.Tag is string)
                    {
                        string otherTaskName = (subNode.Tag as string);
                        if (otherTaskName != taskName)
                        {
                            existTaskName.Add(otherTaskName);
                        }
                    }
                }
                // The merge gets the focused task and the names of its siblings. The tree is not
                // changed here afterwards.
                TaskOperateManager.Manager.MergeTaskWordsInfo(accountName, taskName, existTaskName);
                
            }
            catch (System.Exception ee)
            {
                throw ee;
            }
        }

        //定位到文件夹
        private void Task_PositionRecordDirectory(object sender, ItemClickEventArgs e)
        {
            try
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode selectedNode = this.treeListAccounts.FocusedNode;
                if (null == selectedNode || !(selectedNode.Tag is string))
                {
                    return;
                }
                string strTaskName = (selectedNode.Tag as string).ToString();
                string strAccName = (selectedNode.ParentNode.Tag as HttpUtil.SingleAccount).mInfo.strAccName;

                // 获取目录路径
                string strPath = CommonUtility.CommMethod.GetTaskPath(strAccName, strTaskName);
                if (null != strPath)
                {
                    // explorer.exe is started with the path as its only argument, so it opens a
                    // window on that folder.
                    System.Diagnostics.Process.Start("explorer.exe", strPath);
                }
            }
            catch (System.Exception ee)
            {
                throw ee;
            }
        }

        //删除任务
        private void Task_Delete(object sender, ItemClickEventArgs e)
        {
            try
            {
                DevExpress.XtraTreeList.TreeListMultiSelection selection = this.treeListAccounts.Selection;
                // Deletion works on the whole selection, not on the focused node alone.
                if (null == selection || 0 == selection.Count)
                {
                    return;
                }

                if (DialogResult.No == XtraMessageBox.Show("是否删除所选任务?",
                    "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return;
                }

                // Example: selecting T1 and T2 under account A and T3 under B gives {A: [T1, T2],
                // B: [T3]}.
                Dictionary<string, List<String>> secsAccName2TaskName = new Dictionary<string, List<string>>();
                // Every selected node is read as a task, with its parent taken as the account.
                // ShowTaskPopupMenu is only reached for a single-level selection in which a task
                // was clicked.
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in selection)
                {
                    string accName = (node.ParentNode.Tag as HttpUtil.SingleAccount).mInfo.strAccName;
                    string taskName = (node.Tag as string).ToString();
                    if (!secsAccName2TaskName.ContainsKey(accName))
                    {
                        //如果Dictionary里面没有该Key对应的值
                        List<string> vSecTasks = new List<string>();
                        vSecTasks.Add(taskName);
                        secsAccName2TaskName.Add(accName, vSecTasks);
                    }
                    else
                    {
                        //如果Dictionary里面已经存在该Key对应的值
                        secsAccName2TaskName[accName].Add(taskName);
                    }
                }

                foreach (string accName in secsAccName2TaskName.Keys)
                {
                    secsAccName2TaskName[accName].ForEach(delegate(string x)
                    {
                        // Each task is deleted through TaskOperateManager before any tree node is
                        // removed.
                        TaskOperateManager.Manager.DeleteTask(accName, x);
                    });
                }

                // Nodes are removed only after every DeleteTask call returns. If one throws, the
                // tree keeps all its nodes, and the exception is logged and rethrown.
                this.treeListAccounts.DeleteSelectedNodes();
            }
            catch (System.Exception exp)
            {
                System.Console.WriteLine("Delete Task:{0}", exp.ToString());
                throw exp;
            }
        }

        private void GroupNetOption(object sender, ItemClickEventArgs e)
        {
            XtraFrmGrouphtml pfrm = new XtraFrmGrouphtml();
            // The using block disposes the dialog on every exit, including the early return when
            // nothing has focus.
            using (pfrm)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode selectedNode = this.treeListAccounts.FocusedNode;
                if (null == selectedNode)
                {
                    return;
                }

                // The focused node's Tag is read as a SingleAccount, so the focus is expected to
                // be on an account node.
                SingleAccount account = selectedNode.Tag as HttpUtil.SingleAccount;
                string strAccName = account.mInfo.strAccName;
                pfrm.OnInitGroupPolicy(strAccName);
                pfrm.ShowDialog();
            }
        }
        #endregion popup Operate event

        #endregion BarManagerItem事件

        #region 本界面暴露的公共接口

        /// <summary>
        /// 启动任务
        /// </summary>
        /// <param name="sender">调用者</param>
        /// <param name="e">参数</param>
        public void OnTaskStart(object sender, TaskStartEventArgs e)
        {
            // Control.Invoke blocks the raising thread until OnTaskBegin has run on the form's
            // thread.
            object[] args = new object[] { e.strAccount, e.strTaskName };
            this.Invoke(this.OnFreshTaskStart, args);
        }

        /// <summary>
        /// 结束任务
        /// </summary>
        /// <param name="sender">调用者</param>
        /// <param name="e">参数</param>
        public void OnTaskEnd(object sender, TaskEndEventArgs e)
        {
            object[] args = new object[] { e.strAccount, e.strTaskName };

            this.Invoke(this.OnFreshTaskEnd, args);
        }

        /// <summary>
        /// 暂停任务
        /// </summary>
        /// <param name="sender">调用者</param>
        /// <param name="e">参数</param>
        public void OnTaskPause(object sender, TaskPauseEventArgs e)
        {
            object[] args = new object[] { e.strAccount, e.strTaskName };
            this.Invoke(this.OnFreshTaskPause, args);
        }

        /// <summary>
        /// Runs on the UI thread through OnFreshTaskStart, and sets the work icon.
        /// </summary>
        public void OnTaskBegin(string strAccountName, string strTaskName)
        {
            this.SetSpecifyNodeStatus(strAccountName, strTaskName, "任务开始");
        }

        /// <summary>
        /// Runs on the UI thread through OnFreshTaskEnd, and sets the finish icon.
        /// </summary>
        public void OnTaskFinish(string strAccountName, string strTaskName)
        {
            this.SetSpecifyNodeStatus(strAccountName, strTaskName, "任务结束");
        }

        /// <summary>
        /// Runs on the UI thread through OnFreshTaskPause, and sets the pause icon.
        /// </summary>
        public void OnTaskPause_(string strAccountName, string strTaskName)
        {
            this.SetSpecifyNodeStatus(strAccountName, strTaskName, "任务暂停");
        }

        /// <summary>
        /// 提供主窗体和子窗体进行事件注册
        /// </summary>
        /// <param name="pUINotify">计划任务调度器</param>
        public void RegEvent(TaskNotifyUIMgrBase pUINotify)
        {
            // Selection and heartbeat handlers are attached together here, and UnRegEvent detaches
            // both.
            pUINotify.TaskSelected += new EventHandler<TaskSelectedEventArgs>(OnTaskSelected);

            pUINotify.TaskUpdateAccInfo += new EventHandler<TaskUpdateAccInfoEventArgs>(OnTaskHeartBeat);
        }

        /// <summary>
        /// 解除事件与处理程序的连接
        /// </summary>
        /// <param name="pUINotify">计划任务调度器</param>
        public void UnRegEvent(TaskNotifyUIMgrBase pUINotify)
        {
            // Removing a newly created delegate works, because delegates with the same target and
            // method compare equal.
            pUINotify.TaskSelected -= new EventHandler<TaskSelectedEventArgs>(OnTaskSelected);
            pUINotify.TaskUpdateAccInfo -= new EventHandler<TaskUpdateAccInfoEventArgs>(OnTaskHeartBeat);
        }

        /// <summary>
        /// Attaches the three status handlers. UnRegMutiEvent detaches the same three, matched by
        /// target and method.
        /// </summary>
        public void RegMutiEvent(TaskNotifyUIMgrBase pUINotify)
        {
            //任务开始
            pUINotify.TaskStart += new EventHandler<TaskStartEventArgs>(OnTaskStart);

            //任务结束
            pUINotify.TaskEnd += new EventHandler<TaskEndEventArgs>(OnTaskEnd);

            //任务暂停
            pUINotify.TaskPause += new EventHandler<TaskPauseEventArgs>(OnTaskPause);
        }

        public void UnRegMutiEvent(TaskNotifyUIMgrBase pUINotify)
        {
            //任务开始
            pUINotify.TaskStart -= new EventHandler<TaskStartEventArgs>(OnTaskStart);

            //任务结束
            pUINotify.TaskEnd -= new EventHandler<TaskEndEventArgs>(OnTaskEnd);

            //任务暂停
            pUINotify.TaskPause -= new EventHandler<TaskPauseEventArgs>(OnTaskPause);
        }

        public void OnTaskSelected(object sender, TaskSelectedEventArgs e)
        {
        }

        #endregion 本界面暴露的公共接口

        #region TaskStatus UI相关

        /// <summary>
        /// 设置指定节点的状态
        /// </summary>
        private void SetSpecifyNodeStatus(string accountName, string taskName, string status)
        {
            // Task nodes also keep their name in the "Name" column, so this lookup can return a
            // task node whose name equals the account name. When the match is not an account node,
            // the loop below falls back to the root node whose SingleAccount carries that name. No
            // match at all leaves the tree untouched.
            DevExpress.XtraTreeList.Nodes.TreeListNode accountNode = this.treeListAccounts.FindNodeByFieldValue("Name", accountName);
            // 为了兼容"添加NT账号"的修改
            if (null == accountNode)
            {
                return;
            }

            if (!(accountNode.Tag is HttpUtil.SingleAccount))
            {
                int iNumAcc = this.treeListAccounts.Nodes.Count;
                // Walks root nodes only and compares each SingleAccount's name with accountName.
                for (int k = 0; k < iNumAcc; k++)
                {
                    HttpUtil.SingleAccount pAcc = this.treeListAccounts.Nodes[k].Tag as HttpUtil.SingleAccount;
                    if (null == pAcc)
                    {
                        continue;
                    }

                    if (accountName == pAcc.mInfo.strAccName)
                    {
                        accountNode = this.treeListAccounts.Nodes[k];
                        break;
                    }
                }
            }

            // If the fallback found no account, accountNode is still the task node, which has no
            // children, so this loop does nothing.
            for (int i = 0; i < accountNode.Nodes.Count; ++i)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode taskNode = accountNode.Nodes[i];
                if ((taskNode.Tag is string)
                    && taskName == (taskNode.Tag as string))
                {
                    // These strings must match the ones passed by OnTaskBegin, OnTaskFinish and
                    // OnTaskPause_. Any other text falls through to the wait icon. The image keys
                    // are the names given to imgCollectionForStatus in InitializeComponent.
                    if (status == "任务开始")
                    {
                        System.Drawing.Image img = this.imgCollectionForStatus.Images["progress_work.png"];
                        taskNode.SetValue("Status", img);
                    }
                    else if (status == "任务结束")
                    {
                        System.Drawing.Image img = this.imgCollectionForStatus.Images["progress_finish.png"];
                        taskNode.SetValue("Status", img);
                    }
                    else if (status == "任务暂停")
                    {
                        System.Drawing.Image img = this.imgCollectionForStatus.Images["progress_pause.png"];
                        taskNode.SetValue("Status", img);
                    }
                    else
                    {
                        System.Drawing.Image img = this.imgCollectionForStatus.Images["progress_wait.png"];
                        taskNode.SetValue("Status", img);
                    }
                }

                // This sets the tooltip on the whole Status column, not on one row. After each
                // call it holds the latest status text, whichever task it was for.
                taskNode.TreeList.Columns["Status"].ToolTip = status;
            }
        }

        /// <summary>
        /// 获得当前选中的账户 【可能是选中的账户，或者是选中任务的父账户】
        /// </summary>
        /// <returns>当前选中的账户 没有的话为null</returns>
        public HttpUtil.SingleAccount GetCurrentAccount()
        {

            // Uses the focused node only, so with several nodes selected it reports the account of
            // whichever node has the focus.
            DevExpress.XtraTreeList.Nodes.TreeListNode selectedNode = this.treeListAccounts.FocusedNode;

            if (null == selectedNode)
                return null;

            if (selectedNode.Tag is HttpUtil.SingleAccount)
                return selectedNode.Tag as HttpUtil.SingleAccount;

            // A node without a SingleAccount Tag is taken to be a task, and its parent supplies
            // the account.
            return selectedNode.ParentNode.Tag as HttpUtil.SingleAccount;
        }

        #endregion TaskStatus UI相关

        /// <summary>
        /// The link indices follow the order in popupMenuAccount: 0 new task, 1 sync account info,
        /// 2 log out. Reordering those links changes which items are toggled here. Index 2 is never
        /// changed here; QuitAccount does its own active-task check.
        /// </summary>
        private void ShowAccountPopupMenu(System.Drawing.Point p)
        {
            //判断选中的多个节点是否都账户节点，若都为账户节点，则启动和暂停菜单都都灰色
            if (this.treeListAccounts.Selection.Count > 1)
            {
                string accountName = string.Empty;
                string strTasksName = string.Empty;
                bool haveHasTaskActiveAcc = false;
                this.popupMenuAccount.LinksPersistInfo[0].Item.Enabled = false;
                //若选中节点中含有启动的任务，则所有任务都不能退出
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode subNode in this.treeListAccounts.Selection)
                {
                    // Every selected node is taken to be an account. The click handler only calls
                    // this after confirming the selection is single-level and the clicked node is
                    // an account.
                    accountName = (subNode.Tag as HttpUtil.SingleAccount).mInfo.strAccName;
                    // Stops at the first selected account with an active task, since one is enough
                    // to disable sync for the whole group.
                    if (this.CheckAccHasTaskActive(accountName))
                    {
                        haveHasTaskActiveAcc = true;
                        break;
                    }
                }
                if (haveHasTaskActiveAcc)
                {
                    this.popupMenuAccount.LinksPersistInfo[1].Item.Enabled = false;
                }
                else
                {
                    this.popupMenuAccount.LinksPersistInfo[1].Item.Enabled = true;
                }
                //将项“新建任务的”菜单项灰色
                this.popupMenuAccount.LinksPersistInfo[0].Item.Enabled = false;
            }
            else
            {
                // With a single node, new task is enabled again after a previous multi-select
                // popup disabled it.
                this.popupMenuAccount.LinksPersistInfo[0].Item.Enabled = true;
                DevExpress.XtraTreeList.TreeListMultiSelection selection = this.treeListAccounts.Selection;
                DevExpress.XtraTreeList.Nodes.TreeListNode selectedNode = this.treeListAccounts.FocusedNode;
                // The focused node is the account just clicked, because the click handler set the
                // focus before calling here.
                if (null != selectedNode && selectedNode.Tag is HttpUtil.SingleAccount)
                {
                     
                    string accountName = (selectedNode.Tag as HttpUtil.SingleAccount).mInfo.strAccName;
                    if (!this.CheckAccHasTaskActive(accountName))
                    {
                        this.popupMenuAccount.LinksPersistInfo[1].Item.Enabled = true;
                    }
                    else
                    {
                        this.popupMenuAccount.LinksPersistInfo[1].Item.Enabled = false;
                    }
                    
                }

            }
            
            // ShowPopup takes the screen point that the click handler computed from
            // Cursor.Position.
            this.popupMenuAccount.ShowPopup(p);
        }

        /// <summary>
        /// The link indices follow popupMenuTask: 0 rename, 1 merge, 2 delete, 3 locate log
        /// directory. Index 3 is never changed. With several tasks selected, rename and merge are
        /// disabled, and delete is enabled only if every selected task is in init or end status.
        /// </summary>
        private void ShowTaskPopupMenu(System.Drawing.Point p)
        {
            //必须先进行以下判断：
            //1.账号下的多个任务被选中，且被选中的任务正在运行，则此时，右键菜单上“重命名、合并任务和删除任务”这些菜单项都应该变灰
            //2.账号下的多个任务被选中，且被选中的任务全部都没有被运行（且全部处于初始状态或者停止状态）,则此时，只有删除任务可用
            string accountName = string.Empty;
            string taskName = string.Empty;
            if (this.treeListAccounts.Selection.Count > 1)
            {
                bool taskHasBeenStart = false;
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode subNode in this.treeListAccounts.Selection)
                {
                    // Mixed selections never reach this method, so every selected node is a task
                    // here and its ParentNode is the account.
                    accountName = (subNode.ParentNode.Tag as HttpUtil.SingleAccount).mInfo.strAccName;
                    taskName = (subNode.Tag as string);
                    if (!CheckTaskStatusIsInitOrStop(accountName, taskName))
                    {
                        taskHasBeenStart = true;
                        break;
                    }
                }
                this.popupMenuTask.LinksPersistInfo[0].Item.Enabled = false;
                this.popupMenuTask.LinksPersistInfo[1].Item.Enabled = false;
                if (!taskHasBeenStart)
                {
                    this.popupMenuTask.LinksPersistInfo[2].Item.Enabled = true;
                }
                else
                {
                    this.popupMenuTask.LinksPersistInfo[2].Item.Enabled = false;
                }
                
            }
            else
            {
                // The single case reads the focused node, which is the task just clicked.
                DevExpress.XtraTreeList.Nodes.TreeListNode selectedNode = this.treeListAccounts.FocusedNode;
                accountName = (selectedNode.ParentNode.Tag as HttpUtil.SingleAccount).mInfo.strAccName;
                taskName = (selectedNode.Tag as string);

                // Rename, merge and delete all follow the single task's status: a task in init or
                // end status gets all three, and any other status greys all three.
                if (CheckTaskStatusIsInitOrStop(accountName, taskName))
                {
                    this.popupMenuTask.LinksPersistInfo[0].Item.Enabled = true;
                    this.popupMenuTask.LinksPersistInfo[1].Item.Enabled = true;
                    this.popupMenuTask.LinksPersistInfo[2].Item.Enabled = true;
                }
                else
                {
                    this.popupMenuTask.LinksPersistInfo[0].Item.Enabled = false;
                    this.popupMenuTask.LinksPersistInfo[1].Item.Enabled = false;
                    this.popupMenuTask.LinksPersistInfo[2].Item.Enabled = false;
                }
            }
            
            this.popupMenuTask.ShowPopup(p);
        }

        /// <summary>
        /// Enables every link in popupMenuTask, the log-directory item included.
        /// </summary>
        private void EnableTaskPopupMenuAllItems()
        {
            foreach (LinkPersistInfo linkInfo in this.popupMenuTask.LinksPersistInfo)
            {
                linkInfo.Item.Enabled = true;
            }
        }

        /// <summary>
        /// Disables every link in popupMenuTask, the log-directory item included.
        /// </summary>
        private void DisableTaskPopupMenuAllItems()
        {
            foreach (LinkPersistInfo linkInfo in this.popupMenuTask.LinksPersistInfo)
            {
                linkInfo.Item.Enabled = false;
            }
        }

        //判断指定的任务是否可以进行编辑状态
        private bool CheckTaskStatusIsInitOrStop(string accountName, string taskName)
        {
            bool taskIsInitOrStop = false;//初始状态或者停止状态
            // A task that AdjustTaskMgr does not return gives false, and the task menu then
            // disables its edit items.
            TaskBase pTask = AdjustTaskMgr.GetInstance().GetTask(accountName, taskName);
            if (pTask != null)
            {
                // Only INIT and END give true; STOP does not.
                if(pTask.TaskStatus.Status ==  TASK_STATUS.TASK_STATUS_INIT
                        || pTask.TaskStatus.Status == TASK_STATUS.TASK_STATUS_END)
                {
                    taskIsInitOrStop = true;
                }
            }
            return taskIsInitOrStop;
        }

        /// <summary>
        /// RUNNING, PAUSE, FAILED and STOP all count as active; only INIT and END do not. One
        /// active task is enough to block logout and account sync.
        /// </summary>
        private bool CheckAccHasTaskActive(string strAccName)
        {
            bool bHasTaskActiveInAcc = false;
            // Goes through every task of the account and does not stop at the first active one.
            IDictionary<string, Telsavia.Imp.TaskBase> pTasks = AdjustTaskMgr.GetInstance().GetTasks(strAccName);
            foreach (KeyValuePair<string, Telsavia.Imp.TaskBase> kvp in pTasks)
            {
                Telsavia.Imp.TaskBase task = kvp.Value;
                // 有异步加密验证Task，所以可以有null
                if ((null == task))
                    continue;
                if ((TASK_STATUS.TASK_STATUS_RUNNING == task.TaskStatus.Status)
                  || (TASK_STATUS.TASK_STATUS_PAUSE == task.TaskStatus.Status)
                  || (TASK_STATUS.TASK_SATUS_FAILED == task.TaskStatus.Status)
                  || (TASK_STATUS.TASK_STATUS_STOP == task.TaskStatus.Status))
                {
                    bHasTaskActiveInAcc = true;
                }
            }

            return bHasTaskActiveInAcc;
        }

        /// <summary>
        /// Checks the container that holds both the plan and monitor-folder panels, not dpPlanList
        /// alone.
        /// </summary>
        public bool CheckPlanPanelIsAutoHide()
        {
            // Any other visibility, such as docked or hidden, returns false.
            if (this.panelContainerWordsList.Visibility == DevExpress.XtraBars.Docking.DockVisibility.AutoHide)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Gives a tooltip only for cells in the column captioned "状态". Account nodes show their
        /// stored state text and task nodes show their status name. A status with no case here
        /// gives empty text, and an unknown task gives no tooltip.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            //获取指定的列名
            if (e.SelectedControl is TreeList)
            {
                TreeList pTreeList = (TreeList)e.SelectedControl;
                TreeListHitInfo hitInfo = pTreeList.CalcHitInfo(e.ControlMousePosition);
                // Matches on the caption text, not on the column object, so changing colStatus's
                // caption switches these tooltips off.
                if (hitInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell
                    && hitInfo.Column.Caption == "状态")
                {
                    string status = string.Empty;
                    DevExpress.XtraTreeList.Nodes.TreeListNode parentNode = hitInfo.Node.ParentNode;
                    string accountName = string.Empty;
                    KES_TASK_STATUS pstatusinfo;
                    //判断是是账户节点还是任务节点
                    if (null == parentNode)
                    {
                        // The account text is whatever InitAccountInfo or OnUpdateAccInfo last
                        // stored on the SingleAccount.
                        status = (hitInfo.Node.Tag as HttpUtil.SingleAccount).mInfo.strAccState; ;
                    }
                    else
                    {
                        accountName = (parentNode.Tag as HttpUtil.SingleAccount).mInfo.strAccName;
                        string taskName = (hitInfo.Node.Tag as string).ToString();
                        // The status comes from TaskStatusMgr, a different source from the
                        // AdjustTaskMgr tasks that the menus check.
                        pstatusinfo = TaskStatusMgr.GetInstance().GetTaskInfo(accountName, taskName);
                        if (null == pstatusinfo)
                        {
                            return;
                        }
                        // For example TASK_SATUS_FAILED, which CheckAccHasTaskActive counts as
                        // active, has no case here, so the tooltip text stays empty.
                        switch (pstatusinfo.Status)
                        {
                            case TASK_STATUS.TASK_STATUS_INIT:
                                {
                                    status = "初始";
                                    break;
                                }
                            case TASK_STATUS.TASK_STATUS_RUNNING:
                                {
                                    status = "运行中";
                                    break;
                                }
                            case TASK_STATUS.TASK_STATUS_PAUSE:
                                {
                                    status = "暂停";
                                    break;
                                }
                            case TASK_STATUS.TASK_STATUS_STOP:
                                {
                                    status = "停止中";
                                    break;
                                }
                            case TASK_STATUS.TASK_STATUS_END:
                                {
                                    status = "结束";
                                    break;
                                }
                        }
                    }

                    // The info is tied to the hit node and column, and the status text from above
                    // becomes the tooltip text.
                    DevExpress.XtraTreeList.ViewInfo.TreeListCellToolTipInfo ti
                                    = new TreeListCellToolTipInfo(hitInfo.Node, hitInfo.Column, null);
                    e.Info = new ToolTipControlInfo(ti, status);
                }
            }
        }
        /// <summary>
        /// Hidden (logged-out) accounts are included, since Visible is not checked.
        /// </summary>
        public List<HttpUtil.SingleAccount> GetAllaccounts()
        {
            List<HttpUtil.SingleAccount> accounts = new List<HttpUtil.SingleAccount>();
            // Only root nodes are walked, so task nodes are never reached.
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in this.treeListAccounts.Nodes)
            {
                if (null != node)
                {
                    HttpUtil.SingleAccount account = node.Tag as HttpUtil.SingleAccount;
                    if (null != account)
                    {
                        accounts.Add(account);
                    }
                }
            }
            return accounts;
        }
        /// <summary>
        /// Returns null, not an empty list, when the focus is not on a task or the task is the only
        /// one in its account.
        /// </summary>
        public List<string> GetOtherTasksInSameAccount()
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode selectedNode = this.treeListAccounts.FocusedNode;
            if (null == selectedNode
                || !(selectedNode.Tag is string))
            {
                return null;
            }

            if (1 == selectedNode.ParentNode.Nodes.Count)
            {
                return null;
            }
            // With tasks T1, T2 and T3 under the account and T2 focused, the result is [T1, T3].
            string accName = (selectedNode.ParentNode.Tag as HttpUtil.SingleAccount).mInfo.strAccName;
            string taskName = (selectedNode.Tag as string);
            List<string> existTaskName = new List<string>();

            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode subNode in selectedNode.ParentNode.Nodes)
            {
                if (subNode.Tag is string)
                {
                    string otherTaskName = (subNode.Tag as string);
                    if (otherTaskName != taskName)
                    {
                        existTaskName.Add(otherTaskName);
                    }
                }
            }

            return existTaskName;
        }

        /// <summary>
        /// Marshals the heartbeat's account update onto the UI thread.
        /// </summary>
        public void OnTaskHeartBeat(object sender, TaskUpdateAccInfoEventArgs e)
        {
            // Control.Invoke runs OnUpdateAccInfo on the form's thread and blocks the caller until
            // it returns.
            object[] args = new object[] { e._Acc };
            this.Invoke(this._UpdateAccInfo, args);
        }

        /// <summary>
        /// Follows the same path as OnTaskHeartBeat, for callers that already hold a SingleAccount.
        /// </summary>
        public void UpdateAccInfo(HttpUtil.SingleAccount Acc)
        {
            object[] args = new object[] { Acc };
            this.Invoke(this._UpdateAccInfo, args);
        }

        /// <summary>
        /// Matches root nodes by the account name shown in column 0. It swaps in the passed
        /// SingleAccount as the Tag, so later reads see its fields, and redraws the status icon
        /// from its state text.
        /// </summary>
        private void OnUpdateAccInfo(HttpUtil.SingleAccount Acc)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in this.treeListAccounts.Nodes)
            {
                // Level 0 keeps the match to account nodes.
                if (0 == node.Level)
                {
                    if (((node.GetValue(0)).ToString()) == Acc.mInfo.strAccName)
                    {
                        System.Drawing.Image img = CommonUtility.CommMethod.JudgToSetImageByState(Acc.mInfo.strAccState, 0);
                        node.SetValue(1, img);
                        // Hidden accounts are updated as well, since Visible is not checked. If
                        // two root nodes share a name, both get the same new Tag and icon.
                        node.Tag = Acc;
                    }
                }
            }
        }

        #region Windows窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing components releases everything created with it: the dock and bar managers,
            // the controller, the menus, the tooltip controller and the image collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Telsavia.DXForm.XtraFormChild));
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.hideContainerBottom = new DevExpress.XtraBars.Docking.AutoHideContainer();
            this.panelContainerInfos = new DevExpress.XtraBars.Docking.DockPanel();
            this.dpStatisticalInfo = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer2 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dpLogInfo = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer3 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.hideContainerLeft = new DevExpress.XtraBars.Docking.AutoHideContainer();
            this.panelContainerWordsList = new DevExpress.XtraBars.Docking.DockPanel();
            this.dpMonitorFolder = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer4 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dpPlanList = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.dpAccounts = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.treeListAccounts = new DevExpress.XtraTreeList.TreeList();
            this.colAccount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colStatus = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.pTaskWordsInfoFrm = new DevExpress.XtraEditors.PanelControl();
            this.popupMenuAccount = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuTask = new DevExpress.XtraBars.PopupMenu(this.components);
            this.imgCollectionForStatus = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.hideContainerBottom.SuspendLayout();
            this.panelContainerInfos.SuspendLayout();
            this.dpStatisticalInfo.SuspendLayout();
            this.dpLogInfo.SuspendLayout();
            this.hideContainerLeft.SuspendLayout();
            this.panelContainerWordsList.SuspendLayout();
            this.dpMonitorFolder.SuspendLayout();
            this.dpPlanList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.dpAccounts.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListAccounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pTaskWordsInfoFrm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCollectionForStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // dockManager1
            // 
            this.dockManager1.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] {
            this.hideContainerBottom,
            this.hideContainerLeft});
            this.dockManager1.Controller = this.barAndDockingController1;
            this.dockManager1.DockingOptions.HideImmediatelyOnAutoHide = true;
            this.dockManager1.Form = this;
            this.dockManager1.MenuManager = this.barManager1;
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dpAccounts});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // hideContainerBottom
            // 
            this.hideContainerBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.hideContainerBottom.Controls.Add(this.panelContainerInfos);
            this.hideContainerBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hideContainerBottom.Location = new System.Drawing.Point(20, 343);
            this.hideContainerBottom.Name = "hideContainerBottom";
            this.hideContainerBottom.Size = new System.Drawing.Size(753, 20);
            // 
            // panelContainerInfos
            // 
            this.panelContainerInfos.ActiveChild = this.dpStatisticalInfo;
            this.panelContainerInfos.Controls.Add(this.dpStatisticalInfo);
            this.panelContainerInfos.Controls.Add(this.dpLogInfo);
            this.panelContainerInfos.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.panelContainerInfos.FloatVertical = true;
            this.panelContainerInfos.ID = new System.Guid("f3ca1302-b99f-48f6-ab53-9c645eb72e27");
            this.panelContainerInfos.Location = new System.Drawing.Point(20, 143);
            this.panelContainerInfos.Name = "panelContainerInfos";
            this.panelContainerInfos.Options.AllowDockAsTabbedDocument = false;
            this.panelContainerInfos.Options.AllowDockFill = false;
            this.panelContainerInfos.Options.AllowDockLeft = false;
            this.panelContainerInfos.Options.AllowDockRight = false;
            this.panelContainerInfos.Options.AllowDockTop = false;
            this.panelContainerInfos.Options.AllowFloating = false;
            this.panelContainerInfos.Options.FloatOnDblClick = false;
            this.panelContainerInfos.Options.ShowCloseButton = false;
            this.panelContainerInfos.Options.ShowMaximizeButton = false;
            this.panelContainerInfos.OriginalSize = new System.Drawing.Size(200, 200);
            this.panelContainerInfos.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.panelContainerInfos.SavedIndex = 2;
            this.panelContainerInfos.Size = new System.Drawing.Size(753, 200);
            this.panelContainerInfos.Tabbed = true;
            this.panelContainerInfos.Text = "panelContainer1";
            this.panelContainerInfos.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // dpStatisticalInfo
            // 
            this.dpStatisticalInfo.Controls.Add(this.controlContainer2);
            this.dpStatisticalInfo.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dpStatisticalInfo.FloatVertical = true;
            this.dpStatisticalInfo.ID = new System.Guid("0f4a4843-d969-4275-ad13-e65a7c9ae17f");
            this.dpStatisticalInfo.Location = new System.Drawing.Point(4, 23);
            this.dpStatisticalInfo.Name = "dpStatisticalInfo";
            this.dpStatisticalInfo.Options.AllowDockAsTabbedDocument = false;
            this.dpStatisticalInfo.Options.AllowDockLeft = false;
            this.dpStatisticalInfo.Options.AllowDockRight = false;
            this.dpStatisticalInfo.Options.AllowDockTop = false;
            this.dpStatisticalInfo.Options.AllowFloating = false;
            this.dpStatisticalInfo.Options.FloatOnDblClick = false;
            this.dpStatisticalInfo.Options.ShowCloseButton = false;
            this.dpStatisticalInfo.Options.ShowMaximizeButton = false;
            this.dpStatisticalInfo.OriginalSize = new System.Drawing.Size(745, 173);
            this.dpStatisticalInfo.Size = new System.Drawing.Size(745, 173);
            this.dpStatisticalInfo.Text = "统计信息";
            // 
            // controlContainer2
            // 
            this.controlContainer2.Location = new System.Drawing.Point(0, 0);
            this.controlContainer2.Name = "controlContainer2";
            this.controlContainer2.Size = new System.Drawing.Size(745, 173);
            this.controlContainer2.TabIndex = 0;
            // 
            // dpLogInfo
            // 
            this.dpLogInfo.Controls.Add(this.controlContainer3);
            this.dpLogInfo.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dpLogInfo.FloatVertical = true;
            this.dpLogInfo.ID = new System.Guid("fdba3d38-d075-4ea5-83b9-3ac982ee4d01");
            this.dpLogInfo.Location = new System.Drawing.Point(4, 23);
            this.dpLogInfo.Name = "dpLogInfo";
            this.dpLogInfo.Options.AllowDockBottom = false;
            this.dpLogInfo.Options.AllowDockLeft = false;
            this.dpLogInfo.Options.AllowDockRight = false;
            this.dpLogInfo.Options.AllowDockTop = false;
            this.dpLogInfo.Options.AllowFloating = false;
            this.dpLogInfo.Options.FloatOnDblClick = false;
            this.dpLogInfo.Options.ShowCloseButton = false;
            this.dpLogInfo.Options.ShowMaximizeButton = false;
            this.dpLogInfo.OriginalSize = new System.Drawing.Size(745, 173);
            this.dpLogInfo.Size = new System.Drawing.Size(745, 173);
            this.dpLogInfo.Text = "日志信息";
            // 
            // controlContainer3
            // 
            this.controlContainer3.Location = new System.Drawing.Point(0, 0);
            this.controlContainer3.Name = "controlContainer3";
            this.controlContainer3.Size = new System.Drawing.Size(745, 173);
            this.controlContainer3.TabIndex = 0;
            // 
            // hideContainerLeft
            // 
            this.hideContainerLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.hideContainerLeft.Controls.Add(this.panelContainerWordsList);
            this.hideContainerLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.hideContainerLeft.Location = new System.Drawing.Point(0, 0);
            this.hideContainerLeft.Name = "hideContainerLeft";
            this.hideContainerLeft.Size = new System.Drawing.Size(20, 363);
            // 
            // panelContainerWordsList
            // 
            this.panelContainerWordsList.ActiveChild = this.dpMonitorFolder;
            this.panelContainerWordsList.Controls.Add(this.dpPlanList);
            this.panelContainerWordsList.Controls.Add(this.dpMonitorFolder);
            this.panelContainerWordsList.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.panelContainerWordsList.FloatVertical = true;
            this.panelContainerWordsList.ID = new System.Guid("a3412001-0d28-459f-a5df-098f436c7f05");
            this.panelContainerWordsList.Location = new System.Drawing.Point(20, 0);
            this.panelContainerWordsList.Name = "panelContainerWordsList";
            this.panelContainerWordsList.Options.AllowDockAsTabbedDocument = false;
            this.panelContainerWordsList.Options.AllowDockBottom = false;
            this.panelContainerWordsList.Options.AllowDockFill = false;
            this.panelContainerWordsList.Options.AllowDockRight = false;
            this.panelContainerWordsList.Options.AllowDockTop = false;
            this.panelContainerWordsList.Options.AllowFloating = false;
            this.panelContainerWordsList.Options.FloatOnDblClick = false;
            this.panelContainerWordsList.Options.ShowCloseButton = false;
            this.panelContainerWordsList.Options.ShowMaximizeButton = false;
            this.panelContainerWordsList.OriginalSize = new System.Drawing.Size(219, 200);
            this.panelContainerWordsList.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.panelContainerWordsList.SavedIndex = 1;
            this.panelContainerWordsList.Size = new System.Drawing.Size(219, 343);
            this.panelContainerWordsList.Tabbed = true;
            this.panelContainerWordsList.TabText = "选择关键词";
            this.panelContainerWordsList.Text = "选择关键词";
            this.panelContainerWordsList.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // dpMonitorFolder
            // 
            this.dpMonitorFolder.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.dpMonitorFolder.Appearance.Options.UseBackColor = true;
            this.dpMonitorFolder.Controls.Add(this.controlContainer4);
            this.dpMonitorFolder.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dpMonitorFolder.ID = new System.Guid("a5067a19-42e7-4c90-9b85-8c71e4b58faa");
            this.dpMonitorFolder.Location = new System.Drawing.Point(4, 23);
            this.dpMonitorFolder.Name = "dpMonitorFolder";
            this.dpMonitorFolder.Options.AllowDockAsTabbedDocument = false;
            this.dpMonitorFolder.Options.AllowDockBottom = false;
            this.dpMonitorFolder.Options.AllowDockLeft = false;
            this.dpMonitorFolder.Options.AllowDockRight = false;
            this.dpMonitorFolder.Options.AllowDockTop = false;
            this.dpMonitorFolder.Options.AllowFloating = false;
            this.dpMonitorFolder.Options.FloatOnDblClick = false;
            this.dpMonitorFolder.Options.ShowCloseButton = false;
            this.dpMonitorFolder.Options.ShowMaximizeButton = false;
            this.dpMonitorFolder.OriginalSize = new System.Drawing.Size(211, 316);
            this.dpMonitorFolder.Size = new System.Drawing.Size(211, 316);
            this.dpMonitorFolder.TabText = "选择重点词";
            this.dpMonitorFolder.Text = "选择重点词";
            // 
            // controlContainer4
            // 
            this.controlContainer4.Location = new System.Drawing.Point(0, 0);
            this.controlContainer4.Name = "controlContainer4";
            this.controlContainer4.Size = new System.Drawing.Size(211, 316);
            this.controlContainer4.TabIndex = 0;
            // 
            // dpPlanList
            // 
            this.dpPlanList.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.dpPlanList.Appearance.Options.UseBackColor = true;
            this.dpPlanList.Controls.Add(this.controlContainer1);
            this.dpPlanList.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dpPlanList.FloatVertical = true;
            this.dpPlanList.ID = new System.Guid("6ef405d4-0653-4260-b829-3af41ab98c6c");
            this.dpPlanList.Location = new System.Drawing.Point(4, 23);
            this.dpPlanList.Name = "dpPlanList";
            this.dpPlanList.Options.AllowDockAsTabbedDocument = false;
            this.dpPlanList.Options.AllowDockBottom = false;
            this.dpPlanList.Options.AllowDockLeft = false;
            this.dpPlanList.Options.AllowDockRight = false;
            this.dpPlanList.Options.AllowDockTop = false;
            this.dpPlanList.Options.AllowFloating = false;
            this.dpPlanList.Options.FloatOnDblClick = false;
            this.dpPlanList.Options.ShowCloseButton = false;
            this.dpPlanList.Options.ShowMaximizeButton = false;
            this.dpPlanList.OriginalSize = new System.Drawing.Size(211, 316);
            this.dpPlanList.Size = new System.Drawing.Size(211, 316);
            this.dpPlanList.TabText = "选择关键词";
            this.dpPlanList.Text = "选择关键词";
            // 
            // controlContainer1
            // 
            this.controlContainer1.Location = new System.Drawing.Point(0, 0);
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.Size = new System.Drawing.Size(211, 316);
            this.controlContainer1.TabIndex = 0;
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            // 
            // barManager1
            // 
            this.barManager1.Controller = this.barAndDockingController1;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockManager = this.dockManager1;
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem6,
            this.barButtonItem7,
            this.barButtonItem8,
            this.barStaticItem1,
            this.barStaticItem2,
            this.barStaticItem3,
            this.barButtonItem9,
            this.barButtonItem3});
            this.barManager1.MaxItemId = 17;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(773, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 363);
            this.barDockControlBottom.Size = new System.Drawing.Size(773, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 363);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(773, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 363);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "新建任务";
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "同步账号信息";
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "重命名";
            this.barButtonItem6.Id = 5;
            this.barButtonItem6.Name = "barButtonItem6";
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "合并任务";
            this.barButtonItem7.Id = 6;
            this.barButtonItem7.Name = "barButtonItem7";
            // 
            // barButtonItem8
            // 
            this.barButtonItem8.Caption = "删除任务";
            this.barButtonItem8.Id = 7;
            this.barButtonItem8.Name = "barButtonItem8";
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Id = 11;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            this.barStaticItem2.Id = 12;
            this.barStaticItem2.Name = "barStaticItem2";
            this.barStaticItem2.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barStaticItem2.Width = 32;
            // 
            // barStaticItem3
            // 
            this.barStaticItem3.Id = 13;
            this.barStaticItem3.Name = "barStaticItem3";
            this.barStaticItem3.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barButtonItem9
            // 
            this.barButtonItem9.Caption = "定位到日志目录";
            this.barButtonItem9.Id = 14;
            this.barButtonItem9.Name = "barButtonItem9";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "退出登录";
            this.barButtonItem3.Id = 16;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // dpAccounts
            // 
            this.dpAccounts.Controls.Add(this.dockPanel1_Container);
            this.dpAccounts.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dpAccounts.ID = new System.Guid("c51b31ec-62aa-430b-8f0b-1b8130ffeb03");
            this.dpAccounts.Location = new System.Drawing.Point(20, 0);
            this.dpAccounts.Name = "dpAccounts";
            this.dpAccounts.Options.AllowDockAsTabbedDocument = false;
            this.dpAccounts.Options.AllowDockBottom = false;
            this.dpAccounts.Options.AllowDockFill = false;
            this.dpAccounts.Options.AllowDockRight = false;
            this.dpAccounts.Options.AllowDockTop = false;
            this.dpAccounts.Options.AllowFloating = false;
            this.dpAccounts.Options.FloatOnDblClick = false;
            this.dpAccounts.Options.ShowCloseButton = false;
            this.dpAccounts.Options.ShowMaximizeButton = false;
            this.dpAccounts.OriginalSize = new System.Drawing.Size(221, 200);
            this.dpAccounts.Size = new System.Drawing.Size(221, 343);
            this.dpAccounts.Text = "账户列表";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.treeListAccounts);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(213, 316);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // treeListAccounts
            // 
            this.treeListAccounts.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colAccount,
            this.colStatus});
            this.treeListAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListAccounts.Location = new System.Drawing.Point(0, 0);
            this.treeListAccounts.Name = "treeListAccounts";
            this.treeListAccounts.OptionsBehavior.AllowQuickHideColumns = false;
            this.treeListAccounts.OptionsMenu.EnableColumnMenu = false;
            this.treeListAccounts.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeListAccounts.OptionsSelection.MultiSelect = true;
            this.treeListAccounts.OptionsView.AutoWidth = false;
            this.treeListAccounts.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageEdit1,
            this.repositoryItemPictureEdit1});
            this.treeListAccounts.Size = new System.Drawing.Size(213, 316);
            this.treeListAccounts.TabIndex = 8;
            this.treeListAccounts.ToolTipController = this.toolTipController1;
            this.treeListAccounts.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListAccounts_FocusedNodeChanged);
            this.treeListAccounts.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeListAccounts_MouseClick);
            // 
            // colAccount
            // 
            this.colAccount.Caption = "账户";
            this.colAccount.FieldName = "Name";
            this.colAccount.Name = "colAccount";
            this.colAccount.OptionsColumn.AllowEdit = false;
            this.colAccount.OptionsColumn.AllowMove = false;
            this.colAccount.Visible = true;
            this.colAccount.VisibleIndex = 0;
            this.colAccount.Width = 150;
            // 
            // colStatus
            // 
            this.colStatus.Caption = "状态";
            this.colStatus.ColumnEdit = this.repositoryItemPictureEdit1;
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.OptionsColumn.AllowEdit = false;
            this.colStatus.OptionsColumn.AllowMove = false;
            this.colStatus.OptionsColumn.FixedWidth = true;
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 1;
            this.colStatus.Width = 40;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // repositoryItemImageEdit1
            // 
            this.repositoryItemImageEdit1.AutoHeight = false;
            this.repositoryItemImageEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageEdit1.Name = "repositoryItemImageEdit1";
            // 
            // toolTipController1
            // 
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // pTaskWordsInfoFrm
            // 
            this.pTaskWordsInfoFrm.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pTaskWordsInfoFrm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTaskWordsInfoFrm.Location = new System.Drawing.Point(20, 0);
            this.pTaskWordsInfoFrm.Name = "pTaskWordsInfoFrm";
            this.pTaskWordsInfoFrm.Size = new System.Drawing.Size(753, 343);
            this.pTaskWordsInfoFrm.TabIndex = 2;
            // 
            // popupMenuAccount
            // 
            this.popupMenuAccount.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3)});
            this.popupMenuAccount.Manager = this.barManager1;
            this.popupMenuAccount.Name = "popupMenuAccount";
            // 
            // popupMenuTask
            // 
            this.popupMenuTask.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem7),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem8),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem9)});
            this.popupMenuTask.Manager = this.barManager1;
            this.popupMenuTask.Name = "popupMenuTask";
            // 
            // imgCollectionForStatus
            // 
            this.imgCollectionForStatus.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgCollectionForStatus.ImageStream")));
            this.imgCollectionForStatus.Images.SetKeyName(0, "progress_work.png");
            this.imgCollectionForStatus.Images.SetKeyName(1, "progress_finish.png");
            this.imgCollectionForStatus.Images.SetKeyName(2, "progress_pause.png");
            this.imgCollectionForStatus.Images.SetKeyName(3, "progress_wait.png");
            // 
            // XtraFormChild
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(773, 363);
            this.Controls.Add(this.pTaskWordsInfoFrm);
            this.Controls.Add(this.dpAccounts);
            this.Controls.Add(this.hideContainerBottom);
            this.Controls.Add(this.hideContainerLeft);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "XtraFormChild";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "XtraFormChild";
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.hideContainerBottom.ResumeLayout(false);
            this.panelContainerInfos.ResumeLayout(false);
            this.dpStatisticalInfo.ResumeLayout(false);
            this.dpLogInfo.ResumeLayout(false);
            this.hideContainerLeft.ResumeLayout(false);
            this.panelContainerWordsList.ResumeLayout(false);
            this.dpMonitorFolder.ResumeLayout(false);
            this.dpPlanList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.dpAccounts.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListAccounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pTaskWordsInfoFrm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuTask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCollectionForStatus)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Windows窗体设计器生成的代码

        #region 委托

        /// <summary>
        /// Matches the ItemClickEventHandler signature so it can be wrapped into one in
        /// RegBarManagerItemsClickEvent.
        /// </summary>
        private delegate void AccountTreeContextMenuEventHandle(object sender, ItemClickEventArgs e);

        /// <summary>
        /// Used with Invoke so account updates run on the UI thread.
        /// </summary>
        private delegate void LoadAccInfo(HttpUtil.SingleAccount Acc);

        /// <summary>
        /// Same signature as OnTaskFinish. OnTaskEnd passes an instance of it to Invoke.
        /// </summary>
        private delegate void RefreshTaskEnd(string strAccountName, string strTaskName);

        /// <summary>
        /// Same signature as OnTaskPause_. OnTaskPause passes an instance of it to Invoke.
        /// </summary>
        private delegate void RefreshTaskPause(string strAccountName, string strTaskName);

        /// <summary>
        /// Same signature as OnTaskBegin. OnTaskStart passes an instance of it to Invoke.
        /// </summary>
        private delegate void RefreshTaskStart(string strAccountName, string strTaskName);

        #endregion 委托

    }
}
