/*
 * Shows an account's plans as checkable root nodes with their units as child nodes, loaded through
 * DBManager, and reports which units are checked. Checking a node checks or unchecks all its
 * descendants, and its parent becomes checked only when every sibling is checked. The checked
 * units are returned either as a quoted, comma-separated id string or as the report entities whose
 * UnitID matches.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DataType;
using DbMgr;

namespace Telsavia.XtraUCTreeList
{
    public partial class XtraUCTreeView : DevExpress.XtraEditors.XtraUserControl
    {
        public XtraUCTreeView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each plan becomes a root node tagged with its SelectIDName, and every unit whose planid
        /// equals the plan id is appended beneath it, tagged with its UNIT_INFO_T; the unit list is
        /// scanned once per plan. Existing nodes are not removed, so a second call adds the plans
        /// again.
        /// </summary>
        public void AddRootNode(string accountName)
        {
            List<SelectIDName> sIn = new List<SelectIDName>();
            sIn = DBManager.GetInstance().SelelctPlannameAndPlanId(accountName);
            List<UNIT_INFO_T> unitinfos = new List<UNIT_INFO_T>();
            DBManager.GetInstance().queryUnitInfo(accountName, ref unitinfos);
            foreach (SelectIDName s1 in sIn)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode treeNode = this.treeList1.AppendNode(new object[] { s1.Name }, null, s1);
                treeNode.Tag = s1;
                foreach (UNIT_INFO_T unit in unitinfos)
                {
                    if (unit.planid == s1.id)
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode uTreeNode = this.treeList1.AppendNode(new object[] { unit.unitname }, treeNode);
                        uTreeNode.Tag = unit;
                    }
                }
            }
        }

        /// <summary>
        /// Recurses through every level below treeNode, with BeginUnboundLoad and EndUnboundLoad
        /// around each level's changes.
        /// </summary>
        private void CheckAllChildNodes(DevExpress.XtraTreeList.Nodes.TreeListNode treeNode, bool nodeChecked)
        {
            this.treeList1.BeginUnboundLoad();
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in treeNode.Nodes)
            {
                node.Checked = nodeChecked;
                if (node.Nodes.Count > 0)
                {
                    CheckAllChildNodes(node, nodeChecked);
                }
            }
            this.treeList1.EndUnboundLoad();
        }

        /// <summary>
        /// After the children follow the node, the parent is checked only if all its children are
        /// checked; for example, two of three units checked leaves the plan unchecked. Only one
        /// level up is updated, which matches the two-level tree AddRootNode builds.
        /// </summary>
        private void treeList1_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            CheckAllChildNodes(e.Node, e.Node.Checked);
            bool isCheckeSelf = true;
            if (e.Node.ParentNode != null)
            {
                this.treeList1.BeginUnboundLoad();
                for (int i = 0; i < e.Node.ParentNode.Nodes.Count; i++)
                {
                    if (e.Node.ParentNode.Nodes[i].Checked == false)
                    {
                        isCheckeSelf = false;
                    }
                }
                e.Node.ParentNode.Checked = isCheckeSelf;
                this.treeList1.EndUnboundLoad();
            }
        }

        public void CheckedAll()
        {
            this.treeList1.BeginUnboundLoad();
            this.treeList1.CheckAll();
            this.treeList1.EndUnboundLoad();
        }

        public void CheckedCancel()
        {
            this.treeList1.BeginUnboundLoad();
            this.treeList1.UncheckAll();
            this.treeList1.EndUnboundLoad();
        }

        /// <summary>
        /// Reads only the second level, so plan nodes count only through their units. If units with
        /// ids 7 and 9 are checked, the result is '7','9' with the trailing comma removed; if
        /// nothing is checked, the result is null.
        /// </summary>
        public string SelectUnitIDByView()
        {

            string strUnitId = string.Empty;
            StringBuilder unitIdStr = new StringBuilder();
            for (int i = 0; i < treeList1.Nodes.Count; i++)
            {
                for (int j = 0; j < treeList1.Nodes[i].Nodes.Count; j++)
                {
                    //用于判断父节点下至少有一个子节点的被check状态==true的情况
                    if (treeList1.Nodes[i].Nodes[j].Checked == true)
                    {
                        UNIT_INFO_T unitinfo = (UNIT_INFO_T)(treeList1.Nodes[i].Nodes[j].Tag);
                        unitIdStr.Append("'" + unitinfo.unitid + "',");
                    }
                }
            }
            
            if (unitIdStr.Length > 0)
            {
                strUnitId = unitIdStr.ToString().Substring(0, unitIdStr.Length - 1);
            }
            else
            {
                strUnitId = null;
                return null;
            }
            return strUnitId;
        }

        /// <summary>
        /// Loads the word report rows for the account and filter string first, then keeps rows
        /// whose UnitID equals a checked unit's id, in tree order; rows for unchecked units are
        /// dropped.
        /// </summary>
        public List<REPORT_ENTITY_T> SelectUnitIDByView1(string accountName,string str)
        {

            string strUnitId = string.Empty;
            List<REPORT_ENTITY_T> reList=new List<REPORT_ENTITY_T>();
            
            List<REPORT_ENTITY_T> reInfo = DBManager.GetInstance().SelectWordInfo(accountName, str);
            for (int i = 0; i < treeList1.Nodes.Count; i++)
            {
                for (int j = 0; j < treeList1.Nodes[i].Nodes.Count; j++)
                {
                    //用于判断父节点下至少有一个子节点的被check状态==true的情况
                    if (treeList1.Nodes[i].Nodes[j].Checked == true)
                    {
                        UNIT_INFO_T unitinfo = (UNIT_INFO_T)(treeList1.Nodes[i].Nodes[j].Tag);
                        strUnitId = unitinfo.unitid;
                        for (int k = 0; k < reInfo.Count;k++ )
                        {
                            if (strUnitId == reInfo[k].UnitID)
                            {
                                reList.Add(reInfo[k]);
                            }
                        }
                    }
                }
            }
            return reList;
        }

        /// <summary>
        /// Focuses the node whose check state is about to change, so FocusedNode names the node
        /// being checked.
        /// </summary>
        private void treeList1_BeforeCheckNode(object sender, DevExpress.XtraTreeList.CheckNodeEventArgs e)
        {
            //通过选中一个node，可以用treeList1.FocusedNode获得
            this.treeList1.FocusedNode = e.Node;
        }
    }
}
