using System;
using DataType;
using DbMgr;

namespace Telsavia.DXForm
{
    /// <summary>
    /// 高级竞价设置：当前任务参数中功能区“竞价基本设置/竞价排名设置”不编辑的开关（最低限价检查、
    /// 百度异常处理、屏蔽词）。确定时直接改 taskOp，并像功能区一样存入数据库。
    /// </summary>
    public class XtraFrmRankAdvSettiong : DevExpress.XtraEditors.XtraForm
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
            this.chkLowestPrice = new DevExpress.XtraEditors.CheckEdit();
            this.chkBaiduYichang = new DevExpress.XtraEditors.CheckEdit();
            this.chkForbidWord = new DevExpress.XtraEditors.CheckEdit();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.chkLowestPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBaiduYichang.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkForbidWord.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // chkLowestPrice
            // 
            this.chkLowestPrice.Location = new System.Drawing.Point(24, 18);
            this.chkLowestPrice.Name = "chkLowestPrice";
            this.chkLowestPrice.Properties.Caption = "启用最低限价";
            this.chkLowestPrice.Size = new System.Drawing.Size(200, 19);
            this.chkLowestPrice.TabIndex = 0;
            // 
            // chkBaiduYichang
            // 
            this.chkBaiduYichang.Location = new System.Drawing.Point(24, 46);
            this.chkBaiduYichang.Name = "chkBaiduYichang";
            this.chkBaiduYichang.Properties.Caption = "百度异常处理";
            this.chkBaiduYichang.Size = new System.Drawing.Size(200, 19);
            this.chkBaiduYichang.TabIndex = 1;
            // 
            // chkForbidWord
            // 
            this.chkForbidWord.Location = new System.Drawing.Point(24, 74);
            this.chkForbidWord.Name = "chkForbidWord";
            this.chkForbidWord.Properties.Caption = "启用禁止调词";
            this.chkForbidWord.Size = new System.Drawing.Size(200, 19);
            this.chkForbidWord.TabIndex = 2;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(86, 110);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(177, 110);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            // 
            // XtraFrmRankAdvSettiong
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(270, 146);
            this.Controls.Add(this.chkLowestPrice);
            this.Controls.Add(this.chkBaiduYichang);
            this.Controls.Add(this.chkForbidWord);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFrmRankAdvSettiong";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "高级竞价设置";
            this.Load += new System.EventHandler(this.XtraFrmRankAdvSettiong_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chkLowestPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBaiduYichang.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkForbidWord.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.CheckEdit chkLowestPrice;
        private DevExpress.XtraEditors.CheckEdit chkBaiduYichang;
        private DevExpress.XtraEditors.CheckEdit chkForbidWord;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        #endregion

        /// <summary>
        /// 任务所属账户与任务参数，由调用者在显示前设置
        /// </summary>
        public string AccName;
        public KES_TSKCONFIG_OPT taskOp;

        public XtraFrmRankAdvSettiong()
        {
            InitializeComponent();
        }

        private void XtraFrmRankAdvSettiong_Load(object sender, EventArgs e)
        {
            this.chkLowestPrice.Checked = taskOp.LowestPriceCheck;
            this.chkBaiduYichang.Checked = taskOp.BaiduYichang;
            this.chkForbidWord.Checked = taskOp.EnableForbidWord;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            taskOp.LowestPriceCheck = this.chkLowestPrice.Checked;
            taskOp.BaiduYichang = this.chkBaiduYichang.Checked;
            taskOp.EnableForbidWord = this.chkForbidWord.Checked;
            DBManager.GetInstance().UpdateParamSettingInfoByTask(AccName, taskOp);
        }
    }
}
