/*
 * A dialog for choosing which task to move keywords into. It shows the word count and a list of
 * other task names, copies the selected name into a label whenever the selection changes, and
 * refuses to close with OK until a name has been picked. Callers read the choice through
 * GetSelectedTaskName after ShowDialog returns.
 */
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telsavia.TaskOperator
{
    public class XtraFrmMoveWordsToOtherTask : DevExpress.XtraEditors.XtraForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XtraFrmMoveWordsToOtherTask));
            this.lSelectedTask = new DevExpress.XtraEditors.LabelControl();
            this.lWordsCount = new DevExpress.XtraEditors.LabelControl();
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
            // lWordsCount
            // 
            this.lWordsCount.Location = new System.Drawing.Point(96, 12);
            this.lWordsCount.Name = "lWordsCount";
            this.lWordsCount.Size = new System.Drawing.Size(0, 14);
            this.lWordsCount.TabIndex = 12;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(233, 218);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = global::System.Windows.Forms.DialogResult.OK;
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
            this.labelControl2.Text = "移动到任务:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(64, 14);
            this.labelControl1.TabIndex = 7;
            this.labelControl1.Text = "关键词数量:";
            // 
            // XtraFrmMoveWordsToOtherTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 253);
            this.Controls.Add(this.lSelectedTask);
            this.Controls.Add(this.lWordsCount);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lbOtherTasks);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFrmMoveWordsToOtherTask";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "移动关键词";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XtraFrmMoveWordsToOtherTask_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.lbOtherTasks)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.LabelControl lSelectedTask;
        private DevExpress.XtraEditors.LabelControl lWordsCount;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.ListBoxControl lbOtherTasks;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        #endregion

        public XtraFrmMoveWordsToOtherTask(int wordsCount, List<string> otherTasksName)
        {
            InitializeComponent();

            Init(wordsCount, otherTasksName);
        }

        private void Init(int wordsCount, List<string> otherTasksName)
        {
            this.lWordsCount.Text = wordsCount.ToString();
            // The list is bound directly to the name strings, so SelectedValue is the task name
            // itself.
            this.lbOtherTasks.DataSource = otherTasksName;
        }
        
        public string GetSelectedTaskName()
        {
            // The label text serves as the stored selection, so this returns the most recently
            // selected name, or an empty string if none was selected.
            return this.lSelectedTask.Text;
        }
        
        private void lbOtherTasks_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.lSelectedTask.Text = this.lbOtherTasks.SelectedValue.ToString();
        }

        private void XtraFrmMoveWordsToOtherTask_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Only an OK close with no selection is cancelled. Cancel or the close box always
            // closes the dialog.
            if (System.Windows.Forms.DialogResult.OK == this.DialogResult && string.IsNullOrEmpty(this.lSelectedTask.Text))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("请选择目标任务！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
            }
        }
    }
}
