using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HttpUtil;
using Telsavia.DataSource;

namespace Telsavia.UIManage
{
    /// <summary>
    /// 界面共用的方法
    /// </summary>
    static class CommonMethod
    {
        /// <summary>
        /// 打开推广实况（扩展后台）窗口：第一次打开时以所有账户创建，以后再显示同一个窗口
        /// </summary>
        public static void OpenExtandBackstage()
        {
            if (UIManager.Manager.GetExtandBackstageForm() == null)
            {
                UIManager.Manager.AddNewExtandBackstageForm(UIManager.Manager.GetAllAccounts());
                return;
            }
            UIManager.Manager.ShowExtandBackstageForm();
        }

        /// <summary>
        /// 打开推广实况窗口并定位到关键词
        /// </summary>
        public static void OpenExtandBackstage(string wordName)
        {
            if (UIManager.Manager.GetExtandBackstageForm() == null)
            {
                UIManager.Manager.AddNewExtandBackstageForm(UIManager.Manager.GetAllAccounts());
            }
            UIManager.Manager.ShowExtandBackstageForm(wordName);
        }

        /// <summary>
        /// 工具栏按钮的字体
        /// </summary>
        public static Font GetFontOption()
        {
            return new Font("微软雅黑", 9F);
        }

        /// <summary>
        /// 使用百度API接口时，账户必须有API Token才能同步；没有的账户加入提示信息并提示用户
        /// </summary>
        public static bool JudgeAPIIsEnabled(SingleAccount account, ref List<string> info)
        {
            if (InterfaceType.BAIDUAPI != SysConfigMgr.GetInstance().GetInterfaceType()
                || !string.IsNullOrEmpty(account.mInfo.strBaiAPIToken))
            {
                return true;
            }
            string strInfo = string.Format("账户【{0}】没有API Token，不能通过百度API同步！", account.mInfo.strAccName);
            info.Add(strInfo);
            XtraMessageBox.Show(strInfo, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }
    }
}
