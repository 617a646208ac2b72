using System;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Telsavia.DXForm;
using Telsavia.UIManage;
using Xunit;

namespace Telsavia.Tests
{
    /// <summary>
    /// J01: logging accounts in and opening them in the workspace.
    /// </summary>
    [Collection("BaiduServer")]
    public class J01LoginTests
    {
        private readonly ProgramFixture m_p;

        public J01LoginTests(ProgramFixture p)
        {
            m_p = p.Open();
        }

        [Fact]
        public void AMainAccountIsRefusedByTheLicenceServiceAndBehindTheGateTheWorkspaceOpens()
        {
            // 登录账户 → the login manager; a main account stored through 新建账号, ticked, 账号登录
            m_p.Click("登录账户");
            XtraFrmLoginManage manage = m_p.Dialog<XtraFrmLoginManage>();
            GridView view = (GridView)m_p.Find<GridControl>(manage).MainView;
            Func<int> row = () => m_p.Ui(() => view.GetRowHandle(manage.m_vLoginInfo.ToList().FindIndex(x => x.strName == "yingyu_edu")));
            if (row() < 0)
            {
                m_p.Post(() => m_p.Find<SimpleButton>(manage, b => b.Text == "新建账号").PerformClick());
                XtraFrmAddAccount add = m_p.Dialog<XtraFrmAddAccount>();
                m_p.Ui(() =>
                {
                    m_p.Find<TextEdit>(add, t => t.Name == "txtAccountName").Text = "yingyu_edu";
                    m_p.Find<TextEdit>(add, t => t.Name == "txtPassword").Text = "Edu5566learn";
                    m_p.Find<TextEdit>(add, t => t.Name == "txtAnswer").Text = "王";
                    m_p.Find<SimpleButton>(add, b => b.Text == "新建账号").PerformClick();
                });
                m_p.WaitFor(() => row() >= 0, "the new account's row");
            }
            int nRow = row();
            m_p.Ui(() =>
            {
                view.SetRowCellValue(nRow, view.Columns[0], true);
                m_p.Find<SimpleButton>(manage, b => b.Text == "账号登录").PerformClick();
            });
            m_p.WaitFor(() => m_p.Ui(() => (string)view.GetRowCellValue(nRow, view.Columns[2])) == "您登录的账户尚未开通!", "the licence refusal");
            m_p.Ui(() => manage.ShowDlg(false));

            // behind the gate: the seed account's node with its 默认任务, its plan tree after a sync, the ribbon enabled
            TreeList accounts = m_p.AccountTree;
            TreeListNode node = m_p.Ui(() => accounts.Nodes[0]);
            Assert.Equal(ProgramFixture.AccName, m_p.Ui(() => node.GetValue(0)));
            Assert.Contains("默认任务", m_p.Ui(() => node.Nodes.Cast<TreeListNode>().Select(n => (string)n.Tag).ToList()));
            m_p.Sync();
            TreeList plans = m_p.Find<TreeList>(m_p.Ui(() => UIManager.Manager.GetSpecifyAccountPlanForm(ProgramFixture.AccName)));
            m_p.WaitFor(() => m_p.Ui(() => plans.Nodes.Count > 0 && plans.Nodes[0].Nodes.Count == 3), "the plan tree");
            Assert.All(new[] { "账户同步", "保存任务", "域名设置", "开始" }, c => Assert.True(m_p.Item(c).Enabled, c));
        }
    }
}
