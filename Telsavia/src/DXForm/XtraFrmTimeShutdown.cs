using System;
using Telsavia.Imp;

namespace Telsavia.DXForm
{
    /// <summary>
    /// 定时关机设置（单实例）：不关机、在指定时间关机或所有任务结束后关机。确定后交给 TimeShutDownTask：
    /// 指定时间时开始倒计时，任务结束后关机时由最后结束的任务开始倒计时。
    /// </summary>
    public class XtraFrmTimeShutdown : DevExpress.XtraEditors.XtraForm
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
            this.radioShutdown = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.timeShutdown = new DevExpress.XtraEditors.TimeEdit();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.radioShutdown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeShutdown.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // radioShutdown
            // 
            this.radioShutdown.Location = new System.Drawing.Point(20, 14);
            this.radioShutdown.Name = "radioShutdown";
            this.radioShutdown.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "不启用定时关机"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "在指定时间关机"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "所有任务结束后关机")});
            this.radioShutdown.Size = new System.Drawing.Size(250, 72);
            this.radioShutdown.TabIndex = 0;
            this.radioShutdown.SelectedIndexChanged += new System.EventHandler(this.radioShutdown_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(40, 98);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "关机时间:";
            // 
            // timeShutdown
            // 
            this.timeShutdown.Location = new System.Drawing.Point(110, 95);
            this.timeShutdown.Name = "timeShutdown";
            this.timeShutdown.Size = new System.Drawing.Size(120, 20);
            this.timeShutdown.TabIndex = 2;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(100, 134);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(195, 134);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            // 
            // XtraFrmTimeShutdown
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 170);
            this.Controls.Add(this.radioShutdown);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.timeShutdown);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFrmTimeShutdown";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "定时关机";
            ((System.ComponentModel.ISupportInitialize)(this.radioShutdown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeShutdown.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.RadioGroup radioShutdown;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TimeEdit timeShutdown;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        #endregion

        private static XtraFrmTimeShutdown instance = null;
        private static object m_lock = new object();

        /// <summary>
        /// 已确定的设置：0 不关机，1 指定时间，2 任务结束后
        /// </summary>
        private int m_nMode = 0;
        private DateTime m_dtShutdownTime = DateTime.Now;

        public static XtraFrmTimeShutdown GetInstance()
        {
            if (instance == null)
            {
                lock (m_lock)
                {
                    if (instance == null)
                    {
                        instance = new XtraFrmTimeShutdown();
                    }
                }
            }
            return instance;
        }

        private XtraFrmTimeShutdown()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 主窗体接收关机提醒和关机通知
        /// </summary>
        public void RegisterParent(XtraMainForm parent)
        {
            TimeShutDownTask.GetInstance().RegisterParent(parent);
        }

        /// <summary>
        /// 界面显示已确定的设置；未设指定时间时，时间取当前时刻
        /// </summary>
        public void InitParam()
        {
            this.radioShutdown.SelectedIndex = m_nMode;
            this.timeShutdown.Time = 1 == m_nMode ? m_dtShutdownTime : DateTime.Now;
            this.timeShutdown.Enabled = 1 == m_nMode;
        }

        private void radioShutdown_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.timeShutdown.Enabled = 1 == this.radioShutdown.SelectedIndex;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            m_nMode = Math.Max(0, this.radioShutdown.SelectedIndex);
            TimeShutDownTask.GetInstance().SetFinishedToShutDown(2 == m_nMode);
            if (1 != m_nMode)
            {
                TimeShutDownTask.GetInstance().StopCountDown();
                return;
            }
            // 指定时刻已过则为明天的这个时刻
            DateTime now = DateTime.Now;
            m_dtShutdownTime = now.Date + this.timeShutdown.Time.TimeOfDay;
            if (m_dtShutdownTime <= now)
            {
                m_dtShutdownTime = m_dtShutdownTime.AddDays(1);
            }
            TimeShutDownTask.GetInstance().StartCountDown((long)(m_dtShutdownTime - now).TotalSeconds);
        }
    }
}
