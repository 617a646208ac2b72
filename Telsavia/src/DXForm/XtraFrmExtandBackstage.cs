/*
 * Shows a browser pane beside a list of accounts. InitAccountNodes fills the tree and registers
 * each account name with AccExtandBackstageUrlMgr. Focusing a node first writes that account's
 * cookies for several URLs, then navigates to the account's saved current URL or to a start page
 * built from its id. Each completed navigation puts the address into the text box, and its
 * TextChanged handler records that URL in the per-account state and sets the back and forward
 * buttons from the saved index. Closing the form only hides it, so the tree and the per-account
 * state outlive each close.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using CommonUtility.WindowApi;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using HttpUtil;
using Telsavia.DataSource;
using CommonUtility;
namespace Telsavia.DXForm
{
    public partial class XtraFrmExtandBackstage : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Start-page prefix. The account id follows it, then "#" in the focus handler or a keyword
        /// route in FoucsWord.
        /// </summary>
        private const string defaultUrl = "http://fengchao.baidu.com/nirvana/main.html?userid=";
        public XtraFrmExtandBackstage()
        {
            InitializeComponent();

        }

        /// <summary>
        /// A null list leaves the tree as it was; otherwise the tree is rebuilt from empty. Each
        /// node shows the account name and carries the SingleAccount as its tag, which every
        /// handler below reads back from the focused node.
        /// </summary>
        public void InitAccountNodes(List<SingleAccount> accounts)
        {
            if (accounts == null)
            {
                return;
            }
            treeListAcocunts.Nodes.Clear();
            accounts.ForEach(a =>
            {
                string strAccName = a.mInfo.strAccName;
                treeListAcocunts.AppendNode(new object[] { strAccName}, null,a);
                // The URL manager is always called with the account name, so that name is the key
                // for the account's saved URLs.
                AccExtandBackstageUrlMgr.GetInstance().AddNewAccExtandBackstageUrl(strAccName);
            });
        }

        /// <summary>
        /// Counts top-level nodes, which are the only nodes InitAccountNodes creates.
        /// </summary>
        public int GetExtandBackstageAccountsCount()
        {
            return treeListAcocunts.Nodes.Count;
        }
        private void XtraFrmExtandBackstage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close and hiding instead keeps this instance, its tree and its
            // browser, so the owner can show the same form again.
            e.Cancel = true;
            Hide();
        }

        #region webbroswer stuff

        private void treeListAcocunts_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            TreeListNode node = treeListAcocunts.FocusedNode;
            if (node == null)
            {
                return;
            }

            SingleAccount account = node.Tag as SingleAccount;
            if (account == null)
            {
                return;
            }
            // With no saved state or no current URL, the start page is used and the flag stays
            // true. Otherwise the saved page is reopened and the flag is set false, so the URL
            // recorded after this navigation is passed with append off.
            AccExtandBackstageUrl url = AccExtandBackstageUrlMgr.GetInstance().GetAccExtandBackstageUrl(account.mInfo.strAccName);

            string strNavUrl = string.Empty;
            if (url == null || string.IsNullOrEmpty(url.CurrentUrl))
            {
                // For an account id of 123, the result is the prefix followed by "123#".
                strNavUrl = defaultUrl + account.GetId()+ "#";
                _bFlagAppendUrl = true;
            }
            else
            {
                strNavUrl = url.CurrentUrl;
                _bFlagAppendUrl = false;
            }

            // All cookies are written before Navigate so the first request can carry them. The
            // page about to open gets them, and so do four other service URLs for the same account
            // id.
            CommonUtility.WindowApi.WindowApi.DelteCache();
            SetCookie(strNavUrl,account);
            string strUcUrl = "http://u.baidu.com/ucweb/?module=Accountcenter&controller=Accountmgr&action=main&userid=" + account.GetId();
            SetCookie(strUcUrl, account);

            string strCaiWuUrl = "http://caiwu.baidu.com/fp-mgr/account/info?uid=" + account.GetId();
            SetCookie(strCaiWuUrl, account);

            string strTuiGuangUrl = "http://tuiguang.baidu.com/main.html?userid=" + account.GetId() + "#/";
            SetCookie(strTuiGuangUrl, account);

            string strMaiGuan = "http://fengchao.baidu.com/main.html?userid=" + account.GetId() + "#/";
            SetCookie(strMaiGuan, account);

            webBrowser1.Navigate(strNavUrl);
        }

        public void FocusedCurrentAcc(SingleAccount account)
        {
            if (account == null)
            {
                return;
            }

            // The match is made on the Name field, the one column's field. Changing FocusedNode
            // raises FocusedNodeChanged, which does the navigation; with no matching node nothing
            // changes.
            TreeListNode node = treeListAcocunts.FindNodeByFieldValue("Name",account.mInfo.strAccName);
            if (node == null)
            {
                return;
            }
            treeListAcocunts.FocusedNode = node;
        }

        private void webBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // Writing the address here raises txtEditUrl_TextChanged, which is where history is
            // recorded.
            txtEditUrl.Text = webBrowser1.Url.ToString();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            webBrowser1.Refresh();
        }

        /// <summary>
        /// This flag is passed as the append argument of UpdateAccExtandBackstageUrl. Back, forward
        /// and reopening a saved page set it false, and TextChanged sets it true again.
        /// </summary>
        bool _bFlagAppendUrl = true;
        private void txtEditUrl_TextChanged(object sender, EventArgs e)
        {
            TreeListNode node = treeListAcocunts.FocusedNode;
            if (node == null)
            {
                return;
            }

            SingleAccount account = node.Tag as SingleAccount;
            if (account == null)
            {
                return;
            }

            /*
             * 在利用navigte浏览url连接时，不改变history url
             */
            string strNavigateUrl = txtEditUrl.Text;
            // After recording the URL, the state is read back to set the buttons. With at most one
            // entry, both are off. At index 0 only forward is on, and at the last index only back
            // is on. For example, with 3 entries and index 1 both are on. An index of -1 leaves
            // the buttons as they were.
            AccExtandBackstageUrlMgr.GetInstance().UpdateAccExtandBackstageUrl(account.mInfo.strAccName, strNavigateUrl, _bFlagAppendUrl);
            AccExtandBackstageUrl url = AccExtandBackstageUrlMgr.GetInstance().GetAccExtandBackstageUrl(account.mInfo.strAccName);
            if (url != null && -1 != url.CurrentUrlIndex)
            {
                if (url.HistoryUrls.Count <= 1)
                {
                    btnBack.Enabled = false;
                    btnGoAhead.Enabled = false;
                }
                else
                {
                    if (url.CurrentUrlIndex == 0)
                    {
                        btnBack.Enabled = false;
                        btnGoAhead.Enabled = true;
                    }
                    else if (url.CurrentUrlIndex == url.HistoryUrls.Count - 1)
                    {
                        btnGoAhead.Enabled = false;
                        btnBack.Enabled = true;
                    }
                    else
                    {
                        btnBack.Enabled = true;
                        btnGoAhead.Enabled = true;
                    }
                }
            }
            // Reset here so that only the one URL right after back, forward or a saved-page
            // navigation is passed with the flag false.
            _bFlagAppendUrl = true;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            TreeListNode node = treeListAcocunts.FocusedNode;
            if (node == null)
            {
                return;
            }

            SingleAccount account = node.Tag as SingleAccount;
            if (account == null)
            {
                return;
            }

            AccExtandBackstageUrl url = AccExtandBackstageUrlMgr.GetInstance().GetAccExtandBackstageUrl(account.mInfo.strAccName);
            if (url == null)
            {
                return;
            }

            // The index moves before Navigate, so the state already points at the target when
            // Navigated fires and TextChanged records it.
            if (url.CurrentUrlIndex > 0)
            {
                _bFlagAppendUrl = false;
                string strNavigateUrl = url.HistoryUrls[url.CurrentUrlIndex - 1];
                AccExtandBackstageUrlMgr.GetInstance().UpdateCurrentUrlIndex(account.mInfo.strAccName, url.CurrentUrlIndex - 1);
                // A history entry may be on another host. SetCookie writes the cookies only where
                // that host is the platform's own.
                SetCookie(strNavigateUrl, account);
                webBrowser1.Navigate(strNavigateUrl);
            }
        }

        private void btnGoAhead_Click(object sender, EventArgs e)
        {
            TreeListNode node = treeListAcocunts.FocusedNode;
            if (node == null)
            {
                return;
            }

            SingleAccount account = node.Tag as SingleAccount;
            if (account == null)
            {
                return;
            }

            AccExtandBackstageUrl url = AccExtandBackstageUrlMgr.GetInstance().GetAccExtandBackstageUrl(account.mInfo.strAccName);
            if (url == null)
            {
                return;
            }

            // Forward works only while a later entry exists. With 3 entries the index can move
            // from 0 or 1, but not from 2.
            if (url.CurrentUrlIndex < url.HistoryUrls.Count - 1)
            {
                _bFlagAppendUrl = false;
                string strNavigateUrl = url.HistoryUrls[url.CurrentUrlIndex + 1];
                AccExtandBackstageUrlMgr.GetInstance().UpdateCurrentUrlIndex(account.mInfo.strAccName, url.CurrentUrlIndex + 1);
                SetCookie(strNavigateUrl, account);
                webBrowser1.Navigate(strNavigateUrl);
            }
        }

        /// <summary>
        /// CopyCookie fills a fresh collection, and each cookie is then written by name and value
        /// for this URL only. A URL on any host outside baidu.com gets none.
        /// </summary>
        private void SetCookie(string url, SingleAccount account)
        {
            // new Uri throws on a string that is not an absolute URI. The suffix includes the dot,
            // so any subdomain matches but the bare host baidu.com does not.
            if (!new Uri(url).Host.EndsWith(".baidu.com"))
            {
                return;
            }
            CookieCollection collection = new CookieCollection();
            account.CopyCookie(collection);
            foreach (Cookie cookie in collection)
            {
                WindowApi.InternetSetCookie(url, cookie.Name, cookie.Value);
            }
        }

        public void FoucsWord(string wordName)
        {
            TreeListNode node = treeListAcocunts.FocusedNode;
            if (node == null)
            {
                return;
            }

            SingleAccount account = node.Tag as SingleAccount;
            if (account == null)
            {
                return;
            }
            // Start and end are both today's local date, written as year-month-day with no zero
            // padding, so the keyword page covers a single day.
            DateTime now = DateTime.Now;
            string strStartTime = string.Format("{0}-{1}-{2}", now.Year, now.Month, now.Day);
            string strEndTime = strStartTime;
            string strJumpUrl = defaultUrl + account.GetId();
            strJumpUrl += "#/manage/keyword~startDate=";
            strJumpUrl += strStartTime;
            strJumpUrl += "&endDate=";
            strJumpUrl += strEndTime;
            strJumpUrl += "&status=100&query=";
            // The word is passed through CommMethod.urlEcode before going into the query; the rest
            // of the fragment is a fixed string. No cookies are set here, so the page gets only
            // those written earlier.
            strJumpUrl += CommMethod.urlEcode(wordName);
            strJumpUrl += "&queryType=accurate&orderBy=&orderMethod=&pageSize=50&pageNo=1&customCol=default&navLevel=account&unitid=&planid=&aoEntrance=Wordinfo&wrapper=ManageAoWidget&_r=r4dxewbuk7";
            webBrowser1.Navigate(strJumpUrl);
        }

        #endregion
    }
}
