using HttpUtil;

namespace LoginDeal
{
    /// <summary>
    /// 账户的在线状态
    /// </summary>
    public enum LoginStatus
    {
        STATUS_OFFLINE,
        STATUS_ONLINE,
        STATUS_CANCEL,
        /// <summary>
        /// 退出后重新登录
        /// </summary>
        STATUS_QUIT,
        /// <summary>
        /// 退出后重新登录的账户（主窗体按此重新显示隐藏的账户节点）
        /// </summary>
        Disable = STATUS_QUIT
    }

    /// <summary>
    /// 登录进行到哪一步
    /// </summary>
    public enum LoginingStatus
    {
        DoLogin,
        /// <summary>
        /// 校对图片验证码
        /// </summary>
        ImageVreifyCode,
        /// <summary>
        /// 等待手机验证码
        /// </summary>
        PhoneVreifyCode,

        LOGIN_STATUS_LOGIN = DoLogin,
        LOGIN_STATUS_BAIAPI_VERCODE = ImageVreifyCode,
        LOGIN_STATUS_MOBILEMSG = PhoneVreifyCode
    }

    /// <summary>
    /// 登记登录回调的窗口
    /// </summary>
    public enum LoginWindowType
    {
        MainWindow,
        LOGIN_WINDOWS_LOGIN_MANAGE
    }

    public enum SearchEngineer
    {
        SearchUnkown,
        Baidu,
        BAIDU_ENGINE = Baidu
    }

    /// <summary>
    /// 要登录的账户
    /// </summary>
    public class LoginAccount
    {
        public SingleAccount m_SingleAccount = new SingleAccount();
        public LoginStatus m_Status = LoginStatus.STATUS_OFFLINE;
        /// <summary>
        /// true：登录后还要经开启服务校验（主账户）；false：只登录推广账户（辅助账户）
        /// </summary>
        public bool m_bLoginKaiqiService;
        public SearchEngineer m_SearchEngineer = SearchEngineer.BAIDU_ENGINE;
        public bool m_bLoginSuc;
    }
}
