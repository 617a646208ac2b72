using System.Linq;
using System.Windows.Forms;
using DataType;
using DevExpress.XtraEditors;
using Telsavia.DataSource;
using Telsavia.Imp;
using Telsavia.ParamSetting;

namespace Telsavia.NoToneWords
{
    /// <summary>
    /// 禁止调词：当前任务的禁止调价关键词，每行一个；用 [ ] 括起的词表示名称中含有该词的关键词都不调价。
    /// 确定后写入任务的禁推词文件（MoveChooseWord.Save），并更新 TaskForbidWordsMgr 中该任务的设置；
    /// 有词时任务参数的禁止调词标志打开，任务下次开始时按它过滤关键词。
    /// </summary>
    public class XtraFrmNoToneWordName : XtraForm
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
            this.memoWords = new DevExpress.XtraEditors.MemoEdit();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.memoWords.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(336, 28);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "每行一个不调价的关键词；[词] 表示名称中含有该词的关键词都不调价";
            // 
            // memoWords
            // 
            this.memoWords.Location = new System.Drawing.Point(12, 46);
            this.memoWords.Name = "memoWords";
            this.memoWords.Size = new System.Drawing.Size(336, 220);
            this.memoWords.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(176, 278);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(273, 278);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            // 
            // XtraFrmNoToneWordName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 313);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.memoWords);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFrmNoToneWordName";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "禁止调词";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XtraFrmNoToneWordName_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.memoWords.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.MemoEdit memoWords;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        #endregion

        private TaskBase _task;

        /// <summary>
        /// 显示当前任务的禁止调价关键词：TaskForbidWordsMgr 中有该任务的设置时用它，否则读任务的禁推词文件
        /// </summary>
        public XtraFrmNoToneWordName()
        {
            InitializeComponent();
            _task = TaskAllocator.GetInstance().GetCurrentTask();
            if (_task == null)
            {
                memoWords.Enabled = false;
                return;
            }
            this.Text = "禁止调词 - " + _task.TaskName;
            KES_TASK_FORBIDWORDS_INFO info = TaskForbidWordsMgr.GetInstance().GetTaskForbidWordsInfo(_task.AccountName, _task.TaskName);
            memoWords.Text = info != null ? info.ForbidWords : MoveChooseWord.Reade(_task.AccountName, _task.TaskName);
        }

        private void XtraFrmNoToneWordName_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult.OK != this.DialogResult)
            {
                return;
            }
            if (_task == null)
            {
                XtraMessageBox.Show("请选中任务节点", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Cancel = true;
                return;
            }
            // 每行一个词，以 \r\n 连接：MoveChooseWord.IsNoToneWords 按它拆分
            string strWords = string.Join("\r\n", memoWords.Text.Replace("\r\n", "\n").Split('\n').Select(x => x.Trim()).Where(x => x.Length > 0));
            MoveChooseWord.Save(strWords);
            KES_TASK_FORBIDWORDS_INFO info = TaskForbidWordsMgr.GetInstance().GetTaskForbidWordsInfo(_task.AccountName, _task.TaskName);
            if (info == null)
            {
                info = new KES_TASK_FORBIDWORDS_INFO();
                TaskForbidWordsMgr.GetInstance().AddTaskForbidWordsInfo(_task.AccountName, _task.TaskName, info);
            }
            info.ForbidWords = strWords;
            info.ConvertToList();
            ParamSettingManager.Manager.UpdateEnableForbidWordFlag(_task.AccountName, _task.TaskName, strWords.Length > 0);
        }
    }
}
