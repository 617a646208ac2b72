/*
 * Shows one grid row per account while keyword data is downloaded, and keeps each account's
 * results so they can be summarized at the end. Worker code reports through the public wrapper
 * methods, which use Invoke to run the matching On...Ret handler on the form's thread. Each
 * handler finds the rows whose account name matches an entry in _Acclist and writes into fixed
 * column positions. OnTaskListRet creates or resets the account's AccSynInfo record; the result,
 * word and finish handlers act only once that record exists. IniSynManagerAcc must set the account
 * list before the form loads, because Load starts the download unless SetShowDlgType(true) came
 * after it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using HttpUtil;
using DataType;
using CommonUtility;

/**
 * @file   SynManager.cs
 * @brief  本地数据下载显示界面
 */

namespace Telsavia.Synmanager
{
    public partial class SynManager : Form
    {
        /// <summary>
        /// Created at type initialization; GetInstance returns this object.
        /// </summary>
        private static SynManager instance = new SynManager();
        /// <summary>
        /// Row i of the grid belongs to _Acclist[i]. StartSynchronous sets the row count from this
        /// list, and every handler finds its row by scanning the list for the account name.
        /// </summary>
        private List<SingleAccount> _Acclist = new List<SingleAccount>();
        public Dictionary<ItemInfo, int> _mapWordID = new Dictionary<ItemInfo, int>(); 
        private SingleTaskInfo _TaskInfo = new SingleTaskInfo();
        private bool _bShowOnly = false;
        private static object _lock = new Object();
        /// <summary>
        /// Keyed by account name. An entry is added by OnTaskListRet the first time that account
        /// reports its plans, units and folders.
        /// </summary>
        private Dictionary<string, AccSynInfo> _synInfoManager = new Dictionary<string, AccSynInfo>();
        private Synchronous.CSynchronous synchronous;
        /// <summary>
        /// Cleared by StopSynchronous after each entry is stopped, so the next StartSynchronous
        /// begins with an empty list.
        /// </summary>
        private List<Synchronous.CSynchronous> _synchronousList = new List<Synchronous.CSynchronous>();

        /// <summary>
        /// Returns the object created by the field initializer; the locked block only runs while
        /// the field is null.
        /// </summary>
        public static SynManager GetInstance()
        {
            //
            // 加双检锁
            //
            if (instance == null)
            {
                lock (_lock)
                {
                    if (instance == null)
                    {
                        instance = new SynManager();
                    }
                }
            }
            return instance;
        }

        public SynManager()
        {
            InitializeComponent();
        }

       
        /// <summary>
        /// Holds one account's download results: the plan, unit and folder lists from the task-list
        /// report, the downloaded word lists, and the ids of items that failed or succeeded, each
        /// stored as a double converted from the reported long.
        /// </summary>
        private class AccSynInfo
        {
            public List<double> vPlanFail = new List<double>();
            public List<double> vUnitFail = new List<double>();
            public List<double> vMonitorFail = new List<double>();
            
            public List<double> vPlanSucc = new List<double>();
            public List<double> vUnitSucc = new List<double>();
            public List<double> vMonitorSucc = new List<double>();

            
            public List<PLAN_INFO_T> vPlanlist = new List<PLAN_INFO_T>();
            public List<UNIT_INFO_T> vUnitlist = new List<UNIT_INFO_T>();
            public List<MONITOR_FOLDER_T> vMonitorlist = new List<MONITOR_FOLDER_T>();
            public List<WORD_INFO_T> vWordlist = new List<WORD_INFO_T>();
            public List<MONITOR_WORD_T> vMonitorWordlist = new List<MONITOR_WORD_T>();

            public int GetPlanCount()
            {
                return vPlanlist.Count;
            }

            public int GetUnitCount()
            {
                return vUnitlist.Count;
            }

            public int GetMonitorCount()
            {
                return vMonitorlist.Count;
            }

            /// <summary>
            /// For each failed id, adds the name of every plan whose planid equals the id's text.
            /// For example, a failed id 42 becomes "42" and matches a plan with planid "42". An id
            /// reported twice adds the name twice; an id with no matching plan adds nothing. Names
            /// go into the caller's list.
            /// </summary>
            public void GetPlanFailInfo(ref List<string> plan)
            {
                foreach (double it in vPlanFail)
                {
                    double id = (double)it;
                    foreach (PLAN_INFO_T info in vPlanlist)
                    {
                        if (info.planid == id.ToString())
                        {
                            plan.Add(info.planname);
                        }
                    }
                }
            }

            /// <summary>
            /// Same lookup as GetPlanFailInfo, matching unitid and adding unitname.
            /// </summary>
            public void GetUnitFailInfo(ref List<string> unit)
            {
                foreach (double it in vUnitFail)
                {
                    double id = (double)it;
                    foreach (UNIT_INFO_T info in vUnitlist)
                    {
                        if (info.unitid == id.ToString())
                        {
                            unit.Add(info.unitname);
                        }
                    }
                }
            }

            /// <summary>
            /// Same lookup over the monitor folders, matching foderid and adding foldername.
            /// </summary>
            public void GetMonitirFailInfo(ref List<string> monitor)
            {
                foreach (double it in vMonitorFail)
                {
                    double id = (double)it;
                    foreach (MONITOR_FOLDER_T info in vMonitorlist)
                    {
                        if (info.foderid == id.ToString())
                        {
                            monitor.Add(info.foldername);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 更新正在同步的账户的状态信息
        /// </summary>
        /// <param name="Acc"></param>
        /// <param name="strContext"></param>
        public void OnCurrentInfoRet(SingleAccount Acc, string strContext)
        {
            // Runs on the form's thread via CurrentInfo. It writes the text into the status column
            // (index 7) of every matching row and does not need an AccSynInfo record.
            for (int i = 0; i < _Acclist.Count;i++)
            {
                string strAcc = _Acclist[i].mInfo.strAccName;
                if (Acc.mInfo.strAccName == strAcc)
                {
                    dataGridView1.Rows[i].Cells[7].Value = strContext;
                }
            }
        }
         
        private delegate void DealCurrentInfo(SingleAccount Acc, string strContext);

        /// <summary>
        /// 获取数据的返回函数
        /// </summary>
        /// <param name="Acc"></param>
        /// <param name="PlanInfo"></param>
        /// <param name="UnitInfo"></param>
        /// <param name="MonitorFloderInfo"></param>
        public void OnTaskListRet(SingleAccount Acc, List<PLAN_INFO_T> PlanInfo, List<UNIT_INFO_T> UnitInfo, List<MONITOR_FOLDER_T> MonitorFloderInfo)
        {
            for (int i = 0; i < _Acclist.Count; i++)
            {
                string strAcc = _Acclist[i].mInfo.strAccName;
                if (Acc.mInfo.strAccName == strAcc)
                {
                    // The first report for an account creates its record; later reports reuse and
                    // reset it.
                    if (!_synInfoManager.ContainsKey(strAcc))
                    {
                        //
                        // 未下载过的账户数据
                        //
                        AccSynInfo accInfo = new AccSynInfo();
                        accInfo.vPlanlist.AddRange(PlanInfo);
                        accInfo.vUnitlist.AddRange(UnitInfo);
                        accInfo.vMonitorlist.AddRange(MonitorFloderInfo);

                        _synInfoManager.Add(strAcc, accInfo);

                        // Plan, unit and folder counts go into columns 2, 3 and 5, replacing the
                        // placeholder labels written by StartSynchronous.
                        dataGridView1.Rows[i].Cells[2].Value = _synInfoManager[strAcc].GetPlanCount().ToString();
                        dataGridView1.Rows[i].Cells[3].Value = _synInfoManager[strAcc].GetUnitCount().ToString();
                        dataGridView1.Rows[i].Cells[5].Value = _synInfoManager[strAcc].GetMonitorCount().ToString();
                    }
                    else
                    {
                        //
                        // 先清除旧数据
                        //
                        _synInfoManager[strAcc].vPlanlist.Clear();
                        _synInfoManager[strAcc].vUnitlist.Clear();
                        _synInfoManager[strAcc].vMonitorlist.Clear();

                        // Fail and success ids are dropped along with the lists, so the final
                        // summary only names failures reported after this task list. The word
                        // lists stay, since their own callbacks replace them.
                        _synInfoManager[strAcc].vPlanFail.Clear();
                        _synInfoManager[strAcc].vUnitFail.Clear();
                        _synInfoManager[strAcc].vMonitorFail.Clear();

                        _synInfoManager[strAcc].vPlanSucc.Clear();
                        _synInfoManager[strAcc].vUnitSucc.Clear();
                        _synInfoManager[strAcc].vMonitorSucc.Clear();

                        _synInfoManager[strAcc].vPlanlist.AddRange(PlanInfo);
                        _synInfoManager[strAcc].vUnitlist.AddRange(UnitInfo);
                        _synInfoManager[strAcc].vMonitorlist.AddRange(MonitorFloderInfo);

                        dataGridView1.Rows[i].Cells[2].Value = _synInfoManager[strAcc].GetPlanCount().ToString();
                        dataGridView1.Rows[i].Cells[3].Value = _synInfoManager[strAcc].GetUnitCount().ToString();
                        dataGridView1.Rows[i].Cells[5].Value = _synInfoManager[strAcc].GetMonitorCount().ToString();
                    }
                }
            }
        }

        delegate void DealTaskList(SingleAccount Acc, List<PLAN_INFO_T> PlanInfo, List<UNIT_INFO_T> UnitInfo, List<MONITOR_FOLDER_T> MonitorFloderInfo);

        /// <summary>
        /// 记录单元加载关键词的结果
        /// </summary>
        /// <param name="Acc"></param>
        /// <param name="id"></param>
        /// <param name="iType">0为失败</param>
        public void OnUnitInfoCallBackRet(SingleAccount Acc, long id, int iType)
        {
            for (int i = 0; i < _Acclist.Count; i++)
            {
                string strAcc = _Acclist[i].mInfo.strAccName;
                if (Acc.mInfo.strAccName == strAcc)
                {
                    // Reports that arrive before OnTaskListRet has created the account's record
                    // are dropped.
                    if (_synInfoManager.ContainsKey(strAcc))
                    {
                        // Only 0 counts as a failure; any other iType is recorded as a success.
                        // The long id is stored as a double and later matched by its text form.
                        if (iType == 0)
                        {
                            _synInfoManager[strAcc].vUnitFail.Add((double)id);
                        }
                        else
                        {
                            _synInfoManager[strAcc].vUnitSucc.Add((double)id);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 记录计划加载关键词的结果
        /// </summary>
        /// <param name="Acc"></param>
        /// <param name="id"></param>
        /// <param name="iType">0为失败</param>
        public void OnPlanInfoCallBackRet(SingleAccount Acc, long id, int iType)
        {
            for (int i = 0; i < _Acclist.Count; i++)
            {
                string strAcc = _Acclist[i].mInfo.strAccName;
                if (Acc.mInfo.strAccName == strAcc)
                {
                    // Same rules as OnUnitInfoCallBackRet: nothing is kept without a record, and
                    // iType 0 marks a failure.
                    if (_synInfoManager.ContainsKey(strAcc))
                    {
                        if (iType == 0)
                        {
                            _synInfoManager[strAcc].vPlanFail.Add((double)id);
                        }
                        else
                        {
                            _synInfoManager[strAcc].vPlanSucc.Add((double)id);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 记录监控文件夹加载重点词的结果
        /// </summary>
        /// <param name="Acc"></param>
        /// <param name="id"></param>
        /// <param name="iType">0为失败</param>
        public void OnMonitorInfoCallBackRet(SingleAccount Acc, long id, int iType)
        {
            for (int i = 0; i < _Acclist.Count; i++)
            {
                string strAcc = _Acclist[i].mInfo.strAccName;
                if (Acc.mInfo.strAccName == strAcc)
                {
                    // Same rules again, recorded in the monitor-folder lists.
                    if (_synInfoManager.ContainsKey(strAcc))
                    {
                        if (iType == 0)
                        {
                            _synInfoManager[strAcc].vMonitorFail.Add((double)id);
                        }
                        else
                        {
                            _synInfoManager[strAcc].vMonitorSucc.Add((double)id);
                        }
                    }
                }
            }
        }
        

        /// <summary>
        /// 返回账户下载的关键词
        /// </summary>
        /// <param name="Acc"></param>
        /// <param name="WordInfo"></param>
        public void OnWordFinishCallBackRet(SingleAccount Acc, List<WORD_INFO_T> WordInfo)
        {
            for (int i = 0; i < _Acclist.Count; i++)
            {
                string strAcc = _Acclist[i].mInfo.strAccName;
                if (Acc.mInfo.strAccName == strAcc)
                {
                    if (_synInfoManager.ContainsKey(strAcc))
                    {
                        // The list is replaced, not appended to, so the word column (index 4)
                        // shows only the count from the latest report.
                        _synInfoManager[strAcc].vWordlist.Clear();
                        _synInfoManager[strAcc].vWordlist.AddRange(WordInfo);
                        dataGridView1.Rows[i].Cells[4].Value = _synInfoManager[strAcc].vWordlist.Count;
                    }
                }
            }
        }

        /// <summary>
        /// 返回账户下载的重点关键词
        /// </summary>
        /// <param name="Acc"></param>
        /// <param name="MonitorWordInfo"></param>
        public void OnMonitorWordFinishCallBackRet(SingleAccount Acc, List<MONITOR_WORD_T> MonitorWordInfo)
        {
            for (int i = 0; i < _Acclist.Count; i++)
            {
                string strAcc = _Acclist[i].mInfo.strAccName;
                if (Acc.mInfo.strAccName == strAcc)
                {
                    if (_synInfoManager.ContainsKey(strAcc))
                    {
                        // Same replacement for the key words, whose count goes in column 6.
                        _synInfoManager[strAcc].vMonitorWordlist.Clear();
                        _synInfoManager[strAcc].vMonitorWordlist.AddRange(MonitorWordInfo);
                        dataGridView1.Rows[i].Cells[6].Value = _synInfoManager[strAcc].vMonitorWordlist.Count;
                    }
                }
            }
        }

        private delegate void DealWordFinishCallBack(SingleAccount Acc, List<WORD_INFO_T> WordInfo);

        private delegate void DealMonitorWordFinishCallBack(SingleAccount Acc, List<MONITOR_WORD_T> MonitorWordInfo);

        private delegate void DealUnitInfoCallBack(SingleAccount Acc, long id, int iType);

        private delegate void DealPlanInfoCallBack(SingleAccount Acc, long id, int iType);

        private delegate void DealMonitorInfoCallBack(SingleAccount Acc, long id, int iType);

        /// <summary>
        /// Update repaints regions already invalidated; Refresh then invalidates the whole grid and
        /// repaints it at once.
        /// </summary>
        private void UpdateGridview()
        {
            dataGridView1.Update();
            dataGridView1.Refresh();
            
        }
        private delegate void RefreshGridview();

        /// <summary>
        /// 数据下载完成后的返回
        /// </summary>
        /// <param name="Acc"></param>
        /// <param name="bIsSucc"></param>
        public void OnDataFinishRet( SingleAccount Acc,bool bIsSucc )
        {
            for (int i = 0; i < _Acclist.Count; i++)
            {
                string strAcc = _Acclist[i].mInfo.strAccName;
                if (Acc.mInfo.strAccName == strAcc)
                {
                    if (_synInfoManager.ContainsKey(strAcc))
                    {
                        List<string> planFail = new List<string>();
                        List<string> unitFail = new List<string>();
                        List<string> monitirFail = new List<string>();

                        // Turns the recorded failed ids back into display names through the
                        // lookups in AccSynInfo.
                        _synInfoManager[strAcc].GetPlanFailInfo(ref planFail);
                        _synInfoManager[strAcc].GetUnitFailInfo(ref unitFail);
                        _synInfoManager[strAcc].GetMonitirFailInfo(ref monitirFail);

                        string strFail = "";
                        // Each group adds its heading and then the names with no separator, and
                        // the groups follow one another directly. For example, failed plans named
                        // P1 and P2 and no other failures give the plan heading followed by
                        // "P1P2".
                        if (planFail.Count > 0)
                        {
                            string strPlanFail = "通过以下计划加载关键词失败:";
                            foreach (string plan in planFail)
                            {
                                strPlanFail += plan;
                            }

                            strFail += strPlanFail;
                        }

                        if (unitFail.Count > 0)
                        {
                            string strUnitFail = "通过以下单元加载关键词失败:";
                            foreach (string unit in unitFail)
                            {
                                strUnitFail += unit;
                            }

                            strFail += strUnitFail;
                        }

                        if (monitirFail.Count > 0)
                        {
                            string strMonitirFail = "通过以下监控文件夹加载重点词失败:";
                            foreach (string monitor in monitirFail)
                            {
                                strMonitirFail += monitor;
                            }

                            strFail += strMonitirFail;
                        }

                        // When no failed names were found, the detail falls back to a full-success
                        // or a failure message chosen by bIsSucc. Failure names are still shown
                        // when bIsSucc is true.
                        if (strFail == "")
                        {
                            strFail = bIsSucc ? "全部数据下载成功！" : "数据下载失败！";
                        }
                        //
                        // 更新显示列表
                        //
                        dataGridView1.Rows[i].Cells[7].Value = bIsSucc ? "同步完成！" : "同步失败！";
                        // Column 8 gets the failure details built above, next to the overall
                        // status in column 7.
                        dataGridView1.Rows[i].Cells[8].Value = strFail;
                    }
                }
            }
        }

        private delegate void DealDataFinish(SingleAccount Acc, bool bIsSucc);

        private void SynManager_Load(object sender, EventArgs e)
        {
            // With _bShowOnly set, nothing is started and the grid keeps whatever it already
            // holds.
            if (!_bShowOnly)
            {
                StartSynchronous();
            }
        }

        public void IniSynManagerAcc(List<SingleAccount> Acclist,SingleTaskInfo TaskInfo)
        {
            // Resetting _bShowOnly here means SetShowDlgType(true) only takes effect if called
            // after this method.
            _bShowOnly = false;
            // A new list is built, so later changes to the caller's list do not shift the grid
            // rows; the SingleAccount objects themselves are shared.
            _Acclist = new List<SingleAccount>();
            _Acclist.AddRange(Acclist);
            _TaskInfo = TaskInfo;
        }

        public void StartSynchronous()
        {
            // Clearing DataSource is needed before RowCount can be set, because RowCount cannot be
            // set on a data-bound grid.
            this.dataGridView1.DataSource = null;
            this.dataGridView1.Refresh();
            this.dataGridView1.RowCount = _Acclist.Count;
            for (int i = 0; i < _Acclist.Count; i++)
            {
                // Count columns start with their header labels as placeholders until
                // OnTaskListRet, OnWordFinishCallBackRet and OnMonitorWordFinishCallBackRet write
                // numbers; column 8 starts empty.
                dataGridView1.Rows[i].Cells[0].Value = _Acclist[i].mInfo.strAccName;
                dataGridView1.Rows[i].Cells[1].Value = "同步关键词状态";
                dataGridView1.Rows[i].Cells[2].Value = "计划";
                dataGridView1.Rows[i].Cells[3].Value = "单元";
                dataGridView1.Rows[i].Cells[4].Value = "关键词";
                dataGridView1.Rows[i].Cells[5].Value = "监控文件夹";
                dataGridView1.Rows[i].Cells[6].Value = "重点关键词";
                dataGridView1.Rows[i].Cells[7].Value = "同步状态";
                dataGridView1.Rows[i].Cells[8].Value = "";

                // A new CSynchronous is made for each account, and the field keeps the last one.
                // Each one is also kept in _synchronousList, and StopSynchronous stops all of them.
                synchronous = new Synchronous.CSynchronous();
                _synchronousList.Add(synchronous);
                int num = _TaskInfo.ids.Count;
                synchronous.StartSyn();
            }
        }

        public void StopSynchronous()
        {
            // Each CSynchronous started since the last stop is stopped once, then the list is
            // emptied so a later call does not stop them again.
            foreach (Synchronous.CSynchronous syn in _synchronousList)
            {
                syn.StopSyn();
            }
            _synchronousList.Clear();
        }

        public void SetShowDlgType(Boolean bShowOnly)
        {
            _bShowOnly = bShowOnly;
        }

        /// <summary>
        /// Invoke runs the handler on the thread that owns the form's handle and blocks the calling
        /// worker until the handler returns, so the grid is only touched from that thread.
        /// </summary>
        public void CurrentInfo(SingleAccount Acc, string strContext)
        {
            object[] p = new object[2] { Acc, strContext};
            this.Invoke(new DealCurrentInfo(OnCurrentInfoRet), p);
        }

        public void TaskList(SingleAccount Acc, List<PLAN_INFO_T> PlanInfo, List<UNIT_INFO_T> UnitInfo, List<MONITOR_FOLDER_T> MonitorFloderInfo)
        {
            // The array order must match DealTaskList's parameters, since Invoke binds the
            // elements to them by position.
            object[] p = new object[4] { Acc, PlanInfo, UnitInfo, MonitorFloderInfo };
            this.Invoke(new DealTaskList(OnTaskListRet), p);
        }

        public void WordFinishCallBack(SingleAccount Acc, List<WORD_INFO_T> WordInfo)
        {
            object[] p = new object[2] { Acc, WordInfo };
            this.Invoke(new DealWordFinishCallBack(OnWordFinishCallBackRet), p);
        }

        public void MonitorWordFinishCallBack(SingleAccount Acc, List<MONITOR_WORD_T> MonitorWordInfo)
        {
            object[] p = new object[2] { Acc, MonitorWordInfo };
            this.Invoke(new DealMonitorWordFinishCallBack(OnMonitorWordFinishCallBackRet), p);
        }

        public void UnitInfoCallBack(SingleAccount Acc, long id, int iType)
        {
            // The long id and int type are boxed into the array and unboxed by Invoke into the
            // delegate's long and int parameters.
            object[] p = new object[3] { Acc, id, iType };
            this.Invoke(new DealUnitInfoCallBack(OnUnitInfoCallBackRet), p);
        }

        public void PlanInfoCallBack(SingleAccount Acc, long id, int iType)
        {
            object[] p = new object[3] { Acc, id, iType };
            this.Invoke(new DealPlanInfoCallBack(OnPlanInfoCallBackRet), p);
        }

        public void MonitorInfoCallBack(SingleAccount Acc, long id, int iType)
        {
            object[] p = new object[3] { Acc, id, iType };
            this.Invoke(new DealMonitorInfoCallBack(OnMonitorInfoCallBackRet), p);
        }

        public void DataFinish(SingleAccount Acc,bool bIsSucc)
        {
            object[] p = new object[2] { Acc, bIsSucc };
            // Same pattern for the finish report: the handler fills the status and detail columns
            // before this call returns.
            this.Invoke(new DealDataFinish(OnDataFinishRet), p);
        }
    }
}
