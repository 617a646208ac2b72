using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using CommonUtility;
using DataType;
using DevExpress.XtraEditors;

namespace Telsavia.ParamSetting
{
    /// <summary>
    /// 重新调价参数：在任务参数的副本上修改左侧/顶部/右侧（移动设备为顶部/底部）的目标排名、限价和超过限价时的操作，
    /// 只用于这一次重新调价；任务本身的参数不变。
    /// </summary>
    public class XtraFrmReSetParams : DevExpress.XtraEditors.XtraForm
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

        private static readonly object[] PREF_BEYOND_CBX = { "限价内最优排名", "最高限价", "设为起价", "保持关键词原价" };

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "本次重新调价的竞价排名设置:";
            // 
            // 左侧、顶部、右侧各一行：排名、限价、超过则
            // 
            for (int i = 0; i < 3; i++)
            {
                int y = 40 + i * 32;
                this.lRank[i] = new DevExpress.XtraEditors.LabelControl();
                this.lRank[i].Location = new System.Drawing.Point(12, y + 3);
                this.cbxRank[i] = new DevExpress.XtraEditors.ComboBoxEdit();
                this.cbxRank[i].Location = new System.Drawing.Point(52, y);
                this.cbxRank[i].Size = new System.Drawing.Size(60, 20);
                this.cbxRank[i].Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                LabelControl lPrice = new DevExpress.XtraEditors.LabelControl();
                lPrice.Location = new System.Drawing.Point(124, y + 3);
                lPrice.Text = "限价:";
                this.txtPrice[i] = new DevExpress.XtraEditors.TextEdit();
                this.txtPrice[i].Location = new System.Drawing.Point(160, y);
                this.txtPrice[i].Size = new System.Drawing.Size(60, 20);
                LabelControl lBeyond = new DevExpress.XtraEditors.LabelControl();
                lBeyond.Location = new System.Drawing.Point(232, y + 3);
                lBeyond.Text = "超过则:";
                this.cbxBeyond[i] = new DevExpress.XtraEditors.ComboBoxEdit();
                this.cbxBeyond[i].Location = new System.Drawing.Point(280, y);
                this.cbxBeyond[i].Size = new System.Drawing.Size(120, 20);
                this.cbxBeyond[i].Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                this.cbxBeyond[i].Properties.Items.AddRange(PREF_BEYOND_CBX);
                this.Controls.AddRange(new Control[] { this.lRank[i], this.cbxRank[i], lPrice, this.txtPrice[i], lBeyond, this.cbxBeyond[i] });
            }
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(226, 146);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(325, 146);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            // 
            // XtraFrmReSetParams
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 182);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFrmReSetParams";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "重新调价";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XtraFrmReSetParams_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl[] lRank = new DevExpress.XtraEditors.LabelControl[3];
        private DevExpress.XtraEditors.ComboBoxEdit[] cbxRank = new DevExpress.XtraEditors.ComboBoxEdit[3];
        private DevExpress.XtraEditors.TextEdit[] txtPrice = new DevExpress.XtraEditors.TextEdit[3];
        private DevExpress.XtraEditors.ComboBoxEdit[] cbxBeyond = new DevExpress.XtraEditors.ComboBoxEdit[3];
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        #endregion

        /// <summary>
        /// 任务参数的副本
        /// </summary>
        private KES_TSKCONFIG_OPT _config;

        public XtraFrmReSetParams(KES_TSKCONFIG_OPT taskConfig)
        {
            InitializeComponent();
            XmlSerializer serializer = new XmlSerializer(typeof(KES_TSKCONFIG_OPT));
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.Serialize(stream, taskConfig);
                stream.Position = 0;
                _config = (KES_TSKCONFIG_OPT)serializer.Deserialize(stream);
            }
            // 移动设备只有顶部和底部，各三个排名（同功能区 ItemsChangedByDevice）
            bool bMobile = 2 == _config.Device;
            string[] captions = { "左侧:", "顶部:", bMobile ? "底部:" : "右侧:" };
            Rank_Set_S[] sets = { _config.sLeftRankSet, _config.sTopRankSet, _config.sRightRankSet };
            for (int i = 0; i < 3; i++)
            {
                object[] ranks = bMobile && i > 0 ? DXForm.XtraMainForm.PREF_MBTOP_CBX : DXForm.XtraMainForm.PREF_PCTOP_CBX;
                this.lRank[i].Text = captions[i];
                this.cbxRank[i].Properties.Items.AddRange(ranks);
                int nRank = sets[i].Ignore ? 0 : sets[i].TargetRank;
                this.cbxRank[i].EditValue = ranks[nRank >= 0 && nRank < ranks.Length ? nRank : 1];
                this.txtPrice[i].EditValue = sets[i].TargetBid;
                this.cbxBeyond[i].EditValue = PREF_BEYOND_CBX[Math.Max(0, Math.Min(sets[i].AfterOver, PREF_BEYOND_CBX.Length - 1))];
                this.cbxRank[i].Enabled = this.txtPrice[i].Enabled = this.cbxBeyond[i].Enabled = !(bMobile && 0 == i);
            }
        }

        /// <summary>
        /// 修改后的参数副本
        /// </summary>
        public KES_TSKCONFIG_OPT GetReAdjustTaskConfig()
        {
            return _config;
        }

        /// <summary>
        /// 确定时把界面写入副本；限价为负数时提示并保持对话框
        /// </summary>
        private void XtraFrmReSetParams_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult.OK != this.DialogResult)
            {
                return;
            }
            Rank_Set_S[] sets = new Rank_Set_S[3];
            for (int i = 0; i < 3; i++)
            {
                sets[i].TargetBid = CommMethod.StringToDouble(Convert.ToString(this.txtPrice[i].EditValue));
                if (sets[i].TargetBid < 0)
                {
                    XtraMessageBox.Show("值不能为负数！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.Cancel = true;
                    return;
                }
                sets[i].TargetRank = this.cbxRank[i].Properties.Items.IndexOf(this.cbxRank[i].EditValue);
                sets[i].Ignore = "忽略" == Convert.ToString(this.cbxRank[i].EditValue);
                sets[i].AfterOver = this.cbxBeyond[i].Properties.Items.IndexOf(this.cbxBeyond[i].EditValue);
            }
            _config.sLeftRankSet = sets[0];
            _config.sTopRankSet = sets[1];
            _config.sRightRankSet = sets[2];
        }
    }
}
