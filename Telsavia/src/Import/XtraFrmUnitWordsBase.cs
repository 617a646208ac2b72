using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataType;
using DevExpress.XtraEditors;
using Telsavia.Imp;

namespace Telsavia.Import
{
    /// <summary>
    /// 导入、搜索关键词对话框的底：左侧为当前任务账户的单元树（可全选），右下为追加或替换的选择和“确定”“取消”。
    /// 确定后 SourceList 为取到的关键词，AppendFlag 为 true 时追加到任务列表，否则替换。
    /// </summary>
    public abstract class XtraFrmUnitWordsBase : XtraForm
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
            this.rgAppend = new DevExpress.XtraEditors.RadioGroup();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheckAll.Properties)).BeginInit();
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
            // rgAppend
            // 
            this.rgAppend.Location = new System.Drawing.Point(277, 74);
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
            // XtraFrmUnitWordsBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(575, 449);
            this.Controls.Add(this.ucUnits);
            this.Controls.Add(this.cbCheckAll);
            this.Controls.Add(this.rgAppend);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XtraFrmUnitWordsBase_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.cbCheckAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgAppend.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected Telsavia.XtraUCTreeList.XtraUCTreeView ucUnits;
        private DevExpress.XtraEditors.CheckEdit cbCheckAll;
        protected DevExpress.XtraEditors.RadioGroup rgAppend;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        #endregion

        /// <summary>
        /// 取到的关键词
        /// </summary>
        public List<REPORT_ENTITY_T> SourceList = new List<REPORT_ENTITY_T>();
        /// <summary>
        /// true 追加到任务的关键词列表，false 替换
        /// </summary>
        public bool AppendFlag = true;

        protected string _accountName;

        /// <summary>
        /// 单元树为当前任务的账户；没有当前任务时为空
        /// </summary>
        protected XtraFrmUnitWordsBase()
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

        /// <summary>
        /// “确定”时按所填条件取关键词放入 SourceList；条件不全或没有取到关键词时返回提示
        /// </summary>
        protected abstract string TakeWords();

        private void XtraFrmUnitWordsBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 只有“确定”才取关键词；有提示时留在对话框中
            if (DialogResult.OK != this.DialogResult)
            {
                return;
            }
            string strMessage = TakeWords();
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
