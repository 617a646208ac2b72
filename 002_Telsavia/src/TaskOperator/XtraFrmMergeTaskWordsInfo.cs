using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Telsavia.TaskOperator
{
    /// <summary>
    /// 合并任务：选择一个任务，其关键词合并到当前任务中。
    /// </summary>
    public class XtraFrmMergeTaskWordsInfo : DevExpress.XtraEditors.XtraForm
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
            this.lSelectedTask = new DevExpress.XtraEditors.LabelControl();
            this.lCurrentTask = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.lbOtherTasks = new DevExpress.XtraEditors.ListBoxControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.lbOtherTasks)).BeginInit();
            this.SuspendLayout();
            // 
            // lSelectedTask
            // 
            this.lSelectedTask.Location = new System.Drawing.Point(96, 41);
            this.lSelectedTask.Name = "lSelectedTask";
            this.lSelectedTask.Size = new System.Drawing.Size(0, 14);
            this.lSelectedTask.TabIndex = 13;
            // 
            // lCurrentTask
            // 
            this.lCurrentTask.Location = new System.Drawing.Point(96, 12);
            this.lCurrentTask.Name = "lCurrentTask";
            this.lCurrentTask.Size = new System.Drawing.Size(0, 14);
            this.lCurrentTask.TabIndex = 12;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(233, 218);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(135, 218);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "确定";
            // 
            // lbOtherTasks
            // 
            this.lbOtherTasks.Location = new System.Drawing.Point(12, 70);
            this.lbOtherTasks.Name = "lbOtherTasks";
            this.lbOtherTasks.Size = new System.Drawing.Size(296, 139);
            this.lbOtherTasks.TabIndex = 9;
            this.lbOtherTasks.SelectedIndexChanged += new System.EventHandler(this.lbOtherTasks_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 41);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(64, 14);
            this.labelControl2.TabIndex = 8;
            this.labelControl2.Text = "合并的任务:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(64, 14);
            this.labelControl1.TabIndex = 7;
            this.labelControl1.Text = "当前任务:";
            // 
            // XtraFrmMergeTaskWordsInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 253);
            this.Controls.Add(this.lSelectedTask);
            this.Controls.Add(this.lCurrentTask);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lbOtherTasks);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFrmMergeTaskWordsInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "合并任务";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XtraFrmMergeTaskWordsInfo_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.lbOtherTasks)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lSelectedTask;
        private DevExpress.XtraEditors.LabelControl lCurrentTask;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.ListBoxControl lbOtherTasks;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        #endregion

        /// <summary>
        /// Shows the current task and lists the other tasks of the account. After the dialog
        /// closes, the caller reads the chosen name with GetSelectedTaskName.
        /// </summary>
        public XtraFrmMergeTaskWordsInfo(string currentTask, List<string> otherTasksName)
        {
            InitializeComponent();

            this.lCurrentTask.Text = currentTask;
            this.lbOtherTasks.DataSource = otherTasksName;
        }

        public string GetSelectedTaskName()
        {
            return this.lSelectedTask.Text;
        }

        private void lbOtherTasks_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.lSelectedTask.Text = this.lbOtherTasks.SelectedValue == null ? string.Empty : this.lbOtherTasks.SelectedValue.ToString();
        }

        private void XtraFrmMergeTaskWordsInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OK with no task chosen keeps the dialog open; Cancel always closes.
            if (DialogResult.OK == this.DialogResult && string.IsNullOrEmpty(this.lSelectedTask.Text))
            {
                XtraMessageBox.Show("请选择要合并的任务！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
            }
        }
    }
}
