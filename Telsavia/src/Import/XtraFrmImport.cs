using System;
using System.Windows.Forms;

namespace Telsavia.Import
{
    /// <summary>
    /// 导入关键词：在当前任务账户的单元中，找出与文本文件（首行“关键词名称”，每行一个关键词）中名称相同的关键词。
    /// 确定后 SourceList 为找到的关键词，AppendFlag 为 true 时追加到任务列表，否则替换。
    /// </summary>
    public class XtraFrmImport : XtraFrmUnitWordsBase
    {
        #region UI窗体代码
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtFileName = new DevExpress.XtraEditors.TextEdit();
            this.btnBrowse = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(277, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "导入文件：";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(277, 38);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(220, 20);
            this.txtFileName.TabIndex = 3;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(503, 36);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(60, 23);
            this.btnBrowse.TabIndex = 4;
            this.btnBrowse.Text = "浏览...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // XtraFrmImport
            // 
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.btnBrowse);
            this.Name = "XtraFrmImport";
            this.Text = "导入关键词";
            ((System.ComponentModel.ISupportInitialize)(this.txtFileName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtFileName;
        private DevExpress.XtraEditors.SimpleButton btnBrowse;
        #endregion

        public XtraFrmImport()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "文本文档（*.txt）|*.txt";
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    txtFileName.Text = dlg.FileName;
                }
            }
        }

        /// <summary>
        /// 导入所选单元中与文件里名称相同的关键词
        /// </summary>
        protected override string TakeWords()
        {
            string strUnitIds = ucUnits.SelectUnitIDByView();
            if (string.IsNullOrEmpty(_accountName))
            {
                return "请选中任务节点";
            }
            if (strUnitIds == null)
            {
                return "请选择要导入关键词的单元！";
            }
            if (!System.IO.File.Exists(txtFileName.Text))
            {
                return "请选择导入文件！";
            }
            SourceList = ImportAndExport.Import(_accountName, txtFileName.Text, strUnitIds);
            return SourceList.Count == 0 ? "没有导入任何关键词！" : null;
        }
    }
}
