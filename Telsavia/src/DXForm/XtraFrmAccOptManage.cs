/*
 * Lets a user view and edit three per-account settings (a domain, an excluded domain and an API
 * token) in a DevExpress dialog. The constructor binds the account list to treeListAcc and fills
 * _dicAccOptData from DBManager, with one entry per account name. Focusing a node copies that
 * account's entry into the text boxes. Each text change goes through AccOptValueChanged back into
 * the entry of whichever node is focused, and marks it changed. On close, each changed entry is
 * written to DBManager and announced to QueryDeal, and its domain and token are applied to the
 * matching SingleAccount in the same list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DbMgr;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using HttpUtil;
using QueryRank;

namespace Telsavia.DXForm
{
    /// <summary>
    /// Edits each account's domain, excluded domain and API token. Edits are held in _dicAccOptData
    /// and are saved and announced only when the form closes without Cancel.
    /// </summary>
    public class XtraFrmAccOptManage : XtraForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not during
            // finalization. base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Telsavia.DXForm.XtraFrmAccOptManage));
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textDebarDomain = new DevExpress.XtraEditors.TextEdit();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editDebarDomain = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtDomain = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtTokenValue = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.treeListAcc = new DevExpress.XtraTreeList.TreeList();
            this.colAcc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textDebarDomain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDebarDomain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDomain.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTokenValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListAcc)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(309, 219);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(407, 219);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textDebarDomain);
            this.groupBox1.Controls.Add(this.editDebarDomain);
            this.groupBox1.Controls.Add(this.labelControl2);
            this.groupBox1.Controls.Add(this.txtDomain);
            this.groupBox1.Controls.Add(this.labelControl1);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(192, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(290, 112);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "域名设置";
            // 
            // textDebarDomain
            // 
            this.textDebarDomain.Location = new System.Drawing.Point(91, 74);
            this.textDebarDomain.Name = "textDebarDomain";
            this.textDebarDomain.Properties.ContextMenuStrip = this.contextMenuStrip1;
            this.textDebarDomain.Size = new System.Drawing.Size(173, 20);
            this.textDebarDomain.TabIndex = 13;
            this.textDebarDomain.EditValueChanged += new System.EventHandler(this.textDebarDomain_EditValueChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // editDebarDomain
            // 
            this.editDebarDomain.Location = new System.Drawing.Point(92, 73);
            this.editDebarDomain.Name = "editDebarDomain";
            this.editDebarDomain.Size = new System.Drawing.Size(173, 87);
            this.editDebarDomain.TabIndex = 12;
            this.editDebarDomain.Visible = false;
            this.editDebarDomain.EditValueChanged += new System.EventHandler(this.memoEdit1_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))); ;
            this.labelControl2.Location = new System.Drawing.Point(15, 74);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 14);
            this.labelControl2.TabIndex = 11;
            this.labelControl2.Text = "排除域名：";
            // 
            // txtDomain
            // 
            this.txtDomain.Location = new System.Drawing.Point(92, 36);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.Properties.ContextMenuStrip = this.contextMenuStrip1;
            this.txtDomain.Size = new System.Drawing.Size(173, 20);
            this.txtDomain.TabIndex = 9;
            this.txtDomain.EditValueChanged += new System.EventHandler(this.txtDomain_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))); ;
            this.labelControl1.Location = new System.Drawing.Point(15, 39);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 14);
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = "域名：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtTokenValue);
            this.groupBox2.Controls.Add(this.labelControl3);
            this.groupBox2.ForeColor = System.Drawing.Color.Black;
            this.groupBox2.Location = new System.Drawing.Point(192, 128);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(290, 77);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "百度API设置";
            // 
            // txtTokenValue
            // 
            this.txtTokenValue.Location = new System.Drawing.Point(92, 33);
            this.txtTokenValue.Name = "txtTokenValue";
            this.txtTokenValue.Properties.ContextMenuStrip = this.contextMenuStrip1;
            this.txtTokenValue.Size = new System.Drawing.Size(173, 20);
            this.txtTokenValue.TabIndex = 5;
            this.txtTokenValue.EditValueChanged += new System.EventHandler(this.txtTokenValue_EditValueChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))); ;
            this.labelControl3.Location = new System.Drawing.Point(15, 36);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(51, 14);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Token值:";
            // 
            // treeListAcc
            // 
            this.treeListAcc.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colAcc});
            this.treeListAcc.Location = new System.Drawing.Point(8, 12);
            this.treeListAcc.Name = "treeListAcc";
            this.treeListAcc.OptionsBehavior.AllowQuickHideColumns = false;
            this.treeListAcc.OptionsBehavior.Editable = false;
            this.treeListAcc.OptionsMenu.EnableColumnMenu = false;
            this.treeListAcc.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeListAcc.OptionsView.ShowRoot = false;
            this.treeListAcc.Size = new System.Drawing.Size(170, 197);
            this.treeListAcc.TabIndex = 5;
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
            // XtraFrmAccOptManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(491, 247);
            this.Controls.Add(this.treeListAcc);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFrmAccOptManage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "账户配置管理";
            this.Activated += new System.EventHandler(this.XtraFrmAccOptManage_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.XtraFrmAccOptManage_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textDebarDomain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDebarDomain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDomain.Properties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTokenValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListAcc)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtDomain;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.TextEdit txtTokenValue;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraTreeList.TreeList treeListAcc;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAcc;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private DevExpress.XtraEditors.MemoEdit editDebarDomain;
        private DevExpress.XtraEditors.TextEdit textDebarDomain;

        /// <summary>
        /// This is the caller's own list, not a copy. Closing writes the new domain and token into
        /// its items, and a null list skips saving entirely.
        /// </summary>
        private List<SingleAccount> _accounts;
        /// <summary>
        /// Keyed by account name. Each entry buffers one account's settings from load until close.
        /// </summary>
        private Dictionary<string, AccOptData> _dicAccOptData = new Dictionary<string, AccOptData>();

        public XtraFrmAccOptManage(List<SingleAccount> accounts)
        {
            // This must run before Init, because Init assigns a DataSource to treeListAcc, which
            // InitializeComponent creates.
            InitializeComponent();
            _accounts = accounts;
            // Init runs three database queries per account on the calling thread before the form
            // is shown.
            Init(accounts);
        }

        /// <summary>
        /// Reads the current domain, excluded domain and token from the database for every account.
        /// If an account name appears twice, the later account's values replace the earlier entry.
        /// </summary>
        private void Init(List<SingleAccount> accounts)
        {
            // The list is bound before the dictionary is filled. If binding raises
            // FocusedNodeChanged here, it finds no entry yet and leaves the boxes as they are.
            treeListAcc.DataSource = accounts;
            accounts.ForEach(x =>
            {
                string strAccName = x.mInfo.strAccName;
                AccOptData optData = new AccOptData();
                string strDomain = DBManager.GetInstance().QueryDomainInLoginInfo(strAccName);
                optData.Domain = strDomain;
                string strDebarDomain = DBManager.GetInstance().QueryLoginInfoDebarDomain(strAccName);
                optData.DebarDomain = strDebarDomain;
                string strToken = DBManager.GetInstance().QueryTokenInLoginInfo(strAccName);
                optData.TokenValue = strToken;
                if (!_dicAccOptData.ContainsKey(strAccName))
                {
                    _dicAccOptData.Add(strAccName, optData);
                }
                else
                {
                    _dicAccOptData[strAccName] = optData;
                }
            });
        }

        private void treeListAcc_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Setting the text boxes below raises their EditValueChanged handlers. So when a shown
            // value differs from the one displayed before, the focused account gets OptChanged set
            // and its domain values lowercased, even without typing.
            object record = treeListAcc.GetDataRecordByNode(e.Node);
            // The is test also rejects null, so nodes whose records are not SingleAccount are
            // ignored.
            if (record == null || !(record is SingleAccount))
            {
                return;
            }
            SingleAccount account = record as SingleAccount;
            string strAccName = account.mInfo.strAccName;
            // With no entry for this account, the boxes keep the previous account's values.
            if (_dicAccOptData.ContainsKey(strAccName))
            {
                txtDomain.Text = _dicAccOptData[strAccName].Domain;
                textDebarDomain.Text = _dicAccOptData[strAccName].DebarDomain;
                txtTokenValue.Text = _dicAccOptData[strAccName].TokenValue;
            }
            // Selecting the whole domain lets typing replace it rather than append to it.
            txtDomain.Focus();
            txtDomain.SelectAll();
        }

        private void txtDomain_EditValueChanged(object sender, EventArgs e)
        {
            AccOptValueChanged("Domain");
        }

        private void txtTokenValue_EditValueChanged(object sender, EventArgs e)
        {
            AccOptValueChanged("TokenValue");
        }

        /// <summary>
        /// optType must be "Domain", "DebarDomain" or "TokenValue". Any other value only sets
        /// OptChanged.
        /// </summary>
        private void AccOptValueChanged(string optType)
        {
            // FocusedNode is null when the list is empty or nothing is focused. Edits typed then
            // are not stored anywhere.
            DevExpress.XtraTreeList.Nodes.TreeListNode node = treeListAcc.FocusedNode;
            if (node == null)
            {
                return;
            }
            object record = treeListAcc.GetDataRecordByNode(node);
            if (record == null || !(record is SingleAccount))
            {
                return;
            }
            SingleAccount account = record as SingleAccount;
            string strAccName = account.mInfo.strAccName;
            // For a name with no entry, the edit is dropped and OptChanged stays unset, so closing
            // writes nothing for that account.
            if (_dicAccOptData.ContainsKey(strAccName))
            {
                switch (optType)
                {
                    case "Domain":
                        // Domain is lowercased but not trimmed. Only the excluded
                        // domain is trimmed.
                        _dicAccOptData[strAccName].Domain = txtDomain.Text.ToLower();
                        break;
                    case "DebarDomain":
                        // For example, "  Example.COM " is stored as "example.com".
                        _dicAccOptData[strAccName].DebarDomain = textDebarDomain.Text.Trim().ToLower();
                        break;
                    case "TokenValue":
                        // The token is kept exactly as typed, with its case and surrounding
                        // spaces.
                        _dicAccOptData[strAccName].TokenValue = txtTokenValue.Text;
                        break;
                }
                // One changed field is enough for closing to write all three fields of this
                // account.
                _dicAccOptData[strAccName].OptChanged = true;
            }
        }

        /// <summary>
        /// btnOk and btnCancel set DialogResult through their own DialogResult property. Any result
        /// other than Cancel proceeds to save.
        /// </summary>
        private void XtraFrmAccOptManage_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cancel discards every buffered edit. Nothing reaches the database or QueryDeal.
            if (_accounts == null || DialogResult.Cancel == this.DialogResult)
            {
                return;
            }
            _accounts.ForEach(x =>
            {
                string strAccName = x.mInfo.strAccName;
                // Iteration follows _accounts rather than the dictionary, so only accounts still
                // in the list and marked changed are written.
                if (_dicAccOptData.ContainsKey(strAccName) && _dicAccOptData[strAccName].OptChanged)
                {
                    string strDomain = _dicAccOptData[strAccName].Domain;
                    // The in-memory account is updated as well, so code holding the same list sees
                    // the new domain without reloading.
                    x.mInfo.strDomain = strDomain;
                    // Each field is stored in the database before QueryDeal is notified of it.
                    DBManager.GetInstance().UpdateDomainInLoginInfo(strAccName, strDomain);
                    // Each notification passes the same value that was just stored, keyed by the
                    // account name.
                    QueryDeal.GetInstance().DomainChangeNotify(strAccName, strDomain);
                    string strDebarDomain = _dicAccOptData[strAccName].DebarDomain;
                    DBManager.GetInstance().UpdateLoginInfoDebarDomain(strAccName, strDebarDomain);
                    QueryDeal.GetInstance().DebarDomainNotify(strAccName, strDebarDomain);
                    string strToken = _dicAccOptData[strAccName].TokenValue;
                    DBManager.GetInstance().UpdateTokenInLoginInfo(strAccName, strToken);
                    QueryDeal.GetInstance().TokenChangeNotify(strAccName, strToken);
                    // The token is also applied to the live account, not only stored.
                    x.SetAPIToken(strToken);
                }
            });
        }

        private void XtraFrmAccOptManage_Activated(object sender, EventArgs e)
        {
            // Focus returns to the domain box every time the dialog is activated, not only when it
            // first opens.
            txtDomain.Focus();
        }

        /// <summary>
        /// This handler belongs to the hidden editDebarDomain memo. Its text never reaches the
        /// buffer; the excluded domain comes only from textDebarDomain.
        /// </summary>
        private void memoEdit1_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void textDebarDomain_EditValueChanged(object sender, EventArgs e)
        {
            // The value is trimmed and lowercased inside AccOptValueChanged. The box itself keeps
            // the text as typed.
            AccOptValueChanged("DebarDomain");
        }
    }
}
