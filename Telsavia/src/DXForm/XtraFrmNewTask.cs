using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Telsavia.DXForm
{
    /// <summary>
    /// 新建任务 / 重命名任务：输入任务名。空名和列表中已有的名字不被接受，对话框保持打开。
    /// </summary>
    public class XtraFrmNewTask : DevExpress.XtraEditors.XtraForm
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
            this.txtTaskName = new DevExpress.XtraEditors.TextEdit();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 25);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(52, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "任务名称:";
            // 
            // txtTaskName
            // 
            this.txtTaskName.Location = new System.Drawing.Point(84, 22);
            this.txtTaskName.Name = "txtTaskName";
            this.txtTaskName.Size = new System.Drawing.Size(190, 20);
            this.txtTaskName.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(100, 64);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(199, 64);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            // 
            // XtraFrmNewTask
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 102);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtTaskName);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFrmNewTask";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新建任务";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XtraFrmNewTask_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtTaskName;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        #endregion

        /// <summary>
        /// 账户下已有的任务名（重命名时不含原名）
        /// </summary>
        private List<string> _existNames;

        public XtraFrmNewTask(List<string> existNames, bool isNew)
            : this(string.Empty, existNames, isNew)
        {
        }

        /// <summary>
        /// isNew 为 false 时是重命名：标题为“重命名任务”，输入框先填入原任务名。
        /// </summary>
        public XtraFrmNewTask(string taskName, List<string> existNames, bool isNew)
        {
            InitializeComponent();
            _existNames = existNames ?? new List<string>();
            this.Text = isNew ? "新建任务" : "重命名任务";
            this.txtTaskName.Text = taskName;
        }

        /// <summary>
        /// 去掉首尾空白后的任务名
        /// </summary>
        public string GetTaskName()
        {
            return this.txtTaskName.Text.Trim();
        }

        private void XtraFrmNewTask_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult.OK != this.DialogResult)
            {
                return;
            }
            string strMessage = null;
            if (string.IsNullOrEmpty(GetTaskName()))
            {
                strMessage = "任务名称不能为空！";
            }
            else if (_existNames.Contains(GetTaskName()))
            {
                strMessage = "该任务名称已存在，请重新输入！";
            }
            if (strMessage != null)
            {
                XtraMessageBox.Show(strMessage, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtTaskName.Focus();
                e.Cancel = true;
            }
        }
    }
}
