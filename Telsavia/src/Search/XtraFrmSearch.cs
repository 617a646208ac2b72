using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telsavia.Import;

namespace Telsavia.Search
{
    /// <summary>
    /// 搜索关键词：当前任务账户所选单元中、名称包含所填文字（不分大小写）的已同步关键词。
    /// 确定后 SourceList 为搜到的关键词，AppendFlag 为 true 时追加到任务列表，否则替换。
    /// </summary>
    public class XtraFrmSearch : XtraFrmUnitWordsBase
    {
        #region UI窗体代码
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtSearch = new DevExpress.XtraEditors.TextEdit();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.lbResult = new DevExpress.XtraEditors.ListBoxControl();
            this.lCount = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbResult)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(277, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(72, 14);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "关键词包含：";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(277, 38);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(220, 20);
            this.txtSearch.TabIndex = 3;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(503, 36);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(60, 23);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "搜索";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lbResult
            // 
            this.lbResult.Location = new System.Drawing.Point(277, 68);
            this.lbResult.Name = "lbResult";
            this.lbResult.Size = new System.Drawing.Size(286, 240);
            this.lbResult.TabIndex = 5;
            // 
            // lCount
            // 
            this.lCount.Location = new System.Drawing.Point(277, 314);
            this.lCount.Name = "lCount";
            this.lCount.Size = new System.Drawing.Size(0, 14);
            this.lCount.TabIndex = 6;
            // 
            // rgAppend
            // 
            this.rgAppend.Location = new System.Drawing.Point(277, 338);
            // 
            // XtraFrmSearch
            // 
            this.AcceptButton = this.btnSearch;
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lbResult);
            this.Controls.Add(this.lCount);
            this.Name = "XtraFrmSearch";
            this.Text = "搜索关键词";
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbResult)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtSearch;
        private DevExpress.XtraEditors.SimpleButton btnSearch;
        private DevExpress.XtraEditors.ListBoxControl lbResult;
        private DevExpress.XtraEditors.LabelControl lCount;
        #endregion

        public XtraFrmSearch()
        {
            InitializeComponent();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            string strMessage = Search();
            if (strMessage != null)
            {
                XtraMessageBox.Show(strMessage, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 按单元树的勾选和所填文字搜索，结果放入 SourceList 并列出；条件不全时返回提示
        /// </summary>
        private string Search()
        {
            if (string.IsNullOrEmpty(_accountName))
            {
                return "请选中任务节点";
            }
            string strUnitIds = ucUnits.SelectUnitIDByView();
            if (strUnitIds == null)
            {
                return "请选择要搜索的单元！";
            }
            string strText = txtSearch.Text.Trim();
            SourceList = ucUnits.SelectUnitIDByView1(_accountName, strUnitIds).FindAll(x => x.WordName.IndexOf(strText, StringComparison.OrdinalIgnoreCase) >= 0);
            lbResult.DataSource = SourceList.ConvertAll(x => x.WordName);
            lCount.Text = "共找到 " + SourceList.Count + " 个关键词";
            return null;
        }

        /// <summary>
        /// 没有搜过时按当前条件搜一次；没有搜到关键词时返回提示
        /// </summary>
        protected override string TakeWords()
        {
            string strMessage = SourceList.Count > 0 ? null : Search();
            if (strMessage == null && SourceList.Count == 0)
            {
                strMessage = "没有搜到关键词！";
            }
            return strMessage;
        }
    }
}
