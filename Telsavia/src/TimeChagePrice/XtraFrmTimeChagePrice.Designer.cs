namespace Telsavia.TimeChagePrice
{
    partial class XtraFrmTimeChagePrice
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XtraFrmTimeChagePrice));
            this.chkStatr = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.checkUnNomalAcc = new DevExpress.XtraEditors.CheckEdit();
            this.btnCanael = new DevExpress.XtraEditors.SimpleButton();
            this.btnSurce = new DevExpress.XtraEditors.SimpleButton();
            this.radioSetType = new DevExpress.XtraEditors.RadioGroup();
            this.checkStartTime = new DevExpress.XtraEditors.CheckEdit();
            this.checkEndTime = new DevExpress.XtraEditors.CheckEdit();
            this.timeStart = new DevExpress.XtraEditors.TimeEdit();
            this.timEnd = new DevExpress.XtraEditors.TimeEdit();
            this.textTimes = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.textMinute = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.checkToday = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStatr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkUnNomalAcc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioSetType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkStartTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEndTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTimes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMinute.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkToday.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // chkStatr
            // 
            this.chkStatr.Location = new System.Drawing.Point(12, 12);
            this.chkStatr.Name = "chkStatr";
            this.chkStatr.Properties.Caption = "启用定时调价    ";
            this.chkStatr.Size = new System.Drawing.Size(166, 19);
            this.chkStatr.TabIndex = 9;
            this.chkStatr.CheckedChanged += new System.EventHandler(this.IsTimerStartChange);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.labelControl1.Location = new System.Drawing.Point(58, 14);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(84, 24);
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = "参数设置";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // checkUnNomalAcc
            // 
            this.checkUnNomalAcc.Location = new System.Drawing.Point(58, 296);
            this.checkUnNomalAcc.Name = "checkUnNomalAcc";
            this.checkUnNomalAcc.Properties.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.checkUnNomalAcc.Properties.Appearance.Options.UseForeColor = true;
            this.checkUnNomalAcc.Properties.Caption = "帐户状态不正常时自动调词";
            this.checkUnNomalAcc.Size = new System.Drawing.Size(211, 19);
            this.checkUnNomalAcc.TabIndex = 21;
            this.checkUnNomalAcc.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // btnCanael
            // 
            this.btnCanael.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCanael.Location = new System.Drawing.Point(228, 343);
            this.btnCanael.Name = "btnCanael";
            this.btnCanael.Size = new System.Drawing.Size(75, 23);
            this.btnCanael.TabIndex = 0;
            this.btnCanael.Text = "取消";
            this.btnCanael.Click += new System.EventHandler(this.btnCanael_Click);
            // 
            // btnSurce
            // 
            this.btnSurce.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSurce.Location = new System.Drawing.Point(101, 343);
            this.btnSurce.Name = "btnSurce";
            this.btnSurce.Size = new System.Drawing.Size(75, 23);
            this.btnSurce.TabIndex = 0;
            this.btnSurce.Text = "确定";
            this.btnSurce.Click += new System.EventHandler(this.btnSurce_Click);
            // 
            // radioSetType
            // 
            this.radioSetType.Location = new System.Drawing.Point(53, 32);
            this.radioSetType.Name = "radioSetType";
            this.radioSetType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioSetType.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioSetType.Properties.Appearance.Options.UseBackColor = true;
            this.radioSetType.Properties.Appearance.Options.UseFont = true;
            this.radioSetType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioSetType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "在指定时间段内循环"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "在指定循环调词次数")});
            this.radioSetType.Size = new System.Drawing.Size(238, 214);
            this.radioSetType.TabIndex = 29;
            this.radioSetType.SelectedIndexChanged += new System.EventHandler(this.checkSetType_CheckedChanged);
            // 
            // checkStartTime
            // 
            this.checkStartTime.Location = new System.Drawing.Point(87, 127);
            this.checkStartTime.Name = "checkStartTime";
            this.checkStartTime.Properties.Caption = "开始时间";
            this.checkStartTime.Size = new System.Drawing.Size(91, 19);
            this.checkStartTime.TabIndex = 30;
            this.checkStartTime.Click += new System.EventHandler(this.OnClickBeginTime);
            // 
            // checkEndTime
            // 
            this.checkEndTime.Location = new System.Drawing.Point(87, 153);
            this.checkEndTime.Name = "checkEndTime";
            this.checkEndTime.Properties.Caption = "结束时间";
            this.checkEndTime.Size = new System.Drawing.Size(91, 19);
            this.checkEndTime.TabIndex = 31;
            this.checkEndTime.Click += new System.EventHandler(this.OnClickEndTime);
            // 
            // timeStart
            // 
            this.timeStart.EditValue = new System.DateTime(2013, 10, 15, 0, 0, 0, 0);
            this.timeStart.Location = new System.Drawing.Point(185, 126);
            this.timeStart.Name = "timeStart";
            this.timeStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeStart.Properties.ContextMenuStrip = this.contextMenuStrip1;
            this.timeStart.Size = new System.Drawing.Size(100, 20);
            this.timeStart.TabIndex = 32;
            // 
            // timEnd
            // 
            this.timEnd.EditValue = new System.DateTime(2013, 10, 15, 0, 0, 0, 0);
            this.timEnd.Location = new System.Drawing.Point(185, 153);
            this.timEnd.Name = "timEnd";
            this.timEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timEnd.Properties.ContextMenuStrip = this.contextMenuStrip1;
            this.timEnd.Size = new System.Drawing.Size(100, 20);
            this.timEnd.TabIndex = 33;
            // 
            // textTimes
            // 
            this.textTimes.Location = new System.Drawing.Point(230, 210);
            this.textTimes.Name = "textTimes";
            this.textTimes.Properties.ContextMenuStrip = this.contextMenuStrip1;
            this.textTimes.Size = new System.Drawing.Size(53, 20);
            this.textTimes.TabIndex = 34;
            this.textTimes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textTimes_KeyPress);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(79, 212);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(143, 14);
            this.labelControl5.TabIndex = 35;
            this.labelControl5.Text = "循环次数 【0为不限次数】";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(79, 240);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(72, 14);
            this.labelControl6.TabIndex = 36;
            this.labelControl6.Text = "每次间隔时间";
            // 
            // textMinute
            // 
            this.textMinute.Location = new System.Drawing.Point(163, 238);
            this.textMinute.Name = "textMinute";
            this.textMinute.Properties.ContextMenuStrip = this.contextMenuStrip1;
            this.textMinute.Size = new System.Drawing.Size(53, 20);
            this.textMinute.TabIndex = 37;
            this.textMinute.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textMinute_KeyPress);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(230, 239);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(24, 14);
            this.labelControl7.TabIndex = 38;
            this.labelControl7.Text = "分钟";
            // 
            // checkToday
            // 
            this.checkToday.Location = new System.Drawing.Point(87, 100);
            this.checkToday.Name = "checkToday";
            this.checkToday.Properties.Caption = "是否当天有效";
            this.checkToday.Size = new System.Drawing.Size(96, 19);
            this.checkToday.TabIndex = 39;
            // 
            // XtraFrmTimeChagePrice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(394, 385);
            this.Controls.Add(this.checkToday);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.textMinute);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.textTimes);
            this.Controls.Add(this.timEnd);
            this.Controls.Add(this.timeStart);
            this.Controls.Add(this.checkEndTime);
            this.Controls.Add(this.checkStartTime);
            this.Controls.Add(this.radioSetType);
            this.Controls.Add(this.btnSurce);
            this.Controls.Add(this.btnCanael);
            this.Controls.Add(this.chkStatr);
            this.Controls.Add(this.checkUnNomalAcc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFrmTimeChagePrice";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "定时调价";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.XtraFrmTimeChagePrice_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.chkStatr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkUnNomalAcc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioSetType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkStartTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEndTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTimes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMinute.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkToday.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit chkStatr;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit checkUnNomalAcc;
        private DevExpress.XtraEditors.SimpleButton btnCanael;
        private DevExpress.XtraEditors.SimpleButton btnSurce;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private DevExpress.XtraEditors.RadioGroup radioSetType;
        private DevExpress.XtraEditors.CheckEdit checkStartTime;
        private DevExpress.XtraEditors.CheckEdit checkEndTime;
        private DevExpress.XtraEditors.TimeEdit timeStart;
        private DevExpress.XtraEditors.TimeEdit timEnd;
        private DevExpress.XtraEditors.TextEdit textTimes;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit textMinute;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.CheckEdit checkToday;
    }
}
