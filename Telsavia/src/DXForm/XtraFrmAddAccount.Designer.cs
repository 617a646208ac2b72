namespace Telsavia.DXForm
{
    partial class XtraFrmAddAccount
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XtraFrmAddAccount));
            this.txtAccountName = new DevExpress.XtraEditors.TextEdit();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.txtAnswer = new DevExpress.XtraEditors.TextEdit();
            this.cbxQuestion = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbIsSave = new DevExpress.XtraEditors.CheckEdit();
            this.btnNewAccount = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnswer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxQuestion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIsSave.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtAccountName
            // 
            this.txtAccountName.Location = new System.Drawing.Point(102, 34);
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.Properties.ContextMenuStrip = this.contextMenuStrip1;
            this.txtAccountName.Size = new System.Drawing.Size(138, 20);
            this.txtAccountName.TabIndex = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(28, 37);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(40, 14);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "用户名:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(28, 71);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(36, 14);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "密  码:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(28, 105);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(36, 14);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "问  题:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(28, 139);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(36, 14);
            this.labelControl4.TabIndex = 1;
            this.labelControl4.Text = "回  答:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(102, 68);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.ContextMenuStrip = this.contextMenuStrip1;
            this.txtPassword.Properties.UseSystemPasswordChar = true;
            this.txtPassword.Size = new System.Drawing.Size(138, 20);
            this.txtPassword.TabIndex = 1;
            // 
            // txtAnswer
            // 
            this.txtAnswer.Location = new System.Drawing.Point(102, 136);
            this.txtAnswer.Name = "txtAnswer";
            this.txtAnswer.Properties.ContextMenuStrip = this.contextMenuStrip1;
            this.txtAnswer.Size = new System.Drawing.Size(138, 20);
            this.txtAnswer.TabIndex = 3;
            // 
            // cbxQuestion
            // 
            this.cbxQuestion.Location = new System.Drawing.Point(102, 102);
            this.cbxQuestion.Name = "cbxQuestion";
            this.cbxQuestion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxQuestion.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxQuestion.Size = new System.Drawing.Size(138, 20);
            this.cbxQuestion.TabIndex = 2;
            // 
            // cbIsSave
            // 
            this.cbIsSave.Location = new System.Drawing.Point(26, 173);
            this.cbIsSave.Name = "cbIsSave";
            this.cbIsSave.Properties.Caption = "是否保存";
            this.cbIsSave.Size = new System.Drawing.Size(103, 19);
            this.cbIsSave.TabIndex = 4;
            // 
            // btnNewAccount
            // 
            this.btnNewAccount.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnNewAccount.Location = new System.Drawing.Point(205, 200);
            this.btnNewAccount.Name = "btnNewAccount";
            this.btnNewAccount.Size = new System.Drawing.Size(75, 23);
            this.btnNewAccount.TabIndex = 5;
            this.btnNewAccount.Text = "新建账号";
            // 
            // XtraFrmAddAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 236);
            this.Controls.Add(this.btnNewAccount);
            this.Controls.Add(this.cbIsSave);
            this.Controls.Add(this.cbxQuestion);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtAnswer);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtAccountName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFrmAddAccount";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新建账号";
            this.Activated += new System.EventHandler(this.XtraFrmAddAccount_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XtraFrmAddAccount_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.XtraFrmAddAccount_FormClosed);
            this.Load += new System.EventHandler(this.XtraFrmAddAccount_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnswer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxQuestion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIsSave.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit txtAccountName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.TextEdit txtAnswer;
        private DevExpress.XtraEditors.ComboBoxEdit cbxQuestion;
        private DevExpress.XtraEditors.CheckEdit cbIsSave;
        private DevExpress.XtraEditors.SimpleButton btnNewAccount;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    }
}
