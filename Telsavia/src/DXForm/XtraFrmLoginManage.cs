/*
 * Manages the account grid on a login form that starts hidden and is shown or hidden on request.
 * Account rows come from the system database on load and are indexed by name, and the buttons add,
 * edit and delete them. A login run moves ticked rows into a pending list and hands it to the
 * DealLogin singleton, which reports back through the ILoginCallBack methods. Those calls are
 * marshalled with Invoke onto the form's thread, where the grid's status column is updated and
 * each account is moved to a success or fail list. Once no account is pending, or a cancel
 * arrives, the successful accounts are saved, registered for expiry checks, reloaded through
 * StartLoginQueryAccount and passed to the main form's callback.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.ComponentModel;
using HttpUtil;
using QueryRank;

namespace Telsavia.DXForm
{
    public partial class XtraFrmLoginManage : DevExpress.XtraEditors.XtraForm,LoginDeal.ILoginCallBack
    {
        /// <summary>
        /// Signature used to marshal a login result onto the form's thread through Invoke;
        /// OnDealLogin holds OnDealLoginR.
        /// </summary>
        private delegate void DealLoginDelegate(LoginDeal.LoginAccount Account, ObroTra.LoginError ret, string strContent);
        /// <summary>
        /// Signature used to marshal an in-progress status onto the form's thread;
        /// OnDealLoginStatus holds OnDealLoginStatusR.
        /// </summary>
        private delegate void DealLoginingStatus(SingleAccount Account, LoginDeal.LoginingStatus status);

        /// <summary>
        /// Grid data source; because it is a BindingList, Add and Remove here update the grid rows
        /// directly.
        /// </summary>
        public BindingList<DataType.LOGIN_INFO_T> m_vLoginInfo;
        /// <summary>
        /// Accounts of the current login run that have not yet reported a result; OnDealLoginR
        /// removes each one as its result arrives, and an empty list marks the end of the run.
        /// </summary>
        public List<LoginDeal.LoginAccount> m_vSelectLoginAccount;
        /// <summary>
        /// Accounts of the current run that reported LOGIN_ERROR_SUC; cleared at the start of each
        /// run and passed to the main form when the run ends.
        /// </summary>
        public List<LoginDeal.LoginAccount> m_vSucLoginAccount;
        /// <summary>
        /// Accounts of the current run that reported any other result; their rows are unticked when
        /// the run ends.
        /// </summary>
        public List<LoginDeal.LoginAccount> m_vFailLoginAccount;
        public LoginDeal.DealLogin m_loginDeal;
        private DealLoginDelegate OnDealLogin;
        private DealLoginingStatus OnDealLoginStatus;
        /// <summary>
        /// Main form callback set through SetMainFromCallBack; OnDealLoginR calls it whenever a run
        /// ends with at least one success, so it must be set before the first login.
        /// </summary>
        private LoginDeal.ILoginCallBack m_pMainForm;
        /// <summary>
        /// True while a login run is in progress, so the login button acts as a cancel button; the
        /// callbacks drop any result or status that arrives while it is false.
        /// </summary>
        private bool m_bClickCancel;
        /// <summary>
        /// Set once a run ends normally with at least one success, and passed on to the
        /// AddAssistAccount dialog.
        /// </summary>
        private bool m_bHasLognSuc;
        /// <summary>
        /// Name-to-row index kept alongside m_vLoginInfo; Load, new, edit and delete all keep it in
        /// step with the grid.
        /// </summary>
        private Dictionary<string, DataType.LOGIN_INFO_T> _NameToLoginInfo = new Dictionary<string, DataType.LOGIN_INFO_T>();
        /// <summary>
        /// True until the first activation, which hides the form so it starts invisible even after
        /// being shown.
        /// </summary>
        private bool windowCreate = true;
        /// <summary>
        /// Names marked as quit by QuitAccount; key and value are both the name, so only membership
        /// matters.
        /// </summary>
        private Dictionary<string, string> m_loginQuit = new Dictionary<string, string>();

        public XtraFrmLoginManage()
        {
           
            // Creates the grid and buttons before the lists and delegates below are set up.
            InitializeComponent();
            m_vLoginInfo = new BindingList<DataType.LOGIN_INFO_T>();
            m_vSelectLoginAccount = new List<LoginDeal.LoginAccount>();
            m_vSucLoginAccount = new List<LoginDeal.LoginAccount>();
            m_vFailLoginAccount = new List<LoginDeal.LoginAccount>();
            // The delegates are assigned before the callback registration below, so Invoke has a
            // target as soon as DealLogin can call back.
            OnDealLogin = OnDealLoginR;
            OnDealLoginStatus = OnDealLoginStatusR;

            // The system database is initialised here, ahead of the Load handler that queries it.
            DbMgr.DBManager.GetInstance().InitSysDB();
            LoginDeal.DealLogin.GetInstance().Start();
            // Registers this form as the DealLogin callback for the LOGIN_WINDOWS_LOGIN_MANAGE
            // window type, which routes LoginResuleCallBack and LoginStatusNotify here.
            LoginDeal.DealLogin.RegLoginCallBack(LoginDeal.LoginWindowType.LOGIN_WINDOWS_LOGIN_MANAGE, this);
          
        }
        public void SetLoginDeal(LoginDeal.DealLogin loginDeal)
        {
        }
        public void SetMainFromCallBack(LoginDeal.ILoginCallBack p)
        {
            // Stored only; OnDealLoginR uses it to forward the successful accounts.
            m_pMainForm = p;
        }
        /// <summary>
        /// Re-reads every row from the database and hands the accounts to the query and login
        /// managers; it runs after a run's successes were written as AssistAcc "2", so those
        /// accounts land in the assist list.
        /// </summary>
        private bool StartLoginQueryAccount()
        {
            BindingList<DataType.LOGIN_INFO_T> vLoginInfo = new BindingList<DataType.LOGIN_INFO_T>();
            // Unlike Load, no MainAcc filter is applied here, so every stored row becomes an
            // account; if the query fails nothing is queued, yet the method still returns true.
            bool ret = DbMgr.DBManager.GetInstance().queryLoginInfo(ref vLoginInfo);
            if (ret)
            {
                List<LoginDeal.LoginAccount> assitAccList = new List<LoginDeal.LoginAccount>();
                List<LoginDeal.LoginAccount> mainAccList = new List<LoginDeal.LoginAccount>();

                for (int i = 0; i < vLoginInfo.Count; i++)
                {
                    DataType.LOGIN_INFO_T tempInfo = vLoginInfo[i];
                    LoginDeal.LoginAccount pAccount = new LoginDeal.LoginAccount();
                    pAccount.m_SingleAccount.mInfo.strAccName = tempInfo.strName;
                    pAccount.m_SingleAccount.mInfo.strAccPWd = tempInfo.strPwd;
                    pAccount.m_SingleAccount.mInfo.strProtectQuestion = tempInfo.iProtQuestion;
                    pAccount.m_SingleAccount.mInfo.strProtectAnwser = tempInfo.strProtAnwser;
                    pAccount.m_SingleAccount.mInfo.strDomain = tempInfo.Domain;
                    pAccount.m_SingleAccount.mInfo.strBaiAPIToken = tempInfo.Token;
                    pAccount.m_SingleAccount.mInfo.strDebarDomain = tempInfo.DebarDomain;
  

                    // These accounts load from the local database rather than the service, which
                    // is the opposite of the accounts built in btnLoginAccount_Click.
                    pAccount.m_bLoginKaiqiService = false;// true=从开启服务登录、false=从我们的数据库登录
                    pAccount.m_SearchEngineer = LoginDeal.SearchEngineer.BAIDU_ENGINE;
                    pAccount.m_bLoginSuc = false;
                    // Every row goes to the main list; rows with AssistAcc "2" are also added to
                    // the assist list, so the same LoginAccount object sits in both.
                    mainAccList.Add(pAccount);

                    if (tempInfo.AssistAcc == "2")
                    {
                        // A quit assist account is queued with STATUS_QUIT, and its name is
                        // dropped from m_loginQuit so the mark is used once.
                        if (m_loginQuit.ContainsKey(pAccount.m_SingleAccount.mInfo.strAccName))
                        {
                            pAccount.m_Status = LoginDeal.LoginStatus.STATUS_QUIT;
                            m_loginQuit.Remove(pAccount.m_SingleAccount.mInfo.strAccName);
                        }
                        assitAccList.Add(pAccount);
                    }
                }
                // The query method and login manager are set before the assist accounts are added,
                // so the queued accounts are processed under these settings.
                QueryDeal.GetInstance().SetQueryMethod(QueryMethod.QUERY_METHOD_MAIN_FIRST);
                QueryDeal.GetInstance().SetLoginDeal(m_loginDeal);
                QueryDeal.GetInstance().AddAssistAccountToLogin(assitAccList);


                LoginDeal.DealLogin.GetInstance().AddAccountForList(mainAccList);
            }
            // Always returns true; callers cannot detect a failed database query from the result.
            return true;
        }
        /// <summary>
        /// Linear search of the index by key; returns null when the name is absent.
        /// </summary>
        public DataType.LOGIN_INFO_T GetLoginInfo(string strName)
        {
            DataType.LOGIN_INFO_T info = null;
            foreach(KeyValuePair<string ,DataType.LOGIN_INFO_T> pair in _NameToLoginInfo)
            {
                if (strName == pair.Key)
                {
                    info = pair.Value;
                    break;
                }
            }
            return info;
        }
        /// <summary>
        /// Hides instead of closing and does not call the base handler, so the form and its lists
        /// stay alive and ShowDlg can show it again.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            this.Hide();
            e.Cancel = true;
        }
        /// <summary>
        /// The first activation hides the form at once, so a form created and shown at startup
        /// stays hidden until ShowDlg(true).
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            if (windowCreate)
            {
                this.Visible = false;
                windowCreate = false;
            }
            base.OnActivated(e);
        }
        /// <summary>
        /// True shows the form, restores it from minimised and raises it; false hides it and
        /// removes it from the taskbar.
        /// </summary>
        public void ShowDlg(bool bSet)
        {
            if (bSet)
            {
                try
                {
                    this.Visible = true;
                    this.ShowInTaskbar = true;
                    this.WindowState = FormWindowState.Normal;
                    this.BringToFront();
                }
                catch (InvalidOperationException ie)
                {
                    // Rethrows the caught exception to the caller.
                    throw ie;
                }
            }
            else
            {
                this.Hide();
                this.ShowInTaskbar = false;
            }
        }
        public void LoginErrorCallBack(LoginDeal.LoginAccount Account, string strError)
        {
        }
        /// <summary>
        /// Results are handled only during a run; Invoke runs OnDealLoginR on the form's thread, as
        /// WinForms requires for control updates, and blocks the caller until it returns.
        /// </summary>
        public void LoginResuleCallBack(LoginDeal.LoginAccount Account, ObroTra.LoginError ret, string strContent)
        {
            if (m_bClickCancel)
            {
                object[] a = new object[] { Account, ret, strContent };
                this.Invoke(OnDealLogin, a);
            }
          
        }
        public void LoginResuleCallBack(List<LoginDeal.LoginAccount> vAccount, ObroTra.LoginError ret, string strContent)
        {

        }
        /// <summary>
        /// Status text is only drawn during a run and while the form is visible; otherwise the
        /// notification is dropped.
        /// </summary>
        public void LoginStatusNotify(SingleAccount Account, LoginDeal.LoginingStatus status)
        {
            if (m_bClickCancel)
            {
                object[] a = new object[] { Account, status };
                if (this.Visible)
                {
                    this.Invoke(OnDealLoginStatus, a);
                }
            }
        }
        /// <summary>
        /// Maps an error code string to a message by looking for the digits 1, 2, 3 and 6 in order.
        /// Each later match overwrites the earlier one, so "13" gives the message for 3; with no
        /// match the default message stays.
        /// </summary>
        private string TransLoginKaiqiErr(string strErrCode)
        {
            string strErr = "账号验证错误!";
            int nindex = strErrCode.IndexOf("1");
            if (nindex != -1)
            {
                strErr = "您登录的账户尚未开通!";
            }
            nindex = strErrCode.IndexOf("2");
            if (nindex != -1)
            {
                strErr = "您的账户已过期!";
            }
            nindex = strErrCode.IndexOf("3");
            if (nindex != -1)
            {
                strErr = "账户无效!";
            }
            nindex = strErrCode.IndexOf("6");
            if (nindex != -1)
            {
                strErr = "客户端版本下载错误!";
            }
            return strErr;
        }
        /// <summary>
        /// Handles one account's result: writes its status into the grid, moves it from the pending
        /// list to the success or fail list, and finishes the run when nothing is pending or when
        /// the result is a cancel.
        /// </summary>
        private void OnDealLoginR(LoginDeal.LoginAccount Account, ObroTra.LoginError ret, string strContent)
        {
            // Rows are matched by the Account column (index 1); only the first row with that name
            // is updated.
            for (int i = 0; i < this.LogAccountView.RowCount; i++)
            {
                string strName = this.LogAccountView.GetRowCellValue(i, this.LogAccountView.Columns[1]).ToString();
                string strStatus = "";
                if (strName == Account.m_SingleAccount.mInfo.strAccName)
                {
                    switch (ret)
                    {
                        case ObroTra.LoginError.LOGIN_ERROR_SUC:
                            strStatus = "登录成功";
                            DevExpress.XtraGrid.Views.Grid.GridView dd = this.LogAccountView.GetRow(i) as DevExpress.XtraGrid.Views.Grid.GridView; ;
                            // A successful row keeps its Select tick (column 0), which
                            // btnLoginAccount_Click relies on together with the success text to
                            // skip it next time.
                            this.LogAccountView.SetRowCellValue(i, this.LogAccountView.Columns[0],true);
                            Account.m_Status = LoginDeal.LoginStatus.STATUS_ONLINE;
                            break;
                        case ObroTra.LoginError.LOGIN_ERROR_USERNAME:
                            strStatus = "用户名或者密码错误";
                            Account.m_Status = LoginDeal.LoginStatus.STATUS_OFFLINE;
                            break;
                        case ObroTra.LoginError.LOGIN_ERROR_NOT_KAIQI:
                            // For this error the code string in strContent is turned into a
                            // message by TransLoginKaiqiErr.
                            strStatus = this.TransLoginKaiqiErr(strContent);
                            Account.m_Status = LoginDeal.LoginStatus.STATUS_OFFLINE;
                            break;
                        case ObroTra.LoginError.LOGIN_ERROR_VERCODE:
                            strStatus = "验证码错误";
                            Account.m_Status = LoginDeal.LoginStatus.STATUS_OFFLINE;
                            break;
                        case ObroTra.LoginError.LOGIN_ERROR_ANWSER:
                            strStatus = "问答错误";
                            Account.m_Status = LoginDeal.LoginStatus.STATUS_OFFLINE;
                            break;
                        case ObroTra.LoginError.LOGIN_ERROR_MOBILE_VERCODE:
                            strStatus = "手机验证码错误";
                            Account.m_Status = LoginDeal.LoginStatus.STATUS_OFFLINE;
                            break;
                        case ObroTra.LoginError.LOGIN_ERROR_EXCEPTION:
                            strStatus = "异常错误";
                            Account.m_Status = LoginDeal.LoginStatus.STATUS_OFFLINE;
                            break;
                        case ObroTra.LoginError.LOGIN_ERROR_CANCEL:
                            strStatus = "取消登录";
                            Account.m_Status = LoginDeal.LoginStatus.STATUS_CANCEL;
                            break;
                    }
                    // A result not listed in the switch writes an empty status.
                    this.LogAccountView.SetRowCellValue(i, this.LogAccountView.Columns[2], strStatus);
                    break;
                }
            }
            // Removing inside the loop is safe only because the loop breaks straight after, so one
            // result moves at most one pending account.
            for (int i = 0; i < m_vSelectLoginAccount.Count; i++)
            {
                LoginDeal.LoginAccount pAccount = m_vSelectLoginAccount[i];
                if (pAccount.m_SingleAccount.mInfo.strAccName == Account.m_SingleAccount.mInfo.strAccName)
                {
                    if (ret == ObroTra.LoginError.LOGIN_ERROR_SUC)
                    {
                        pAccount.m_bLoginSuc = true;
                        m_vSucLoginAccount.Add(pAccount);
                        m_vSelectLoginAccount.Remove(pAccount);
                    }
                    else
                    {
                        pAccount.m_bLoginSuc = false;
                        m_vFailLoginAccount.Add(pAccount);
                        m_vSelectLoginAccount.Remove(pAccount);
                    }
                    break;
                }
            }
            // The run is over once every pending account has reported. Example: A and B pending, A
            // succeeds (count 1, nothing more), then B fails (count 0), so the buttons come back,
            // A is processed below and B's row is unticked.
            if (m_vSelectLoginAccount.Count == 0)
            {
                this.btnLoginAccount.Enabled = true;
                this.btnLoginAccount.Text = "账号登录";
                this.btnNewAccount.Enabled = true;
                this.btnEditAccount.Enabled = true;
                this.btnDeleteAccount.Enabled = true;
                this.btnAddAssistAccount.Enabled = true;
                m_bClickCancel = false;
                // With no successes the form stays visible and only the failed rows are unticked.
                if (m_vSucLoginAccount.Count > 0)
                {
                    this.Hide();
                    m_bHasLognSuc = true;
                    // The successful accounts are registered with DealLogin before any database or
                    // service updates.
                    LoginDeal.DealLogin.GetInstance().AddMustLoginSucAcc(m_vSucLoginAccount);
                    System.Console.WriteLine("********************************");
                    for (int i = 0; i < m_vSucLoginAccount.Count; i++)
                    {
                        LoginDeal.LoginAccount pAccount = m_vSucLoginAccount[i];
                        DataType.LOGIN_INFO_T logInfo = GetLoginInfo(pAccount.m_SingleAccount.mInfo.strAccName);
                        if (logInfo != null)
                        {
                            // Marking each successful account as AssistAcc "2" here is what makes
                            // StartLoginQueryAccount, run below, put it in the assist list.
                            DbMgr.DBManager.GetInstance().UpdateLoginInfoAssistAcc(logInfo.strName, "2");
                        }

                        System.Console.WriteLine(pAccount.m_SingleAccount.mInfo.strAccName);
                        System.Console.WriteLine(pAccount.m_SingleAccount.mInfo.strDomain);
                        DbMgr.DBManager.GetInstance().UpdateDomainInLoginInfo(pAccount.m_SingleAccount.mInfo.strAccName, pAccount.m_SingleAccount.mInfo.strDomain);
                        Telsavia.AccountExpire.AccExpireDeal.GetInstance().AddAccExpire(pAccount.m_SingleAccount.mInfo.strAccName);

                        LoginDeal.LoginKaiqi.UpdateToService(pAccount.m_SingleAccount.mInfo.strAccName,
                                                            pAccount.m_SingleAccount.mInfo.strAccPWd
                                                            , pAccount.m_SingleAccount.mInfo.strProtectQuestion
                                                            , pAccount.m_SingleAccount.mInfo.strProtectAnwser);
                        // If any successful account was marked quit, strContent becomes "Quit" and
                        // is passed to the main form in place of the last result text.
                        if (m_loginQuit.ContainsKey(pAccount.m_SingleAccount.mInfo.strAccName))
                        {
                            pAccount.m_Status = LoginDeal.LoginStatus.STATUS_QUIT;
                            strContent = "Quit";
                        }
                    }
                    System.Console.WriteLine("********************************");
                    // The expiry timer starts after every account has been added with
                    // AddAccExpire.
                    Telsavia.AccountExpire.AccExpireDeal.GetInstance().StartTimer();
                    Telsavia.AccountExpire.AccExpireDeal.GetInstance().Start();
                    StartLoginQueryAccount();

                    // The result passed on is that of the last account to report, not a summary of
                    // the run.
                    m_pMainForm.LoginResuleCallBack(m_vSucLoginAccount, ret, strContent);
                }
                // Unticks each failed account so the next run does not pick it up.
                for (int i = 0; i < m_vFailLoginAccount.Count; i++)
                {
                    LoginDeal.LoginAccount pAccount = m_vFailLoginAccount[i];
                    for (int j = 0; j < this.LogAccountView.RowCount; j++)
                    {
                        string strName = this.LogAccountView.GetRowCellValue(j, this.LogAccountView.Columns[1]).ToString();
                        if(strName == pAccount.m_SingleAccount.mInfo.strAccName)
                        {
                            this.LogAccountView.SetRowCellValue(j, this.LogAccountView.Columns[0], false);
                            break;
                        }
                    }
                }
                return;
            }
            // A cancel reached while other accounts were still pending ends the run early; it
            // repeats the end-of-run steps but leaves m_bHasLognSuc unchanged.
            if (ret==ObroTra.LoginError.LOGIN_ERROR_CANCEL)
            {
                this.btnLoginAccount.Enabled = true;
                this.btnLoginAccount.Text = "账号登录";
                this.btnNewAccount.Enabled = true;
                this.btnEditAccount.Enabled = true;
                this.btnDeleteAccount.Enabled = true;
                this.btnAddAssistAccount.Enabled = true;
                m_bClickCancel = false;
                
                if (m_vSucLoginAccount.Count > 0)
                {
                    this.Hide();
                    LoginDeal.DealLogin.GetInstance().AddMustLoginSucAcc(m_vSucLoginAccount);
                    System.Console.WriteLine("********************************");
                    for (int i = 0; i < m_vSucLoginAccount.Count; i++)
                    {
                        LoginDeal.LoginAccount pAccount = m_vSucLoginAccount[i];
                        DataType.LOGIN_INFO_T logInfo = GetLoginInfo(pAccount.m_SingleAccount.mInfo.strAccName);
                        if (logInfo != null)
                        {
                            DbMgr.DBManager.GetInstance().UpdateLoginInfoAssistAcc(logInfo.strName, "2");
                        }
                        
                        System.Console.WriteLine(pAccount.m_SingleAccount.mInfo.strAccName);
                        System.Console.WriteLine(pAccount.m_SingleAccount.mInfo.strDomain);
                        DbMgr.DBManager.GetInstance().UpdateDomainInLoginInfo(pAccount.m_SingleAccount.mInfo.strAccName, pAccount.m_SingleAccount.mInfo.strDomain);
                        Telsavia.AccountExpire.AccExpireDeal.GetInstance().AddAccExpire(pAccount.m_SingleAccount.mInfo.strAccName);

                        LoginDeal.LoginKaiqi.UpdateToService(pAccount.m_SingleAccount.mInfo.strAccName,
                                                            pAccount.m_SingleAccount.mInfo.strAccPWd
                                                            , pAccount.m_SingleAccount.mInfo.strProtectQuestion
                                                            , pAccount.m_SingleAccount.mInfo.strProtectAnwser);

                        if (m_loginQuit.ContainsKey(pAccount.m_SingleAccount.mInfo.strAccName))
                        {
                            pAccount.m_Status = LoginDeal.LoginStatus.STATUS_QUIT;
                            strContent = "Quit";
                        }
                    }
                    System.Console.WriteLine("********************************");
                    Telsavia.AccountExpire.AccExpireDeal.GetInstance().StartTimer();
                    Telsavia.AccountExpire.AccExpireDeal.GetInstance().Start();
                    StartLoginQueryAccount();

                    m_pMainForm.LoginResuleCallBack(m_vSucLoginAccount, ret, strContent);
                }
                for (int i = 0; i < m_vFailLoginAccount.Count; i++)
                {
                    LoginDeal.LoginAccount pAccount = m_vFailLoginAccount[i];
                    for (int j = 0; j < this.LogAccountView.RowCount; j++)
                    {
                        string strName = this.LogAccountView.GetRowCellValue(j, this.LogAccountView.Columns[1]).ToString();
                        if (strName == pAccount.m_SingleAccount.mInfo.strAccName)
                        {
                            this.LogAccountView.SetRowCellValue(j, this.LogAccountView.Columns[0], false);
                            break;
                        }
                    }
                }
                // Accounts still pending at cancel are unticked and labelled as cancelled, but
                // they remain in m_vSelectLoginAccount until the next run clears it.
                for (int i = 0; i < m_vSelectLoginAccount.Count; i++)
                {
                    LoginDeal.LoginAccount pAccount = m_vSelectLoginAccount[i];

                    for (int j = 0; j < this.LogAccountView.RowCount; j++)
                    {
                        string strName = this.LogAccountView.GetRowCellValue(j, this.LogAccountView.Columns[1]).ToString();
                        if (strName == pAccount.m_SingleAccount.mInfo.strAccName)
                        {
                            this.LogAccountView.SetRowCellValue(j, this.LogAccountView.Columns[0], false);
                            this.LogAccountView.SetRowCellValue(j, this.LogAccountView.Columns[2], "取消登录");
                            break;
                        }
                    }
                   
                }
               
            }
        }
        /// <summary>
        /// Writes an in-progress status into the matching row; a status other than the three
        /// handled writes an empty string.
        /// </summary>
        private void OnDealLoginStatusR(SingleAccount Account, LoginDeal.LoginingStatus status)
        {
            for (int i = 0; i < this.LogAccountView.RowCount; i++)
            {
                string strName = this.LogAccountView.GetRowCellValue(i, this.LogAccountView.Columns[1]).ToString();
                string strStatus = "";
                if (strName == Account.mInfo.strAccName)
                {
                    if (status == LoginDeal.LoginingStatus.LOGIN_STATUS_BAIAPI_VERCODE)
                    {
                        strStatus = "正在校对验证码";
                    }
                    else if (status == LoginDeal.LoginingStatus.LOGIN_STATUS_LOGIN)
                    {
                        strStatus = "正在登录";
                    }
                    else if (status == LoginDeal.LoginingStatus.LOGIN_STATUS_MOBILEMSG)
                    {
                        strStatus = "正在获取手机验证";
                    }
                    this.LogAccountView.SetRowCellValue(i, this.LogAccountView.Columns[2], strStatus);
                    break;
                }
            }
        }
        /// <summary>
        /// Fills the grid from the database, keeping only rows whose MainAcc is not "0".
        /// </summary>
        private void XtraFrmLoginManage_Load(object sender, EventArgs e)
        {
            BindingList<DataType.LOGIN_INFO_T> vLoginInfo=new BindingList<DataType.LOGIN_INFO_T>();
            bool ret=DbMgr.DBManager.GetInstance().queryLoginInfo(ref vLoginInfo);
            if (ret)
            {
                for(int i=0;i<vLoginInfo.Count;i++)
                {
                    DataType.LOGIN_INFO_T loginInfo = vLoginInfo[i];
                    // Every row, listed or not, has its AssistAcc reset to "1" on load, so assist
                    // marks from an earlier session do not carry over until a login or the assist
                    // button sets them again.
                    ret=DbMgr.DBManager.GetInstance().UpdateLoginInfoAssistAcc(loginInfo.strName, "1");
                    if (loginInfo.MainAcc != "0")
                    {
                        DbMgr.DBManager.GetInstance().UpdateLoginInfoMainAcc(loginInfo.strName, "1");
                        m_vLoginInfo.Add(loginInfo);
                        // Dictionary.Add throws if two rows share a name, which would stop the
                        // load part-way.
                        _NameToLoginInfo.Add(loginInfo.strName, loginInfo);
                    }
                }
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("查询账号失败！", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            // The data source is bound even after a failed query, so the grid shows an empty list.
            this.gridControl1.DataSource = m_vLoginInfo;
        }

        private void repositoryItemCheckEdit1_QueryCheckStateByValue(object sender, DevExpress.XtraEditors.Controls.QueryCheckStateByValueEventArgs e)
        {
            
        }

        private void repositoryItemCheckEdit1_QueryValueByCheckState(object sender, DevExpress.XtraEditors.Controls.QueryValueByCheckStateEventArgs e)
        {
          
        }

        /// <summary>
        /// Acts as a toggle: when idle it starts a run with the ticked rows, and during a run it
        /// asks DealLogin to stop.
        /// </summary>
        private void btnLoginAccount_Click(object sender, EventArgs e)
        {
            if (!m_bClickCancel)
            {
                m_vSelectLoginAccount.Clear();
                for (int i = 0; i < this.LogAccountView.RowCount; i++)
                {
                    string IsCheck = this.LogAccountView.GetRowCellValue(i, this.LogAccountView.Columns[0]).ToString();
                    string strStatus = this.LogAccountView.GetRowCellValue(i, "LoginStatus").ToString();
                    // Rows already showing the success text are skipped even when ticked, so a
                    // second run only retries the others. The tick is read as the text "True".
                    if (IsCheck == "True" && "登录成功" != strStatus)
                    {
                        string strName = this.LogAccountView.GetRowCellValue(i, this.LogAccountView.Columns[1]).ToString();
                        DataType.LOGIN_INFO_T info = GetLoginInfo(strName);
                        LoginDeal.LoginAccount pAccount = new LoginDeal.LoginAccount();
                        // For a quit account the existing SingleAccount is taken from AccountsMgr
                        // before the fields below overwrite its details.
                        if (m_loginQuit.ContainsKey(info.strName))
                        {
                            pAccount.m_SingleAccount = Telsavia.DataSource.AccountsMgr.GetInstance().GetAccuntByName(info.strName);
                        }
                        pAccount.m_SingleAccount.mInfo.strAccName = info.strName;
                        pAccount.m_SingleAccount.mInfo.strAccPWd = info.strPwd;
                        pAccount.m_SingleAccount.mInfo.strProtectQuestion = info.iProtQuestion;
                        pAccount.m_SingleAccount.mInfo.strProtectAnwser = info.strProtAnwser;
                        pAccount.m_SingleAccount.mInfo.strDomain = info.Domain;
                        pAccount.m_SingleAccount.mInfo.strBaiAPIToken = info.Token;
                        pAccount.m_SingleAccount.mInfo.strDebarDomain = info.DebarDomain;
                        // These accounts log in through the service, unlike the database-sourced
                        // accounts in StartLoginQueryAccount.
                        pAccount.m_bLoginKaiqiService = true;// true=从开启服务登录、false=从我们的数据库登录
                        pAccount.m_SearchEngineer = LoginDeal.SearchEngineer.BAIDU_ENGINE;
                        pAccount.m_bLoginSuc = false;
                        m_vSelectLoginAccount.Add(pAccount);
                    }
                }
                // The success and fail lists are cleared only after selection, so they reflect
                // this run alone.
                m_vFailLoginAccount.Clear();
                m_vSucLoginAccount.Clear();
                if (m_vSelectLoginAccount.Count > 0)
                {
                    LoginDeal.DealLogin.GetInstance().AddMainAccountList(m_vSelectLoginAccount);
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("请选择需要登录的账号！", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    // With nothing selected the form stays idle and the buttons are left as they
                    // were.
                    return;
                }
                this.btnLoginAccount.Text = "取消登录";
                this.btnNewAccount.Enabled = false;
                this.btnEditAccount.Enabled = false;
                this.btnDeleteAccount.Enabled = false;
                this.btnAddAssistAccount.Enabled = false;
                // Set last, after the accounts were queued, so callbacks for this run are accepted
                // from here on.
                m_bClickCancel = true;
            }
            else
            {
                // StopLogin can refuse; the form then stays in the running state and the message
                // asks the user to close the mobile verification window.
                if (LoginDeal.DealLogin.GetInstance().StopLogin())
                {
                    this.btnLoginAccount.Text = "账号登录";
                    this.btnNewAccount.Enabled = true;
                    this.btnEditAccount.Enabled = true;
                    this.btnDeleteAccount.Enabled = true;
                    this.btnAddAssistAccount.Enabled = true; ;
                    m_bClickCancel = false;
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("请关闭手机验证窗口！", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
               
            }
        }

        private void btnNewAccount_Click(object sender, EventArgs e)
        {
            // The dialog receives the name index; on OK the new row goes into both the bound list,
            // which shows it in the grid, and the index.
            XtraFrmAddAccount Dlg=new XtraFrmAddAccount(_NameToLoginInfo);
            if(Dlg.ShowDialog()== DialogResult.OK)
            {
                DataType.LOGIN_INFO_T info = Dlg.GetNewAccount();
                m_vLoginInfo.Add(info);
                // Dictionary.Add throws if the returned name is already indexed.
                _NameToLoginInfo.Add(info.strName, info);
                 
            }
        }

        private void btnEditAccount_Click(object sender, EventArgs e)
        {
           // Works on the focused row, not on the ticked rows.
           DataType.LOGIN_INFO_T info= this.LogAccountView.GetFocusedRow() as DataType.LOGIN_INFO_T;
            if (info == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("请选中需要修改的账号！", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            string strStatus = this.LogAccountView.GetFocusedRowCellValue("LoginStatus").ToString();
            // An account whose status shows the success text cannot be edited.
            if ("登录成功" == strStatus)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("已经登录成功的账号不可以修改！", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            XtraFrmAddAccount Dlg = new XtraFrmAddAccount(_NameToLoginInfo);
            Dlg.m_bChangeLoginInfo = true;
            Dlg.SetLoginInfo(info);
            // The old name is kept so the index can be re-keyed after a rename.
            string strOld = info.strName;
            if (Dlg.ShowDialog() == DialogResult.OK)
            {
                DataType.LOGIN_INFO_T newInfo = Dlg.GetNewAccount();
                // Remove then Add keeps one index entry per account even when the name changed;
                // m_vLoginInfo itself is not touched here.
                _NameToLoginInfo.Remove(strOld);
                _NameToLoginInfo.Add(newInfo.strName, newInfo);

            }
        }

        private void btnDeleteAccount_Click(object sender, EventArgs e)
        {
            // Deletes the focused row after a yes/no confirmation, and refuses if it shows the
            // success text.
            DataType.LOGIN_INFO_T info = this.LogAccountView.GetFocusedRow() as DataType.LOGIN_INFO_T;
            if (info == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("请选中需要删除的账号！", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            string strStatus = this.LogAccountView.GetFocusedRowCellValue("LoginStatus").ToString();
            if ("登录成功" == strStatus)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("已经登录成功的账号不可以删除！", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            string strTip = "请问是否要删除账号：";
            strTip += info.strName;
            strTip += " ?";
            if (DevExpress.XtraEditors.XtraMessageBox.Show(strTip, "系统提示", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)== DialogResult.Yes)
            {
              // The database delete runs first; the grid and index change only if it reports
              // success.
              bool  ret = DbMgr.DBManager.GetInstance().deleteLoginInfo(info);
              if (ret)
              {
                  // Only the first row with the same name is removed from the bound list, which
                  // also removes it from the grid.
                  for (int i = 0; i < m_vLoginInfo.Count; i++)
                  {
                      DataType.LOGIN_INFO_T deleteInfo = m_vLoginInfo[i];
                      if (deleteInfo.strName == info.strName)
                      {
                          m_vLoginInfo.Remove(deleteInfo);
                          break;
                      }
                  }
                  _NameToLoginInfo.Remove(info.strName);
                  DevExpress.XtraEditors.XtraMessageBox.Show("删除账号成功！", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                  return;
              }
              DevExpress.XtraEditors.XtraMessageBox.Show("删除账号失败！", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
              return;
            }

        }

        /// <summary>
        /// Runs only for a left mouse click on a box that reads as checked; if the focused row
        /// shows the success text, the check editor is disabled.
        /// </summary>
        private void repositoryItemCheckEdit1_Click(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit check = sender as DevExpress.XtraEditors.CheckEdit;
            if (check == null || check.Checked==false)
            {
                return;
            }
            System.Windows.Forms.MouseEventArgs args = e as System.Windows.Forms.MouseEventArgs;
            if (args == null || args.Button != MouseButtons.Left)
            {
                return;
            }
            string strStatus = this.LogAccountView.GetRowCellValue(this.LogAccountView.FocusedRowHandle, "LoginStatus").ToString();
            if ("登录成功" == strStatus)
            {
                check.Enabled = false;
            }
        }
        /// <summary>
        /// Clears the Select tick of the first row whose account name matches; it has no effect
        /// when no row matches.
        /// </summary>
        public void SetAccountRowEnable(string strName)
        {
            for (int j = 0; j < this.LogAccountView.RowCount; j++)
            {
                string strColumnName = this.LogAccountView.GetRowCellValue(j, this.LogAccountView.Columns[1]).ToString();
                if (strName == strColumnName)
                {
                    this.LogAccountView.SetRowCellValue(j, this.LogAccountView.Columns[0], false);
                    break;
                }
            }
        }
        /// <summary>
        /// Reports whether the name was recorded by QuitAccount and not yet consumed by
        /// StartLoginQueryAccount.
        /// </summary>
        public bool InQuit(string strName)
        {
            bool bin = false;
            if (m_loginQuit.ContainsKey(strName))
            {
                bin = true;
            }
            return bin;
        }
        /// <summary>
        /// Writes the assist flag for every grid row from its tick, AssistAcc "2" when ticked and
        /// "1" when not, before the dialog opens, so the dialog sees the current choice.
        /// </summary>
        private void addAssistAccount_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.LogAccountView.RowCount; i++)
            {
                string IsCheck = this.LogAccountView.GetRowCellValue(i, this.LogAccountView.Columns[0]).ToString();

                if (IsCheck == "True")
                {
                    string strName = this.LogAccountView.GetRowCellValue(i, this.LogAccountView.Columns[1]).ToString();
                    DataType.LOGIN_INFO_T info = GetLoginInfo(strName);
                    if (info != null)
                    {
                        DbMgr.DBManager.GetInstance().UpdateLoginInfoAssistAcc(info.strName, "2");
                    }
                    
                }
                else
                {
                    string strName = this.LogAccountView.GetRowCellValue(i, this.LogAccountView.Columns[1]).ToString();
                    DataType.LOGIN_INFO_T info = GetLoginInfo(strName);
                    if (info != null)
                    {
                        DbMgr.DBManager.GetInstance().UpdateLoginInfoAssistAcc(info.strName, "1");
                    }  
                }
            }
            // The dialog is modal and is disposed on return; it gets this form and whether any run
            // has ended with a success.
            using (AddAssistAccount assiDlg = new AddAssistAccount())
            {
                assiDlg.m_bHasLognSuc = m_bHasLognSuc;
                assiDlg.SetFather(this);
                assiDlg.ShowDialog();
            }
        }
        /// <summary>
        /// Records the name as quit, unticks its row, sets its status text and writes AssistAcc
        /// "1". It does nothing when no row has the name, yet it still returns true.
        /// </summary>
        public bool QuitAccount(string strName)
        {
            for (int j = 0; j < this.LogAccountView.RowCount; j++)
            {
                string strColumnName = this.LogAccountView.GetRowCellValue(j, this.LogAccountView.Columns[1]).ToString();
                if (strName == strColumnName)
                {
                    // Remove then Add leaves a single entry for the name whether or not it was
                    // already present.
                    if (m_loginQuit.ContainsKey(strName))
                    {
                        m_loginQuit.Remove(strName);
                        m_loginQuit.Add(strName, strName);
                    }
                    else
                    {
                        m_loginQuit.Add(strName, strName);
                    }

                    this.LogAccountView.SetRowCellValue(j, this.LogAccountView.Columns[0], false);
                    this.LogAccountView.SetRowCellValue(j, this.LogAccountView.Columns[2], "账号退出");
                    DbMgr.DBManager.GetInstance().UpdateLoginInfoAssistAcc(strName, "1");
                    break;
                }
            }
            return true;
        }
      
    }
}
