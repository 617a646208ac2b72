/*
 * Provides a window for keeping a list of local login accounts and logging the ticked ones in.
 * Accounts are loaded from the local database into a binding list shown in the grid, with a
 * name-keyed dictionary kept alongside for lookups. The login button toggles between starting and
 * cancelling a batch. While a batch runs, results and progress arrive through the ILoginCallBack
 * methods, which marshal onto the UI thread to update each row's status cell. Once every selected
 * account has reported, the successful accounts are handed to the main form's callback and the
 * window hides itself. OnLoad must run before any login, because it fills both collections and
 * registers this form with DealLogin.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LoginDeal;
using HttpUtil;
using ObroTra;
using QueryRank;

namespace Telsavia
{
    public class LoginManage : Form, ILoginCallBack
    {
        /// <summary>
        /// Signatures for the UI-thread handlers; the callback methods pass these to Invoke so grid
        /// updates happen on the thread that owns the controls.
        /// </summary>
        delegate void DealLoginDelegate(LoginAccount Account, LoginError ret, string strContent);
        delegate void DealLoginingStatus(SingleAccount Account, LoginingStatus status);
        private DealLoginDelegate OnDealLogin;
        private DealLoginingStatus OnDealLoginStatus;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button Btn_login;
        private System.Windows.Forms.Button Btn_Update_Account;
        private System.Windows.Forms.Button Btn_Delete;
        private System.Windows.Forms.DataGridView LogAccountView;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SelectCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn Account;
        private System.Windows.Forms.DataGridViewTextBoxColumn LoginStatus;
        private System.Windows.Forms.Button Btn_new_Account;

        /// <summary>
        /// Maps an account name (strName) to its record, so names must be unique. Dictionary.Add
        /// throws on a repeated name, which makes OnLoad, the update handler and the add handler
        /// depend on that rule.
        /// </summary>
        Dictionary<string, DataType.LOGIN_INFO_T> _NameToLoginInfo = new Dictionary<string, DataType.LOGIN_INFO_T>();

        /// <summary>
        /// Data source of the grid, so adding or removing an entry here adds or removes a grid row.
        /// OnLoad passes it by ref to the database query, which may replace the instance before it
        /// is bound.
        /// </summary>
        public BindingList<DataType.LOGIN_INFO_T> m_vLoginInfo;

        /// <summary>
        /// Accounts of the batch still waiting for a result. OnDealLoginR moves each one into the
        /// success or failure list as its result comes in, and the batch counts as finished when
        /// this list is empty.
        /// </summary>
        public List<LoginAccount> m_vSelectLoginAccount;

        /// <summary>
        /// Outcome lists for the current batch. They are cleared only when a new batch starts, not
        /// when one ends.
        /// </summary>
        public List<LoginAccount> m_vSucLoginAccount;
        public List<LoginAccount> m_vFailLoginAccount;

        /// <summary>
        /// Main form's callback, set through SetMainFromCallBack. It receives the batch's
        /// successful accounts, so it must be set before any login can finish.
        /// </summary>
        private ILoginCallBack m_pMainForm;

        /// <summary>
        /// True while a batch is running. In that state the login button acts as cancel and the
        /// account-editing buttons are disabled.
        /// </summary>
        private bool m_bClickCancel = false;
        /// <summary>
        /// Set until the first activation, which hides the form, so it starts invisible until
        /// ShowDlg(true) is called.
        /// </summary>
        private bool windowCreate = true;


        /// <summary>
        /// The delegates are built once here and reused by every Invoke call from the callback
        /// methods.
        /// </summary>
        public LoginManage()
        {
            InitializeComponent();
            m_vLoginInfo = new BindingList<DataType.LOGIN_INFO_T>();
            m_vSelectLoginAccount = new List<LoginAccount>();
            m_vSucLoginAccount = new List<LoginAccount>();
            m_vFailLoginAccount = new List<LoginAccount>();

            OnDealLogin = new DealLoginDelegate(OnDealLoginR);
            OnDealLoginStatus = new DealLoginingStatus(OnDealLoginStatusR);


            //初始化本地账户数据库
            DbMgr.DBManager.GetInstance().InitSysDB();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginManage));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Btn_login = new System.Windows.Forms.Button();
            this.Btn_Update_Account = new System.Windows.Forms.Button();
            this.Btn_Delete = new System.Windows.Forms.Button();
            this.LogAccountView = new System.Windows.Forms.DataGridView();
            this.SelectCol = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Account = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LoginStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Btn_new_Account = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.LogAccountView)).BeginInit();
            this.SuspendLayout();
            // 
            // Btn_login
            // 
            resources.ApplyResources(this.Btn_login, "Btn_login");
            this.Btn_login.Name = "Btn_login";
            this.Btn_login.UseVisualStyleBackColor = true;
            this.Btn_login.Click += new System.EventHandler(this.Btn_login_Click);
            // 
            // Btn_Update_Account
            // 
            resources.ApplyResources(this.Btn_Update_Account, "Btn_Update_Account");
            this.Btn_Update_Account.Name = "Btn_Update_Account";
            this.Btn_Update_Account.UseVisualStyleBackColor = true;
            this.Btn_Update_Account.Click += new System.EventHandler(this.Btn_Update_Account_Click);
            // 
            // Btn_Delete
            // 
            resources.ApplyResources(this.Btn_Delete, "Btn_Delete");
            this.Btn_Delete.Name = "Btn_Delete";
            this.Btn_Delete.UseVisualStyleBackColor = true;
            this.Btn_Delete.Click += new System.EventHandler(this.Btn_Delete_Click);
            // 
            // LogAccountView
            // 
            this.LogAccountView.AllowUserToAddRows = false;
            this.LogAccountView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.LogAccountView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelectCol,
            this.Account,
            this.LoginStatus});
            resources.ApplyResources(this.LogAccountView, "LogAccountView");
            this.LogAccountView.Name = "LogAccountView";
            this.LogAccountView.RowHeadersVisible = false;
            this.LogAccountView.RowTemplate.Height = 23;
            this.LogAccountView.AutoGenerateColumns = false;
            // 
            // SelectCol
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.NullValue = false;
            this.SelectCol.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.SelectCol, "Select");
            this.SelectCol.Name = "Select";
            this.SelectCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SelectCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Account
            // 
            this.Account.DataPropertyName = "strName";
            resources.ApplyResources(this.Account, "Account");
            this.Account.Name = "Account";
            // 
            // LoginStatus
            // 
            resources.ApplyResources(this.LoginStatus, "LoginStatus");
            this.LoginStatus.Name = "LoginStatus";
            // 
            // Btn_new_Account
            // 
            resources.ApplyResources(this.Btn_new_Account, "Btn_new_Account");
            this.Btn_new_Account.Name = "Btn_new_Account";
            this.Btn_new_Account.UseVisualStyleBackColor = true;
            this.Btn_new_Account.Click += new System.EventHandler(this.Btn_new_Account_Click);
            // 
            // LoginManage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Btn_new_Account);
            this.Controls.Add(this.LogAccountView);
            this.Controls.Add(this.Btn_Delete);
            this.Controls.Add(this.Btn_Update_Account);
            this.Controls.Add(this.Btn_login);
            this.Name = "LoginManage";
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.LogAccountView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public void SetLoginDeal(DealLogin loginDeal)
        {
        }

        /// <summary>
        /// Stores the object that will receive the list of successfully logged-in accounts when a
        /// batch ends.
        /// </summary>
        public void SetMainFromCallBack(ILoginCallBack p)
        {
            m_pMainForm = p;
        }

        //按钮登录
        private void Btn_login_Click(object sender, EventArgs e)
        {
            // Start path. Gathers every row whose checkbox is ticked and whose checkbox cell is
            // not read-only; OnDealLoginR makes that cell read-only after a successful login, so
            // accounts already logged in are skipped.
            if (!m_bClickCancel)
            {
                m_vSelectLoginAccount.Clear();
                for (int i = 0; i < LogAccountView.RowCount; i++)
                {
                    // EditedFormattedValue includes a tick the user has not yet committed. A
                    // ticked cell formats as "True", and an unticked cell falls back to the
                    // column's NullValue of false.
                    string strSelected = LogAccountView.Rows[i].Cells[0].EditedFormattedValue.ToString();
                    bool bEnable = LogAccountView.Rows[i].Cells[0].ReadOnly;
                    if (strSelected == "True" && !bEnable)
                    {
                        string strName = LogAccountView.Rows[i].Cells[1].Value.ToString();
                        DataType.LOGIN_INFO_T log = GetLoginInfo(strName);
                        LoginAccount loginAccount = new LoginAccount();
                        loginAccount.m_SingleAccount.mInfo.strAccName = log.strName;
                        loginAccount.m_SingleAccount.mInfo.strAccPWd = log.strPwd;
                        loginAccount.m_SingleAccount.mInfo.strProtectQuestion = log.iProtQuestion;
                        loginAccount.m_SingleAccount.mInfo.strProtectAnwser = log.strProtAnwser;
                        loginAccount.m_SingleAccount.mInfo.strDomain = log.Domain;
                        loginAccount.m_SingleAccount.mInfo.strBaiAPIToken = log.Token;
                        loginAccount.m_SingleAccount.mInfo.strDebarDomain = log.DebarDomain;
                        loginAccount.m_bLoginKaiqiService = true;
                        loginAccount.m_SearchEngineer = SearchEngineer.Baidu;
                        loginAccount.m_bLoginSuc = false;

                        m_vSelectLoginAccount.Add(loginAccount);
                    }
                }

                // Results left over from the previous batch are dropped before the new batch is
                // queued.
                m_vFailLoginAccount.Clear();
                m_vSucLoginAccount.Clear();

                if (m_vSelectLoginAccount.Count > 0)
                {
                    DealLogin.GetInstance().AddMainAccountList(m_vSelectLoginAccount);
                }
                else
                {
                    // Returning here leaves the button in start mode and m_bClickCancel false, so
                    // nothing is locked.
                    MessageBox.Show("请选择需要登录的账号！");
                    return;
                }

                // Runs the separate query-login pass as well as the DealLogin batch queued above.
                StartLoginQueryAccount();
                
                Btn_login.Text = "取消登录";
                Btn_Update_Account.Enabled = false;
                Btn_new_Account.Enabled = false;
                Btn_Delete.Enabled = false;
                m_bClickCancel = true;
            }
            else
            {
                // Cancel path. If StopLogin reports failure, the form stays in cancel mode and the
                // user is asked to close the phone verification window first.
                if (!DealLogin.GetInstance().StopLogin())
                {
                    MessageBox.Show("请关闭手机验证窗口！");
                    return;
                }
                Btn_login.Text = "账号登录";
                Btn_Update_Account.Enabled = true;
                Btn_new_Account.Enabled = true;
                Btn_Delete.Enabled = true;
                m_bClickCancel = false;
            }
        }

        //Query登录
        private bool StartLoginQueryAccount()
        {
            BindingList<DataType.LOGIN_INFO_T> vLoginInfo = new BindingList<DataType.LOGIN_INFO_T>();
            List<LoginAccount> vSelectLoginAccount = new List<LoginAccount>();

            bool bret = DbMgr.DBManager.GetInstance().queryLoginInfo(ref vLoginInfo);
            if (bret)
            {
                for (int i = 0; i < vLoginInfo.Count; i++)
                {
                    DataType.LOGIN_INFO_T log = vLoginInfo[i];
                    LoginAccount loginAccount = new LoginAccount();
                    loginAccount.m_SingleAccount.mInfo.strAccName = log.strName;
                    loginAccount.m_SingleAccount.mInfo.strAccPWd = log.strPwd;
                    loginAccount.m_SingleAccount.mInfo.strProtectQuestion = log.iProtQuestion;
                    loginAccount.m_SingleAccount.mInfo.strProtectAnwser = log.strProtAnwser;
                    loginAccount.m_SingleAccount.mInfo.strDomain = log.Domain;
                    loginAccount.m_bLoginKaiqiService = true;
                    loginAccount.m_SearchEngineer = SearchEngineer.Baidu;
                    loginAccount.m_bLoginSuc = false;

                    vSelectLoginAccount.Add(loginAccount);
                }

                QueryDeal.GetInstance().SetQueryMethod(QueryMethod.with_proxy);
                QueryDeal.GetInstance().AddLoginAccount(vSelectLoginAccount);

                QueryDeal.GetInstance().StartLogin();
            }

            return true;
        }


        /// <summary>
        /// Linear scan of the dictionary by key. It returns null when the name is absent, which the
        /// add and update handlers use as their "not found" test.
        /// </summary>
        public DataType.LOGIN_INFO_T GetLoginInfo(string strName)
        {
            foreach (KeyValuePair<string, DataType.LOGIN_INFO_T> para in _NameToLoginInfo)
            {
                if (strName == para.Key)
                {
                    return para.Value;
                }
            }
            return null;
        }

        //修改账号——不能修改用户名
        private void Btn_Update_Account_Click(object sender, EventArgs e)
        {
            // CurrentRow is the row holding the current cell, not the ticked rows, so the update
            // acts on a single account.
            DataGridViewRow row = LogAccountView.CurrentRow;
            if (null == row)
            {
                MessageBox.Show("请选中需要修改的账号！");
                return;
            }
            string strName = row.Cells[1].Value.ToString();
            DataType.LOGIN_INFO_T log = GetLoginInfo(strName);
            if (null != log)
            {
                // The dialog receives the live dictionary, and SetLoginInfo pre-fills it with the
                // existing record while m_bChangeLoginInfo marks this as an edit.
                DXForm.XtraFrmAddAccount dlg = new DXForm.XtraFrmAddAccount(_NameToLoginInfo);
                dlg.StartPosition = FormStartPosition.CenterScreen;

                dlg.m_bChangeLoginInfo = true;
                dlg.SetLoginInfo(log);

                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    DataType.LOGIN_INFO_T newLoginInfo = dlg.GetNewAccount();
                    //新输入的用户名并不能修改
                    _NameToLoginInfo.Remove(strName);
                    // Removing the old key first lets the edited record be stored under the same
                    // name without Add throwing a duplicate-key error. Only the dictionary is
                    // replaced here, so the entry in m_vLoginInfo is left as it was.
                    _NameToLoginInfo.Add(newLoginInfo.strName, newLoginInfo);
                }

            }
        }

        //新增账号
        private void Btn_new_Account_Click(object sender, EventArgs e)
        {
            DXForm.XtraFrmAddAccount addAcc = new DXForm.XtraFrmAddAccount(_NameToLoginInfo);
            addAcc.StartPosition = FormStartPosition.CenterScreen;
            if (addAcc.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                DataType.LOGIN_INFO_T newLoginInfo = addAcc.GetNewAccount();
                // Duplicate-name guard. Without it, the Add into _NameToLoginInfo below would
                // throw for a name that already exists.
                if (null != GetLoginInfo(newLoginInfo.strName))
                {
                    MessageBox.Show("您添加的账号已经存在");
                    return;
                }
                // Adding to the binding list makes the new account appear as a grid row
                // immediately.
                m_vLoginInfo.Add(newLoginInfo);
                _NameToLoginInfo.Add(newLoginInfo.strName, newLoginInfo);
            }
        }

        //删除账号
        private void Btn_Delete_Click(object sender, EventArgs e)
        {
            // Only strName is filled in before the record is passed to deleteLoginInfo, so the
            // delete is driven by the account name alone.
            DataType.LOGIN_INFO_T log = new DataType.LOGIN_INFO_T();

            DataGridViewRow row = LogAccountView.CurrentRow;
            if (null == row)
            {
                MessageBox.Show("请选中需要删除的账号！");
                return;
            }

            log.strName = row.Cells[1].Value.ToString();
            string strTip = "请问是否要删除账号：";
            strTip += log.strName;
            strTip += " ?";
            DialogResult result = MessageBox.Show(strTip, "提示", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                bool bret = DbMgr.DBManager.GetInstance().deleteLoginInfo(log);
                if (bret)
                {
                    MessageBox.Show("删除账号成功！");
                }
                else
                {
                    MessageBox.Show("删除账号失败！");
                    // If the database delete fails, the grid and dictionary keep the account, so
                    // the local view stays in step with storage.
                    return;
                }
                //删除本地关键字 
                for (int i = 0; i < m_vLoginInfo.Count; i++)
                {
                    DataType.LOGIN_INFO_T info = m_vLoginInfo[i];
                    if (info.strName == log.strName)
                    {
                        m_vLoginInfo.Remove(info);
                        break;
                    }
                }

                _NameToLoginInfo.Remove(log.strName);
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            // On success, builds the name index from the loaded records. A repeated name in
            // storage would make Dictionary.Add throw here.
            bool bret = DbMgr.DBManager.GetInstance().queryLoginInfo(ref m_vLoginInfo);

            if (bret)
            {
                for (int i = 0; i < m_vLoginInfo.Count; i++)
                {
                    DataType.LOGIN_INFO_T log = m_vLoginInfo[i];
                    _NameToLoginInfo.Add(log.strName, log);
                }
            }
            else
            {
                // The grid is still bound below even when the query fails, showing whatever the
                // list holds.
                MessageBox.Show("查询账号失败！");
            }

            LogAccountView.DataSource = m_vLoginInfo;
            // Only column 0, the checkbox, stays editable; the name and status columns are filled
            // by code.
            LogAccountView.Columns[1].ReadOnly = true;
            LogAccountView.Columns[2].ReadOnly = true;


            // Starts the login engine and registers this form as the main-window callback, so
            // results for queued accounts reach LoginResuleCallBack and LoginStatusNotify.
            DealLogin.GetInstance().Start();
            DealLogin.RegLoginCallBack(LoginWindowType.MainWindow, this);

        }

        /// <summary>
        /// Closing only hides the form and cancels the close, so the instance, its grid state and
        /// its callback registration survive; base.OnFormClosing is not called.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            Hide();
            e.Cancel = true;
        }

        /// <summary>
        /// On the first activation only, the form is hidden. After that, visibility is controlled
        /// through ShowDlg and OnFormClosing.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            if (windowCreate)
            {
                Visible = false;
                windowCreate = false;
            }
            base.OnActivated(e);
        }


        /// <summary>
        /// Passing true shows the form in the taskbar, restores it from minimised and raises it;
        /// passing false hides it and removes the taskbar entry.
        /// </summary>
        public void ShowDlg(bool bSet)
        {
            if (bSet)
            {
                try
                {
                    Visible = true;
                    ShowInTaskbar = true;
                    this.WindowState = FormWindowState.Normal;
                    this.BringToFront();
                }
                catch (System.InvalidOperationException ex)
                {
                    throw ex;
                }
            }
            else
            {
                Hide();
                ShowInTaskbar = false;
            }

      
        }

        #region ILoginCallBack Members

        public void LoginErrorCallBack(LoginAccount Account, string strError)
        {

        }

        /// <summary>
        /// May be called from a worker thread. Invoke runs OnDealLoginR on the UI thread and blocks
        /// the caller until it returns, which requires the form's handle to exist.
        /// </summary>
        public void LoginResuleCallBack(LoginAccount Account, LoginError ret, string strContent)
        {
            object[] paras = { Account, ret, strContent };
            this.Invoke(OnDealLogin, paras);
        }

        public void LoginResuleCallBack(List<LoginAccount> vAccount, LoginError ret, string strContent)
        {
        }

        /// <summary>
        /// Progress updates are marshalled the same way as results, through a synchronous Invoke to
        /// OnDealLoginStatusR.
        /// </summary>
        public void LoginStatusNotify(SingleAccount Account, LoginingStatus status)
        {
            object[] paras = { Account, status };
            this.Invoke(OnDealLoginStatus, paras);
        }

        #endregion

        /// <summary>
        /// Runs on the UI thread for each single-account result. It writes the row's status text,
        /// moves the account from pending to success or failure, and finishes the batch when
        /// nothing is left pending. Example: ticking A, B and C, then A succeeds (1 pending
        /// removed, 1 success), B fails (1 failure) and C succeeds; the pending list is now empty,
        /// so the main form receives [A, C].
        /// </summary>
        void OnDealLoginR(LoginAccount Account, LoginError ret, string strContent)
        {
            for (int i = 0; i < LogAccountView.RowCount; i++)
            {
                string strName = LogAccountView.Rows[i].Cells[1].Value.ToString();
                string strShow = "";
                if (strName == Account.m_SingleAccount.mInfo.strAccName)
                {
                    // Any result value not listed below leaves strShow empty, which blanks the
                    // row's status cell.
                    switch (ret)
                    {
                        case LoginError.Suc:
                            {
                                strShow = "登录成功";
                                DataGridViewCheckBoxCell dv = (DataGridViewCheckBoxCell)LogAccountView.Rows[i].Cells[0];
                                dv.Value = true;
                                // A read-only ticked cell marks the account as logged in;
                                // Btn_login_Click skips such rows in later batches.
                                dv.ReadOnly = true;
                            }
                            break;
                        case LoginError.PasswordError:
                            {
                                strShow = "用户名或者密码错误";

                            }
                            break;
                        case LoginError.ImageError:
                            {
                                strShow = "验证码错误";
                            }
                            break;
                        case LoginError.CaptError:
                            {
                                strShow = "问答错误";
                            }
                            break;
                        case LoginError.PhoneError:
                            {
                                strShow = "手机验证码错误";
                            }
                            break;
                        case LoginError.NoDefineError:
                            {
                                strShow = "异常错误";
                            }
                            break;
                        case LoginError.Cancel:
                            {
                                strShow = "取消登录";
                            }
                            break;
                    }

                    LogAccountView.Rows[i].Cells[2].Value = strShow;
                    break;
                }
            }

            //从当前登录账户集移出
            for (int i = 0; i < m_vSelectLoginAccount.Count; i++)
            {
                LoginAccount singleAccount = m_vSelectLoginAccount[i];
                if (singleAccount.m_SingleAccount.mInfo.strAccName == Account.m_SingleAccount.mInfo.strAccName)
                {
                    if(ret == LoginError.Suc)
                    {
                        singleAccount.m_bLoginSuc = true;
                        m_vSucLoginAccount.Add(singleAccount);
                        // Removing inside the loop is acceptable only because of the break that
                        // follows.
                        m_vSelectLoginAccount.Remove(singleAccount);
                    }
                    else
                    {
                        singleAccount.m_bLoginSuc = false;
                        m_vFailLoginAccount.Add(singleAccount);
                        m_vSelectLoginAccount.Remove(singleAccount);
                    }
                    break;
                }
            }

            //处理
            if (m_vSelectLoginAccount.Count == 0)
            {
                this.Hide();
                Btn_login.Enabled = true;
                Btn_login.Text = "账号登录";
                Btn_new_Account.Enabled = true;
                Btn_Update_Account.Enabled = true;
                Btn_Delete.Enabled = true;
                m_bClickCancel = false;

                //正常
                if (m_vSucLoginAccount.Count > 0)
                {
                    // Passes the same list instance, together with the ret and strContent of the
                    // last result only. The list is not cleared here; it is cleared at the next
                    // batch start.
                    m_pMainForm.LoginResuleCallBack(m_vSucLoginAccount, ret, strContent);
                }

                //清除错误
                for (int i = 0; i < m_vFailLoginAccount.Count; i++)
                {
                    LoginAccount singleAccount = m_vFailLoginAccount[i];

                    for (int j = 0; j < LogAccountView.RowCount; j++)
                    {
                        string strName = LogAccountView.Rows[j].Cells[1].Value.ToString();
                        if (strName == singleAccount.m_SingleAccount.mInfo.strAccName)
                        {
                            DataGridViewCheckBoxCell dv = (DataGridViewCheckBoxCell)LogAccountView.Rows[j].Cells[0];
                            dv.Value = false;
                            break;
                        }
                    }
                }
                
            }
            else
            {
                //失败强行切入
                if (ret == LoginError.Cancel)
                {
                    Btn_login.Enabled = true;
                    Btn_login.Text = "账号登录";
                    Btn_new_Account.Enabled = true;
                    Btn_Update_Account.Enabled = true;
                    Btn_Delete.Enabled = true;

                    m_bClickCancel = false;

                    //正常
                    if (m_vSucLoginAccount.Count > 0)
                    {
                        this.Hide();
                        // A copy is passed because the success list is cleared right after, so the
                        // receiver keeps its accounts.
                        m_pMainForm.LoginResuleCallBack(new List<LoginAccount>(m_vSucLoginAccount), ret, strContent);
                        m_vSucLoginAccount.Clear();

                    }

                    //清除错误
                    for (int i = 0; i < m_vFailLoginAccount.Count; i++)
                    {
                        LoginAccount singleAccount = m_vFailLoginAccount[i];

                        for (int j = 0; j < LogAccountView.RowCount; j++)
                        {
                            string strName = LogAccountView.Rows[j].Cells[1].Value.ToString();
                            if (strName == singleAccount.m_SingleAccount.mInfo.strAccName)
                            {
                                DataGridViewCheckBoxCell dv = (DataGridViewCheckBoxCell)LogAccountView.Rows[j].Cells[0];
                                dv.Value = false;
                                break;
                            }
                        }
                    }

                    for (int i = 0; i < m_vSelectLoginAccount.Count; i++)
                    {
                        LoginAccount singleAccount = m_vSelectLoginAccount[i];

                        for (int j = 0; j < LogAccountView.RowCount; j++)
                        {
                            string strName = LogAccountView.Rows[j].Cells[1].Value.ToString();
                            if (strName == singleAccount.m_SingleAccount.mInfo.strAccName)
                            {
                                DataGridViewCheckBoxCell dv = (DataGridViewCheckBoxCell)LogAccountView.Rows[j].Cells[0];
                                LogAccountView.Rows[j].Cells[2].Value = "取消登录";
                                dv.Value = false;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows in-progress text for the row whose name matches. A status outside the three
        /// handled values blanks the cell.
        /// </summary>
        void OnDealLoginStatusR(SingleAccount Account, LoginingStatus status)
        {
            for (int i = 0; i < LogAccountView.RowCount; i++)
            {
                string strName = LogAccountView.Rows[i].Cells[1].Value.ToString();
                string strShow = "";
                if (strName == Account.mInfo.strAccName)
                {
                    if (status == LoginingStatus.ImageVreifyCode)
                    {
                        strShow = "正在校对验证码";
                    }
                    else if (status == LoginingStatus.DoLogin)
                    {
                        strShow = "正在登录";
                    }
                    else if (status == LoginingStatus.PhoneVreifyCode)
                    {
                        strShow = "正在获取手机验证";
                    }

                    LogAccountView.Rows[i].Cells[2].Value = strShow;
                    break;
                }
            }
        }

    }
}
