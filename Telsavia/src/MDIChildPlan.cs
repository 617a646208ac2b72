using System.Windows.Forms;
using HttpUtil;

namespace Telsavia
{
    /// <summary>
    /// 旧界面的计划管理窗体：账户的计划和单元（UCTreeView），嵌在账户的 MDIChildFram 中
    /// </summary>
    public class MDIChildPlan : Form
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
            this.ucTreeView = new Telsavia.UCTreeView();
            this.SuspendLayout();
            // 
            // ucTreeView
            // 
            this.ucTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTreeView.Location = new System.Drawing.Point(0, 0);
            this.ucTreeView.Name = "ucTreeView";
            this.ucTreeView.Size = new System.Drawing.Size(200, 400);
            this.ucTreeView.TabIndex = 0;
            // 
            // MDIChildPlan
            // 
            this.ClientSize = new System.Drawing.Size(200, 400);
            this.Controls.Add(this.ucTreeView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MDIChildPlan";
            this.Text = "计划管理";
            this.ResumeLayout(false);
        }

        private Telsavia.UCTreeView ucTreeView;
        #endregion

        public MDIChildPlan(MDIChildFram parentForm)
        {
            InitializeComponent();
        }

        /// <summary>
        /// 列出账户已同步的计划和单元
        /// </summary>
        public void IniAccountInfo(SingleAccount accountInfo)
        {
            this.Text = accountInfo.mInfo.strAccName;
            ucTreeView.AddRootNode(accountInfo.mInfo.strAccName);
        }
    }
}
