using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using HttpUtil;

namespace Telsavia.AccountExpire
{
    /// <summary>
    /// 到期查询：列出账户，并在后台逐个向授权服务询问（AccExpireDeal 的同一请求），显示服务的回答。
    /// </summary>
    public class XtraFrmAccsExpire : DevExpress.XtraEditors.XtraForm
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
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAccName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExpireInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Location = new System.Drawing.Point(12, 12);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(400, 200);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAccName,
            this.colExpireInfo});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            // 
            // colAccName
            // 
            this.colAccName.Caption = "账户";
            this.colAccName.FieldName = "AccName";
            this.colAccName.Name = "colAccName";
            this.colAccName.Visible = true;
            this.colAccName.VisibleIndex = 0;
            this.colAccName.Width = 140;
            // 
            // colExpireInfo
            // 
            this.colExpireInfo.Caption = "到期信息";
            this.colExpireInfo.FieldName = "ExpireInfo";
            this.colExpireInfo.Name = "colExpireInfo";
            this.colExpireInfo.Visible = true;
            this.colExpireInfo.VisibleIndex = 1;
            this.colExpireInfo.Width = 256;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(337, 222);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "确定";
            // 
            // XtraFrmAccsExpire
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 257);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFrmAccsExpire";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "账户到期查询";
            this.Shown += new System.EventHandler(this.XtraFrmAccsExpire_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colAccName;
        private DevExpress.XtraGrid.Columns.GridColumn colExpireInfo;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        #endregion

        /// <summary>
        /// 表格的一行
        /// </summary>
        private class ExpireRow
        {
            public string AccName { get; set; }
            public string ExpireInfo { get; set; }
        }

        private BindingList<ExpireRow> _rows = new BindingList<ExpireRow>();

        public XtraFrmAccsExpire(List<SingleAccount> accounts)
        {
            InitializeComponent();
            accounts.ForEach(x => _rows.Add(new ExpireRow { AccName = x.mInfo.strAccName, ExpireInfo = "正在查询..." }));
            this.gridControl1.DataSource = _rows;
        }

        private void XtraFrmAccsExpire_Shown(object sender, EventArgs e)
        {
            List<ExpireRow> rows = new List<ExpireRow>(_rows);
            Thread thrQuery = new Thread(() => rows.ForEach(QueryRow));
            thrQuery.IsBackground = true;
            thrQuery.Start();
        }

        /// <summary>
        /// 在后台线程询问一个账户；回答放回界面线程显示（窗体已关闭则丢弃）
        /// </summary>
        private void QueryRow(ExpireRow row)
        {
            // 服务拒绝时返回 "账户：名称\r\n说明"，只显示说明；无拒绝（或连不上服务）时返回 null
            string strTip = AccExpireDeal.GetInstance().QueryExpire(row.AccName);
            string strInfo = strTip == null ? "未查询到到期信息" : strTip.Substring(strTip.IndexOf('\n') + 1);
            try
            {
                this.BeginInvoke(new Action(() =>
                {
                    row.ExpireInfo = strInfo;
                    this.gridView1.RefreshData();
                }));
            }
            catch (InvalidOperationException)
            {
            }
        }
    }
}
