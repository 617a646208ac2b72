using System.Collections.Generic;
using DataType;
using DbMgr;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using HttpUtil;
using Telsavia.DataSource;

namespace Telsavia.Tools
{
    /// <summary>
    /// 工具页各窗体的底：无边框的窗体，左侧为账户树：账户 → 计划 → 单元（计划、单元取自本地数据库），每个节点的
    /// Tag 为 VTAccListData，勾选状态记在其 Selected 中；其余为各窗体自己的控件，多为一个只读列表
    /// </summary>
    public class XtraFrmToolBase : XtraForm
    {
        #region UI窗体代码
        protected System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 账户树（停靠在左侧，由各窗体加入 Controls，排在最后）：列到计划或单元时可勾选；只列账户时窄一些
        /// </summary>
        private void InitializeComponent()
        {
            this.treeListAcc = new DevExpress.XtraTreeList.TreeList();
            this.colAcc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.treeListAcc)).BeginInit();
            this.SuspendLayout();
            // 
            // treeListAcc
            // 
            this.treeListAcc.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colAcc});
            this.treeListAcc.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeListAcc.Location = new System.Drawing.Point(0, 0);
            this.treeListAcc.Name = "treeListAcc";
            this.treeListAcc.OptionsBehavior.Editable = false;
            this.treeListAcc.OptionsMenu.EnableColumnMenu = false;
            this.treeListAcc.OptionsView.ShowCheckBoxes = _deepest != VTAccListDataType.Account;
            this.treeListAcc.Size = new System.Drawing.Size(_deepest != VTAccListDataType.Account ? 200 : 160, 500);
            this.treeListAcc.TabIndex = 0;
            this.treeListAcc.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeListAcc_AfterCheckNode);
            // 
            // colAcc
            // 
            this.colAcc.Caption = "账户列表";
            this.colAcc.Name = "colAcc";
            this.colAcc.Visible = true;
            this.colAcc.VisibleIndex = 0;
            // 
            // XtraFrmToolBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            ((System.ComponentModel.ISupportInitialize)(this.treeListAcc)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 只读列表 gridControl1（填满其余，由各窗体加入 Controls），列为给出的各列
        /// </summary>
        protected void InitializeGrid(params DevExpress.XtraGrid.Columns.GridColumn[] columns)
        {
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.TabIndex = 2;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(columns);
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
        }

        protected DevExpress.XtraTreeList.TreeList treeListAcc;
        protected DevExpress.XtraTreeList.Columns.TreeListColumn colAcc;
        protected DevExpress.XtraGrid.GridControl gridControl1;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        #endregion

        /// <summary>
        /// 账户树列到哪一级
        /// </summary>
        private VTAccListDataType _deepest;

        internal XtraFrmToolBase(VTAccListDataType deepest)
        {
            _deepest = deepest;
            InitializeComponent();
        }

        /// <summary>
        /// 重建账户树，列到窗体所需的一级为止；焦点在第一个账户上
        /// </summary>
        public void InitAccListData(List<SingleAccount> accList)
        {
            treeListAcc.BeginUnboundLoad();
            treeListAcc.Nodes.Clear();
            foreach (SingleAccount acc in accList)
            {
                string strAccName = acc.mInfo.strAccName;
                VTAccListData accData = new VTAccListData { Name = strAccName, Id = strAccName, Type = VTAccListDataType.Account };
                TreeListNode accNode = treeListAcc.AppendNode(new object[] { strAccName }, null, accData);
                if (_deepest == VTAccListDataType.Account)
                {
                    continue;
                }
                foreach (SelectIDName plan in DBManager.GetInstance().SelelctPlannameAndPlanId(strAccName))
                {
                    VTAccListData planData = new VTAccListData { Name = plan.Name, Id = plan.id, Type = VTAccListDataType.Plan, ParentData = accData };
                    TreeListNode planNode = treeListAcc.AppendNode(new object[] { plan.Name }, accNode, planData);
                    if (_deepest == VTAccListDataType.Plan)
                    {
                        continue;
                    }
                    foreach (SelectIDName unit in DBManager.GetInstance().SelelctUntiIdAndNameByPlannID(strAccName, plan.id))
                    {
                        VTAccListData unitData = new VTAccListData { Name = unit.Name, Id = unit.id, Type = VTAccListDataType.Unit, ParentData = planData };
                        treeListAcc.AppendNode(new object[] { unit.Name }, planNode, unitData);
                    }
                }
            }
            treeListAcc.EndUnboundLoad();
            if (treeListAcc.Nodes.Count > 0)
            {
                treeListAcc.FocusedNode = treeListAcc.Nodes[0];
            }
        }

        /// <summary>
        /// 列出已登录的账户
        /// </summary>
        public void LoadAccList()
        {
            InitAccListData(AccountsMgr.GetInstance().GetAccList());
        }

        private void treeListAcc_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            CheckChildren(e.Node);
        }

        /// <summary>
        /// 勾选（或取消）一个节点时，它下面的节点随之勾选（或取消）
        /// </summary>
        private static void CheckChildren(TreeListNode node)
        {
            ((VTAccListData)node.Tag).Selected = node.Checked;
            foreach (TreeListNode child in node.Nodes)
            {
                child.Checked = node.Checked;
                CheckChildren(child);
            }
        }

        /// <summary>
        /// 勾选的某一级节点
        /// </summary>
        internal List<VTAccListData> GetSelected(VTAccListDataType type)
        {
            List<VTAccListData> list = new List<VTAccListData>();
            Collect(treeListAcc.Nodes, type, list);
            return list;
        }

        private static void Collect(TreeListNodes nodes, VTAccListDataType type, List<VTAccListData> list)
        {
            foreach (TreeListNode node in nodes)
            {
                VTAccListData data = (VTAccListData)node.Tag;
                if (data.Type == type && data.Selected)
                {
                    list.Add(data);
                }
                Collect(node.Nodes, type, list);
            }
        }

        /// <summary>
        /// 节点所属账户的名称
        /// </summary>
        internal static string AccountOf(VTAccListData data)
        {
            while (data.ParentData != null)
            {
                data = data.ParentData;
            }
            return data.Name;
        }
    }
}
