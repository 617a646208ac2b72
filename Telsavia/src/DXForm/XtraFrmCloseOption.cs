using System.Windows.Forms;
using CommonUtility;

namespace Telsavia.DXForm
{
    /// <summary>
    /// 关闭选项：点击关闭按钮时最小化到托盘（0）还是退出程序（1）。确定时选择写入 CLOSEOPT/CloseOptValue，
    /// “不再提示”写入 CLOSEOPT/CloseOptTip（"1" 不再询问，"0" 每次询问），主窗体关闭时读取这两项。
    /// </summary>
    public class XtraFrmCloseOption : DevExpress.XtraEditors.XtraForm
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
            this.lTip = new DevExpress.XtraEditors.LabelControl();
            this.radioCloseOpt = new DevExpress.XtraEditors.RadioGroup();
            this.chkNoTip = new DevExpress.XtraEditors.CheckEdit();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.radioCloseOpt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNoTip.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lTip
            // 
            this.lTip.Location = new System.Drawing.Point(20, 16);
            this.lTip.Name = "lTip";
            this.lTip.TabIndex = 0;
            this.lTip.Text = "您点击了关闭按钮，您希望：";
            // 
            // radioCloseOpt
            // 
            this.radioCloseOpt.Location = new System.Drawing.Point(30, 40);
            this.radioCloseOpt.Name = "radioCloseOpt";
            this.radioCloseOpt.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "最小化到系统托盘，不退出程序"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "退出程序")});
            this.radioCloseOpt.Size = new System.Drawing.Size(240, 50);
            this.radioCloseOpt.TabIndex = 1;
            // 
            // chkNoTip
            // 
            this.chkNoTip.Location = new System.Drawing.Point(30, 98);
            this.chkNoTip.Name = "chkNoTip";
            this.chkNoTip.Properties.Caption = "记住我的选择，不再提示";
            this.chkNoTip.Size = new System.Drawing.Size(200, 19);
            this.chkNoTip.TabIndex = 2;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(106, 132);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(199, 132);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            // 
            // XtraFrmCloseOption
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 168);
            this.Controls.Add(this.lTip);
            this.Controls.Add(this.radioCloseOpt);
            this.Controls.Add(this.chkNoTip);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFrmCloseOption";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "关闭设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XtraFrmCloseOption_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.radioCloseOpt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNoTip.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lTip;
        private DevExpress.XtraEditors.RadioGroup radioCloseOpt;
        private DevExpress.XtraEditors.CheckEdit chkNoTip;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        #endregion

        /// <summary>
        /// 显示已保存的选择
        /// </summary>
        public XtraFrmCloseOption()
        {
            InitializeComponent();
            this.radioCloseOpt.SelectedIndex = "1" == CommMethod.ReadValue("CLOSEOPT", "CloseOptValue", "0") ? 1 : 0;
            this.chkNoTip.Checked = "1" == CommMethod.ReadValue("CLOSEOPT", "CloseOptTip", "0");
        }

        public void SetLabelText(string strText)
        {
            this.lTip.Text = strText;
        }

        /// <summary>
        /// 0：最小化到托盘；1：退出程序
        /// </summary>
        public int GetCloseOptValue()
        {
            return this.radioCloseOpt.SelectedIndex == 1 ? 1 : 0;
        }

        private void XtraFrmCloseOption_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult.OK != this.DialogResult)
            {
                return;
            }
            CommMethod.WriteValue("CLOSEOPT", "CloseOptValue", GetCloseOptValue().ToString());
            CommMethod.WriteValue("CLOSEOPT", "CloseOptTip", this.chkNoTip.Checked ? "1" : "0");
        }
    }
}
