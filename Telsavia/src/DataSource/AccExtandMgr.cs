using System.Collections.Generic;

namespace Telsavia.DataSource
{
    /// <summary>
    /// Per-account store of back-office URLs, keyed by account name. Only instance creation takes
    /// the lock; dictionary access does not.
    /// </summary>
    class AccExtandBackstageUrlMgr
    {
        private static AccExtandBackstageUrlMgr instance = new AccExtandBackstageUrlMgr();
        private static object _lock = new object();

        //账户编号和账户额外属性键值对
        private IDictionary<string, AccExtandBackstageUrl> _mAccounts = new Dictionary<string, AccExtandBackstageUrl>();

        private AccExtandBackstageUrlMgr() { }

        public static AccExtandBackstageUrlMgr GetInstance()
        {
            if (instance == null)
            {
                lock (_lock)
                {
                    if (instance == null)
                    {
                        instance = new AccExtandBackstageUrlMgr();
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// Does nothing if the account already exists, so an existing history survives repeated
        /// calls.
        /// </summary>
        public void AddNewAccExtandBackstageUrl(string accountName)
        {
            if (!_mAccounts.ContainsKey(accountName))
            {
                AccExtandBackstageUrl accExtandBSUrl = new AccExtandBackstageUrl();
                _mAccounts.Add(accountName, accExtandBSUrl);
            }
        }

        public AccExtandBackstageUrl GetAccExtandBackstageUrl(string accountName)
        {
            if (_mAccounts.ContainsKey(accountName))
            {
                return _mAccounts[accountName];
            }
            return null;
        }

        /// <summary>
        /// Unknown accounts are ignored. CurrentUrl is always replaced, but history grows only when
        /// bAppendFlag is true.
        /// </summary>
        public void UpdateAccExtandBackstageUrl(string accountName, string url, bool bAppendFlag)
        {
            if (!_mAccounts.ContainsKey(accountName))
            {
                return;
            }

            AccExtandBackstageUrl accExtandBSUrl = _mAccounts[accountName];
            if (accExtandBSUrl == null)
            {
                return;
            }

            accExtandBSUrl.CurrentUrl = url;
            if (bAppendFlag == true)
            {
                // History is capped at 10. When full, the oldest entry is removed before the
                // append, so the index ends at 9.
                if (accExtandBSUrl.HistoryUrls.Count == 10)
                {
                    accExtandBSUrl.HistoryUrls.RemoveAt(0);
                }

                accExtandBSUrl.HistoryUrls.Add(url);
                accExtandBSUrl.CurrentUrlIndex = accExtandBSUrl.HistoryUrls.Count - 1;
            }
        }

        /// <summary>
        /// urlIndex is not range-checked against HistoryUrls.
        /// </summary>
        public void UpdateCurrentUrlIndex(string accountName, int urlIndex)
        {
            if (!_mAccounts.ContainsKey(accountName))
            {
                return;
            }

            AccExtandBackstageUrl accExtandBSUrl = _mAccounts[accountName];
            if (accExtandBSUrl == null)
            {
                return;
            }

            accExtandBSUrl.CurrentUrlIndex = urlIndex;
        }
    }

    class AccExtandBackstageUrl
    {
        /// <summary>
        /// -1 means no history entry is selected yet.
        /// </summary>
        private int currentUrlIndex = -1;
        private string currentUrl = string.Empty;
        private List<string> historyUrls = new List<string>();

        public AccExtandBackstageUrl() { }

        public int CurrentUrlIndex
        {
            get { return this.currentUrlIndex; }
            set { this.currentUrlIndex = value; }
        }

        public string CurrentUrl
        {
            get { return this.currentUrl; }
            set { this.currentUrl = value; }
        }

        public List<string> HistoryUrls
        {
            get { return this.historyUrls; }
            set { this.historyUrls = value; }
        }
    }
}
