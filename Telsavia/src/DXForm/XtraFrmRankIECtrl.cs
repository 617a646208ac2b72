using System;
using System.Collections.Generic;
using System.Text;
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
                int nRet = QueryRank.QueryRank.GetInstance().ReadPage(info.Acc, info.strWord, 2 == info.nDevice ? 2 : 1, info.bLocalMode ? 0 : info.nProvince, info.bLocalMode ? 0 : info.nCity, out strPage);
                if (info != _rankTask || IsDisposed)
                {
                    return;
                }
                try
                {
                    if (nRet != 1)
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
            Func<RankAd, string> position = x => 2 == _rankTask.nDevice ? CommMethod.MobileGeneratePosString(x.ToPosi()) : CommMethod.GeneratePosString(x.ToPosi());
            List<RankAd> ads = QueryRank.QueryRank.ParseAds(strContent);
            RankAd own = ads.Find(x => QueryDeal.UnderDomain(x.strDomain, strDomain));
            lRank.Text = (bLocal ? "本地排名：" : "当前排名：") + (own != null ? position(own) : "没有排名") + "    （域名 " + strDomain + "）";
            if (_browser != null)
            {
                ShowPage(strContent);
                return;
            }
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("搜索结果页上的推广（共 " + ads.Count + " 条）：");
            foreach (RankAd ad in ads)
            {
                sb.AppendLine(position(ad) + "\t" + ad.strDomain + "\t" + ad.strTitle + (ad == own ? "\t← 本账户" : ""));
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
    }
}
