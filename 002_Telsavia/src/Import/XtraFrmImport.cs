using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataType;
using DevExpress.XtraEditors;
using Telsavia.Imp;

namespace Telsavia.Import
{
    /// <summary>
    /// 导入关键词：在当前任务账户的单元中，找出与文本文件（首行“关键词名称”，每行一个关键词）中名称相同的关键词。
    /// 确定后 SourceList 为找到的关键词，AppendFlag 为 true 时追加到任务列表，否则替换。
    /// </summary>
    public class XtraFrmImport : XtraForm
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
            this.txtFileName = new DevExpress.XtraEditors.TextEdit();
            this.btnBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.rgAppend = new DevExpress.XtraEditors.RadioGroup();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheckAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileName.Properties)).BeginInit();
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
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "导入文件：";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(277, 38);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(220, 20);
            this.txtFileName.TabIndex = 3;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(503, 36);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(60, 23);
            this.btnBrowse.TabIndex = 4;
            this.btnBrowse.Text = "浏览...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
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
            this.rgAppend.TabIndex = 5;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(391, 414);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(488, 414);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            // 
            // XtraFrmImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(575, 449);
            this.Controls.Add(this.ucUnits);
            this.Controls.Add(this.cbCheckAll);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.rgAppend);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFrmImport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导入关键词";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XtraFrmImport_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.cbCheckAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgAppend.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Telsavia.XtraUCTreeList.XtraUCTreeView ucUnits;
        private DevExpress.XtraEditors.CheckEdit cbCheckAll;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtFileName;
        private DevExpress.XtraEditors.SimpleButton btnBrowse;
        private DevExpress.XtraEditors.RadioGroup rgAppend;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        #endregion

        /// <summary>
        /// 导入的关键词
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
        public XtraFrmImport()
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

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "文本文档（*.txt）|*.txt";
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    txtFileName.Text = dlg.FileName;
                }
            }
        }

        private void XtraFrmImport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 只有“确定”才导入；条件不全或没有导入任何关键词时留在对话框中
            if (DialogResult.OK != this.DialogResult)
            {
                return;
            }
            string strMessage = null;
            string strUnitIds = ucUnits.SelectUnitIDByView();
            if (string.IsNullOrEmpty(_accountName))
            {
                strMessage = "请选中任务节点";
            }
            else if (strUnitIds == null)
            {
                strMessage = "请选择要导入关键词的单元！";
            }
            else if (!System.IO.File.Exists(txtFileName.Text))
            {
                strMessage = "请选择导入文件！";
            }
            else
            {
                SourceList = ImportAndExport.Import(_accountName, txtFileName.Text, strUnitIds);
                AppendFlag = 0 == rgAppend.SelectedIndex;
                if (SourceList.Count == 0)
                {
                    strMessage = "没有导入任何关键词！";
                }
            }
            if (strMessage != null)
            {
                XtraMessageBox.Show(strMessage, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Cancel = true;
            }
        }
    }
}
