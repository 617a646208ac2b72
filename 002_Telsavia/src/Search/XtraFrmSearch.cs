using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataType;
using DevExpress.XtraEditors;
using Telsavia.Imp;

namespace Telsavia.Search
{
    /// <summary>
    /// 搜索关键词：当前任务账户所选单元中、名称包含所填文字（不分大小写）的已同步关键词。
    /// 确定后 SourceList 为搜到的关键词，AppendFlag 为 true 时追加到任务列表，否则替换。
    /// </summary>
    public class XtraFrmSearch : XtraForm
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
            this.ucUnits = new Telsavia.XtraUCTreeList.XtraUCTreeView();
            this.cbCheckAll = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtSearch = new DevExpress.XtraEditors.TextEdit();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.lbResult = new DevExpress.XtraEditors.ListBoxControl();
            this.lCount = new DevExpress.XtraEditors.LabelControl();
            this.rgAppend = new DevExpress.XtraEditors.RadioGroup();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheckAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgAppend.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ucUnits
            // 
            this.ucUnits.Location = new System.Drawing.Point(12, 12);
            this.ucUnits.Name = "ucUnits";
            this.ucUnits.Size = new System.Drawing.Size(249, 399);
            this.ucUnits.TabIndex = 0;
            // 
            // cbCheckAll
            // 
            this.cbCheckAll.Location = new System.Drawing.Point(12, 417);
            this.cbCheckAll.Name = "cbCheckAll";
            this.cbCheckAll.Properties.Caption = "全选";
            this.cbCheckAll.Size = new System.Drawing.Size(75, 19);
            this.cbCheckAll.TabIndex = 1;
            this.cbCheckAll.CheckedChanged += new System.EventHandler(this.cbCheckAll_CheckedChanged);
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
            this.rgAppend.Name = "rgAppend";
            this.rgAppend.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "追加到任务的关键词列表"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "替换任务的关键词列表")});
            this.rgAppend.SelectedIndex = 0;
            this.rgAppend.Size = new System.Drawing.Size(286, 60);
            this.rgAppend.TabIndex = 7;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(391, 414);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(488, 414);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            // 
            // XtraFrmSearch
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(575, 449);
            this.Controls.Add(this.ucUnits);
            this.Controls.Add(this.cbCheckAll);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lbResult);
            this.Controls.Add(this.lCount);
            this.Controls.Add(this.rgAppend);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFrmSearch";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "搜索关键词";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XtraFrmSearch_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.cbCheckAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgAppend.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Telsavia.XtraUCTreeList.XtraUCTreeView ucUnits;
        private DevExpress.XtraEditors.CheckEdit cbCheckAll;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtSearch;
        private DevExpress.XtraEditors.SimpleButton btnSearch;
        private DevExpress.XtraEditors.ListBoxControl lbResult;
        private DevExpress.XtraEditors.LabelControl lCount;
        private DevExpress.XtraEditors.RadioGroup rgAppend;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        #endregion

        /// <summary>
        /// 搜到的关键词
        /// </summary>
        public List<REPORT_ENTITY_T> SourceList = new List<REPORT_ENTITY_T>();
        /// <summary>
        /// true 追加到任务的关键词列表，false 替换
        /// </summary>
        public bool AppendFlag = true;

        private string _accountName;

        /// <summary>
        /// 单元树为当前任务的账户；没有当前任务时为空
        /// </summary>
        public XtraFrmSearch()
        {
            InitializeComponent();
            TaskBase task = TaskAllocator.GetInstance().GetCurrentTask();
            if (task != null)
            {
                _accountName = task.AccountName;
                ucUnits.AddRootNode(_accountName);
            }
        }

        private void cbCheckAll_CheckedChanged(object sender, EventArgs e)
        {
            if (cbCheckAll.Checked)
            {
                ucUnits.CheckedAll();
            }
            else
            {
                ucUnits.CheckedCancel();
            }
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

        private void XtraFrmSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 没有搜过时按当前条件搜一次；没有搜到关键词时留在对话框中
            if (DialogResult.OK != this.DialogResult)
            {
                return;
            }
            string strMessage = SourceList.Count > 0 ? null : Search();
            if (strMessage == null && SourceList.Count == 0)
            {
                strMessage = "没有搜到关键词！";
            }
            if (strMessage != null)
            {
                XtraMessageBox.Show(strMessage, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Cancel = true;
                return;
            }
            AppendFlag = 0 == rgAppend.SelectedIndex;
        }
    }
}
