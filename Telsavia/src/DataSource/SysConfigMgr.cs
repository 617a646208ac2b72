using CommonUtility;
using HttpUtil;

namespace Telsavia.DataSource
{
    /// <summary>
    /// 全局设置缓存：启动时从配置文件读入（键与 XtraFrmGloableOption 写入的相同），
    /// 设置界面确定后由它逐项更新。
    /// </summary>
    class SysConfigMgr
    {
        #region Singleton
        private static SysConfigMgr instance = new SysConfigMgr();
        private static object _lock = new object();

        public static SysConfigMgr GetInstance()
        {
            if (instance == null)
            {
                lock (_lock)
                {
                    if (instance == null)
                    {
                        instance = new SysConfigMgr();
                    }
                }
            }
            return instance;
        }
        #endregion

        private InterfaceType m_InterfaceType;
        private bool m_bRecord;
        private int m_nCommunicationRate;
        private bool m_bAdjustMode;
        private int m_nColorChangeStyle;
        private int m_nNetType;
        private string m_strBrowser;
        private int m_nWaitTime;
        private int m_nBackstageInterface;
        private int m_nTimeSpan;
        private int m_nRankType;
        private string m_strRankPlaceCondition;
        private int m_nAccUsingCtl;
        private bool m_bBaiduException;

        /// <summary>
        /// The form stores the interface as its combo index: "1" is the API, anything else the
        /// ordinary (console) interface. A missing key gives the editor's designer value, or its
        /// first entry where it has none.
        /// </summary>
        private SysConfigMgr()
        {
            m_InterfaceType = CommMethod.ReadValue("ITERFACETYPE", "Itype", "0") == "1" ? InterfaceType.BAIDUAPI : InterfaceType.NORMAL;
            m_bRecord = CommMethod.ReadValue("RECORDING", "Record", "1") == "1";
            m_nCommunicationRate = CommMethod.StringToInt(CommMethod.ReadValue("COMMUNICATIONRATE", "Rate", "0"));
            m_bAdjustMode = CommMethod.ReadValue("ADJUSTMODE", "MicrAdjust", "1") == "1";
            m_nColorChangeStyle = CommMethod.StringToInt(CommMethod.ReadValue("COLORCHANGESTYLE", "ColorChangeStyle", "1"));
            m_nNetType = CommMethod.StringToInt(CommMethod.ReadValue("NETTYPE", "NetType", "0"));
            m_strBrowser = CommMethod.ReadValue("BROWSER", "BrowserName", "IE8浏览器");
            SetWaitTime(CommMethod.StringToInt(CommMethod.ReadValue("WATETIME", "WaitTime", Contains.PostBidWaitTime.ToString())));
            m_nBackstageInterface = CommMethod.StringToInt(CommMethod.ReadValue("BACKSTAGEINTERFACE", "BackstageInterface", "0"));
            m_nTimeSpan = CommMethod.StringToInt(CommMethod.ReadValue("TIMESPAN", "TimeSpan", "0"));
            m_nRankType = CommMethod.StringToInt(CommMethod.ReadValue("RANKTYPE", "RankType", "0"));
            m_strRankPlaceCondition = CommMethod.ReadValue("RANKPLACECONDITION", "RankPlaceCondition", "不浮动");
            m_nAccUsingCtl = CommMethod.StringToInt(CommMethod.ReadValue("ACCUSINGCTL", "AccUsingCtl", "0"));
            SetBaiDuException(CommMethod.StringToInt(CommMethod.ReadValue("BAIDUEXCEPTION", "BaiduException", "0")));
        }

        public InterfaceType GetInterfaceType() { return m_InterfaceType; }
        public void SetInterfaceType(InterfaceType iType) { m_InterfaceType = iType; }

        public bool GetRecordYesOrNo() { return m_bRecord; }
        public void SetRecordYesOrNo(bool bRecord) { m_bRecord = bRecord; }

        public int GetCommunicationRate() { return m_nCommunicationRate; }
        public void SetCommunicationRate(int nRate) { m_nCommunicationRate = nRate; }

        public bool GetAdjustMode() { return m_bAdjustMode; }
        public void SetAdjustMode(bool bMode) { m_bAdjustMode = bMode; }

        public int GetColorChangeStyle() { return m_nColorChangeStyle; }
        public void SetColorChangeStyle(int nStyle) { m_nColorChangeStyle = nStyle; }

        public int GetNetType() { return m_nNetType; }
        public void SetNetType(int nType) { m_nNetType = nType; }

        public string GetBrowser() { return m_strBrowser; }
        public void SetBrowser(string strBrowser) { m_strBrowser = strBrowser; }

        public int GetWaitTime() { return m_nWaitTime; }
        /// <summary>
        /// 调价等待时间：出价后等待再查排名的秒数（WaitQue 按它倒数）
        /// </summary>
        public void SetWaitTime(int nTime) { m_nWaitTime = nTime; Contains.PostBidWaitTime = nTime; }

        public int GetBackstageInterface() { return m_nBackstageInterface; }
        public void SetBackstageInterface(int nIndex) { m_nBackstageInterface = nIndex; }

        public int GetTimeSpan() { return m_nTimeSpan; }
        public void SetTimeSpan(int nIndex) { m_nTimeSpan = nIndex; }

        /// <summary>
        /// 1: PC和移动排名同时显示
        /// </summary>
        public int GetRankType() { return m_nRankType; }
        public void SetRankType(int nType) { m_nRankType = nType; }

        public string GetRankPlaceCondition() { return m_strRankPlaceCondition; }
        public void SetRankPlaceCondition(string strCondition) { m_strRankPlaceCondition = strCondition; }

        public int GetAccUsingCtl() { return m_nAccUsingCtl; }
        public void SetAccUsingCtl(int nCtl) { m_nAccUsingCtl = nCtl; }

        /// <summary>
        /// Stored as the combo index of 启用/禁用, so index 0 means enabled.
        /// </summary>
        public bool GetBaiduException() { return m_bBaiduException; }
        public void SetBaiDuException(int nIndex) { m_bBaiduException = nIndex == 0; }
    }
}
