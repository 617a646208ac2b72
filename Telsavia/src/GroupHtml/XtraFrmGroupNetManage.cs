using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataType;
using DevExpress.XtraTreeList;
using HttpUtil;
using Telsavia.DataSource;

namespace Telsavia.GroupHtml
{
    /// <summary>
    /// 所有账户的集团网址设置（XtraFrmGrouphtml 的多账户版）。修改先记在 _dicGroupNetOptData 中，
    /// 确定关闭时把改过的账户通过 GroupSiteOptMgr 存入数据库并通知查询模块；取消则全部丢弃。
    /// </summary>
    public class XtraFrmGroupNetManage : DevExpress.XtraEditors.XtraForm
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
            this.treeListAcc = new DevExpress.XtraTreeList.TreeList();
            this.colAcc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.chkStatr = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtHtml = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.radioPolicy = new DevExpress.XtraEditors.RadioGroup();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.treeListAcc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStatr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHtml.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioPolicy.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // treeListAcc
            // 
            this.treeListAcc.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colAcc});
            this.treeListAcc.Location = new System.Drawing.Point(8, 12);
            this.treeListAcc.Name = "treeListAcc";
            this.treeListAcc.OptionsBehavior.Editable = false;
            this.treeListAcc.OptionsMenu.EnableColumnMenu = false;
            this.treeListAcc.OptionsView.ShowRoot = false;
            this.treeListAcc.Size = new System.Drawing.Size(170, 200);
            this.treeListAcc.TabIndex = 0;
            this.treeListAcc.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListAcc_FocusedNodeChanged);
            // 
            // colAcc
            // 
            this.colAcc.Caption = "账户列表";
            this.colAcc.FieldName = "mInfo.strAccName";
            this.colAcc.Name = "colAcc";
            this.colAcc.Visible = true;
            this.colAcc.VisibleIndex = 0;
            // 
            // chkStatr
            // 
            this.chkStatr.Location = new System.Drawing.Point(192, 12);
            this.chkStatr.Name = "chkStatr";
            this.chkStatr.Properties.Caption = "启用集团网址";
            this.chkStatr.Size = new System.Drawing.Size(115, 19);
            this.chkStatr.TabIndex = 1;
            this.chkStatr.CheckedChanged += new System.EventHandler(this.OptValueChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(194, 42);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "网址";
            // 
            // txtHtml
            // 
            this.txtHtml.Location = new System.Drawing.Point(194, 62);
            this.txtHtml.Name = "txtHtml";
            this.txtHtml.Size = new System.Drawing.Size(184, 150);
            this.txtHtml.TabIndex = 3;
            this.txtHtml.EditValueChanged += new System.EventHandler(this.OptValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(394, 42);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "策略";
            // 
            // radioPolicy
            // 
            this.radioPolicy.Location = new System.Drawing.Point(394, 62);
            this.radioPolicy.Name = "radioPolicy";
            this.radioPolicy.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "压制集团网址"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "跟随集团网址"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "间隔集团网址")});
            this.radioPolicy.Size = new System.Drawing.Size(150, 100);
            this.radioPolicy.TabIndex = 5;
            this.radioPolicy.SelectedIndexChanged += new System.EventHandler(this.OptValueChanged);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(372, 224);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(469, 224);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            // 
            // XtraFrmGroupNetManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 259);
            this.Controls.Add(this.treeListAcc);
            this.Controls.Add(this.chkStatr);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txtHtml);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.radioPolicy);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFrmGroupNetManage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "集团网址";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.XtraFrmGroupNetManage_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.treeListAcc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStatr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHtml.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioPolicy.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraTreeList.TreeList treeListAcc;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAcc;
        private DevExpress.XtraEditors.CheckEdit chkStatr;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.MemoEdit txtHtml;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.RadioGroup radioPolicy;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        #endregion

        private List<SingleAccount> _accounts;
        /// <summary>
        /// 以账户名为键，记录各账户从打开到关闭期间的设置
        /// </summary>
        private Dictionary<string, AccGroupNetOptData> _dicGroupNetOptData = new Dictionary<string, AccGroupNetOptData>();
        /// <summary>
        /// 当前显示的账户；界面显示它的设置时（_bShowing）不记为修改
        /// </summary>
        private string _strCurAcc;
        private bool _bShowing;

        public XtraFrmGroupNetManage(List<SingleAccount> accounts)
        {
            InitializeComponent();
            _accounts = accounts;
            accounts.ForEach(x =>
            {
                KES_GROUPSITE_OPT opt = GroupSiteOptMgr.GetInstance().GetGroupOtpByAcc(x.mInfo.strAccName);
                _dicGroupNetOptData[x.mInfo.strAccName] = opt != null ? new AccGroupNetOptData(opt) : new AccGroupNetOptData();
            });
            treeListAcc.DataSource = accounts;
        }

        private void treeListAcc_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            SingleAccount account = treeListAcc.GetDataRecordByNode(e.Node) as SingleAccount;
            _strCurAcc = account == null ? null : account.mInfo.strAccName;
            if (_strCurAcc == null || !_dicGroupNetOptData.ContainsKey(_strCurAcc))
            {
                return;
            }
            AccGroupNetOptData data = _dicGroupNetOptData[_strCurAcc];
            _bShowing = true;
            chkStatr.Checked = data.EnableGroupNet;
            // 空行不显示，同 XtraFrmGrouphtml
            txtHtml.Text = string.Join("\r\n", (data.GroupNet ?? string.Empty).Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
            radioPolicy.SelectedIndex = (int)data.Policy;
            txtHtml.Enabled = radioPolicy.Enabled = data.EnableGroupNet;
            _bShowing = false;
        }

        private void OptValueChanged(object sender, EventArgs e)
        {
            txtHtml.Enabled = radioPolicy.Enabled = chkStatr.Checked;
            if (_bShowing || _strCurAcc == null || !_dicGroupNetOptData.ContainsKey(_strCurAcc))
            {
                return;
            }
            AccGroupNetOptData data = _dicGroupNetOptData[_strCurAcc];
            data.EnableGroupNet = chkStatr.Checked;
            data.GroupNet = txtHtml.Text;
            data.Policy = (KES_GROUPSITE_OPT.Policy)Math.Max(0, radioPolicy.SelectedIndex);
            data.OptChanged = true;
        }

        private void XtraFrmGroupNetManage_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult.OK != this.DialogResult)
            {
                return;
            }
            _accounts.ForEach(x =>
            {
                string strAccName = x.mInfo.strAccName;
                AccGroupNetOptData data = _dicGroupNetOptData[strAccName];
                if (!data.OptChanged)
                {
                    return;
                }
                KES_GROUPSITE_OPT opt = GroupSiteOptMgr.GetInstance().GetGroupOtpByAcc(strAccName) ?? new KES_GROUPSITE_OPT { AccName = strAccName };
                opt.UseGroup = data.EnableGroupNet;
                opt.GetGroupList = data.GroupNet;
                opt.GetPolicy = data.Policy;
                GroupSiteOptMgr.GetInstance().UpdateGroupOpt(opt);
            });
        }
    }
}
