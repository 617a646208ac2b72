/*
 * Keeps one shared registry of the application's embedded WinForms and DevExpress views. Other
 * code can create each view once, find it later by account name, task name, tool name or form-type
 * key, and show, hide or refresh it. The AddNew methods create views lazily, usually put them into
 * a container the caller supplies, and cache them in dictionaries or single fields. The Get
 * methods read those caches and return null, an empty string, an empty list or zero when nothing
 * was created. Most Show, Hide, Refresh and Update methods forward to a cached view after a null
 * check, so calling them before the matching AddNew call does nothing. Several lookups go through
 * the child form stored under the "home" key and reach the main window through that form's
 * ParentForm.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DataType;
using HttpUtil;
using DevExpress.XtraTreeList;
using Telsavia.DXForm;
using Telsavia.DataSource;
using DevExpress.XtraTreeList.Nodes;
using Telsavia.StatisticalInfo;
using CommonUtility;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid.Views.Grid;
using Telsavia.TaskRecordInfo;
using Telsavia.AdjustColumnManage;
using Telsavia.Tools;
namespace Telsavia.UIManage
{
    /// <summary>
    /// Every cache below is an instance field and none of them is locked. Only code that goes
    /// through the shared Manager instance sees the same views. WinForms controls must be used from
    /// the thread that created them, so callers are expected to be on that UI thread.
    /// </summary>
    public class UIManager : IDisposable
    {
        #region 实例对象
        /// <summary>
        /// _manager is set when it is declared and no shown code assigns it again, so this getter
        /// returns the same instance every time. If the field were ever null, each call would build
        /// a new instance that is never stored, and anything cached through it would be lost.
        /// </summary>
        public static UIManager Manager { get { if (_manager == null) { return new UIManager(); } return UIManager._manager; } }
        private static UIManager _manager = new UIManager();
        /// <summary>
        /// The constructor is public, so a separately constructed UIManager starts with its own
        /// empty caches and shares nothing with Manager.
        /// </summary>
        public UIManager() { }
        #endregion
        #region 行为声明
        /// <summary>
        /// The single task grid form. AddNewTaskForm sets it, and GetSpecifyTaskForm,
        /// UpdateSpecifyTaskFormData and Dispose read it no matter which account name they are
        /// given.
        /// </summary>
        private MDIChildTask _taskForm;
        /// <summary>
        /// The one task-words detail view used by the parameterless helpers.
        /// AddNewTaskInfoForm(account, control) or ShowTaskInfoForm(list, control) creates it,
        /// whichever runs first. It is separate from the per-task instances kept in _dicTaskForm.
        /// </summary>
        private XtraFormTaskWordsInfo _taskInfoForm;
        /// <summary>
        /// Created once by AddNewStatisticalInfoForm. Every statistics update method does nothing
        /// while this is null.
        /// </summary>
        private XUCStatisticalInfo _statisticalInfoForm;
        /// <summary>
        /// The container the statistics view was added to, recorded on first creation. It is null
        /// if that container was not a DockPanel.
        /// </summary>
        private DockPanel _statisticalInfoPanel;

        /// <summary>
        /// Created once by AddNewTaskRecordInfoForm and returned by GetTaskRecordInfoForm.
        /// </summary>
        private XUCTaskRecordInfo _taskRecordInfoForm;
        /// <summary>
        /// The DockPanel that hosts the task record view, captured the same way as
        /// _statisticalInfoPanel.
        /// </summary>
        private DockPanel _taskRecordInfoPanel;

        /// <summary>
        /// Created once by AddNewExtandBackstageForm. Every other method that touches it checks it
        /// for null first.
        /// </summary>
        private XtraFrmExtandBackstage _extandBackstageForm;

        /// <summary>
        /// Plan forms keyed by the account's strAccName. Adding the same account again reuses the
        /// stored form instead of building a new one.
        /// </summary>
        private Dictionary<string, MDIChildPlan> _dicAccountMatchPlanForm = new Dictionary<string, MDIChildPlan>();
        /// <summary>
        /// Task forms keyed by account name. AddNewTaskForm adds only while this is empty, so it
        /// never holds more than one entry.
        /// </summary>
        private Dictionary<string, MDIChildTask> _dicAccountMatchTaskForm = new Dictionary<string, MDIChildTask>();
        /// <summary>
        /// Child forms keyed by a caller-chosen type string. The "home" entry is what
        /// GetAllAccounts, ShowMainFormNotify and the account lookups depend on.
        /// </summary>
        private Dictionary<string, Form> _dicChildForm = new Dictionary<string, Form>();
        /// <summary>
        /// History-plan tree lists keyed by account name, filled by the two AddNewPlanForm
        /// overloads that return XUCPlanTreeList.
        /// </summary>
        private Dictionary<string, XUCPlanTreeList> _dicAccountPlanList = new Dictionary<string, XUCPlanTreeList>();
        /// <summary>
        /// The container each history-plan list was added to, stored as a DockPanel. The value is
        /// null when that container was not a DockPanel.
        /// </summary>
        private Dictionary<string, DockPanel> _dicAccountPlanDockPanel = new Dictionary<string, DockPanel>();
        
        /// <summary>
        /// Tree lists of type eType_QualityStatistics keyed by account name. They are kept apart
        /// from _dicAccountPlanList, so one account can have both kinds.
        /// </summary>
        private Dictionary<string, XUCPlanTreeList> _dicAccountMonitorFolder = new Dictionary<string, XUCPlanTreeList>();
        /// <summary>
        /// Dock panels for the monitor-folder lists, recorded like _dicAccountPlanDockPanel.
        /// </summary>
        private Dictionary<string, DockPanel> _dicAccountMonitorFolderDockPanel = new Dictionary<string, DockPanel>();


        /// <summary>
        /// Detail forms keyed by task name only. Two accounts with the same task name share one
        /// entry.
        /// </summary>
        private Dictionary<string, XtraFormTaskWordsInfo> _dicTaskForm = new Dictionary<string, XtraFormTaskWordsInfo>();

        /// <summary>
        /// Tool forms keyed by the tool name passed to AddNewToolForm. Names outside its switch are
        /// never stored.
        /// </summary>
        private Dictionary<string, Form> _dicToolsForm = new Dictionary<string, Form>();
        #endregion
        /// <summary>
        /// The finalizer passes false, so the disposing branch is skipped. Managed forms must not
        /// be touched from the finalizer thread.
        /// </summary>
        ~UIManager()
        {
            Dispose(false);
        }
        public void Dispose()
        {
            // Releases the managed forms first. SuppressFinalize then stops the finalizer from
            // running this cleanup a second time.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Clean it Up
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // 如果disposing为true，则该方法被用户直接调用，你可以释放被托管的对象或未被托管的对象。
            // 如果disposing为false，则该方法被系统（公共语言运行库CLR）所调用，你只能释放未被托管的对象。
            if (disposing)
            {
                // Only these two forms are disposed. Nulling them makes a repeated Dispose skip
                // them. The forms held in the dictionaries and the other single fields are left as
                // they are.
                if (_taskForm != null)
                {
                    _taskForm.Dispose();
                    _taskForm = null;
                }
                if (_taskInfoForm != null)
                {
                    _taskInfoForm.Dispose();
                    _taskInfoForm = null;
                }
            }
        }



        /// <summary>
        /// 为计划管理添加子窗体
        /// </summary>
        /// <param name="userName">用户账号</param>
        /// <param name="parentForm">父窗体</param>
        /// <param name="parentControl">填充计划管理子窗体父容器</param>
        /// <returns>子窗体</returns>
        public MDIChildPlan AddNewPlanForm(SingleAccount accountInfo, MDIChildFram parentForm, Control parentControl)
        {
            // Both branches clear parentControl and add the plan form, so the container ends up
            // showing exactly this account's form. Only a newly created form receives
            // IniAccountInfo. A reused form keeps the account info it was first given.
            MDIChildPlan planForm = null;
            string userName = accountInfo.mInfo.strAccName;
            if (!_dicAccountMatchPlanForm.ContainsKey(userName))
            {
                planForm = new MDIChildPlan(parentForm);
                // A Form must have TopLevel set to false before it can be added to another
                // control's Controls collection; WinForms throws otherwise.
                planForm.TopLevel = false;
                planForm.Dock = DockStyle.Fill;
                // Controls.Clear detaches the previous children without disposing them. A plan
                // form shown earlier for another account stays alive in the dictionary and can be
                // added back later.
                parentControl.Controls.Clear (); 
                parentControl.Controls.Add(planForm);
                planForm.Show();
                //设置账号信息
                planForm.IniAccountInfo(accountInfo);
                // The form is stored after it has been set up. The ContainsKey check above
                // prevents a duplicate-key exception from Add.
                _dicAccountMatchPlanForm.Add(userName, planForm);
            }
            else
            {
                // The reuse path repeats the docking setup so the cached form can be moved into
                // whatever container this call supplies.
                planForm = _dicAccountMatchPlanForm[userName];
                planForm.TopLevel = false;
                planForm.Dock = DockStyle.Fill;
                parentControl.Controls.Clear(); 
                parentControl.Controls.Add(planForm);
                planForm.Show();
            }
            return planForm;
        }

        /// <summary>
        /// 为任务管理添加子窗体
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="parentForm"></param>
        /// <returns></returns>
        public MDIChildTask AddNewTaskForm(SingleAccount accountInfo)
        {
            // A form is created only when no task form has been registered yet. Any later call,
            // for the same account or another one, returns null, so the existing form must be
            // fetched with GetSpecifyTaskForm. The form is not put into a container here;
            // RefreshSpecifyTaskForm does that.
            MDIChildTask taskForm = null;
            if (this._dicAccountMatchTaskForm.Keys.Count == 0)
            {
                taskForm = new MDIChildTask(accountInfo);
                taskForm.TopLevel = false;
                taskForm.Dock = DockStyle.Fill;
                this._taskForm = taskForm;
                this._dicAccountMatchTaskForm.Add(accountInfo.mInfo.strAccName, taskForm);
            }
            return taskForm;
        }
        /// <summary>
        /// 获取特定账号的计划管理子窗体
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public MDIChildPlan GetSpecifyPlanForm(string userName)
        {
            // Returns null for an account that never went through the first AddNewPlanForm
            // overload.
            if (_dicAccountMatchPlanForm.ContainsKey(userName))
            {
                return _dicAccountMatchPlanForm[userName];
            }
            return null;
        }
        /// <summary>
        /// 获取特定账号的任务管理子窗体
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public MDIChildTask GetSpecifyTaskForm(string userName)
        {
            // userName is not used. The single form created by AddNewTaskForm is returned, or null
            // if it was never created.
            return this._taskForm;
        }
        /// <summary>
        /// 更新特定账号的任务管理子窗体的数据
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="sourceList"></param>
        /// <returns></returns>
        public MDIChildTask UpdateSpecifyTaskFormData(string userName, List<REPORT_ENTITY_T> sourceList)
        {
            // Does nothing and returns null before AddNewTaskForm has run. Otherwise it reloads
            // the workbook and then refreshes dataGridView1 so the grid repaints with the new
            // rows.
            if (this._taskForm != null)
            {
                this._taskForm.InitWorkBook(sourceList);
                this._taskForm.dataGridView1.Refresh();
            }

            return this._taskForm;
        }
        /// <summary>
        /// 刷新计划管理子窗体
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="parentControl">子窗体容器</param>
        /// <returns>对应的计划管理子窗体</returns>
        public MDIChildPlan RefreshSpecifyPlanForm(string userName, Control parentControl)
        {
            // Looks the form up by name and then reuses the form-based overload. An unknown name
            // gives a null form, which leaves the container untouched and is returned as null.
            MDIChildPlan childPlan = GetSpecifyPlanForm(userName);
            RefreshSpecifyPlanForm(childPlan, parentControl);
            return childPlan;
        }
        /// <summary>
        /// 刷新任务管理子窗体
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="taskName">任务名</param>
        /// <param name="parentControl">子窗体容器</param>
        /// <returns>对应的任务管理子窗体</returns>
        public MDIChildTask RefreshSpecifyTaskForm(string userName, string taskName, Control parentControl)
        {
            // The words entry for the user and task is fetched from WordsEntryMgr before the form
            // null check. That lookup runs even when no task form exists, and then only the
            // container step is skipped.
            MDIChildTask childTask = GetSpecifyTaskForm(userName);
            List<REPORT_ENTITY_T> data = DataSource.WordsEntryMgr.GetInstance().GetWordsEntrySouce(userName, taskName).mList;
            if (childTask != null)
            {
                childTask.InitWorkBook(data);
                RefreshSpecifyTaskForm(childTask, parentControl);
            }
            return childTask;
        }

        public void RefreshSpecifyPlanForm(MDIChildPlan planForm, Control parentControl)
        {
            // Clear followed by Add leaves the container holding only this form. A null form
            // changes nothing.
            if (planForm != null)
            {
                parentControl.Controls.Clear();
                parentControl.Controls.Add(planForm);
                planForm.Show();
            }
        }
        public void RefreshSpecifyTaskForm(MDIChildTask taskForm, Control parentControl)
        {
            // Same steps as the plan overload: the container is emptied and given only this task
            // form.
            if (taskForm != null)
            {
                parentControl.Controls.Clear();
                parentControl.Controls.Add(taskForm);
                taskForm.Show();
            }
        }

        /// <summary>
        /// 添加或获取特定任务的详细信息窗体
        /// </summary>
        /// <param name="account"></param>
        /// <param name="taskName"></param>
        /// <returns></returns>
        public XtraFormTaskWordsInfo AddNewTaskInfoForm(SingleAccount account,string taskName)
        {
            // The account parameter is not read and the key is the task name alone. New forms are
            // neither docked nor added to any container here.
            XtraFormTaskWordsInfo infoForm = null;
            if (!_dicTaskForm.ContainsKey(taskName))
            {
                infoForm = new XtraFormTaskWordsInfo();
                _dicTaskForm.Add(taskName, infoForm);
            }
            else
            {
                infoForm = _dicTaskForm[taskName];
            }
            return infoForm;
        }
        /// <summary>
        /// 获取特定任务的详细信息窗体
        /// </summary>
        /// <param name="taskName"></param>
        /// <returns></returns>
        public XtraFormTaskWordsInfo GetSpecifyTaskInfoForm(string taskName)
        {
            // Returns null when no detail form was created for this task name.
            XtraFormTaskWordsInfo infoForm = null;
            if (_dicTaskForm.ContainsKey(taskName))
            {
                infoForm = _dicTaskForm[taskName];
            }
            return infoForm;
        }
        



        /// <summary>
        /// 添加一个子窗体
        /// </summary>
        /// <param name="formType"></param>
        /// <returns></returns>
        public Form AddNewChildForm(string formType)
        {
            // Always creates an XtraFormChild, whatever formType says. Later calls with the same
            // key return the cached form. The form is made embeddable but is not added to a
            // container here.
            Form childForm = null;
            if (!_dicChildForm.ContainsKey(formType))
            {
                childForm = new XtraFormChild();
                childForm.TopLevel = false;
                childForm.Dock = DockStyle.Fill;
                _dicChildForm.Add(formType, childForm);
            }
            else
            {
                childForm = _dicChildForm[formType];

            }
            return childForm;
        }
        public XUCPlanTreeList AddNewPlanForm(SingleAccount account, Form parentForm, Control parentControl)
        {
            // A null account gives null. A new history-plan list is added hidden to parentControl
            // and paired with its dock panel. If the account already has a list, planFormList
            // stays null and null is returned instead of the cached list, so a repeat call for one
            // account gets null and GetSpecifyAccountPlanForm must be used.
            if (account == null) { return null; }
            XUCPlanTreeList planFormList = null;
            string name = account.mInfo.strAccName;
            if (!_dicAccountPlanList.ContainsKey(name))
            {
                planFormList = new XUCPlanTreeList(parentForm,PlanType.eType_HistoryPlans);
                planFormList.Dock = DockStyle.Fill;
                // The list stays hidden until ShowPlanForm is called for this account.
                planFormList.Hide();
                parentControl.Controls.Add(planFormList);
                planFormList.IniAccountInfo(account);
                _dicAccountPlanList.Add(name, planFormList);
                // The dock-panel map is checked separately from the list map. `as DockPanel`
                // stores null for a container of another type, and the show/hide dock panel
                // methods then have no effect.
                if (!_dicAccountPlanDockPanel.ContainsKey(name))
                {
                    _dicAccountPlanDockPanel.Add(name, parentControl as DockPanel);
                }
            }
            return planFormList;
        }
        /// <summary>
        /// 添加或获取特定账户的计划管理窗体
        /// </summary>
        /// <param name="account">账户信息</param>
        /// <param name="parentForm">父窗体</param>
        /// <param name="parentControl">父容器</param>
        /// <returns></returns>
        public XUCPlanTreeList AddNewPlanForm(SingleAccount account, Form parentForm)
        {
            // Shares _dicAccountPlanList with the overload above, so whichever overload runs first
            // for an account creates the list and the other then returns null. This version adds
            // the list to no container, records no dock panel, and shows the list at once.
            if (account == null) { return null; }
            XUCPlanTreeList planFormList = null;
            string name = account.mInfo.strAccName;
            if (!_dicAccountPlanList.ContainsKey(name))
            {
                planFormList = new XUCPlanTreeList(parentForm,PlanType.eType_HistoryPlans);
                planFormList.Dock = DockStyle.Fill;
                planFormList.Show();
                planFormList.IniAccountInfo(account);
                _dicAccountPlanList.Add(name, planFormList);
            }
            return planFormList;
        }

        /// <summary>
        /// 添加或获取任务详细信息窗体
        /// </summary>
        /// <param name="account"></param>
        /// <param name="parentControl"></param>
        /// <returns></returns>
        public XtraFormTaskWordsInfo AddNewTaskInfoForm(SingleAccount account, Control parentControl)
        {
            // Created and added to parentControl only on the first call. Later calls ignore both
            // arguments and return the existing form, even if it sits in a different container.
            if (_taskInfoForm == null)
            {
                _taskInfoForm = new XtraFormTaskWordsInfo();
                _taskInfoForm.Dock = DockStyle.Fill;
                parentControl.Controls.Add(_taskInfoForm);
            }
            return _taskInfoForm;
        }
        /// <summary>
        /// 创建包含计划面板的对接panel容器
        /// </summary>
        /// <param name="dockManager">计划容器所在的dockManager</param>
        /// <param name="panelText">dockPanel栏标题</param>
        /// <returns>创建后配置的计划dockPanel</returns>
        public DockPanel CreatePlanDockPanel(DockManager  dockManager,string panelText)
        {
            // The new panel docks on the left and starts in auto-hide. The options that follow
            // lock it to that edge: it cannot float or dock on any other side, and it has no close
            // or maximize button.
            DockPanel dockPanel = dockManager.AddPanel(DevExpress.XtraBars.Docking.DockingStyle.Left);
            dockPanel.Text = panelText;
            dockPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
       
            dockPanel.Options.AllowDockAsTabbedDocument = false;
            dockPanel.Options.AllowDockBottom = false;
            dockPanel.Options.AllowDockFill = false;
            dockPanel.Options.AllowDockRight = false;
            dockPanel.Options.AllowDockTop = false;
            dockPanel.Options.AllowFloating = false;
            dockPanel.Options.FloatOnDblClick = false;
            dockPanel.Options.ShowCloseButton = false;
            dockPanel.Options.ShowMaximizeButton = false;
            return dockPanel;
        }
        /// <summary>
        /// 创建统计信息标签页
        /// </summary>
        /// <param name="infos"></param>
        /// <returns></returns>
        public XUCStatisticalInfo AddNewStatisticalInfoForm(List<StatisticalInfoViewData> infos,Control parentControl)
        {
            // The view is built once. Null infos becomes an empty list, and later calls ignore
            // both infos and parentControl. After this block, the column format of the statistics
            // grid is reapplied through XtraAdjustColumnManager on every call, whether or not the
            // view was just created.
            if (_statisticalInfoForm == null)
            {
                XUCStatisticalInfo infoForm = new XUCStatisticalInfo();
                infoForm.InitData(infos == null ? new List<StatisticalInfoViewData>() : infos);
                infoForm.Dock = DockStyle.Fill;
                parentControl.Controls.Add(infoForm);
                _statisticalInfoForm = infoForm;
                // The panel is captured only once. parentControl must be a DockPanel that has a
                // ParentPanel, because the check below reads both.
                if (_statisticalInfoPanel == null)
                {
                    _statisticalInfoPanel = parentControl as DockPanel;
                }
                //保证不是AutoHide status
                if (DockVisibility.AutoHide == _statisticalInfoPanel.ParentPanel.Visibility)
                {
                    // It is the ParentPanel's visibility that changes, not the panel's own, so the
                    // container group holding this panel is pinned open.
                    _statisticalInfoPanel.ParentPanel.Visibility = DockVisibility.Visible;
                }
            
            }
            //每次调用都先更新
             XtraAdjustColumnManager.Manager.GetStatisticalInfoGridFormat();
            return _statisticalInfoForm;
        }
        /// <summary>
        /// 创建一个任务记录显示窗体，并执行内部的绑定数据或其他显示需要的行为
        /// </summary>
        /// <param name="parentControl"></param>
        /// <returns></returns>
        public XUCTaskRecordInfo AddNewTaskRecordInfoForm( Control parentControl)
        {
            // Follows the same create-once pattern as the statistics view, but loads no data on
            // creation.
            if (null == _taskRecordInfoForm)
            {
                XUCTaskRecordInfo infoForm = new XUCTaskRecordInfo();
                infoForm.Dock = DockStyle.Fill;
                parentControl.Controls.Add(infoForm);
                _taskRecordInfoForm = infoForm;
                // The same precondition applies: parentControl must be a DockPanel with a
                // ParentPanel, because the visibility check reads it.
                if (_taskRecordInfoPanel == null)
                {
                    _taskRecordInfoPanel = parentControl as DockPanel;
                }
                //保证不是AutoHide status
                if (DockVisibility.AutoHide == _taskRecordInfoPanel.ParentPanel.Visibility)
                {
                    _taskRecordInfoPanel.ParentPanel.Visibility = DockVisibility.Visible;
                }

            }
            return _taskRecordInfoForm;
        }

        public XUCPlanTreeList AddNewMonitorFolderForm(SingleAccount account, Form parentForm, Control parentControl)
        {
            // Mirrors the hidden-list AddNewPlanForm overload, but uses the quality-statistics
            // plan type and its own two maps. A second call for the same account likewise returns
            // null rather than the cached list.
            if (account == null) { return null; }
            XUCPlanTreeList planFormList = null;
            string name = account.mInfo.strAccName;
            if (!_dicAccountMonitorFolder.ContainsKey(name))
            {
                planFormList = new XUCPlanTreeList(parentForm, PlanType.eType_QualityStatistics);
                planFormList.Dock = DockStyle.Fill;
                planFormList.Hide();
                parentControl.Controls.Add(planFormList);
                planFormList.IniAccountInfo(account);
                _dicAccountMonitorFolder.Add(name, planFormList);
                if (!_dicAccountMonitorFolderDockPanel.ContainsKey(name))
                {
                    _dicAccountMonitorFolderDockPanel.Add(name, parentControl as DockPanel);
                }
            }
            return planFormList;
        }
        /// <summary>
        /// 添加扩展到td窗体
        /// </summary>
        /// <param name="accounts"></param>
        /// <returns></returns>
        public XtraFrmExtandBackstage AddNewExtandBackstageForm(List<SingleAccount> accounts)
        {
            // The field is assigned before ShowExtandBackstageForm is called, because that method
            // does nothing while the field is null. Accounts are loaded only on creation. Later
            // calls return the form without reloading them; RefreshExtandBackstageFormAccs does
            // the reload.
            if (_extandBackstageForm == null)
            {
                _extandBackstageForm = new XtraFrmExtandBackstage();
                ShowExtandBackstageForm();
                
                _extandBackstageForm.InitAccountNodes(accounts);
            }
            return _extandBackstageForm;
        }

        /// <summary>
        /// 获取特定类型的窗体
        /// </summary>
        /// <param name="formType"></param>
        /// <returns></returns>
        public Form GetSpecifyTypeChildForm(string formType)
        {
            // Returns null for a key that AddNewChildForm never registered.
            Form childForm = null;
            if (_dicChildForm.ContainsKey(formType))
            {
                childForm = _dicChildForm[formType];
            }
            return childForm;
        }
        /// <summary>
        /// 获取特定账户的计划管理窗体
        /// </summary>
        /// <param name="accountName"></param>
        /// <returns></returns>
        public XUCPlanTreeList GetSpecifyAccountPlanForm(string accountName)
        {
            // Returns null for an unknown account name.
            XUCPlanTreeList planFormList = null;
            if (_dicAccountPlanList.ContainsKey(accountName))
            {
                planFormList = _dicAccountPlanList[accountName];
            }
            return planFormList;
        }
        /// <summary>
        /// 停止执行所有的更新计划状态的线程
        /// </summary>
        public void StopUpdateTreeNodes()
        {
            // Visits only the history-plan lists in _dicAccountPlanList. The monitor-folder lists
            // in _dicAccountMonitorFolder are not stopped here.
            foreach (KeyValuePair<string, XUCPlanTreeList> kp  in _dicAccountPlanList)
            {
                kp.Value.StopUpdateNodeTask();
            }
        }
        /// <summary>
        /// 获取特定账户的计划管理窗体对应的DockingPanel
        /// </summary>
        /// <param name="accountName"></param>
        /// <returns></returns>
        public DockPanel GetSpecifyAccountPlanDockPanel(string accountName)
        {
            // Returns null both for an unknown account and for an account whose container was not
            // a DockPanel.
            DockPanel dockPanel1 = null;
            if (_dicAccountPlanDockPanel.ContainsKey(accountName))
            {
                dockPanel1 = _dicAccountPlanDockPanel[accountName];
            }
            return dockPanel1;
        }
        /// <summary>
        /// 获取任务详细信息的GridView
        /// </summary>
        /// <returns></returns>
        public GridView GetTaskInfoGridView()
        {
            // Returns null until the shared task detail form exists.
            GridView gridView = null;
            if (_taskInfoForm != null)
            {
                gridView = _taskInfoForm.GetTaskInfoGridView();
            }
            return gridView;
        }

        /// <summary>
        /// 获取工作区条件过滤条件
        /// </summary>
        /// <returns></returns>
        public string GetToolBarItemSearchCondition()
        {
            // Returns an empty string rather than null when there is no form, so callers can use
            // the result directly.
            string result = string.Empty;
            if (_taskInfoForm != null)
            {
                result = _taskInfoForm.GetSearchCondition();
            }
            return result;
        }
        /// <summary>
        /// 获取搜索信息
        /// </summary>
        /// <returns></returns>
        public string GetToolBarItemSearchInfo()
        {
            // Uses the same empty-string default as the search condition getter.
            string result = string.Empty;
            if (_taskInfoForm != null)
            {
                result = _taskInfoForm.GetSearchInfo();
            }
            return result;
        }
        /// <summary>
        /// 获取统计信息窗体
        /// </summary>
        /// <returns></returns>
        public XUCStatisticalInfo GetStatisticalInfoForm()
        {
            // Returns null until AddNewStatisticalInfoForm has run.
            return this._statisticalInfoForm;
        }
        /// <summary>
        /// 获取统计信息Panel
        /// </summary>
        /// <returns></returns>
        public DockPanel GetStatisticalInfoPanel()
        {
            // Returns null until the statistics view is created, or if its container was not a
            // DockPanel.
            return _statisticalInfoPanel;
        }

        /// <summary>
        /// 获取任务记录窗体
        /// </summary>
        /// <returns></returns>
        public XUCTaskRecordInfo GetTaskRecordInfoForm()
        {
            // Returns null until AddNewTaskRecordInfoForm has run.
            return _taskRecordInfoForm;
        }
        /// <summary>
        /// 获取任务记录Panel
        /// </summary>
        /// <returns></returns>
        public DockPanel GetTaskRecordInfoPanel()
        {
            // Returns null until the record view exists, or if its container was not a DockPanel.
            return _taskRecordInfoPanel;
        }

        /// <summary>
        /// 获取特定账户的质量监控窗体
        /// </summary>
        /// <param name="accountName"></param>
        /// <returns></returns>
        public XUCPlanTreeList GetSpecifyAccountMonitorFolderForm(string accountName)
        {
            // Returns null when the account has no monitor-folder list.
            XUCPlanTreeList planFormList = null;
            if (_dicAccountMonitorFolder.ContainsKey(accountName))
            {
                planFormList = _dicAccountMonitorFolder[accountName];
            }
            return planFormList;
        }
        /// <summary>
        /// 获取特定账户的质量监控窗体对应的DockingPanel
        /// </summary>
        /// <param name="accountName"></param>
        /// <returns></returns>
        public DockPanel GetSpecifyAccountMonitorFolderDockPanel(string accountName)
        {
            // Returns null for an unknown account, or when the recorded container was not a
            // DockPanel.
            DockPanel dockPanel1 = null;
            if (_dicAccountMonitorFolderDockPanel.ContainsKey(accountName))
            {
                dockPanel1 = _dicAccountMonitorFolderDockPanel[accountName];
            }
            return dockPanel1;
        }
        /// <summary>
        /// 获取当前显示界面的账户名
        /// </summary>
        /// <param name="formType">子窗体类型</param>
        /// <returns>用户账户名</returns>
        public SingleAccount GetCurrentAccount(string formType)
        {
            // Only AddNewChildForm fills _dicChildForm, and it always stores an XtraFormChild. For
            // any registered key, the type check below passes and the answer comes from that
            // child's current account.
            if (!_dicChildForm.ContainsKey(formType))
            {
                return null;
            }
            Form childForm = _dicChildForm[formType];
            if (childForm == null) { return null; }
            if (childForm is Telsavia.DXForm.XtraFormChild)
            {
                return (childForm as Telsavia.DXForm.XtraFormChild).GetCurrentAccount();
            }

            return null;
        }

        /// <summary>
        /// 获取扩展任务Form
        /// </summary>
        /// <returns></returns>
        public XtraFrmExtandBackstage GetExtandBackstageForm()
        {
            // Returns null until AddNewExtandBackstageForm has run.
            return _extandBackstageForm;
        }
        /// <summary>
        /// 获取所有账户信息
        /// </summary>
        /// <returns></returns>
        public List<SingleAccount> GetAllAccounts()
        {
            // The result starts as an empty list, so the caller gets an empty list rather than
            // null when no "home" child form is registered.
            List<SingleAccount> result = new List<SingleAccount>();
            Form home_fomr = GetSpecifyTypeChildForm("home");
            if (home_fomr != null)
            {
                result = (home_fomr as XtraFormChild).GetAllaccounts();
            }
            return result;
        }

         /// <summary>
        /// 获取在扩展词库任务界面显示的账户个数
        /// </summary>
        /// <returns></returns>
        public int GetExtandBackstageAccountsCount()
        {
            // Zero when the extend form has not been created.
            int accountCount = 0;
            if (_extandBackstageForm != null)
            {
                accountCount = _extandBackstageForm.GetExtandBackstageAccountsCount();
            }
            return accountCount;
        }
        /// <summary>
        /// 获取当前任务的同账户下的所有其他的任务名
        /// </summary>
        /// <returns></returns>
        public List<string> GetOtherTasksInCurrentTaskSameAcc()
        {
            // Same pattern as GetAllAccounts: an empty list unless the "home" child form exists
            // and supplies the names.
            List<string> taskNames = new List<string>();
            Form home_fomr = GetSpecifyTypeChildForm("home");
            if (home_fomr != null)
            {
                taskNames = (home_fomr as XtraFormChild).GetOtherTasksInSameAccount();
            }
            return taskNames;
        }
        /// <summary>
        /// 获取统计信息面板的GridView
        /// </summary>
        /// <returns></returns>
        public GridView GetStatisticalInfoGridView()
        {
            // Returns null until the statistics view exists.
            GridView result = null;
            if (_statisticalInfoForm != null)
            {
                result = _statisticalInfoForm.GetStatisticalInfoGridView();
            }
            return result;
        }
        /// <summary>
        /// 生成质量监控信息
        /// </summary>
        /// <returns></returns>
        public string GenerateQualityStatisticalInfo()
        {
            // An empty string when the shared task detail form does not exist.
            string result = string.Empty;
            if (_taskInfoForm != null)
            {
                result = _taskInfoForm.GenerateQualityStatisticalInfo();
            }
            return result;
        }
        /// <summary>
        /// 隐藏信息界面
        /// </summary>
        /// <param name="taskInfoForm"></param>
        public void HideTaskInfoForm(XtraFormTaskWordsInfo taskInfoForm)
        {
            // Hides the control that contains taskInfoForm, and everything in it, instead of the
            // form itself. The form must already have a parent. CheckTaskInfoFormIsShow(form)
            // reads that same parent.
            taskInfoForm.Parent.Hide();
        }
        /// <summary>
        /// 隐藏信息界面
        /// </summary>
        public void HideTaskInfoForm()
        {
            // Does nothing before the shared form exists. Only the form is hidden; its container
            // stays visible.
            if (_taskInfoForm == null) { return; }
            _taskInfoForm.Hide();
        }

        /// <summary>
        /// 显示信息界面
        /// </summary>
        /// <param name="taskInfoForm"></param>
        public void ShowTaskInfoForm(XtraFormTaskWordsInfo taskInfoForm, List<REPORT_ENTITY_T> wordsInfo)
        {
            // The rows are loaded before the parent is shown, so the view already holds the new
            // data when it appears.
            taskInfoForm.LoadGridViewData(wordsInfo);
            taskInfoForm.Parent.Show();
        }
        /// <summary>
        /// 显示或添加信息界面
        /// </summary>
        /// <param name="wordsInfo"></param>
        /// <param name="parentControl"></param>
        public void ShowTaskInfoForm(List<REPORT_ENTITY_T> wordsInfo,Control parentControl)
        {
            // Creates the shared form in the same way as AddNewTaskInfoForm(account, control), so
            // whichever of the two runs first decides which container holds it. The form is shown
            // first and then loaded.
            if (_taskInfoForm == null)
            {
                _taskInfoForm = new XtraFormTaskWordsInfo();
                _taskInfoForm.Dock = DockStyle.Fill;
                parentControl.Controls.Add(_taskInfoForm);
            }
            _taskInfoForm.Show();
            _taskInfoForm.LoadGridViewData(wordsInfo);
        }
        /// <summary>
        /// 更新任务详细信息窗体的属性
        /// </summary>
        /// <param name="accName"></param>
        /// <param name="taskName"></param>
        public void UpdateTaskInfoFormPropity(string accName,string taskName)
        {
            // Copies the account and task names onto the shared form's fields. Nothing happens
            // before the form exists.
            if (_taskInfoForm != null)
            {
               _taskInfoForm._AccName = accName;
               _taskInfoForm._TaskName = taskName;
            }
        }
        /// <summary>
        /// 隐藏计划面板
        /// </summary>
        /// <param name="accountName"></param>
        public void HidePlanDockPanel(string accountName)
        {
            // Finds the panel through the account's dock-panel map. Does nothing when no panel was
            // recorded.
            DockPanel planPanel = GetSpecifyAccountPlanDockPanel(accountName);
            if (planPanel != null)
            {
                planPanel.Visibility = DockVisibility.Hidden;
            }
        }
        /// <summary>
        /// 显示计划面板
        /// </summary>
        /// <param name="accountName"></param>
        public void ShowPlanDockPanel(string accountName)
        {
            // The counterpart of HidePlanDockPanel; an account without a recorded panel is
            // ignored.
            DockPanel planPanel = GetSpecifyAccountPlanDockPanel(accountName);
            if (planPanel != null)
            {
                planPanel.Visibility = DockVisibility.Visible;
            }
        }
        /// <summary>
        /// 显示特定账户的计划窗体
        /// </summary>
        /// <param name="accountName"></param>
        public void ShowPlanForm(string accountName)
        {
            // Needed to reveal lists that the hidden-list AddNewPlanForm overload created.
            XUCPlanTreeList planList = GetSpecifyAccountPlanForm(accountName);
            if (planList != null)
            {
                planList.Show();
            }
        }
        /// <summary>
        /// 隐藏特定账户的计划窗体
        /// </summary>
        /// <param name="accountName"></param>
        public void HidePlanForm(string accountName)
        {
            // Hides the account's history-plan list. Its monitor-folder list is untouched.
            XUCPlanTreeList planList = GetSpecifyAccountPlanForm(accountName);
            if (planList != null)
            {
                planList.Hide();
            }
        }
        /// <summary>
        /// 更新特定计划名的节点状态
        /// </summary>
        /// <param name="accName"></param>
        /// <param name="taskWords"></param>
        public void UpdatePlanTreeNodeState(string accName,List<REPORT_ENTITY_T> taskWords)
        {
            // Only the history-plan list receives the words. The account's monitor-folder list is
            // not updated here.
            XUCPlanTreeList planList = GetSpecifyAccountPlanForm(accName);
            if (planList != null)
            {
                planList.UpdateTreeNodeState(taskWords);
            }
        }
        /// <summary>
        /// 查看指定的前台是否可用
        /// </summary>
        /// <param name="taskInfoForm"></param>
        /// <returns></returns>
        public bool CheckTaskInfoFormIsShow(XtraFormTaskWordsInfo taskInfoForm)
        {
            // Reads the parent's visibility, matching the parent-level Show and Hide overloads
            // that take a form.
            return taskInfoForm.Parent.Visible;
        }
        /// <summary>
        /// 查看指定的前台是否可用
        /// </summary>
        /// <returns></returns>
        public bool CheckTaskInfoFormIsShow()
        {
            // False both when the form was never created and when it is hidden. In WinForms,
            // Visible also reads false when any ancestor is hidden.
            return _taskInfoForm != null && _taskInfoForm.Visible;
        }
        /// <summary>
        /// 隐藏特定账户质量监控的研究界面
        /// </summary>
        /// <param name="accountName"></param>
        public void HideMonitorFolderDockPanel(string accountName)
        {
            // Uses the monitor-folder dock-panel map; an unknown account is ignored.
            DockPanel monitorFolder = GetSpecifyAccountMonitorFolderDockPanel(accountName);
            if (monitorFolder != null)
            {
                monitorFolder.Visibility = DockVisibility.Hidden;
            }
        }
        /// <summary>
        /// 显示特定账户质量监控的研究界面
        /// </summary>
        /// <param name="accountName"></param>
        public void ShowMonitorFolderDockPanel(string accountName)
        {
            // Makes the account's monitor-folder dock panel fully visible, if one was recorded.
            DockPanel monitorFolder = GetSpecifyAccountMonitorFolderDockPanel(accountName);
            if (monitorFolder != null)
            {
                monitorFolder.Visibility = DockVisibility.Visible;
            }
        }
        /// <summary>
        /// 显示特定账户质量监控的窗体界面
        /// </summary>
        /// <param name="accountName"></param>
        public void ShowMonitorFolderForm(string accountName)
        {
            // Reveals a monitor-folder list that AddNewMonitorFolderForm added hidden.
            XUCPlanTreeList monitorPanel = GetSpecifyAccountMonitorFolderForm(accountName);
            if (monitorPanel != null)
            {
                monitorPanel.Show();
            }
        }
        /// <summary>
        /// 隐藏特定账户质量监控的窗体界面
        /// </summary>
        /// <param name="accountName"></param>
        public void HideMonitorFolderForm(string accountName)
        {
            // Hides only the account's monitor-folder list, not its dock panel.
            XUCPlanTreeList monitorPanel = GetSpecifyAccountMonitorFolderForm(accountName);
            if (monitorPanel != null)
            {
                monitorPanel.Hide();
            }
        }
        /// <summary>
        /// 显示扩展界面
        /// </summary>
        public void ShowExtandBackstageForm()
        {
            // Does nothing until the extend form is created.
            if (_extandBackstageForm != null)
            {
                _extandBackstageForm.Show();
            }
        }
        /// <summary>
        /// 显示扩展界面
        /// </summary>
        public void ShowExtandBackstageForm(string wordName)
        {
            // The word is focused before the form is shown. Nothing happens while the form does
            // not exist.
            if (_extandBackstageForm != null)
            {
                _extandBackstageForm.FoucsWord(wordName);
                _extandBackstageForm.Show();
            }
        }

        /// <summary>
        /// 在右下角Notify气泡菜单显示消息
        /// </summary>
        /// <param name="accName"></param>
        /// <param name="taskName"></param>
        /// <param name="tipTitle"></param>
        public void ShowMainFormNotify(string accName,string taskName,string tipTitle)
        {
            // Any exception here, including one from a ParentForm that is not an XtraMainForm, is
            // written to the console and swallowed. A failed notification never reaches the
            // caller.
            try
            {
               Form homeForm = GetSpecifyTypeChildForm("home");
               // Returns silently when no "home" child form is registered.
               if (homeForm ==null||!(homeForm is XtraFormChild))
               {
                   return;
               }
               XtraFormChild home = homeForm as XtraFormChild;
               //显示包含本任务的气泡菜单
               (home.ParentForm as XtraMainForm).ShowNitify(accName,taskName,tipTitle);
                
            }
            catch (Exception ex)
            {  Console.WriteLine(ex); }
        }
       /// <summary>
        /// 刷新任务信息
       /// </summary>
       /// <param name="taskInfoForm"></param>
       /// <param name="wordsInfo"></param>
        public void RefreshTaskInfoForm(XtraFormTaskWordsInfo taskInfoForm, List<REPORT_ENTITY_T> wordsInfo)
        {
            //操作直接问题，不进行刷新
            if (taskInfoForm == null) { return; }
            // A null form or a form without a grid leaves everything unchanged.
            GridView gridView = taskInfoForm.GetTaskInfoGridView();
            if (gridView == null) { return; }
            gridView.SortInfo.Clear();//更新数据后，在没重新排序过的情况下，假如最后一个节点被删除，而原GridView的最后一行被选中，则会导致数组下标越界
            taskInfoForm.LoadGridViewData(wordsInfo);

            // After the reload, the first row is selected and focused whenever the grid has rows.
            // An empty result leaves no selection.
            if (gridView != null && gridView.RowCount > 0)
            {
                gridView.SelectRow(0);
                gridView.FocusedRowHandle = 0;
            }
        }

        /// <summary>
        /// accName and isUpdateTreeNode are not read. Unlike the form-based overload, this one
        /// neither clears the sort nor changes the selection.
        /// </summary>
        public void RefreshTaskInfoForm(string accName, List<REPORT_ENTITY_T> wordsInfo, bool isUpdateTreeNode = true)
        {

            if (_taskInfoForm == null) { return; }
            GridView gridView = _taskInfoForm.GetTaskInfoGridView();
            if (gridView == null) { return; }
            _taskInfoForm.LoadGridViewData(wordsInfo);
        }

        /// <summary>
        /// 刷新任务详细面板数据
        /// </summary>
        public void RefreshTaskInfoGrid()
        {
            // Forwards to the shared form's own refresh; nothing happens before the form exists.
            if (_taskInfoForm != null)
            {
                 _taskInfoForm.RefreshAll();
            }
        }
        
        /// <summary>
        /// 添加统计信息数据
        /// </summary>
        /// <param name="info"></param>
        public void AppendStatisticalnfoFormData(StatisticalInfoViewData info)
        {
            // Rows appended before the statistics view exists are dropped.
            if (_statisticalInfoForm != null)
            {
                _statisticalInfoForm.AppendData(info);
             }
        }
        /// <summary>
        /// The account and task names pick the row to replace; nothing happens before the view
        /// exists.
        /// </summary>
        public void RefreshStatisticalInfoFormSpecifyData(string accountName,string taskName,StatisticalInfoViewData newInfo)
        {
            if (_statisticalInfoForm != null)
            {
                _statisticalInfoForm.UpdateSpecifyRowData(accountName, taskName, newInfo);
            }
        }
        /// <summary>
        /// Updates one field of the row identified by account and task; nothing happens before the
        /// view exists.
        /// </summary>
        public void RefreshStatisticalInfoFormSpecifyRowCellData(string accountName, string taskName, string fieldName, object newValue)
        {
            if (_statisticalInfoForm != null)
            {
                _statisticalInfoForm.UpdateSpecifyRowCellData(accountName, taskName, fieldName, newValue);
            }
        }
        /// <summary>
        /// Passes a map of field names to new values for the identified row.
        /// </summary>
        public void RefreshStatisticalInfoFormSpecifyRowCellsData(string accountName, string taskName, Dictionary<string, object> dicUpdateDatas)
        {
            if (_statisticalInfoForm != null)
            {
                _statisticalInfoForm.UpdateSpecifyRowCellsData(accountName, taskName, dicUpdateDatas);
            }
        }
        /// <summary>
        /// 清除特定账户计划管理节点的CheckState为False
        /// </summary>
        /// <param name="accountName"></param>
        public void ClearSpecifyPlanFormAllCheckState(string accountName)
        {
            // Looks up both the history-plan list and the monitor-folder list, and clears each one
            // that exists, independently.
            XUCPlanTreeList planForm = GetSpecifyAccountPlanForm(accountName);
            XUCPlanTreeList folderForm = GetSpecifyAccountMonitorFolderForm(accountName);
            if (planForm != null)
            {
                planForm.ClearAllCheckState();
            }
            if (folderForm != null)
            {
                folderForm.ClearAllCheckState();
            }
        }
        /// <summary>
        /// 更改主界面相关ToolBarItem状态
        /// </summary>
        public void UpdateMainFrmBarItemsStatuWhenSelectedAcc(string formType = "home")
        {
            // form.ParentForm must be an XtraMainForm. The `as` casts would give null for any
            // other parent, and the member calls on that result would then throw.
            Form form = GetSpecifyTypeChildForm(formType);
            if (form != null)
            {
                (form.ParentForm as XtraMainForm).BarItemsStatuOnSelectedAccount();
                (form.ParentForm as XtraMainForm).HideQualityStatistical();
            }
        }

        public void ClearSearchInfoInTaskInfoForm()
        {
            // Nothing happens before the shared task detail form exists.
            if (_taskInfoForm == null) { return; }
            _taskInfoForm.ClearSearchInfo();
        }
        /// <summary>
        /// 刷新选择扩张窗体的账户信息
        /// </summary>
        /// <param name="accounts"></param>
        public void RefreshExtandBackstageFormAccs(List<SingleAccount> accounts)
        {
            // Unlike AddNewExtandBackstageForm, this reloads the account nodes on every call,
            // after showing the form.
            if (_extandBackstageForm != null)
            {
                ShowExtandBackstageForm();
                _extandBackstageForm.InitAccountNodes(accounts);
            }
        }
        public void RefreshExtandBackstageFormFocusedAcc()
        {
            // The focused account comes from the "home" child form and is null when that form is
            // not registered.
            if (_extandBackstageForm != null)
            {
                SingleAccount account = GetCurrentAccount("home");
                _extandBackstageForm.FocusedCurrentAcc(account);
            }
        }
        public void RefreshOneStarStatisticalInfo()
        {
            // Asks the shared detail form to update its status-bar statistics, if the form exists.
            if (_taskInfoForm == null) { return; }
            _taskInfoForm.UpdateStatusBarOneStarStatistical();
        }

        /// <summary>
        /// 删除统计信息面板的特定账户的指定记录
        /// </summary>
        /// <param name="accountName"></param>
        /// <param name="taskName"></param>
        public void DeleteStatisticalFormSpecifyData(string accountName, string taskName)
        {
            // Removes the row for the account and task, if the statistics view exists.
            if (_statisticalInfoForm != null)
            {
                _statisticalInfoForm.DeleteSpecifyRowData(accountName, taskName);
            }
        }
        /// <summary>
        /// 清除统计信息面板的特定账户的指定记录中的数据
        /// </summary>
        /// <param name="accountName"></param>
        /// <param name="taskName"></param>
        public void ClearStatisticalFormSpecifyData(string accountName, string taskName)
        {
            // Clears the row's data without deleting the row, if the view exists.
            if (_statisticalInfoForm != null)
            {
                _statisticalInfoForm.ClearSpecifyRowData(accountName, taskName);
            }
        }

        /// <summary>
        /// 显示me窗体
        /// </summary>
        /// <param name="toolName"></param>
        /// <returns></returns>
        public Form AddNewToolForm(string toolName)
        {
            // Each of the four names in the switch maps to its own form type. Any other name
            // leaves childForm null, caches nothing and returns null, so a later call with that
            // name tries again. Forms are made embeddable but are not added to a container here.
            Form childForm = null;
            if (!_dicToolsForm.ContainsKey(toolName))
            {
                switch (toolName)
                {
                    case "小时报表":
                        childForm = new XtraFrmDataReporting();
                        break;
                    case "无词排名":
                        childForm = new XtraFrmNotExistWordsAnalysis();
                        break;
                    case "查对手词":
                        childForm = new XtraFrmOpponent();
                        break;
                    case "账户伴侣":
                        childForm = new XtraFrmAccExamination();
                        break;
                }

                if (childForm != null)
                {
                    childForm.TopLevel = false;
                    childForm.Dock = DockStyle.Fill;
                    _dicToolsForm.Add(toolName, childForm);
                }
            }
            else
            {
                childForm = _dicToolsForm[toolName];
            }
            return childForm;
        }

        /// <summary>
        /// 获取特定类型的窗体
        /// </summary>
        /// <param name="toolName"></param>
        /// <returns></returns>
        public Form GetSpecifyToolForm(string toolName)
        {
            // Returns null for a tool that was never created.
            Form toolForm = null;
            if (_dicToolsForm.ContainsKey(toolName))
            {
                toolForm = _dicToolsForm[toolName];
            }
            return toolForm;
        }

        public void ShowSpecifyToolForm(string toolName)
        {
            // Unknown tool names are ignored.
            if (_dicToolsForm.ContainsKey(toolName))
            {
                Form specifyForm = _dicToolsForm[toolName];
                specifyForm.Show();
            }
        }

        public void HideSpecifyToolForm(string toolName)
        {
            // Hides a cached tool form; unknown names are ignored.
            if (_dicToolsForm.ContainsKey(toolName))
            {
                Form specifyForm = _dicToolsForm[toolName];
                specifyForm.Hide();
            }
        }

        /// <summary>
        /// 产品介绍界面
        /// </summary>
        private  XtraFrmProductsShow _productFrm = null;
        public Form ShowProductsFrom()
        {
            // Built once, with its product list loaded only on that first call. CheckInstall runs
            // on every call, whether or not the form was just created.
            if (_productFrm == null)
            {
                _productFrm = new XtraFrmProductsShow();
                _productFrm.TopLevel = false;
                _productFrm.Dock = DockStyle.Fill;
                _productFrm.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
                _productFrm.InitProductList();//可执行两次
            }
            _productFrm.CheckInstall();
            return _productFrm;
        }

        public void ShowProductsCheckInstall()
        {
        }

        public void HideProductsFrom()
        {
            // Does nothing when the product form was never created.
            if (_productFrm != null)
            {
                _productFrm.Hide();
            }
        }
    }
}
