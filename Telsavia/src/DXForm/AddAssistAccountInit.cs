/*
 * Loads every stored login record into a bound list shown in the grid, together with a
 * name-to-record map. It also fetches the names of accounts whose assist login succeeded or
 * failed, and marks each row's status and check state from them. On confirm, it reads each row's
 * checkbox and stores the account with AssistAcc "2" when checked or "1" when not, rewriting each
 * record by a delete followed by an insert. When m_bHasLognSuc is set, it then rebuilds login
 * accounts from the database and hands them to QueryDeal and DealLogin.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QueryRank;
using DbMgr;
using DataType;
using LoginDeal;

namespace Telsavia.DXForm
{
    public partial class AddAssistAccount : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set from outside the form. When true, confirming also pushes the saved accounts to the
        /// login and query services.
        /// </summary>
        public bool m_bHasLognSuc;
        public BindingList<LOGIN_INFO_T> m_vLoginInfo = new BindingList<LOGIN_INFO_T>();
        /// <summary>
        /// Same records as m_vLoginInfo, keyed by strName. Add throws on a repeated name, so names
        /// must stay unique across both collections.
        /// </summary>
        private Dictionary<string, LOGIN_INFO_T> _NameToLoginInfo = new Dictionary<string, LOGIN_INFO_T>();
        /// <summary>
        /// Both lists are filled in OnLoad by QueryDeal.GetAssistStatus and hold account names
        /// whose assist login succeeded or failed.
        /// </summary>
        List<string> listSuc = new List<string>();
        List<string> listFail = new List<string>();

        /// <summary>
        /// Linear search by exact string equality; an empty list returns false.
        /// </summary>
        private bool InSuc(string strName)
        {
            for (int i = 0; i < listSuc.Count; i++)
            {
                string strCurName = listSuc[i];
                if (strCurName == strName)
                {
                    return true;
                }
            }

            return false;
        }

        private bool InFail(string strName)
        {
            for (int i = 0; i < listFail.Count; i++)
            {
                string strCurName = listFail[i];
                if (strCurName == strName)
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// The delegate must be assigned before the Invoke at the end, because Invoke runs
        /// RefreshUI synchronously on the UI thread through it.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            OnSetUIRefresh = RefreshUI;
            QueryDeal.GetInstance().GetAssistStatus(ref listSuc, ref listFail);
            //查询所有账户，放入下拉列表中
            bool bRslt = DBManager.GetInstance().queryLoginInfo(ref m_vLoginInfo);
            if (bRslt)
            {
                for (int i = 0; i < m_vLoginInfo.Count; i++)
                {
                    LOGIN_INFO_T info = m_vLoginInfo[i];
                    //如果是辅助账号，则从数据库中读取出来，显示出已选中：
                    if (info.AssistAcc == "2")
                    {
                        // Records already stored with AssistAcc "2" start checked, because the
                        // Select column is bound to IsSelect.
                        info.IsSelect = true;
                    }
                    
                    // A repeated strName from the database would make this Add throw.
                    _NameToLoginInfo.Add(info.strName, info);
                }
            }
            else
            {
                XtraMessageBox.Show("查询账号失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }


            // The grid is bound even when the query fails, in which case the list is left as the
            // query returned it.
            gridControl1.DataSource = m_vLoginInfo;
            Invoke(OnSetUIRefresh);
        }
        /// <summary>
        /// Scans the map's pairs rather than indexing it, and returns null when no key matches.
        /// </summary>
        public LOGIN_INFO_T GetLoginInfo(string strName)
        {
            foreach (KeyValuePair<string, LOGIN_INFO_T> pair in _NameToLoginInfo)
            {

                if (strName == pair.Key)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        XtraFrmLoginManage _father;
        public void SetFather(XtraFrmLoginManage father)
        {
            _father = father;
        }
        /// <summary>
        /// Walks the grid rows, where column 1 is the Account column bound to strName, and updates
        /// the matching records. The view is refreshed at the end so the grid shows the changed
        /// IsSelect and Status values.
        /// </summary>
        private void RefreshUI()
        {
            for (int i = 0; i < LogAccountView.RowCount; i++)
            {
                string strName = LogAccountView.GetRowCellValue(i, LogAccountView.Columns[1]).ToString();
                Console.WriteLine("{0}",strName);
                LOGIN_INFO_T cur_info = GetLoginInfo(strName);
                // Rows are skipped when there is no parent form or the parent reports that the
                // account has quit, so their status stays as it was. Names in neither list are
                // also left untouched.
                if (InSuc(strName))
                {
                    //判断当前账号是否退出过
                    if (_father == null || _father.InQuit(strName))
                        continue;
                    Console.WriteLine("********************1");
                    cur_info.IsSelect = true;
                    cur_info.Status = "登录成功";

                }
                else if (InFail(strName))
                {
                    //判断当前账号是否退出过
                    if (_father == null || _father.InQuit(strName))
                        continue;
                    Console.WriteLine("********************1");
                    cur_info.Status = "登录失败";
                    cur_info.IsSelect = false;
                }
            }
            LogAccountView.RefreshData();
        }
           //查询过程
        //增加线程池中启动登录的所有账号
        bool AddLoginQueryAccount()
        {
            // Re-reads the database instead of using m_vLoginInfo. Because Sure_Click has just
            // written every record, this picks up the AssistAcc flags that were saved.
            System.ComponentModel.BindingList<DataType.LOGIN_INFO_T> vLoginInfo = new System.ComponentModel.BindingList<DataType.LOGIN_INFO_T>();

            //线程池的账户列表（并刷新addLoginControl)
            List<LoginAccount> listLoginAccount = new List<LoginAccount>();
            //用于控制账号状态（向tree中提供可供切换的账号状态）
            List<LoginAccount> listLogOutAccount = new List<LoginAccount>();

            bool bRslt = DBManager.GetInstance().queryLoginInfo(ref vLoginInfo);
            if (bRslt)
            {
                for (int i = 0; i < vLoginInfo.Count; i++)
                {
                    LOGIN_INFO_T loginInfo = vLoginInfo[i];

                    LoginAccount loginAccount = new LoginAccount();
                    loginAccount.m_SingleAccount.mInfo.strAccName = loginInfo.strName;
                    loginAccount.m_SingleAccount.mInfo.strAccPWd = loginInfo.strPwd;
                    loginAccount.m_SingleAccount.mInfo.strProtectQuestion = loginInfo.iProtQuestion;
                    loginAccount.m_SingleAccount.mInfo.strProtectAnwser = loginInfo.strProtAnwser;
                    loginAccount.m_SingleAccount.mInfo.strDomain = loginInfo.Domain;
                    loginAccount.m_SingleAccount.mInfo.strBaiAPIToken = loginInfo.Token;
                    loginAccount.m_SingleAccount.mInfo.strDebarDomain = loginInfo.DebarDomain;
                    loginAccount.m_bLoginKaiqiService = false;
                    loginAccount.m_SearchEngineer = SearchEngineer.SearchUnkown;
                    loginAccount.m_bLoginSuc = false;
                    // Every stored account goes into the log-out list given to DealLogin, with its
                    // login flags cleared.
                    listLogOutAccount.Add(loginAccount);
                    //辅助账号登录
                    if (loginInfo.AssistAcc == "2")
                    {
                        // Only accounts flagged "2" are also queued for assist login through
                        // QueryDeal.
                        listLoginAccount.Add(loginAccount);
                    }
                }

                QueryDeal.GetInstance().AddAssistAccountToLogin(listLoginAccount);
                DealLogin.GetInstance().AddAccountForList(listLogOutAccount);
            }

            // Returns true even when the database query fails.
            return true;
        }

        /// <summary>
        /// Finds the row whose column 1 value equals strName and reports whether its column 0, the
        /// IsSelect checkbox, is checked. bool.ToString gives "True", so a checked row for abc
        /// returns true, while an unchecked row or an absent name returns false.
        /// </summary>
        private bool GetCheckBoxStatus(string strName)
        {
            bool bRslt = false;//false表示未选中
            for(int i=0;i< LogAccountView.RowCount;i++)
            {
                string strSelect = LogAccountView.GetRowCellValue(i, LogAccountView.Columns[0]).ToString();
                string Name = LogAccountView.GetRowCellValue(i, LogAccountView.Columns[1]).ToString();
                if (Name == strName && strSelect == "True")
                {
                    bRslt = true;//选中
                    return bRslt;
                }
            }

            return bRslt;
           
        }
        //确认
        private void Sure_Click(object sender, EventArgs e)
        {
            // Commits any checkbox still being edited, so the cell values read by
            // GetCheckBoxStatus include the last click.
            LogAccountView.CloseEditor();


            for (int i = 0; i < m_vLoginInfo.Count; i++)
            {
                LOGIN_INFO_T info = m_vLoginInfo[i];

                //判断该账号是否被选中
                if (GetCheckBoxStatus(info.strName))
                {
                    // The checkbox state becomes the stored flag: checked gives "2", unchecked
                    // gives "1".
                    info.AssistAcc = "2";
                }
                else
                {
                    info.AssistAcc = "1";
                }

                //清空该账户所有的信息
                LOGIN_INFO_T info_t = new LOGIN_INFO_T();
                // The record is deleted by name and then inserted again with the new flag, so each
                // record is replaced whole.
                info_t.strName = info.strName;
                DBManager.GetInstance().deleteLoginInfo(info_t);

                //更新信息
                DBManager.GetInstance().insertLoginInfo(info);
            }
            //增加线程池中已登录的辅助账号
            if (m_bHasLognSuc)
            {
                // Runs after every record has been written, because AddLoginQueryAccount reads the
                // flags back from the database.
                AddLoginQueryAccount();
            }
            this.Close();
        }

        //取消
        private void cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        //点击选择
        private void clickEdit(object sender, EventArgs e)
        {
            // Reacts only to left mouse clicks on a checkbox that reports itself checked;
            // everything else returns early.
            CheckEdit checkEdit = sender as CheckEdit;
            if (null == checkEdit) return;
            //判断是否选中
            if (!checkEdit.Checked)
            {
                return;
            }

            //判断是否单击鼠标
            MouseEventArgs me = e as MouseEventArgs;
            if (me == null || me.Button != MouseButtons.Left) return;

            String strName = LogAccountView.GetRowCellValue(LogAccountView.FocusedRowHandle, LogAccountView.Columns[1]).ToString();
            LOGIN_INFO_T cur_info = GetLoginInfo(strName);

            // A checked account that logged in successfully and is already stored as "2" has its
            // checkbox disabled.
            if (InSuc(strName))
            {
                if (cur_info.AssistAcc == "2")
                {
                    checkEdit.Enabled = false;
                    return;
                }
            }
        }

    }
}
