namespace DataType
{
    /// <summary>
    /// 关键词（下载的一行，全部为文本）
    /// </summary>
    public class WORD_INFO_T
    {
        public string winfoid = "";
        public string wordid = "";
        public string showword = "";
        public string planid = "";
        public string planname = "";
        public string unitid = "";
        public string unitname = "";
        public string bid = "";
        public string unitbid = "";
        public string wmatch = "";
        public string wctrl = "";
        public string wordstat = "";
        public string pausestat = "";
        public string activestat = "";
        public string showqstat = "";
        public string mshowqstat = "";
        public string mqscore = "";
        public string mPriceFactor = "";
        public string avgprice = "";
        public string paysum = "";
        public string shows = "";
        public string clks = "";
        public string trans = "";
    }

    /// <summary>
    /// 推广单元
    /// </summary>
    public class UNIT_INFO_T
    {
        public string unitid = "";
        public string unitname = "";
        public string planid = "";
        public string planname = "";
        public string unitbid = "";
        public string unitstat = "";
        public string pausestat = "";
        public string unitMPriceFactor = "";
        public string avgprice = "";
        public string paysum = "";
        public string shows = "";
        public string clks = "";
        public string trans = "";
    }

    /// <summary>
    /// 推广计划
    /// </summary>
    public class PLAN_INFO_T
    {
        public string planid = "";
        public string planname = "";
        public string planstat = "";
        public string pausestat = "";
        /// <summary>
        /// 移动设备优先："0"、"1"、"2"
        /// </summary>
        public string deviceprefer = "";
        public string mPriceFactor = "";
        public string avgprice = "";
        public string clkrate = "";
        public string clks = "";
        public string paysum = "";
        public string shows = "";
        public string showpay = "";
        public string showprob = "";
        public string trans = "";
    }

    /// <summary>
    /// 监控文件夹中的关键词
    /// </summary>
    public class MONITOR_WORD_T
    {
        public string folderid = "";
        public string winfoid = "";
        public string wordid = "";
        public string showword = "";
        public string planid = "";
        public string planname = "";
        public string unitid = "";
        public string unitname = "";
        public string bid = "";
        public string wmatch = "";
        public string wctrl = "";
        public string wordstat = "";
        public string pausestat = "";
        public string showqstat = "";
        public string wurl = "";
        public string avgprice = "";
        public string clkrate = "";
        public string clks = "";
        public string paysum = "";
        public string showpay = "";
        public string shows = "";
        public string trans = "";
    }

    /// <summary>
    /// 监控文件夹
    /// </summary>
    public class MONITOR_FOLDER_T
    {
        public string foderid = "";
        public string foldername = "";
        public string fstat = "";
        public string moniwordcount = "";
        public string clks = "";
        public string paysum = "";
        public string shows = "";
    }

    /// <summary>
    /// 保存的登录账户（主账户或辅助账户）
    /// </summary>
    public class LOGIN_INFO_T
    {
        public bool IsSelect { get; set; }
        public string strName { get; set; } = "";
        public string strPwd { get; set; } = "";
        public string bSavePwd { get; set; } = "";
        public string iProtQuestion { get; set; } = "";
        public string strProtAnwser { get; set; } = "";
        public string Domain { get; set; } = "";
        public string DebarDomain { get; set; } = "";
        public string Token { get; set; } = "";
        public string MainAcc { get; set; } = "";
        public string AssistAcc { get; set; } = "";
        public string Status { get; set; } = "";
        public string LoginStatus { get; set; } = "";
    }

    /// <summary>
    /// 编号与名称
    /// </summary>
    public class SelectIDName
    {
        public string id = "";
        public string Name = "";
    }

    /// <summary>
    /// 计划树节点的信息：type -1 全选，0 计划，1 单元，2 监控文件夹
    /// </summary>
    public class ItemInfo
    {
        public string AccName = "";
        public string id = "";
        public string name = "";
        public string strState = "";
        public int type;
        public int OperaType;
    }
}
