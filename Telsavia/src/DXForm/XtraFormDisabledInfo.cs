using System;

namespace Telsavia.DXForm
{
    /// <summary>
    /// 任务开始前列出被禁止调价的计划和单元（其下的关键词不参与任务）。确定继续任务，取消停止任务。
    /// </summary>
    public class XtraFormDisabledInfo : DevExpress.XtraEditors.XtraForm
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lbPlans = new DevExpress.XtraEditors.ListBoxControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lbUnits = new DevExpress.XtraEditors.ListBoxControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lbPlans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbUnits)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "以下计划已被禁止调价:";
            // 
            // lbPlans
            // 
            this.lbPlans.Location = new System.Drawing.Point(12, 32);
            this.lbPlans.Name = "lbPlans";
            this.lbPlans.Size = new System.Drawing.Size(296, 90);
            this.lbPlans.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 132);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "以下单元已被禁止调价:";
            // 
            // lbUnits
            // 
            this.lbUnits.Location = new System.Drawing.Point(12, 152);
            this.lbUnits.Name = "lbUnits";
            this.lbUnits.Size = new System.Drawing.Size(296, 90);
            this.lbUnits.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 252);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "其中的关键词将不参与本次任务，是否继续？";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(135, 278);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "继续";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(233, 278);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            // 
            // XtraFormDisabledInfo
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 313);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lbPlans);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lbUnits);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFormDisabledInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "禁止调价提示";
            ((System.ComponentModel.ISupportInitialize)(this.lbPlans)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbUnits)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ListBoxControl lbPlans;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ListBoxControl lbUnits;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        #endregion

        public XtraFormDisabledInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 计划名，每行一个（AccDisableInfo.GetDisablePlanList）
        /// </summary>
        public void SetPlanList(string strPlanList)
        {
            FillList(this.lbPlans, strPlanList);
        }

        /// <summary>
        /// 单元名，每行一个（AccDisableInfo.GetDisableUnitList）
        /// </summary>
        public void SetUnitList(string strUnitList)
        {
            FillList(this.lbUnits, strUnitList);
        }

        private void FillList(DevExpress.XtraEditors.ListBoxControl listBox, string strList)
        {
            listBox.Items.Clear();
            listBox.Items.AddRange((strList ?? string.Empty).Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
