namespace Telsavia.Tools
{
    /// <summary>
    /// 小时报表：账户和计划的列表（InitAccListData、LoadAccList）；程序不取分时段的推广数据，没有报表可生成
    /// </summary>
    public class XtraFrmDataReporting : XtraFrmToolBase
    {
        #region UI窗体代码
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // XtraFrmDataReporting
            // 
            this.Controls.Add(this.treeListAcc);
            this.Name = "XtraFrmDataReporting";
            this.Text = "小时报表";
            this.ResumeLayout(false);
        }
        #endregion

        public XtraFrmDataReporting()
            : base(VTAccListDataType.Plan)
        {
            InitializeComponent();
        }
    }
}
