using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CallBackManager;
using CommonUtility;
using DataType;
using DevExpress.XtraEditors;
using QueryRank;
using Telsavia.AreaStore;

namespace Telsavia.DXForm
{
    /// <summary>
    /// 一个关键词的搜索结果页（按任务的地区、设备；本地模式不带地区），以账户登录后的 cookie 从服务器
    /// （设置 SERVER/BaseUrl）取得，并显示账户的推广在页面上的位置。页面用 MyBroswer 显示；Mono 下
    /// WebBrowser 显示不了页面，改为逐条列出页面上的推广。
    /// </summary>
    public class XtraFrmRankIECtrl : XtraForm, IRankCallBack
    {
        #region UI窗体代码
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelTop = new DevExpress.XtraEditors.PanelControl();
            this.lWord = new DevExpress.XtraEditors.LabelControl();
            this.lRank = new DevExpress.XtraEditors.LabelControl();
            this.panelPage = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelPage)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lWord);
            this.panelTop.Controls.Add(this.lRank);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(800, 52);
            this.panelTop.TabIndex = 0;
            // 
            // lWord
            // 
            this.lWord.Location = new System.Drawing.Point(10, 8);
            this.lWord.Name = "lWord";
            this.lWord.Size = new System.Drawing.Size(780, 14);
            this.lWord.TabIndex = 0;
            // 
            // lRank
            // 
            this.lRank.Location = new System.Drawing.Point(10, 30);
            this.lRank.Name = "lRank";
            this.lRank.Size = new System.Drawing.Size(780, 14);
            this.lRank.TabIndex = 1;
            // 
            // panelPage
            // 
            this.panelPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPage.Location = new System.Drawing.Point(0, 52);
            this.panelPage.Name = "panelPage";
            this.panelPage.Size = new System.Drawing.Size(800, 508);
            this.panelPage.TabIndex = 1;
            // 
            // XtraFrmRankIECtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.Add(this.panelPage);
            this.Controls.Add(this.panelTop);
            this.Name = "XtraFrmRankIECtrl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "推广位置";
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelPage)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelTop;
        private DevExpress.XtraEditors.LabelControl lWord;
        private DevExpress.XtraEditors.LabelControl lRank;
        private DevExpress.XtraEditors.PanelControl panelPage;
        #endregion

        /// <summary>
        /// 页面上的一条推广：位置文字（如 左侧第3）、域名、标题
        /// </summary>
        internal class AdInfo
        {
            public string Position;
            public string Domain;
            public string Title;
        }

        private static readonly Regex s_adPattern = new Regex("<div class=\"ad\" data-area=\"(\\w+)\" data-slot=\"(\\d+)\" data-domain=\"([^\"]*)\"><a [^>]*>([^<]*)</a>");

        private MyBroswer _browser;
        private TextBox _txtPage;
        /// <summary>
        /// 最近一次 PostRankTask 的关键词；只显示它的页面
        /// </summary>
        private RankTaskInfo _rankTask;
        private delegate void ShowPageDelegate(string strContent, bool bLocal);

        public XtraFrmRankIECtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 准备显示页面的控件：能显示网页时用 MyBroswer，Mono 下用文字
        /// </summary>
        public void IniRankTask()
        {
            if (Type.GetType("Mono.Runtime") == null)
            {
                _browser = new MyBroswer();
                _browser.Dock = DockStyle.Fill;
                _browser.ScriptErrorsSuppressed = true;
                panelPage.Controls.Add(_browser);
            }
            else
            {
                _txtPage = new TextBox();
                _txtPage.Dock = DockStyle.Fill;
                _txtPage.Multiline = true;
                _txtPage.ReadOnly = true;
                _txtPage.ScrollBars = ScrollBars.Both;
                _txtPage.WordWrap = false;
                panelPage.Controls.Add(_txtPage);
            }
        }

        /// <summary>
        /// 页面取回之前，显示正在打开
        /// </summary>
        public void ShowImage()
        {
            lRank.Text = "正在打开搜索结果页……";
            ShowPage("");
        }

        public void PostRankTask(RankTaskInfo info)
        {
            _rankTask = info;
            int nProvince = info.nProvince, nCity = info.nCity;
            string strArea = info.bLocalMode ? "本地" : AreaStoreMgr.GetInstance().GetAreaName(ref nProvince) + " " + AreaStoreMgr.GetInstance().GetCityName(info.nProvince, ref nCity);
            lWord.Text = "关键词：" + info.strWord + "    设备：" + (2 == info.nDevice ? "移动" : "计算机") + "    地区：" + strArea + "    账户：" + info.Acc.mInfo.strAccName;
        }

        /// <summary>
        /// 在后台取回 PostRankTask 的关键词的页面，交给 IRankCallBack 显示；期间又换了关键词时丢弃
        /// </summary>
        public void AddTask()
        {
            RankTaskInfo info = _rankTask;
            if (info == null)
            {
                return;
            }
            Thread thread = new Thread(() =>
            {
                string strPage;
                try
                {
                    strPage = GetResultPage(info);
                }
                catch (Exception ex) when (ex is WebException || ex is IOException)
                {
                    strPage = null;
                }
                if (info != _rankTask || IsDisposed)
                {
                    return;
                }
                try
                {
                    if (strPage == null)
                    {
                        BeginInvoke(new MethodInvoker(() => lRank.Text = "打开搜索结果页失败，请检查账户是否在线！"));
                    }
                    else if (info.bLocalMode)
                    {
                        ShowLocalPageContent(strPage);
                    }
                    else
                    {
                        ShowRankPageContent(strPage, 1);
                    }
                }
                catch (InvalidOperationException)
                {
                    // 取回页面期间窗口已关闭
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        #region IRankCallBack 成员
        public void ShowRankPageContent(string strContent, int nRankType)
        {
            BeginInvoke(new ShowPageDelegate(ShowPageContent), strContent, false);
        }

        public void ShowLocalPageContent(string strContent)
        {
            BeginInvoke(new ShowPageDelegate(ShowPageContent), strContent, true);
        }
        #endregion

        private void ShowPageContent(string strContent, bool bLocal)
        {
            if (IsDisposed || _rankTask == null)
            {
                return;
            }
            string strDomain = _rankTask.Acc.mInfo.strDomain;
            List<AdInfo> ads = GetAds(strContent, _rankTask.nDevice);
            AdInfo own = ads.Find(x => IsDomainOf(x.Domain, strDomain));
            lRank.Text = (bLocal ? "本地排名：" : "当前排名：") + (own != null ? own.Position : "没有排名") + "    （域名 " + strDomain + "）";
            if (_browser != null)
            {
                ShowPage(strContent);
                return;
            }
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("搜索结果页上的推广（共 " + ads.Count + " 条）：");
            foreach (AdInfo ad in ads)
            {
                sb.AppendLine(ad.Position + "\t" + ad.Domain + "\t" + ad.Title + (ad == own ? "\t← 本账户" : ""));
            }
            ShowPage(sb.ToString());
        }

        private void ShowPage(string strText)
        {
            if (_browser != null)
            {
                _browser.DocumentText = strText;
            }
            else if (_txtPage != null)
            {
                _txtPage.Text = strText;
            }
        }

        /// <summary>
        /// 域名相同，或是所给域名的下级域名（www.a.com 属于 a.com）
        /// </summary>
        internal static bool IsDomainOf(string strHost, string strDomain)
        {
            return !string.IsNullOrEmpty(strDomain) && (string.Equals(strHost, strDomain, StringComparison.OrdinalIgnoreCase)
                || strHost.EndsWith("." + strDomain, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// 以账户的 cookie 取得关键词的搜索结果页：GET s?wd=&amp;device=[&amp;province=&amp;city=]；
        /// 账户不在线（401）时返回 null，连不上时抛出 WebException
        /// </summary>
        internal static string GetResultPage(RankTaskInfo info)
        {
            string strUrl = CommMethod.ReadValue("SERVER", "BaseUrl", "http://127.0.0.1:8650/").TrimEnd('/') + "/s?wd=" + Uri.EscapeDataString(info.strWord)
                + "&device=" + (2 == info.nDevice ? 2 : 1) + (info.bLocalMode ? "" : "&province=" + info.nProvince + "&city=" + info.nCity);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strUrl);
            request.Proxy = null;
            request.Timeout = 30000;
            CookieCollection cookies = new CookieCollection();
            info.Acc.CopyCookie(cookies);
            List<string> pairs = new List<string>();
            foreach (Cookie cookie in cookies)
            {
                pairs.Add(cookie.Name + "=" + cookie.Value);
            }
            request.Headers[HttpRequestHeader.Cookie] = string.Join("; ", pairs);
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (WebException e) when ((e.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.Unauthorized)
            {
                return null;
            }
        }

        /// <summary>
        /// 页面上的推广，按页面顺序；位置文字同任务表格的排名（计算机：顶部/左侧/右侧第N，移动：上方/下方第N）
        /// </summary>
        internal static List<AdInfo> GetAds(string strPage, int nDevice)
        {
            List<AdInfo> ads = new List<AdInfo>();
            foreach (Match m in s_adPattern.Matches(strPage ?? ""))
            {
                Posi posi = new Posi();
                posi.vType = "top" == m.Groups[1].Value ? CommonUtility.Layout.TOP : "left" == m.Groups[1].Value ? CommonUtility.Layout.LEFT : CommonUtility.Layout.RIGHT;
                posi.v = CommMethod.StringToInt(m.Groups[2].Value);
                AdInfo ad = new AdInfo();
                ad.Position = 2 == nDevice ? CommMethod.MobileGeneratePosString(posi) : CommMethod.GeneratePosString(posi);
                ad.Domain = WebUtility.HtmlDecode(m.Groups[3].Value);
                ad.Title = WebUtility.HtmlDecode(m.Groups[4].Value);
                ads.Add(ad);
            }
            return ads;
        }
    }
}
