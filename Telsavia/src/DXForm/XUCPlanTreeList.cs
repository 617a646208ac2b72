/*
 * Shows a DevExpress tree for one account: monitor folders as a flat list, or plans nested under a
 * "全选" (select all) root with their units as children. IniAccountInfo and DataFinish reload the
 * lists from DBManager by account name, and the tree is rebuilt on the UI thread through Invoke.
 * Checking a node posts its ItemInfo to TaskDataOptMgr and opens a wait form, which
 * LoadWordFinished closes later. In plan mode, a worker thread started on Load takes report lists
 * from a queue and sets unit, plan and root check states. It shares the node indexes with the
 * rebuild under _nodeIndexLock.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Threading;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraWaitForm;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using HttpUtil;

using DataType;
using DbMgr;
using CallBackManager;
using CommonUtility;
using Telsavia.DataSource;
using Telsavia.Imp;
using Telsavia.UIManage;

namespace Telsavia.DXForm
{
    public partial class XUCPlanTreeList : XtraUserControl, ISynDataCallBack, ILoadWordCallBack
    {
        /// <summary>
        /// Matches OnShowPlanlist so it can be passed to Control.Invoke; Invoke passes the ref
        /// arguments from its object array.
        /// </summary>
        private delegate void LoadPlanList(ref List<PLAN_INFO_T> PlanInfo, ref List<UNIT_INFO_T> UnitInfo);
        private delegate void LoadMonitorList(ref List<MONITOR_FOLDER_T> MonitorFloderInfo);
        /// <summary>
        /// Has the same shape as ItemClickEventHandler, so a handler picked by caption can be
        /// wrapped in one when a bar button is wired.
        /// </summary>
        private delegate void AccountTreeContextMenuEventHandle(object sender, ItemClickEventArgs e);
        /// <summary>
        /// Matches setCheckedOtherNote.
        /// </summary>
        private delegate void CheckedOtherNote(TreeListNode node, CheckState check);

        #region Members
        /// <summary>
        /// Codes for a plan's deviceprefer value; OnShowPlanlist turns each one into the price
        /// factor it registers for the plan.
        /// </summary>
        private const string UNLIMITED_MOBILE_PRIORITY = "0";
        private const string IGNORE_MOBILE_PRIORITY = "1";
        private const string PREFER_MOBLE_PRIORITY = "2";

        /// <summary>
        /// Stays null with the parameterless constructor, and then MouseLeave does nothing; when
        /// set, it must be an XtraFormChild, because MouseLeave casts it to that type.
        /// </summary>
        private Form _parentForm = null;
        /// <summary>
        /// Its mInfo.strAccName is the key for the database queries, the callback registration, the
        /// price factors and the disable info.
        /// </summary>
        private SingleAccount _Logininfo = new SingleAccount();
        private List<PLAN_INFO_T> _PlanInfo = new List<PLAN_INFO_T>();
        private List<UNIT_INFO_T> _UnitInfo = new List<UNIT_INFO_T>();
        private List<MONITOR_FOLDER_T> _MonitorFloderInfo = new List<MONITOR_FOLDER_T>();
        private List<WORD_INFO_T> _WordInfo = new List<WORD_INFO_T>();
        private List<MONITOR_WORD_T> _MonitorWordInfo = new List<MONITOR_WORD_T>();
        private bool _isFinished = true;

        /// <summary>
        /// Chooses the mode: folders for MONITOR_PLAN, plans and units for REALTIME_PLAN;
        /// UpdateList loads nothing for any other value.
        /// </summary>
        private PlanType _type;
        private LoadPlanList OnLoadList;
        private LoadMonitorList OnLoadMonitorList;

        /// <summary>
        /// Created only once, on Load, in plan mode; until then UpdateTreeNodeState keeps only the
        /// newest queued list.
        /// </summary>
        private Thread _threadUpdateNode = null;

        /// <summary>
        /// Delegates used with Invoke, so the worker thread can change the tree on the UI thread.
        /// </summary>
        private delegate void DltClearNodes();
        private delegate void DltUpdateNodes(List<NodeInfo> nodeList);
        private delegate void DltLoadWordFinished();

        /// <summary>
        /// Maps unit id to node across all plans; OnShowPlanlist fills it with Add, so a unit id
        /// repeated in the data throws and stops the rebuild.
        /// </summary>
        private Dictionary<string, TreeListNode> _unitNodes = new Dictionary<string, TreeListNode>();
        /// <summary>
        /// Maps plan id to the plan node; OnWork takes the nodes whose check state it sets from
        /// here.
        /// </summary>
        private Dictionary<string, TreeListNode> _planTreeNodes = new Dictionary<string, TreeListNode>();
        /// <summary>
        /// Maps plan id to that plan's own unit nodes; OnWork compares a copy with these counts to
        /// choose Checked or Indeterminate for the plan.
        /// </summary>
        private Dictionary<string, Dictionary<string, TreeListNode>> _planNodes = 
          new Dictionary<string, Dictionary<string, TreeListNode>>();
        /// <summary>
        /// Held while OnShowPlanlist rebuilds the three indexes and while OnWork copies and reads
        /// them, so the worker never sees a half-built index.
        /// </summary>
        private readonly object _nodeIndexLock = new object();

        //UI更新队列
        private CommonUtility.BasicQueueManage.BasicQueue _updateNodeQue = new CommonUtility.BasicQueueManage.BasicQueue();

        #endregion

        #region constructor
        /// <summary>
        /// Parameterless form for the designer: _parentForm stays null and the status column keeps
        /// its default editor.
        /// </summary>
        public XUCPlanTreeList()
        {
            InitializeComponent();
            barAndDockingController1.AppearancesBar.ItemsFont = CommonMethod.GetFontOption();
        }

        public XUCPlanTreeList(Form parentForm, PlanType type)
        {
            InitializeComponent();
            // Only plan mode shows an image in the status column; the image comes from the second
            // value of each appended node.
            if (type == PlanType.REALTIME_PLAN)
            {
                this.colStatus.ColumnEdit = this.repositoryItemPictureEdit1;
            }

            _parentForm = parentForm;
            _type = type;
            barAndDockingController1.AppearancesBar.ItemsFont = CommonMethod.GetFontOption();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Pushes a check state down to every descendant and then up through the ancestors; the
        /// unbound-load bracket updates the tree once for the whole change.
        /// </summary>
        private void setCheckedOtherNote(TreeListNode node, CheckState check)
        {
            node.TreeList.BeginUnboundLoad();
            SetCheckedChildNodes(node, check);
            SetCheckedParentNodes(node, check);
            node.TreeList.EndUnboundLoad();
        }

        /// <summary>
        /// Runs once the new state is set, and exits with nothing posted or shown if the current
        /// task, the task grid view or the home account is missing.
        /// </summary>
        private void treeListPlans_AfterCheckNode(object sender, NodeEventArgs e)
        {
            TaskBase currTask = TaskAllocator.GetInstance().GetCurrentTask();
            if (null == currTask)
            {
                return;
            }

            GridView gView = UIManager.Manager.GetTaskInfoGridView();
            if (null == gView)
            {
                return;
            }

            SingleAccount accCurrent = UIManager.Manager.GetCurrentAccount("home");
            if (null == accCurrent)
            {
                return;
            }

            // The node's own ItemInfo is changed, so the account and task names written here stay
            // on the tag; name is replaced by the task name.
            ItemInfo item = (ItemInfo)e.Node.Tag;
            // 增加sxnet上下文信息
            item.AccName = currTask.AccountName;
            item.name = currTask.TaskName;
            // Checked posts 1 and Unchecked posts 0; any other state leaves OperaType as it was on
            // the tag.
            if(CheckState.Checked == e.Node.CheckState)
                item.OperaType = 1;
            else if (CheckState.Unchecked == e.Node.CheckState)
                item.OperaType = 0;

            //带着帐户信息
            TaskDataOptMgr.GetInstance().PostTask(item);
            // The wait form opened after this stays up until LoadWordFinished closes it, so that
            // call must follow every post made here.
            TaskDataOptMgr.GetInstance().AddTask();

            SplashScreenManager.ShowForm(null, typeof(DemoWaitForm), true, true, false);

            SplashScreenManager.Default.SetWaitFormCaption("请稍候");
            SplashScreenManager.Default.SetWaitFormDescription("正在处理数据...");
        }

        /// <summary>
        /// The node is focused even when the check is refused. Checking is blocked while the
        /// current task is in any status other than INACTIVE (not run yet or its run finished) or
        /// FIND_CHANGE_SUSPEND; with no current task it is allowed.
        /// </summary>
        private void treeListPlans_BeforeCheckNode(object sender, CheckNodeEventArgs e)
        {
            treeListPlans.FocusedNode = e.Node;

            TaskBase currTask = TaskAllocator.GetInstance().GetCurrentTask();
            if (null != currTask 
                && currTask.TaskStatus.Status != TASK_STATUS.INACTIVE
                && currTask.TaskStatus.Status != TASK_STATUS.TS_FINISHED
                && currTask.TaskStatus.Status != TASK_STATUS.FIND_CHANGE_SUSPEND)
            {
                e.CanCheck = false;
                return;
            }

            // Toggles the old state: Checked or Indeterminate becomes Unchecked and Unchecked
            // becomes Checked, so a click on a part-checked node clears it instead of filling it.
            e.State = e.PrevState == CheckState.Checked ||
                      e.PrevState == CheckState.Indeterminate
                      ? CheckState.Unchecked : CheckState.Checked;
        }

        /// <summary>
        /// Walks the subtree depth first and gives each descendant the same state; a leaf returns
        /// at once.
        /// </summary>
        private void SetCheckedChildNodes(TreeListNode node, CheckState check)
        {
            if (false == node.HasChildren)
            {
                return;
            }

            foreach (TreeListNode n in node.Nodes)
            {
                n.CheckState = check;
                if (n.HasChildren)
                {
                    SetCheckedChildNodes(n, check);
                }
            }
        }

        /// <summary>
        /// Looks at the node and its siblings: one that differs from check makes the parent
        /// Indeterminate, otherwise the parent gets check. Then it climbs one level. Example:
        /// siblings Checked and Unchecked with check Checked make the parent Indeterminate; the
        /// grandparent then sees that Indeterminate child and turns Indeterminate as well.
        /// </summary>
        private void SetCheckedParentNodes(TreeListNode node, CheckState check)
        {
            if (node.ParentNode != null)
            {
                bool b = false;
                for (int i = 0; i < node.ParentNode.Nodes.Count; i++)
                {
                    CheckState state = (CheckState)node.ParentNode.Nodes[i].CheckState;
                    if (!check.Equals(state))
                    {
                        b = !b;
                        break;
                    }
                }
                node.ParentNode.CheckState = b ? CheckState.Indeterminate : check;

                if (node.ParentNode.ParentNode != null)
                {
                    SetCheckedParentNodes(node.ParentNode, check);
                }
            }
        }

        /// <summary>
        /// Must run before anything that reads the account name; it registers for sync callbacks
        /// under this mode and account, then loads at once.
        /// </summary>
        public void IniAccountInfo(SingleAccount logininfo)
        {
            _Logininfo = logininfo;
            CallBackManage.GetInstance().RegAccSynCallBack(_type, _Logininfo.mInfo.strAccName, this);

            UpdateList();
        }

        /// <summary>
        /// A failed query is printed and swallowed, so the lists can be empty or partly filled. The
        /// tree is rebuilt only when both plans and units are present; otherwise the nodes already
        /// shown stay in place.
        /// </summary>
        private void UpdatePlanlist()
        {
            _PlanInfo.Clear();
            _UnitInfo.Clear();
            try
            {
                DBManager.GetInstance().queryPlanInfo(_Logininfo.mInfo.strAccName, ref _PlanInfo);
                DBManager.GetInstance().queryUnitInfo(_Logininfo.mInfo.strAccName, ref _UnitInfo);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            if (_PlanInfo.Count > 0 && _UnitInfo.Count > 0)
            {
                ShowPlanlist();
            }
        }

        /// <summary>
        /// Like the plan load: a failure is printed, and an empty result leaves the tree as it was.
        /// </summary>
        private void UpdateMonitorList()
        {
            _MonitorFloderInfo.Clear();
            try
            {
                DBManager.GetInstance().queryMonitorFolder(_Logininfo.mInfo.strAccName, ref _MonitorFloderInfo);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            if (_MonitorFloderInfo.Count > 0)
            {
                ShowMonitorlist();
            }
        }

        /// <summary>
        /// Invoke blocks the calling thread until the UI thread has rebuilt the tree; it needs the
        /// control's window handle to exist.
        /// </summary>
        private void ShowPlanlist()
        {
            object[] para = new object[] { _PlanInfo, _UnitInfo };
            OnLoadList = new LoadPlanList(OnShowPlanlist);
            Invoke(OnLoadList, para);
        }

        private void ShowMonitorlist()
        {
            object[] para = new object[] { _MonitorFloderInfo };
            OnLoadMonitorList = new LoadMonitorList(OnShowMonitorList);
            Invoke(OnLoadMonitorList, para);
        }

        /// <summary>
        /// Rebuilds the whole tree and the three indexes under the lock, and refills the account's
        /// disable info and price factors as it goes.
        /// </summary>
        private void OnShowPlanlist(ref List<PLAN_INFO_T> PlanInfo, ref List<UNIT_INFO_T> UnitInfo)
        {
            lock (_nodeIndexLock)
            {
            _planNodes.Clear();
            _unitNodes.Clear();
            _planTreeNodes.Clear();
            treeListPlans.Nodes.Clear();

            //增加全选的特殊节点
            AccDisableInfo DisableInfo = TaskDisableMgr.GetInstance().GetAccountInfo(_Logininfo.mInfo.strAccName);
            // Cleared and refilled on each rebuild: every plan or unit whose state text is not
            // "有效" (valid) is added again below.
            DisableInfo.Clear();

            treeListPlans.BeginUnboundLoad();
            ItemInfo selectNodeInfo = new ItemInfo();
            // Tag of the root node; type -1 marks it, so a right-click on it returns before any
            // menu is shown.
            selectNodeInfo.id = "00000000";
            selectNodeInfo.type = -1;
            selectNodeInfo.name = "全选";
            Image img = CommMethod.getSelectAllImage();
            // The two values fill the columns in collection order: the name goes to colPlans and
            // the image to colStatus.
            TreeListNode selectAllnode = treeListPlans.AppendNode(new object[] { "全选", img }, null, selectNodeInfo);
            foreach (PLAN_INFO_T planInfo in PlanInfo)
            {
                ItemInfo iteminfo = new ItemInfo();
                iteminfo.id = planInfo.planid;
                iteminfo.type = 0;
                iteminfo.name = planInfo.planname;
                // Codes getPlanStateInfo does not know give an empty string, so such a plan counts
                // as not valid and shows an empty tooltip.
                string strState = getPlanStateInfo(planInfo.planstat);
                iteminfo.strState = strState;
                string strPriceFactor = string.Empty;
                // Example: deviceprefer "1" registers "0" and "2" registers "1", while "0" or any
                // other value registers the plan's own mPriceFactor.
                switch (planInfo.deviceprefer)
                {
                    case UNLIMITED_MOBILE_PRIORITY:
                        strPriceFactor = planInfo.mPriceFactor;
                        break;
                    case IGNORE_MOBILE_PRIORITY:
                        strPriceFactor = "0";
                        break;
                    case PREFER_MOBLE_PRIORITY:
                        strPriceFactor = "1";
                        break;
                    default:
                        strPriceFactor = planInfo.mPriceFactor;
                        break;
                }
                PriceFactorMgr.GetInstance().AddPriceFactorById(_Logininfo.mInfo.strAccName, planInfo.planid, strPriceFactor);
                Image image = CommMethod.JudgToSetImageByState(strState, 1);

                TreeListNode planNode = treeListPlans.AppendNode(new object[] { planInfo.planname, image }, selectAllnode, iteminfo);

                if (strState != "有效")
                {
                    DisableInfo.AddDisablePlanId(planInfo);
                }

                // Units are matched to plans by planid; a unit whose plan is not in the list never
                // appears in the tree or the indexes.
                List<UNIT_INFO_T> Unitlist = UnitInfo.FindAll(u => { return u.planid == planInfo.planid; });

                Dictionary<string, TreeListNode> unitNodes = new Dictionary<string, TreeListNode>();
                Unitlist.ForEach(u => 
                {
                    ItemInfo unititeminfo = new ItemInfo();
                    unititeminfo.id = u.unitid;
                    unititeminfo.type = 1;
                    unititeminfo.name = u.unitname;
                    string strUnitState = getUnitStateInfo(u.unitstat);
                    unititeminfo.strState = strUnitState;
                    Image imgUnit = CommMethod.JudgToSetImageByState(strUnitState, 2);
                    if (strUnitState != "有效")
                    {
                        DisableInfo.AddDisableUnitId(u);
                    } 
                    
                    // A unit gets its own price factor only when it has a non-empty value.
                    if (false == string.IsNullOrEmpty(u.unitMPriceFactor))
                    {
                        PriceFactorMgr.GetUnitInstance().AddPriceFactorById(_Logininfo.mInfo.strAccName, u.unitid, u.unitMPriceFactor);
                    }
                    
                    TreeListNode udnitNode = treeListPlans.AppendNode(new object[] { u.unitname, imgUnit }, planNode, unititeminfo);
                    // The unit goes into this plan's own index and into the account-wide one; a
                    // plan id repeated in the data throws at the Add below.
                    unitNodes.Add(unititeminfo.id, udnitNode);
                    _unitNodes.Add(unititeminfo.id, udnitNode);
                });

                // add for unit top multi selection
                _planNodes.Add(iteminfo.id, unitNodes);
                _planTreeNodes.Add(iteminfo.id, planNode);
            }

            // Expanding the root shows the plan level right after a rebuild.
            selectAllnode.Expanded = true;
            treeListPlans.EndUnboundLoad();
            }
        }

        /// <summary>
        /// Gives a flat list of root nodes holding only the folder name; it does not touch the plan
        /// indexes, so the worker has nothing to index in this mode.
        /// </summary>
        private void OnShowMonitorList(ref List<MONITOR_FOLDER_T> MonitorFloderInfo)
        {
            treeListPlans.Nodes.Clear();
            treeListPlans.BeginUnboundLoad();
            foreach (MONITOR_FOLDER_T monitorInfo in MonitorFloderInfo)
            {
                ItemInfo item = new ItemInfo();
                item.id = monitorInfo.foderid;
                item.type = 2;
                item.name = monitorInfo.foldername;
                treeListPlans.AppendNode(new object[] { monitorInfo.foldername }, null, item);
            }
            treeListPlans.EndUnboundLoad();
        }

        /// <summary>
        /// Maps -1 to "-", 0 to "有效" (valid) and 1, 2, 3 and 11 to pause or budget texts; any other
        /// code maps to an empty string.
        /// </summary>
        private string getPlanStateInfo(string strState)
        {
            string str = "";
            int state = CommMethod.StringToInt(strState);
            switch (state)
            {
                case -1:
                    str = "-";
                    break;
                case 0:
                    str = "有效";
                    break;
                case 1:
                    str = "处在暂停时段";
                    break;
                case 2:
                    str = "暂停推广";
                    break;
                case 3:
                    str = "预算不足";
                    break;
                case 11:
                    str = "账户预算不足";
                    break;
            }
            return str;
        }

        /// <summary>
        /// Uses the same scheme as plans, but with the unit codes 1 and 11; any other code maps to
        /// an empty string.
        /// </summary>
        private string getUnitStateInfo(string strState)
        {
            string str = "";
            int state = CommMethod.StringToInt(strState);
            switch (state)
            {
                case -1:
                    str = "-";
                    break;
                case 0:
                    str = "有效";
                    break;
                case 1:
                    str = "暂停推广";
                    break;
                    case 11:
                    str="所在推广计划暂停推广";
                    break;
            }
            return str;
        }

        #endregion

        #region 实现ISynDataCallBack接口
        /// <summary>
        /// Keeps the caller's list object itself, not a copy, so the next UpdatePlanlist clears and
        /// refills that same list.
        /// </summary>
        public void PlanFinishCallBack(ref List<PLAN_INFO_T> PlanInfo)
        {
            _PlanInfo = PlanInfo;
        }

        public void MonitorFloderFinishCallBack(ref List<MONITOR_FOLDER_T> MonitorFloderInfo)
        {
            _MonitorFloderInfo = MonitorFloderInfo;
        }

        public void UnitFinishCallBack(ref List<UNIT_INFO_T> UnitInfo)
        {
            _UnitInfo = UnitInfo;
        }

        public void WordFinishCallBack(ref List<WORD_INFO_T> WordInfo)
        {
            _WordInfo = WordInfo;
        }

        public void MonitorWordFinishCallBack(ref List<MONITOR_WORD_T> MonitorWordInfo)
        {
            _MonitorWordInfo = MonitorWordInfo;
        }

        /// <summary>
        /// Reloads from the database through UpdateList and does not read the lists stored by the
        /// callbacks above.
        /// </summary>
        public void DataFinish()
        {
            UpdateList();
        }

        #endregion
        /// <summary>
        /// Picks the loader by mode; both loaders rebuild the tree through Invoke.
        /// </summary>
        public void UpdateList()
        {
            if (_type == PlanType.MONITOR_PLAN)
            {
                UpdateMonitorList();
            }
            else if (_type == PlanType.REALTIME_PLAN)
            {
                UpdatePlanlist();
            }
        }

        /// <summary>
        /// A right-click with no modifier keys on a cell may open the context menu; a left-click on
        /// empty space may clear a full selection.
        /// </summary>
        private void treeListPlans_MouseClick(object sender, MouseEventArgs e)
        {
            TreeList tl = sender as TreeList;
            if (e.Button == MouseButtons.Right && Control.ModifierKeys == Keys.None &&
                treeListPlans.State == TreeListState.Regular)
            {
                // Cursor.Position is in screen coordinates, which ShowPopup expects, while the hit
                // test below uses the click point in control coordinates.
                Point pTmpMousePosition = Cursor.Position;
                Point pMousePosition = new Point(pTmpMousePosition.X, Cursor.Position.Y);

                TreeListHitInfo info = tl.CalcHitInfo(e.Location);
                if (info.HitInfoType == HitInfoType.Cell)
                {
                    // With one node selected, the clicked node replaces it; with several, the
                    // clicked node joins them, so a multi-selection survives the right-click.
                    if(1 == tl.Selection.Count)
                    {
                        tl.Selection.Clear();
                    }
                    info.Node.Selected = true;
                    tl.SetFocusedNode(info.Node);

                    ItemInfo iteminfo = info.Node.Tag as ItemInfo;
                    if (-1 == iteminfo.type)
                    {
                        return;
                    }

                    // The menu is shown only when every selected node sits on the same level; for
                    // example, a plan and a unit together get no menu.
                    if (false == CheckSelectionIsMutilLevel())
                    {
                        // 检查该帐户是否还有任务没有完成
                        // 假如有，设置该菜单项为不可用
                        if(CheckAccHasTaskActive(_Logininfo.mInfo.strAccName))
                        {
                            // The first menu link is disabled while any of the account's tasks is
                            // running; otherwise it is enabled in both modes.
                            this.popupMenu1.LinksPersistInfo[0].Item.Enabled = false;
                        }
                        else
                        {
                            if (_type == PlanType.MONITOR_PLAN)
                            {
                                this.popupMenu1.LinksPersistInfo[0].Item.Enabled = true;
                            }
                            else
                            {
                                this.popupMenu1.LinksPersistInfo[0].Item.Enabled = true;
                            }
                        }
                    }
                    else
                    {
                        return;
                    }
                    popupMenu1.ShowPopup(pMousePosition);
                }
                return;
            }

            // 这里有个细节，如果当前选中分支为全选
            // 再点击节点树空白区域，不应该导致节点所有选中被清除
            if (e.Button == MouseButtons.Left)
            {
                // Acts only when every node is selected; a click on empty space then drops the
                // whole selection.
                if (this.treeListPlans.Selection.Count == this.treeListPlans.AllNodesCount)
                {
                    Point pTmpMousePosition = Cursor.Position;
                    Point pMousePosition = new Point(pTmpMousePosition.X, Cursor.Position.Y);
                    TreeListHitInfo info = tl.CalcHitInfo(e.Location);
                    if (info.HitInfoType == HitInfoType.Empty)
                    {
                        treeListPlans.Selection.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Takes the first node's level as a reference and returns true at the first node on
        /// another level; an empty selection returns false. The levels are root 0, plan 1 and unit
        /// 2.
        /// </summary>
        private bool CheckSelectionIsMutilLevel()
        {
            bool bRet = false;
            int iLevel = -1;

            foreach (TreeListNode mNode in treeListPlans.Selection)
            {
                if (-1 == iLevel)
                {
                    iLevel = mNode.Level;
                }
                else
                {
                    if (iLevel != mNode.Level)
                    {
                        bRet = true;
                        break;
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// True if any non-null task of the account is ACTIVE, SubKey_Update_Ongoing,
        /// SUBMITING_ADJUST or REQUESTING_ADJUST; an empty task map gives false.
        /// </summary>
        private bool CheckAccHasTaskActive(string strAccName)
        {
            bool bRet = false;
            IDictionary<string, TaskBase> tasks = AdjustTaskMgr.GetInstance().GetTasks(strAccName);

            foreach(KeyValuePair<string, TaskBase> kvPair in tasks)
            {
                TaskBase oneTask = kvPair.Value;

                if (null != oneTask)
                {
                    TASK_STATUS iStatus = oneTask.TaskStatus.Status;
                    if (TASK_STATUS.ACTIVE == iStatus 
                        || TASK_STATUS.SubKey_Update_Ongoing == iStatus 
                        || TASK_STATUS.SUBMITING_ADJUST == iStatus 
                        || TASK_STATUS.REQUESTING_ADJUST == iStatus)
                    {
                        bRet = true;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// Wires each bar button to the handler its caption maps to; a caption without a case in
        /// GetEventHandlerByItemText gets null there, so a new button needs a case.
        /// </summary>
        private void RegBarManagerItemsClickEvent()
        {
            foreach (object obj in this.barManager1.Items)
            {
                if (obj is BarButtonItem)
                {
                    BarButtonItem barBtnItem = obj as BarButtonItem;
                    barBtnItem.ItemClick += new ItemClickEventHandler(GetEventHandlerByItemText(barBtnItem.Caption));
                }
            }
        }

        private AccountTreeContextMenuEventHandle GetEventHandlerByItemText(string itemText)
        {
            AccountTreeContextMenuEventHandle eventHandle = null;
            // The caption is trimmed before matching, so leading or trailing spaces on a caption
            // still match.
            string strCaption = itemText.Trim();
            switch (strCaption)
            {
                case "同步选中节点":
                    eventHandle = new AccountTreeContextMenuEventHandle(SnySelectItem);
                    break;
            }
            return eventHandle;
        }

        private void SnySelectItem(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Registers with TaskDataOptMgr and wires the menu. In plan mode it starts the queue
        /// worker once; monitor mode only renames the first column.
        /// </summary>
        private void XUCPlanTreeList_Load(object sender, EventArgs e)
        {
            TaskDataOptMgr.GetInstance().RegisterParent((Control)this);
            RegBarManagerItemsClickEvent();
            if (PlanType.MONITOR_PLAN == _type)
            {
                treeListPlans.Columns[0].Caption = "监控文价夹";
            }
            else
            {
                if (_threadUpdateNode == null)
                {
                    // Created as a foreground thread that loops forever; StopUpdateNodeTask is the
                    // shown way to end it.
                    _threadUpdateNode = new System.Threading.Thread(new System.Threading.ThreadStart(OnWork));
                    _threadUpdateNode.Start();
                }    
            }
        }

        /// <summary>
        /// Abort ends the loop in OnWork; the catch there logs the abort, which then goes on.
        /// </summary>
        public void StopUpdateNodeTask()
        {
            if (_threadUpdateNode != null && _threadUpdateNode.IsAlive)
            {
                _threadUpdateNode.Abort();
            }
        }

        /// <summary>
        /// Runs only when the parent form's plan panel auto-hides; it then moves focus to the task
        /// grid view.
        /// </summary>
        private void treeListPlans_MouseLeave(object sender, EventArgs e)
        {
            if (_parentForm == null)
            {
                return;
            }

            if (false == ((XtraFormChild)_parentForm).CheckPlanPanelIsAutoHide())
            {
                return;
            }

            GridView view = UIManager.Manager.GetTaskInfoGridView();
            if (null != view)
            {
                view.Focus();
            }
        }

        /// <summary>
        /// Walks only the top-level nodes; a non-cleared one is unchecked with its whole subtree,
        /// while the descendants of a root already Unchecked are left as they are.
        /// </summary>
        public void ClearAllCheckState()
        {
            treeListPlans.BeginUpdate();
            foreach (TreeListNode mNode in this.treeListPlans.Nodes)
            {
                if (CheckState.Unchecked != mNode.CheckState)
                {
                    mNode.CheckState = CheckState.Unchecked;
                    SetCheckedChildNodes(mNode, mNode.CheckState);
                }
            }
            treeListPlans.EndUpdate();
        }

        /// <summary>
        /// Appends to the caller's list without clearing it, and includes the root's ItemInfo (type
        /// -1) if the root is selected.
        /// </summary>
        public void GetSelectItem(ref List<ItemInfo> iteminfos)
        {
            foreach (TreeListNode node in treeListPlans.Selection)
            {
                if (node.Tag is ItemInfo)
                {
                    ItemInfo item = (ItemInfo)node.Tag;
                    iteminfos.Add(item);
                }
            }
        }

        #region ToolTipController
        /// <summary>
        /// Shows the node's state text when the mouse is over a cell of the column whose caption is
        /// "状态" (status); nodes without an ItemInfo tag show nothing.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl is TreeList)
            {
                TreeList tree = (TreeList)e.SelectedControl;
                TreeListHitInfo info = tree.CalcHitInfo(e.ControlMousePosition);
                if (info.HitInfoType == HitInfoType.Cell)
                {
                    if (info.Column.Caption == "状态")
                    {
                        ItemInfo iteminfo = info.Node.Tag as ItemInfo;
                        if (iteminfo == null)
                        {
                            return;
                        }
                        string text = iteminfo.strState;
                        object objInfo = new TreeListCellToolTipInfo(info.Node, info.Column, null);
                        e.Info = new ToolTipControlInfo(objInfo, text);
                    }
                }
            }
        }
        #endregion

        #region 提交更新关键词至队列
        /// <summary>
        /// Runs on the UI thread; each report starts from an all-unchecked tree, so states from an
        /// earlier report do not remain.
        /// </summary>
        private void OnClearNodes()
        {
            treeListPlans.BeginUpdate();
            treeListPlans.UncheckAll();
            treeListPlans.EndUpdate();
        }

        /// <summary>
        /// Applies the computed states in one update batch, so the tree repaints once.
        /// </summary>
        private void OnUpdateNodes(List<NodeInfo> nodeList)
        {
            treeListPlans.BeginUpdate();

            nodeList.ForEach(x => { treeListPlans.SetNodeCheckState(x.node, x.state); });
            
            treeListPlans.EndUpdate();
        }

        /// <summary>
        /// Until the worker exists, a second entry drops the oldest, so only the newest list waits.
        /// Example: after two calls the queue holds one list, the second.
        /// </summary>
        public void UpdateTreeNodeState(List<REPORT_ENTITY_T> taskWords)
        {
            _updateNodeQue.Enqueue(taskWords);
            if (_threadUpdateNode == null && _updateNodeQue.Count() > 1)
            {
                _updateNodeQue.Dequeue();
            }
        }

        /// <summary>
        /// Polls every 50 ms. For each list it clears all checks, works out the states under the
        /// lock, and applies them through Invoke. The Invoke calls stay outside the lock, since the
        /// UI thread may be waiting for that lock in OnShowPlanlist.
        /// </summary>
        void OnWork()
        {
            while (true)
            {
                if (_updateNodeQue.Count() == 0)
                {
                    System.Threading.Thread.Sleep(50);
                    continue;
                }

                try
                {
                    List<REPORT_ENTITY_T> words = _updateNodeQue.Dequeue() as List<REPORT_ENTITY_T>;

                    Invoke(new DltClearNodes(OnClearNodes));

                    //缓存本次要设置状态的节点
                    List<NodeInfo> nodeList = new List<NodeInfo>();

                    // Works on copies of the indexes, so removing reported units never changes the
                    // indexes used by the tree.
                    lock (_nodeIndexLock)
                    {
                    //复制界面显示的节点索引
                    Dictionary<string, TreeListNode> tmpUnitNodes = new Dictionary<string, TreeListNode>();
                    foreach (KeyValuePair<string, TreeListNode> kv in _unitNodes)
                    {
                        tmpUnitNodes.Add(kv.Key, kv.Value);
                    }
                    Dictionary<string, Dictionary<string, TreeListNode>> tmpPlanNodes =
                      new Dictionary<string, Dictionary<string, TreeListNode>>();
                    foreach (KeyValuePair<string, Dictionary<string, TreeListNode>> kv in _planNodes)
                    {
                        Dictionary<string, TreeListNode> unitNodes = new Dictionary<string, TreeListNode>();
                        foreach (KeyValuePair<string, TreeListNode> kv2 in kv.Value)
                        {
                            unitNodes.Add(kv2.Key, kv2.Value);
                        }
                        tmpPlanNodes.Add(kv.Key, unitNodes);
                    }

                    // Each reported unit found in the tree is checked and taken out of the copies;
                    // a unit id reported twice is found only once, so it adds no second entry.
                    foreach (REPORT_ENTITY_T w in words)
                    {
                        if (tmpUnitNodes.ContainsKey(w.UnitID))
                        {
                            tmpUnitNodes.Remove(w.UnitID);
                            // The plan copy shrinks only when the reported PlanID holds that unit;
                            // the unit is checked either way.
                            if (tmpPlanNodes.ContainsKey(w.PlanID) && tmpPlanNodes[w.PlanID].ContainsKey(w.UnitID))
                                tmpPlanNodes[w.PlanID].Remove(w.UnitID);

                            NodeInfo infoU = new NodeInfo();
                            infoU.node = _unitNodes[w.UnitID];
                            infoU.state = CheckState.Checked;
                            nodeList.Add(infoU);
                        }
                    }

                    // p counts plans with every unit reported and b counts plans with some
                    // reported; plans with no units count in neither.
                    int p = 0;
                    int b = 0;
                    foreach (KeyValuePair<string, Dictionary<string, TreeListNode>> kv in tmpPlanNodes)
                    {
                        if (_planNodes[kv.Key].Count > 0)
                        {
                            // Example: a plan with 3 units and 1 reported keeps 2, so it is
                            // Indeterminate; 0 left means Checked; 3 left adds no entry and it
                            // stays unchecked.
                            if (kv.Value.Count < _planNodes[kv.Key].Count && kv.Value.Count > 0)
                            {
                                NodeInfo infoP = new NodeInfo();
                                infoP.node = _planTreeNodes[kv.Key];
                                infoP.state = CheckState.Indeterminate;
                                nodeList.Add(infoP);
                                b++;
                            }
                            else if (kv.Value.Count == 0)
                            {
                                NodeInfo infoP = new NodeInfo();
                                infoP.node = _planTreeNodes[kv.Key];
                                infoP.state = CheckState.Checked;
                                nodeList.Add(infoP);
                                p++;
                            }
                        }
                    }
                    if (_planTreeNodes.Count > 0)
                    {
                        // The root is Checked only when every plan node counted in p; any
                        // part-reported plan, or fewer full plans than plan nodes, makes it
                        // Indeterminate. Example: 4 plans with 2 full gives Indeterminate. A plan
                        // with no units keeps the root from Checked.
                        if (p > 0 && b == 0)
                        {
                            if (_planTreeNodes.Count > p && p > 0)
                            {
                                NodeInfo infoA = new NodeInfo();
                                // Nodes[0] is the select-all root, since OnShowPlanlist appends it
                                // first.
                                infoA.node = treeListPlans.Nodes[0];
                                infoA.state = CheckState.Indeterminate;
                                nodeList.Add(infoA);
                            }
                            else if (_planTreeNodes.Count == p)
                            {
                                NodeInfo infoA = new NodeInfo();
                                infoA.node = treeListPlans.Nodes[0];
                                infoA.state = CheckState.Checked;
                                nodeList.Add(infoA);
                            }
                        }
                        else if (b > 0 && p >= 0)
                        {
                            NodeInfo infoA = new NodeInfo();
                            infoA.node = treeListPlans.Nodes[0];
                            infoA.state = CheckState.Indeterminate;
                            nodeList.Add(infoA);
                        }
                    }

                    }

                    object[] sendPara = new object[] { nodeList };
                    Invoke(new DltUpdateNodes(OnUpdateNodes), sendPara);
                }
                //线程已经起来，界面执行控件操作出现Exception时的处理
                catch (System.Exception e)
                {
                    Console.WriteLine(e.ToString());
                }
            }
        }
        #endregion

        #region 更新UI - 加载关键词完成信息
        /// <summary>
        /// Called off the UI thread; Invoke moves the wait-form close onto the UI thread.
        /// </summary>
        public void LoadWordFinished()
        {
            Invoke(new DltLoadWordFinished(OnLoadWordFinished));
        }

        private void OnLoadWordFinished()
        {
            // Default is null when no wait form has been shown, so there is nothing to close.
            if (SplashScreenManager.Default == null)
            {
                return;
            }

            if (SplashScreenManager.Default.IsSplashFormVisible)
            {
                SplashScreenManager.CloseForm();
            }
        }
        #endregion
    }
}
