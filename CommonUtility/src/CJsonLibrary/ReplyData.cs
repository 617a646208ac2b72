using System.Runtime.Serialization;

namespace CJsonLibrary
{
    /// <summary>
    /// 返回的关键词列表
    /// </summary>
    [DataContract]
    public class WORD_INFO_DATA
    {
        [DataMember] public WORD_ITEM[] listData;
    }

    [DataContract]
    public class WORD_ITEM
    {
        [DataMember] public string activestat;
        [DataMember] public string avgprice;
        [DataMember] public string bid;
        [DataMember] public string clks;
        [DataMember] public string mqscore;
        [DataMember] public string pausestat;
        [DataMember] public string paysum;
        [DataMember] public string pcqscore;
        [DataMember] public string planid;
        [DataMember] public string planname;
        [DataMember] public string shows;
        [DataMember] public string showword;
        [DataMember] public string trans;
        [DataMember] public string unitbid;
        [DataMember] public string unitid;
        [DataMember] public string unitname;
        [DataMember] public string wctrl;
        [DataMember] public string winfoid;
        [DataMember] public string wmatch;
        [DataMember] public string wordid;
        [DataMember] public string wordstat;
    }

    /// <summary>
    /// 返回的推广单元列表
    /// </summary>
    [DataContract]
    public class UNIT_INFO_DATA
    {
        [DataMember] public UNIT_ITEM[] listData;
    }

    [DataContract]
    public class UNIT_ITEM
    {
        [DataMember] public string avgprice;
        [DataMember] public string clks;
        [DataMember] public string pausestat;
        [DataMember] public string paysum;
        [DataMember] public string planid;
        [DataMember] public string planname;
        [DataMember] public string shows;
        [DataMember] public string trans;
        [DataMember] public string unitMPriceFactor;
        [DataMember] public string unitbid;
        [DataMember] public string unitid;
        [DataMember] public string unitname;
        [DataMember] public string unitstat;
    }

    /// <summary>
    /// 返回的推广计划列表
    /// </summary>
    [DataContract]
    public class PLAN_INFO_DATA
    {
        [DataMember] public PLAN_ITEM[] listData;
    }

    [DataContract]
    public class PLAN_ITEM
    {
        [DataMember] public string avgprice;
        [DataMember] public string clkrate;
        [DataMember] public string clks;
        [DataMember] public string deviceprefer;
        [DataMember] public string mPriceFactor;
        [DataMember] public string pausestat;
        [DataMember] public string paysum;
        [DataMember] public string planid;
        [DataMember] public string planname;
        [DataMember] public string planstat;
        [DataMember] public string showpay;
        [DataMember] public string showprob;
        [DataMember] public string shows;
        [DataMember] public string trans;
    }

    /// <summary>
    /// 返回的监控文件夹列表
    /// </summary>
    [DataContract]
    public class MONITOR_FOLDER_DATA
    {
        [DataMember] public MONITOR_FOLDER_ITEM[] listData;
    }

    [DataContract]
    public class MONITOR_FOLDER_ITEM
    {
        [DataMember] public string clks;
        [DataMember] public string folderid;
        [DataMember] public string foldername;
        [DataMember] public string fstat;
        [DataMember] public string moniwordcount;
        [DataMember] public string paysum;
        [DataMember] public string shows;
    }

    /// <summary>
    /// 返回的监控关键词列表
    /// </summary>
    [DataContract]
    public class MONITOR_WORD_DATA
    {
        [DataMember] public MONITOR_WORD_ITEM[] listData;
    }

    [DataContract]
    public class MONITOR_WORD_ITEM
    {
        [DataMember] public string avgprice;
        [DataMember] public string bid;
        [DataMember] public string clkrate;
        [DataMember] public string clks;
        [DataMember] public string pausestat;
        [DataMember] public string paysum;
        [DataMember] public string planid;
        [DataMember] public string planname;
        [DataMember] public string showpay;
        [DataMember] public string showqstat;
        [DataMember] public string shows;
        [DataMember] public string showword;
        [DataMember] public string trans;
        [DataMember] public string unitid;
        [DataMember] public string unitname;
        [DataMember] public string wctrl;
        [DataMember] public string winfoid;
        [DataMember] public string wmatch;
        [DataMember] public string wordid;
        [DataMember] public string wordstat;
        [DataMember] public string wurl;
    }

    /// <summary>
    /// 批量修改返回的一个关键词
    /// </summary>
    [DataContract]
    public class EXTRACT_BATCH_RET_DATA
    {
        [DataMember] public string wordid;
        [DataMember] public EXTRACT_WORDINFO wordinfo;
    }

    [DataContract]
    public class EXTRACT_WORDINFO
    {
        [DataMember] public string wordstat;
    }

    /// <summary>
    /// 差价修改：关键词编号和新出价
    /// </summary>
    [DataContract]
    public class POST_DIF_BID
    {
        [DataMember] public string strWinfid;
        [DataMember] public double dBid;
    }
}
