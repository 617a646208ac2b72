using System;
using System.Windows.Forms;
using DataType;
using DevExpress.XtraEditors;
using Telsavia.DataSource;

namespace Telsavia.GroupHtml
{
    public partial class XtraFrmGrouphtml : DevExpress.XtraEditors.XtraForm
    {
        private KES_GROUPSITE_OPT m_currOpt; //<当前集团网址配置
        public XtraFrmGrouphtml()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the group-site option for the account into the controls. When no option is found,
        /// the controls keep their designer defaults.
        /// </summary>
        public void OnInitGroupPolicy(string strAcc)
        {
            m_currOpt = GroupSiteOptMgr.GetInstance().GetGroupOtpByAcc(strAcc);
            if (m_currOpt != null)
            {
                string strGroupHtmlList = m_currOpt.GetGroupList;

                // RemoveEmptyEntries drops blank lines, and the rest are rejoined with CRLF
                // without a trailing break. For example, "a\r\n\r\nb\r\n" is shown as "a\r\nb".
                String[] strGroupHtml = strGroupHtmlList.Split(new String[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < strGroupHtml.Length; i++)
                {
                    if (i == (strGroupHtml.Length - 1))
                    {
                        txtHtml.Text += strGroupHtml[i];
                    }
                    else
                    {
                        txtHtml.Text += strGroupHtml[i] + "\r\n";
                    }
                }        

                // CheckedChanged fires only on a real change, so Enabled is set here too for the
                // case where the loaded state equals the current one.
                if (m_currOpt.UseGroup)
                {
                    chkStatr.CheckState = System.Windows.Forms.CheckState.Checked;
                    txtHtml.Enabled = true;
                    radioPolicy.Enabled = true;
                }
                else
                {
                    chkStatr.CheckState = System.Windows.Forms.CheckState.Unchecked;
                    txtHtml.Enabled = false;
                    radioPolicy.Enabled = false;
                }

                // Index order must match the radio items in the designer: 0 suppress, 1 follow, 2
                // insert. Keep TransPolicyToIndex and TransPolicy mirrored.
                radioPolicy.SelectedIndex = (int)TransPolicyToIndex(m_currOpt.GetPolicy);
            }
        }

        /// <summary>
        /// Any policy outside the three cases maps to index 0.
        /// </summary>
        private int TransPolicyToIndex(KES_GROUPSITE_OPT.Policy policy)
        {
            int index = 0;
            switch (policy)
            {
                case KES_GROUPSITE_OPT.Policy.Suppress:
                    {
                        index = 0;
                        break;
                    }
                case KES_GROUPSITE_OPT.Policy.Follow:
                    {
                        index = 1;
                        break;
                    }
                case KES_GROUPSITE_OPT.Policy.Insert:
                    {
                        index = 2;
                        break;
                    }
            }

            return index;
        }

        /// <summary>
        /// Indexes other than 0 to 2, including -1 for no selection, fall back to Suppress.
        /// </summary>
        private KES_GROUPSITE_OPT.Policy TransPolicy(int type)
        {
            KES_GROUPSITE_OPT.Policy policy = KES_GROUPSITE_OPT.Policy.Suppress;
        
            //type: 0 压制,1 跟随,2 间隔
            if (type == 0)
            {
                policy = KES_GROUPSITE_OPT.Policy.Suppress;
            }
            else if (type == 1)
            {
                policy = KES_GROUPSITE_OPT.Policy.Follow;
            }
            else if (type == 2)
            {
                policy = KES_GROUPSITE_OPT.Policy.Insert;
            }

            return policy;
        }
        
        #region 事件

        private void PolicySelectChanged(object sender, EventArgs e)
        {

        }

        private void Cancel(object sender, EventArgs e)
        {

        }

        private void Sure(object sender, EventArgs e)
        {
            if (chkStatr.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                m_currOpt.UseGroup = true;
            }
            else
            {
                m_currOpt.UseGroup = false;
            }

            // The memo text is stored as typed, blank lines included. They are dropped only on the
            // next load.
            m_currOpt.GetGroupList = txtHtml.Text;
            m_currOpt.GetPolicy = TransPolicy(radioPolicy.SelectedIndex);
            GroupSiteOptMgr.GetInstance().UpdateGroupOpt(m_currOpt);
        }

        private void OnUseGroup(object sender, EventArgs e)
        {
            if (chkStatr.CheckState == CheckState.Checked)
            {
                txtHtml.Enabled = true;
                radioPolicy.Enabled = true;
            }
            else
            {
                txtHtml.Enabled = false;
                radioPolicy.Enabled = false;
            }
        }
        #endregion
    }
}
