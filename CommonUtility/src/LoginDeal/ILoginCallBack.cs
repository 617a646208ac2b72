using System.Collections.Generic;
using HttpUtil;
using ObroTra;

namespace LoginDeal
{
    /// <summary>
    /// 登录结果和登录过程的通知（RegLoginCallBack 登记的窗口、RegisterMainAccCall 登记的账户任务）
    /// </summary>
    public interface ILoginCallBack
    {
        /// <summary>
        /// 登录过程中的异常
        /// </summary>
        void LoginErrorCallBack(LoginAccount Account, string strError);

        /// <summary>
        /// 一个账户的登录结果；LOGIN_ERROR_NOT_KAIQI 时 strContent 是开启服务的拒绝码
        /// </summary>
        void LoginResuleCallBack(LoginAccount Account, LoginError ret, string strContent);

        /// <summary>
        /// 一批账户的登录结果
        /// </summary>
        void LoginResuleCallBack(List<LoginAccount> vAccount, LoginError ret, string strContent);

        /// <summary>
        /// 登录进行到哪一步
        /// </summary>
        void LoginStatusNotify(SingleAccount Account, LoginingStatus status);
    }
}
