/*
 * Handles the new, edit and delete buttons of the assist-account form. Each handler keeps the
 * bound list m_vLoginInfo and the name map _NameToLoginInfo in step, so the grid and lookups by
 * name show the same records. Edit and delete first reload the focused row's record from the
 * database by name and refuse any record whose MainAcc is not "0". Delete also removes the
 * database row, and only changes the list and map when that succeeds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DataType;
using DbMgr;

namespace Telsavia.DXForm
{
    public partial class AddAssistAccount : DevExpress.XtraEditors.XtraForm
    {
        public AddAssistAccount()
        {
            InitializeComponent();
        }

        //新增一个辅助账号
        private void btnNewAssistAccount_Click(object sender, EventArgs e)
        {
            //弹出辅助账号添加界面，保存信息后，刷新
            XtraFrmAddAccount frm = new XtraFrmAddAccount(_NameToLoginInfo);

            //标记为添加辅助账号
            frm.m_bIsAssistAccount = true;

            // Only an OK result changes anything. The new record goes into the bound list, which
            // updates the grid, and into the map, whose Add throws if the name is already a key.
            if (DialogResult.OK == frm.ShowDialog())
            {
                LOGIN_INFO_T new_info = frm.GetNewAccount();
                //把账户添加进数组
                m_vLoginInfo.Add(new_info);

                //把账户添加进map
                _NameToLoginInfo.Add(new_info.strName, new_info);
            }
        }

        //编辑一个账号（辅助账号）
        private void btnEditAssistAccount_Click(object sender, EventArgs e)
        {
            //弹出辅助账号编辑界面，保存信息后，刷新
            LOGIN_INFO_T assist_info = LogAccountView.GetFocusedRow() as LOGIN_INFO_T;
            if (assist_info == null)
            {
                XtraMessageBox.Show("请选中需要修改的账号！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            LOGIN_INFO_T info_t = new LOGIN_INFO_T();
            // Reloads the record by the row's name, so the main-account check and the dialog work
            // on stored values rather than on the grid's copy.
            DBManager.GetInstance().queryLoginInfoByName(ref info_t, assist_info.strName);
            if (info_t == null)
            {
                XtraMessageBox.Show("请选中需要修改的账号！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            //不能修改主账号信息
            if (info_t.MainAcc != "0")
            {
                // Any MainAcc value other than "0" marks a main account, which this form leaves
                // unchanged.
                XtraMessageBox.Show("主账号不能修改！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            //弹出辅助账号添加界面，保存信息后，刷新
            XtraFrmAddAccount frm = new XtraFrmAddAccount(_NameToLoginInfo);

            //标记为修改辅助账号
            frm.m_bIsAssistAccount = true;
            // Both flags are set before SetLoginInfo and ShowDialog, so the shared dialog knows
            // this is an edit of an assist account rather than a new one.
            frm.m_bChangeLoginInfo = true;
            frm.SetLoginInfo(info_t);

            //保留修改前的名字
            string strOldName = info_t.strName;
            if (DialogResult.OK == frm.ShowDialog())
            {
                LOGIN_INFO_T new_info = frm.GetNewAccount();

                // The old key is removed before the new one is added. That way both an unchanged
                // name and a rename end with one entry; adding first would throw on an unchanged
                // name.
                _NameToLoginInfo.Remove(strOldName);

                //替换数组中的账户
                for (int i = 0; i < m_vLoginInfo.Count; i++)
                {
                    // The first row carrying the old name is replaced in place, so the account
                    // keeps its grid position.
                    if (m_vLoginInfo[i].strName == strOldName)
                    {
                        m_vLoginInfo[i] = new_info;
                        break;
                    }
                }

                //把账户添加进map
                _NameToLoginInfo.Add(new_info.strName, new_info);
            }
        }

        //删除一个账号（辅助账号）
        private void btnDeleteAssistAccount_Click(object sender, EventArgs e)
        {
            LOGIN_INFO_T assist_info = LogAccountView.GetFocusedRow() as LOGIN_INFO_T;
            if (assist_info == null)
            {
                XtraMessageBox.Show("请选中需要删除的账号！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            LOGIN_INFO_T info_t = new LOGIN_INFO_T();
            DBManager.GetInstance().queryLoginInfoByName(ref info_t, assist_info.strName);
            if (info_t == null)
            {
                XtraMessageBox.Show("请选中需要删除的账号！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            //不能删除主账号信息
            if (info_t.MainAcc != "0")
            {
                XtraMessageBox.Show("主账号不能删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Builds the prompt text. For account abc it reads 请问是否要删除账号：abc ?
            String strMsg = "请问是否要删除账号：";
            strMsg += info_t.strName;
            strMsg += " ?";
            if (DialogResult.Yes == XtraMessageBox.Show(strMsg, "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                // The database row is deleted first; the list and map are trimmed only when
                // deleteLoginInfo reports success, so a failed delete leaves the grid as it was.
                bool succ = DBManager.GetInstance().deleteLoginInfo(info_t);
                if (succ)
                {
                    for (int i = 0; i < m_vLoginInfo.Count; i++)
                    {
                        LOGIN_INFO_T cur_info = m_vLoginInfo[i];

                        if (cur_info.strName == info_t.strName)
                        {
                            // The break right after Remove ends the loop before any shifted index
                            // is read.
                            m_vLoginInfo.Remove(cur_info);
                            break;
                        }
                    }

                    //从字典中删除
                    _NameToLoginInfo.Remove(info_t.strName);

                    XtraMessageBox.Show("删除账号成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    XtraMessageBox.Show("删除账号失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
    }
}
