using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DataType;
using DbMgr;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using LoginDeal;
using QueryRank;
using Telsavia.AccountExpire;
using Telsavia.DataSource;
using Telsavia.DXForm;
using Telsavia.GroupHtml;
using Telsavia.Imp;
using Xunit;

namespace Telsavia.Tests
{
    /// <summary>
    /// J02–J09: stored accounts in the login manager, assist (rank-query) accounts, logging an account out,
    /// the expiry query, the account options and the group sites, as the user runs them behind the gate.
    /// </summary>
    [Collection("BaiduServer")]
    public class JobsAccountsTests
    {
        private readonly ProgramFixture m_p;

        public JobsAccountsTests(ProgramFixture p)
        {
            m_p = p.Open();
        }

        #region 登录管理
        /// <summary>
        /// 登录账户 → the login manager, as the user opens it before any login.
        /// </summary>
        private XtraFrmLoginManage Manager(out GridView view)
        {
            m_p.Click("登录账户");
            XtraFrmLoginManage manage = m_p.Dialog<XtraFrmLoginManage>();
            view = (GridView)m_p.Find<GridControl>(manage).MainView;
            return manage;
        }

        private int Row(XtraFrmLoginManage manage, GridView view, string strName)
        {
            return m_p.Ui(() => view.GetRowHandle(manage.m_vLoginInfo.ToList().FindIndex(x => x.strName == strName)));
        }

        private static LOGIN_INFO_T Stored(string strName)
        {
            LOGIN_INFO_T info = null;
            DBManager.GetInstance().queryLoginInfoByName(ref info, strName);
            return info;
        }

        /// <summary>
        /// Fills XtraFrmAddAccount, opened by the button of the form, and presses its button (新建账号 or 修改).
        /// The dialog stays open when it refuses the input; it is then returned. An earlier one, cancelled
        /// or done, is waited for to close first (else it is found, then hidden before it is filled).
        /// </summary>
        private XtraFrmAddAccount Fill(Form owner, string strButton, string strName, string strPwd, string strAnswer = "")
        {
            m_p.WaitFor(() => m_p.Ui(() => !Application.OpenForms.OfType<XtraFrmAddAccount>().Any(f => f.Visible)), "the earlier account dialog to close");
            m_p.Post(() => m_p.Find<SimpleButton>(owner, b => b.Text == strButton).PerformClick());
            XtraFrmAddAccount add = m_p.Dialog<XtraFrmAddAccount>();
            m_p.Post(() =>
            {
                m_p.Find<TextEdit>(add, t => t.Name == "txtAccountName").Text = strName;
                m_p.Find<TextEdit>(add, t => t.Name == "txtPassword").Text = strPwd;
                m_p.Find<TextEdit>(add, t => t.Name == "txtAnswer").Text = strAnswer;
                m_p.Find<SimpleButton>(add, b => b.Name == "btnNewAccount").PerformClick();
            });
            return add;
        }

        /// <summary>
        /// Cancels a dialog that refused its input, once its FormClosing has returned: a refused close puts the
        /// result back to None, which would undo a cancel set while the refusal's message box was closing.
        /// </summary>
        private void Cancel(XtraFrmAddAccount add)
        {
            m_p.WaitFor(() => m_p.Ui(() => add.DialogResult == DialogResult.None), "the refused dialog to stay open");
            m_p.Ui(() => add.DialogResult = DialogResult.Cancel);
        }

        [Fact]
        public void J02_ANewAccountIsStoredAndShownAndAnEmptyNameOrPasswordOrADuplicateIsRefused()
        {
            GridView view;
            XtraFrmLoginManage manage = Manager(out view);
            XtraFrmAddAccount add = Fill(manage, "新建账号", " ", "Car2024go");
            Assert.Equal("用户名不能为空！", m_p.Answer());
            Cancel(add);
            add = Fill(manage, "新建账号", "qiche_sem", " ");
            Assert.Equal("密码不能为空！", m_p.Answer());
            Cancel(add);
            Assert.True(Row(manage, view, "qiche_sem") < 0);
            Assert.Null(Stored("qiche_sem"));

            // a name with spaces is stored without them, as a main account
            Fill(manage, "新建账号", "qiche _sem", "Car2024go", "上海");
            m_p.WaitFor(() => Row(manage, view, "qiche_sem") >= 0, "the new account's row");
            LOGIN_INFO_T info = Stored("qiche_sem");
            Assert.Equal(new[] { "Car2024go", "上海", "1", "1" }, new[] { info.strPwd, info.strProtAnwser, info.MainAcc, info.AssistAcc });

            add = Fill(manage, "新建账号", "qiche_sem", "Other1");
            Assert.Equal("您添加的账号已经存在！", m_p.Answer());
            Cancel(add);
            Assert.Equal("Car2024go", Stored("qiche_sem").strPwd);
            Assert.Single(m_p.Ui(() => manage.m_vLoginInfo.Where(x => x.strName == "qiche_sem").ToList()));
            m_p.Ui(() => manage.ShowDlg(false));
        }

        [Fact]
        public void J03_AnEditRenamesTheRowAndTheStoredAccountAndARenameOntoAnotherAccountIsRefused()
        {
            GridView view;
            XtraFrmLoginManage manage = Manager(out view);
            Fill(manage, "新建账号", "lvxing_a", "Trip111");
            m_p.WaitFor(() => Row(manage, view, "lvxing_a") >= 0, "the account's row");
            Fill(manage, "新建账号", "lvxing_b", "Trip222");
            m_p.WaitFor(() => Row(manage, view, "lvxing_b") >= 0, "the account's row");

            m_p.Ui(() => view.FocusedRowHandle = Row(manage, view, "lvxing_a"));
            XtraFrmAddAccount add = Fill(manage, "账号编辑", "lvxing_b", "Trip111");
            Assert.Equal("您修改的账号已经存在！", m_p.Answer());
            Cancel(add);
            Assert.Equal("Trip222", Stored("lvxing_b").strPwd);

            m_p.Ui(() => view.FocusedRowHandle = Row(manage, view, "lvxing_a"));
            Fill(manage, "账号编辑", "lvxing_c", "Trip333");
            m_p.WaitFor(() => Row(manage, view, "lvxing_c") >= 0, "the renamed row");
            Assert.True(Row(manage, view, "lvxing_a") < 0);
            Assert.Equal("lvxing_c", m_p.Ui(() => view.GetRowCellValue(Row(manage, view, "lvxing_c"), view.Columns[1])));
            Assert.Null(Stored("lvxing_a"));
            Assert.Equal("Trip333", Stored("lvxing_c").strPwd);
            // the dialog renames the row's account in place; the map by name follows once it has closed
            m_p.WaitFor(() => manage.GetLoginInfo("lvxing_c") != null, "the renamed account in the map");
            Assert.Same(m_p.Ui(() => manage.m_vLoginInfo.First(x => x.strName == "lvxing_c")), manage.GetLoginInfo("lvxing_c"));
            m_p.Ui(() => manage.ShowDlg(false));
        }

        [Fact]
        public void J04_ADeletedAccountLeavesTheGridAndTheDatabaseAndANoKeepsIt()
        {
            GridView view;
            XtraFrmLoginManage manage = Manager(out view);
            Fill(manage, "新建账号", "shanchu_sem", "Del456");
            m_p.WaitFor(() => Row(manage, view, "shanchu_sem") >= 0, "the account's row");

            m_p.Ui(() => view.FocusedRowHandle = Row(manage, view, "shanchu_sem"));
            m_p.Post(() => m_p.Find<SimpleButton>(manage, b => b.Text == "删除账号").PerformClick());
            Assert.Equal("请问是否要删除账号：shanchu_sem ?", m_p.Answer("No"));
            Assert.NotNull(Stored("shanchu_sem"));

            m_p.Post(() => m_p.Find<SimpleButton>(manage, b => b.Text == "删除账号").PerformClick());
            m_p.Answer("Yes");
            Assert.Equal("删除账号成功！", m_p.Answer());
            Assert.True(Row(manage, view, "shanchu_sem") < 0);
            Assert.Null(manage.GetLoginInfo("shanchu_sem"));
            Assert.Null(Stored("shanchu_sem"));
            m_p.Ui(() => manage.ShowDlg(false));
        }
        #endregion

        #region 辅助账号
        private static List<string> AssistStatus(bool bSuc)
        {
            List<string> vSuc = new List<string>(), vFail = new List<string>();
            QueryDeal.GetInstance().GetAssistStatus(ref vSuc, ref vFail);
            return bSuc ? vSuc : vFail;
        }

        [Fact]
        public void J05_AssistAccountsSignInWithoutTheLicenceStepEvenOneTheLicenceRefusedAsAMainAccount()
        {
            // yingyu_edu stored as a main account and refused by the licence stand-in at 账号登录
            GridView view;
            XtraFrmLoginManage manage = Manager(out view);
            if (Row(manage, view, "yingyu_edu") < 0)
            {
                Fill(manage, "新建账号", "yingyu_edu", "Edu5566learn", "王");
                m_p.WaitFor(() => Row(manage, view, "yingyu_edu") >= 0, "the account's row");
            }
            int nRow = Row(manage, view, "yingyu_edu");
            m_p.Ui(() =>
            {
                view.SetRowCellValue(nRow, view.Columns[0], true);
                m_p.Find<SimpleButton>(manage, b => b.Text == "账号登录").PerformClick();
            });
            m_p.WaitFor(() => m_p.Ui(() => (string)view.GetRowCellValue(nRow, view.Columns[2])) == "您登录的账户尚未开通!", "the licence refusal");
            // the batch the fixture handed to the main form counts as the manager's successful login
            typeof(XtraFrmLoginManage).GetField("m_bHasLognSuc", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(manage, true);

            try
            {
                // 添加辅助账号: a new assist account with a mistyped password; every account ticked, 确定
                m_p.Post(() => m_p.Find<SimpleButton>(manage, b => b.Text == "添加辅助账号").PerformClick());
                AddAssistAccount assist = m_p.Dialog<AddAssistAccount>();
                GridView assistView = (GridView)m_p.Find<GridControl>(assist).MainView;
                Fill(assist, "新建辅助账号", "banjia_fw", "Move789");
                m_p.WaitFor(() => m_p.Ui(() => assist.m_vLoginInfo.Any(x => x.strName == "banjia_fw")), "the assist account's row");
                Assert.Equal("0", Stored("banjia_fw").MainAcc);
                // 辅助账号编辑: the changed password is the one 确定 stores
                m_p.Ui(() => assistView.FocusedRowHandle = Enumerable.Range(0, assistView.RowCount).First(i => (string)assistView.GetRowCellValue(i, assistView.Columns[1]) == "banjia_fw"));
                Fill(assist, "辅助账号编辑", "banjia_fw", "Move780");
                m_p.WaitFor(() => m_p.Ui(() => !Application.OpenForms.OfType<XtraFrmAddAccount>().Any(f => f.Visible)), "the edit dialog to close");
                m_p.Ui(() =>
                {
                    for (int i = 0; i < assistView.RowCount; i++)
                    {
                        assistView.SetRowCellValue(i, assistView.Columns[0], true);
                    }
                    m_p.Find<SimpleButton>(assist, b => b.Text == "确定").PerformClick();
                });
                Assert.Equal("2", Stored("yingyu_edu").AssistAcc);
                Assert.Equal("Move780", Stored("banjia_fw").strPwd);
                m_p.WaitFor(() => AssistStatus(true).Contains("yingyu_edu") && AssistStatus(false).Contains("banjia_fw"), "the assist logins");

                // opened again, the dialog shows how they signed in
                m_p.Post(() => m_p.Find<SimpleButton>(manage, b => b.Text == "添加辅助账号").PerformClick());
                assist = m_p.Dialog<AddAssistAccount>();
                assistView = (GridView)m_p.Find<GridControl>(assist).MainView;
                Dictionary<string, string> status = m_p.Ui(() => Enumerable.Range(0, assistView.RowCount).ToDictionary(i => (string)assistView.GetRowCellValue(i, assistView.Columns[1]), i => (string)assistView.GetRowCellValue(i, assistView.Columns[2])));
                Assert.Equal("登录成功", status["yingyu_edu"]);
                Assert.Equal("登录失败", status["banjia_fw"]);
                m_p.Ui(() => m_p.Find<SimpleButton>(assist, b => b.Text == "取消").PerformClick());
            }
            finally
            {
                // the seed account alone queries ranks again
                LOGIN_INFO_T info = Stored(ProgramFixture.AccName);
                QueryDeal.GetInstance().AddAssistAccountToLogin(new List<LoginAccount> { ProgramFixture.NewLoginAccount(info.strName, info.strPwd, info.strProtAnwser) });
                m_p.Ui(() => manage.ShowDlg(false));
            }
        }
        #endregion

        #region 退出登录
        [Fact]
        public void J06_AnAccountWithAPausedTaskIsNotLoggedOutAndAnIdleOneIsHiddenUntilItsQuitLogin()
        {
            GridView view;
            XtraFrmLoginManage manage = Manager(out view);
            m_p.Ui(() => manage.ShowDlg(false));
            m_p.Sync();
            TaskBase task = m_p.SelectTask();
            m_p.Words(task, 0, 8, "110001");

            // 暂停 as soon as the words wait for their rank query
            ManualResetEventSlim paused = new ManualResetEventSlim(), ended = new ManualResetEventSlim();
            EventHandler<SingleWordRefreshEventArgs> onRefresh = (s, e) =>
            {
                if (!paused.IsSet && e.mList.Any(w => w.WordProgress == TaskStep.CHECKPOSITION))
                {
                    paused.Set();
                    m_p.Click("暂停");
                }
            };
            EventHandler<TaskEndEventArgs> onEnd = (s, e) => ended.Set();
            task.SingleWordRefresh += onRefresh;
            task.TaskEnd += onEnd;
            TreeList tree = m_p.AccountTree;
            try
            {
                m_p.Click("仅查看排名");
                Assert.True(paused.Wait(ProgramFixture.Timeout), "the words did not reach the rank query");
                m_p.WaitFor(() => task.GetTaskStatus() == TASK_STATUS.TS_PAUSE, "the pause");
                m_p.Ui(() => tree.SetFocusedNode(tree.Nodes[0]));
                m_p.Click("退出登录", false);
                Assert.Equal("账号有任务运行，请先结束任务再退出！", m_p.Answer());
                Assert.True(m_p.Ui(() => tree.Nodes[0].Visible));
                m_p.SelectTask();
                m_p.Click("恢复");
                Assert.True(ended.Wait(ProgramFixture.Timeout), "the task did not end");
                m_p.WaitFor(() => task.GetTaskStatus() == TASK_STATUS.TS_FINISHED, "the finished status");
            }
            finally
            {
                task.SingleWordRefresh -= onRefresh;
                task.TaskEnd -= onEnd;
            }

            m_p.Ui(() => tree.SetFocusedNode(tree.Nodes[0]));
            m_p.Click("退出登录");
            Assert.False(m_p.Ui(() => tree.Nodes[0].Visible));
            Assert.Equal("账号退出", m_p.Ui(() => view.GetRowCellValue(Row(manage, view, ProgramFixture.AccName), view.Columns[2])));
            Assert.Equal("1", Stored(ProgramFixture.AccName).AssistAcc);
            Assert.True(manage.InQuit(ProgramFixture.AccName));

            // logged in again, it comes to the main form as the manager hands a quit account: its node shows again
            LoginAccount again = new LoginAccount { m_SingleAccount = AccountsMgr.GetInstance().GetAccuntByName(ProgramFixture.AccName), m_Status = LoginStatus.STATUS_QUIT, m_bLoginSuc = true };
            DBManager.GetInstance().UpdateLoginInfoAssistAcc(ProgramFixture.AccName, "2");
            m_p.Ui(() => m_p.Main.LoginResuleCallBack(new List<LoginAccount> { again }, ObroTra.LoginError.LOGIN_ERROR_SUC, "Quit"));
            Assert.True(m_p.Ui(() => tree.Nodes[0].Visible));
            Assert.Equal(1, m_p.Ui(() => tree.Nodes.Count));
            m_p.SelectTask();
        }
        #endregion

        #region 到期查询、账户配置、集团网址
        [Fact]
        public void J07_TheExpiryDialogShowsTheLicenceServicesAnswer()
        {
            m_p.Click("到期查询", false);
            XtraFrmAccsExpire dlg = m_p.Dialog<XtraFrmAccsExpire>();
            GridView view = (GridView)m_p.Find<GridControl>(dlg).MainView;
            Func<string> info = () => m_p.Ui(() => (string)view.GetRowCellValue(0, view.Columns[1]));
            Assert.Equal(ProgramFixture.AccName, m_p.Ui(() => view.GetRowCellValue(0, view.Columns[0])));
            m_p.WaitFor(() => info() != "正在查询...", "the answer");
            Assert.Equal("您登录的账户尚未开通!", info());
            m_p.Ui(() => m_p.Find<SimpleButton>(dlg, b => b.Text == "确定").PerformClick());
        }

        /// <summary>
        /// 域名设置 → XtraFrmAccOptManage on the seed account: what its boxes show, then the values typed and
        /// the button pressed.
        /// </summary>
        private string[] AccOpt(string strDebarDomain, string strToken, string strButton)
        {
            m_p.Click("域名设置", false);
            XtraFrmAccOptManage dlg = m_p.Dialog<XtraFrmAccOptManage>();
            return m_p.Ui(() =>
            {
                TextEdit[] boxes = new[] { "txtDomain", "textDebarDomain", "txtTokenValue" }.Select(n => m_p.Find<TextEdit>(dlg, t => t.Name == n)).ToArray();
                string[] shown = boxes.Select(t => t.Text).ToArray();
                boxes[1].Text = strDebarDomain;
                boxes[2].Text = strToken;
                m_p.Find<SimpleButton>(dlg, b => b.Text == strButton).PerformClick();
                return shown;
            });
        }

        private static T QueryDealSetting<T>(string strField)
        {
            Dictionary<string, T> dic = ProgramFixture.Field<Dictionary<string, T>>(QueryDeal.GetInstance(), strField);
            lock (ProgramFixture.Field<object>(QueryDeal.GetInstance(), "m_lock"))
            {
                return dic[ProgramFixture.AccName];
            }
        }

        [Fact]
        public void J08_TheExcludedDomainAndTokenAreStoredAndReachQueryDealAndTheAccountAndCancelKeepsThem()
        {
            LOGIN_INFO_T before = Stored(ProgramFixture.AccName);
            try
            {
                string[] shown = AccOpt("Shop.Huayuan-Flower.com ", "HY-API-7F3A91C2", "取消");
                Assert.Equal(new[] { before.Domain, before.DebarDomain, before.Token }, shown);
                Assert.Equal(before.DebarDomain, Stored(ProgramFixture.AccName).DebarDomain);

                AccOpt("Shop.Huayuan-Flower.com ", "HY-API-7F3A91C2", "确定");
                LOGIN_INFO_T after = Stored(ProgramFixture.AccName);
                Assert.Equal(new[] { before.Domain, "shop.huayuan-flower.com", "HY-API-7F3A91C2" }, new[] { after.Domain, after.DebarDomain, after.Token });
                Assert.Equal("www.huayuan-flower.com", QueryDealSetting<string>("m_Domains"));
                Assert.Equal("shop.huayuan-flower.com", QueryDealSetting<string>("m_DebarDomains"));
                Assert.Equal("HY-API-7F3A91C2", AccountsMgr.GetInstance().GetAccuntByName(ProgramFixture.AccName).mInfo.strBaiAPIToken);
            }
            finally
            {
                AccOpt(before.DebarDomain, before.Token, "确定");
            }
            Assert.Equal(before.DebarDomain, QueryDealSetting<string>("m_DebarDomains"));
        }

        /// <summary>
        /// 集团网址 → XtraFrmGroupNetManage on the seed account: whether it shows the sites on, then the
        /// settings made and 确定.
        /// </summary>
        private bool GroupNet(bool bUse, string strSites, int nPolicy)
        {
            m_p.Click("集团网址", false);
            XtraFrmGroupNetManage dlg = m_p.Dialog<XtraFrmGroupNetManage>();
            return m_p.Ui(() =>
            {
                CheckEdit use = m_p.Find<CheckEdit>(dlg);
                bool bShown = use.Checked;
                use.Checked = bUse;
                m_p.Find<MemoEdit>(dlg).Text = strSites;
                m_p.Find<RadioGroup>(dlg).SelectedIndex = nPolicy;
                m_p.Find<SimpleButton>(dlg, b => b.Text == "确定").PerformClick();
                return bShown;
            });
        }

        [Fact]
        public void J09_GroupSitesAreStoredAndReachQueryDeal()
        {
            try
            {
                GroupNet(true, "www.huayuan-group.com\r\nwww.hy-flowers.cn", 1);
                KES_GROUPSITE_OPT opt = DBManager.GetInstance().GetGroupOpt(ProgramFixture.AccName);
                Assert.True(opt.UseGroup);
                Assert.Equal("www.huayuan-group.com\r\nwww.hy-flowers.cn", opt.GetGroupList);
                Assert.Equal(KES_GROUPSITE_OPT.Policy.Follow, opt.GetPolicy);
                KES_GROUPSITE_OPT sent = QueryDealSetting<KES_GROUPSITE_OPT>("m_GroupSites");
                Assert.Equal(new object[] { true, opt.GetGroupList, KES_GROUPSITE_OPT.Policy.Follow }, new object[] { sent.UseGroup, sent.GetGroupList, sent.GetPolicy });
            }
            finally
            {
                Assert.True(GroupNet(false, "", 0));
            }
            Assert.False(DBManager.GetInstance().GetGroupOpt(ProgramFixture.AccName).UseGroup);
        }
        #endregion
    }
}
