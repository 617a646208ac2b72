using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using BaiduServer;
using CJsonLibrary;
using CommonUtility;
using HttpUtil;
using LoginDeal;
using ObroTra;
using Xunit;

namespace Telsavia.Tests
{
    /// <summary>
    /// Sign-in through DealLogin and console requests through BaiduInterface, against the server
    /// stand-in started in-process (the SERVER/BaseUrl setting points at it).
    /// </summary>
    [Collection("BaiduServer")]
    public class LoginDealTests : IDisposable
    {
        private readonly SharedState m_state = new SharedState();
        private readonly Recorder m_window = new Recorder();

        public LoginDealTests()
        {
            DealLogin.GetInstance().Start();
            DealLogin.RegLoginCallBack(LoginWindowType.LOGIN_WINDOWS_LOGIN_MANAGE, m_window);
        }

        public void Dispose()
        {
            m_state.Dispose();
        }

        [Fact]
        public void AssistAccountLogsInAndMainAccountIsRefusedByTheLicenceService()
        {
            LoginAccount assist = Login("huayuan_sem", "Hy2024flower", "杭州", false);
            Assert.Equal(LoginError.LOGIN_ERROR_SUC, m_window.Next(assist).Item1);
            Assert.True(assist.m_bLoginSuc);
            Assert.Equal("10001", assist.m_SingleAccount.GetId());
            Assert.Equal("www.huayuan-flower.com", assist.m_SingleAccount.mInfo.strDomain);
            Assert.Contains(assist.m_SingleAccount.mInfo.cookies.Cast<Cookie>(), c => c.Name == "SESSIONID");
            Assert.Contains(LoginingStatus.LOGIN_STATUS_LOGIN, m_window.Statuses);

            // the same sign-in, then the licence check: refused with code "1" (尚未开通), no session kept
            LoginAccount main = Login("yingyu_edu", "Edu5566learn", "王", true);
            Tuple<LoginError, string> ret = m_window.Next(main);
            Assert.Equal(LoginError.LOGIN_ERROR_NOT_KAIQI, ret.Item1);
            Assert.Equal("1", ret.Item2);
            Assert.False(main.m_bLoginSuc);
            Assert.Empty(main.m_SingleAccount.mInfo.cookies);
        }

        [Fact]
        public void WrongPasswordAnswerAndCaptchaStepGiveTheirResults()
        {
            Assert.Equal(LoginError.LOGIN_ERROR_ANWSER, m_window.Next(Login("huayuan_sem", "Hy2024flower", "上海", false)).Item1);
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(LoginError.LOGIN_ERROR_USERNAME, m_window.Next(Login("yingyu_edu", "wrong", "王", false)).Item1);
            }
            // after three wrong passwords the sign-in asks for the captcha, which DealLogin reads and sends
            Assert.Equal(LoginError.LOGIN_ERROR_SUC, m_window.Next(Login("yingyu_edu", "Edu5566learn", "王", false)).Item1);
            Assert.Contains(LoginingStatus.LOGIN_STATUS_BAIAPI_VERCODE, m_window.Statuses);
        }

        [Fact]
        public void ConsoleDataMatchesTheServerAndALostSessionIsRenewedThroughMustOnlineMainAcc()
        {
            LoginAccount pAccount = Login("huayuan_sem", "Hy2024flower", "杭州", false);
            Assert.Equal(LoginError.LOGIN_ERROR_SUC, m_window.Next(pAccount).Item1);
            // a worker's own copy of the account, as the sync and bid threads hold it
            SingleAccount acc = new SingleAccount();
            acc.mInfo.strAccName = "huayuan_sem";
            DealLogin.GetInstance().CopyCookies(pAccount.m_SingleAccount.mInfo.cookies, acc.mInfo.cookies);
            Recorder worker = new Recorder();
            DealLogin.GetInstance().RegisterMainAccCall("huayuan_sem", "worker", worker);
            TimeLimit limit = new TimeLimit();

            string strJson = null, strReply = null, strStatus = null, strError = null, strState = null;
            Assert.True(JSONBuild.getAccountinfo(ref strJson));
            Assert.Equal(1, BaiduInterface.fethMaterial(acc, limit, strJson, ref strReply));
            Assert.True(JSONExtract.extractAccountStateInfo(strReply, ref strState, ref strStatus, ref strError));
            Assert.Equal("正常生效", CommMethod.getAccStateInfo(strState));

            Assert.True(JSONBuild.getMaterialPlaninfo(ref strJson, Contains.strStartTime, Contains.strEndTime));
            Assert.Equal(1, BaiduInterface.fetchMaterialPlaninfo(acc, limit, strJson, ref strReply));
            PLAN_INFO_DATA plans = new PLAN_INFO_DATA();
            Assert.True(JSONExtract.extractPlanInfo(strReply, ref plans, ref strStatus, ref strError));
            Assert.Equal("200", strStatus);
            List<Plan> expected = m_state.Server.Store.FindAccount("huayuan_sem").plans;
            Assert.Equal(expected.Select(p => p.planid + "/" + p.planname + "/" + (p.pause ? "1" : "0")),
                plans.listData.Select(p => p.planid + "/" + p.planname + "/" + p.pausestat));

            // a batch bid as the bid threads send it: applied, and reported with the keyword's state
            JSONBuild.getBatchMODKeywordSamePrice(new[] { "2000000001", "2000000002" }, "2.35", ref strJson);
            Assert.Equal(1, BaiduInterface.fetchModeWord(acc, limit, strJson, ref strReply));
            List<EXTRACT_BATCH_RET_DATA> vRet = null;
            object reqId = null;
            Assert.True(JSONExtract.extractDiffBid(strReply, ref vRet, ref strStatus, ref strError, ref reqId));
            Assert.Equal(new[] { "2000000001", "2000000002" }, vRet.Select(r => r.wordid));
            Assert.Equal("有效", CommMethod.getWordStateInfo(vRet[0].wordinfo.wordstat));
            Assert.Equal(2.35m, m_state.Server.Store.FindAccount("huayuan_sem").FindWord(2000000002).bid);

            // sessions live in the server's memory: after a restart the request reports 0
            m_state.Server.Stop();
            m_state.Server.Start();
            Assert.Equal(0, BaiduInterface.fetchMaterialPlaninfo(acc, limit, strJson, ref strReply));
            DealLogin.GetInstance().MustOnlineMainAcc(acc, 1);
            Assert.Equal(LoginError.LOGIN_ERROR_SUC, worker.Next(pAccount).Item1);
            Assert.Equal(1, BaiduInterface.fetchMaterialPlaninfo(acc, limit, strJson, ref strReply));
            DealLogin.GetInstance().UnRegisterMainAccCall("huayuan_sem", "worker");
        }

        private static LoginAccount Login(string strName, string strPwd, string strAnswer, bool bKaiqi)
        {
            LoginAccount pAccount = ProgramFixture.NewLoginAccount(strName, strPwd, strAnswer);
            pAccount.m_bLoginKaiqiService = bKaiqi;
            DealLogin.GetInstance().AddMainAccountList(new List<LoginAccount> { pAccount });
            return pAccount;
        }

        /// <summary>
        /// Records what DealLogin reports, as the login window and the workers receive it.
        /// </summary>
        private class Recorder : ILoginCallBack
        {
            private readonly BlockingCollection<Tuple<LoginAccount, LoginError, string>> m_results = new BlockingCollection<Tuple<LoginAccount, LoginError, string>>();
            public readonly ConcurrentQueue<LoginingStatus> Statuses = new ConcurrentQueue<LoginingStatus>();

            /// <summary>
            /// The next result, which must be the given account's.
            /// </summary>
            public Tuple<LoginError, string> Next(LoginAccount pAccount)
            {
                Tuple<LoginAccount, LoginError, string> ret;
                Assert.True(m_results.TryTake(out ret, 30000), "no login result");
                Assert.Same(pAccount, ret.Item1);
                return Tuple.Create(ret.Item2, ret.Item3);
            }

            public void LoginErrorCallBack(LoginAccount Account, string strError)
            {
            }

            public void LoginResuleCallBack(LoginAccount Account, LoginError ret, string strContent)
            {
                m_results.Add(Tuple.Create(Account, ret, strContent));
            }

            public void LoginResuleCallBack(List<LoginAccount> vAccount, LoginError ret, string strContent)
            {
            }

            public void LoginStatusNotify(SingleAccount Account, LoginingStatus status)
            {
                Statuses.Enqueue(status);
            }
        }
    }
}
