/*
 * A dialog collects an account name, password, security question and answer and a save-password
 * flag, then writes that login record through DBManager, either as a new account or as an edit of
 * an existing one. The caller passes the known accounts to the constructor; for an edit it sets
 * m_bChangeLoginInfo and calls SetLoginInfo before showing, because Load reads both. The OK button
 * closes with DialogResult.OK, FormClosing validates the input and can cancel the close, and
 * FormClosed then saves. Afterwards GetNewAccount returns the saved record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DataType;

namespace Telsavia.DXForm
{
    public partial class XtraFrmAddAccount : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Display texts for the question combo, where index 0 is the placeholder prompt; each
        /// entry pairs by index with QuestionSelect_NUM, so both arrays hold 12 entries and must
        /// keep the same order.
        /// </summary>
        private string[] QuestionSelect = { "请选择密保问题","您父亲的全名？","您母亲的全名？","您配偶的全名？","您父亲的生日？"
                                                  ,"您母亲的生日？","您初中最好朋友的生日？","您初中最好朋友的全名？","您就读的小学的全称？","您就读的中学的全称？"
                                                  ,"您身份证的最后八位？","您绑定的手机号？"};
        /// <summary>
        /// Codes stored in iProtQuestion: choosing combo index 3 stores "12", and Load maps "12"
        /// back to index 3.
        /// </summary>
        private string[] QuestionSelect_NUM = { "0", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19","100000000" };

        /// <summary>
        /// Name the record had before editing; FormClosing lets an edit keep it, and AddNewAccount
        /// deletes the row under it.
        /// </summary>
        private string m_strChangeBeforeName = "";

        public bool m_bIsAssistAccount;                 //用户向导中选择的主账号还是子账号（不是xml中保存的那两个标志值，所以单独设置）
        public bool m_bChangeLoginInfo = false;         //是否修改已存账号

        //已添加的账号
        private System.Collections.Generic.Dictionary<string, LOGIN_INFO_T> _loginInfos;
        /// <summary>
        /// Record shared by Load (fills the fields), AddNewAccount (writes the fields back) and
        /// GetNewAccount (returns it).
        /// </summary>
        private LOGIN_INFO_T m_loginInfo;

        #region 初始化加载主函数

        #region 加载函数

        /// <summary>
        /// loginInfos may be null, and then FormClosing skips both duplicate-name checks.
        /// </summary>
        public XtraFrmAddAccount(System.Collections.Generic.Dictionary<string, LOGIN_INFO_T> loginInfos)
        {
            InitializeComponent();
            m_loginInfo = new LOGIN_INFO_T();
            _loginInfos = loginInfos;
        }
        #endregion


        #region 接口部分
        /// <summary>
        /// 获取刚才添加的账号
        /// </summary>
        public LOGIN_INFO_T GetNewAccount()
        {
            // Holds the entered values only after an OK close has run AddNewAccount; otherwise it
            // is the constructor's empty record or the one given to SetLoginInfo.
            return m_loginInfo;
        }

        /// <summary>
        /// 设置账号信息
        /// </summary>
        public void SetLoginInfo(LOGIN_INFO_T loginInfo)
        {
            m_loginInfo = loginInfo;
            // Kept apart from the record because AddNewAccount overwrites strName before it
            // deletes the old row.
            m_strChangeBeforeName = loginInfo.strName;
        }

        #endregion




        #region 窗体加载

        private void XtraFrmAddAccount_Load(object sender, EventArgs e)
        {
            //密保问题填充
            for (int i = 0; i < QuestionSelect.Length; i++)
            {
                // Inserting at i keeps the array order so SelectedIndex matches the
                // QuestionSelect_NUM index; the placeholder is selected first.
                cbxQuestion.Properties.Items.Insert(i, QuestionSelect[i]);
                if (0 == i)
                {
                    cbxQuestion.SelectedIndex = 0;
                }
            }

            //界面显示密保问题相关的
            if (m_bChangeLoginInfo == true)
            {
                txtAccountName.Text = m_loginInfo.strName;
                txtPassword.Text = m_loginInfo.strPwd;
                txtAnswer.Text = m_loginInfo.strProtAnwser;
                // Save-password is a "1"/"0" string, the same encoding AddNewAccount writes.
                if ("1" == m_loginInfo.bSavePwd)
                {
                    cbIsSave.Checked = true;
                }
                else
                {
                    cbIsSave.Checked = false;
                }

                for (int i = 0; i < QuestionSelect_NUM.Length; i++)
                {
                    // If no code matches, the combo stays on the placeholder at index 0.
                    if (m_loginInfo.iProtQuestion == QuestionSelect_NUM[i])
                    {
                        cbxQuestion.SelectedIndex = i;
                        break;
                    }
                }

                // Only the caption changes; the button still closes with OK, and the edit path is
                // chosen by m_bChangeLoginInfo.
                btnNewAccount.Text = "修改";
            }
        }
        #endregion

        #endregion



        #region 自定义函数

        /// <summary>
        /// 添加新账号
        /// </summary>
        private void AddNewAccount()
        {
            if (null == m_loginInfo)
            {
                m_loginInfo = new LOGIN_INFO_T();
            }

            // Removes every space, not just the ends, the same way FormClosing builds its
            // duplicate key, so " ab c " is stored as "abc".
            m_loginInfo.strName = txtAccountName.Text.Replace(" ",string.Empty);
            m_loginInfo.strPwd  = txtPassword.Text;
            
            if (cbIsSave.Checked == true)
            {
                m_loginInfo.bSavePwd = "1";
            }
            else
            {
                m_loginInfo.bSavePwd = "0";
            }


            int index = cbxQuestion.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected; the placeholder at index 0 passes and
            // stores "0".
            if ((0 <= index) && (index < QuestionSelect.Length))
            {
                m_loginInfo.iProtQuestion = QuestionSelect_NUM[index];
            }
            else
            {
                XtraMessageBox.Show("选择问题失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            m_loginInfo.strProtAnwser = txtAnswer.Text;

            // Each database call overwrites blRet, so only the insert result decides between
            // closing and the error box.
            bool blRet = false;
            //修改账号
            if(m_bChangeLoginInfo == true)
            {
                //与主界面的账号类型判断方式不一样
                if (m_bIsAssistAccount == true)
                {
                    // A sub-account gets AssistAcc "1" and MainAcc "0"; a main account gets "1"
                    // for both.
                    m_loginInfo.AssistAcc = "1";
                    m_loginInfo.MainAcc = "0";
                }
                else
                {
                    m_loginInfo.AssistAcc = "1";
                    m_loginInfo.MainAcc = "1";
                }

                // The delete matches only by name, so a renamed account loses its old row before
                // the record is inserted under the new name.
                LOGIN_INFO_T objLoginInfo = new LOGIN_INFO_T();
                objLoginInfo.strName = m_strChangeBeforeName;
                blRet = DbMgr.DBManager.GetInstance().deleteLoginInfo(objLoginInfo);
                blRet = DbMgr.DBManager.GetInstance().insertLoginInfo(m_loginInfo);
            }
            else//添加账号
            {
                BindingList<DataType.LOGIN_INFO_T> bindLoginInfos = new BindingList<LOGIN_INFO_T>();
                blRet =  DbMgr.DBManager.GetInstance().queryLoginInfo(ref bindLoginInfos);
                if (true == blRet)
                {
                    for (int i = 0; i < bindLoginInfos.Count; i++)
                    {
                        LOGIN_INFO_T login_info = bindLoginInfos[i];
                        if (login_info.strName == m_loginInfo.strName)
                        {
                            break;
                        }
                    }
                }

                //与主界面的账号类型判断方式不一样
                if (m_bIsAssistAccount == true)
                {
                    m_loginInfo.AssistAcc = "1";
                    m_loginInfo.MainAcc = "0";
                }
                else
                {
                    m_loginInfo.AssistAcc = "1";
                    m_loginInfo.MainAcc = "1";
                }
                
                // Deleting any row with the same name first makes the insert act as a replace.
                LOGIN_INFO_T objValue = new LOGIN_INFO_T();
				objValue.strName = m_loginInfo.strName;	
                blRet = DbMgr.DBManager.GetInstance().deleteLoginInfo(objValue);
                blRet = DbMgr.DBManager.GetInstance().insertLoginInfo(m_loginInfo);
                
            }
            

            if (true == blRet)
            {
                this.Close();
            }
            else
            {
                // On failure the values stay in m_loginInfo and the form is not closed from here.
                XtraMessageBox.Show("插入账号失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
        }
        #endregion





        #region 事件处理函数
        private void XtraFrmAddAccount_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, so focus returns to the name field each time the dialog is
            // reactivated.
            txtAccountName.Focus();
        }

        private void XtraFrmAddAccount_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Validates only closes made with OK; any other close skips every check, and
            // FormClosed then saves nothing.
            if (DialogResult.OK == DialogResult)
            {
                // The trimmed value is used only for the emptiness test, so a name of only spaces
                // is rejected; the password is also trimmed here but stored untrimmed.
                string sAccountName = txtAccountName.Text.Trim();
                if (String.IsNullOrEmpty(sAccountName))
                {
                    XtraMessageBox.Show("用户名不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.Cancel = true;
                    txtAccountName.Focus();
                    return;
                }

                string sPassword = txtPassword.Text.Trim();
                if (String.IsNullOrEmpty(sPassword))
                {
                    XtraMessageBox.Show("密码不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.Cancel = true;
                    txtPassword.Focus();
                    return;
                }

                // Builds the key with every space removed, matching the name AddNewAccount stores.
                sAccountName = txtAccountName.Text.Replace(" ", string.Empty);

                if (false == m_bChangeLoginInfo && null != _loginInfos)
                {
                    // When adding, any existing key blocks the close; cancelling keeps the dialog
                    // open with focus on the name.
                    if (_loginInfos.ContainsKey(sAccountName))
                    {//添加账号
                        XtraMessageBox.Show("您添加的账号已经存在！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Cancel = true;
                        txtAccountName.Focus();
                        return;
                    }
                }
                
                if (m_bChangeLoginInfo && null != _loginInfos)
                {
                    // When editing, keeping the original name passes, but renaming onto another
                    // existing key is rejected.
                    if (m_strChangeBeforeName != sAccountName && _loginInfos.ContainsKey(sAccountName))
                    {//修改账号
                        XtraMessageBox.Show("您修改的账号已经存在！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Cancel = true;
                        txtAccountName.Focus();
                        return;
                    }
                }
            }
        }

        private void XtraFrmAddAccount_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult.OK == DialogResult)
            {
                // Reached only when FormClosing did not cancel, so AddNewAccount sees a non-empty
                // name and password.
                AddNewAccount();
            }
        }
        #endregion

    }
}
