using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataType;
using DbMgr;

namespace Telsavia
{
    public partial class UCTreeView : UserControl
    {
        public UCTreeView()
        {
            InitializeComponent();
        }
        #region 设置全选和反选
        /// <summary>
        /// Touches only plans and their units, the two levels AddRootNode builds. Checks set in
        /// code raise AfterCheck with Action Unknown, so no cascade runs.
        /// </summary>
        public bool CheckedAll() //全选
        {
            for (int i = 0; i < this.treeView1.Nodes.Count; i++)
            {

                treeView1.Nodes[i].Checked = true;
                for (int j = 0; j < this.treeView1.Nodes[i].Nodes.Count; j++)
                {
                    treeView1.Nodes[i].Nodes[j].Checked = true;
                }
            }
            return true;
        }
        /// <summary>
        /// Unchecks every plan and unit; it does not invert the current state.
        /// </summary>
        public void CheckedCancel()//反选
        {
            for (int i = 0; i < this.treeView1.Nodes.Count; i++)
            {

                treeView1.Nodes[i].Checked = false;
                for (int j = 0; j < this.treeView1.Nodes[i].Nodes.Count; j++)
                {
                    treeView1.Nodes[i].Nodes[j].Checked = false;
                }
            }
        }


        //父节点影响所有子节点
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            //选择事件的参照   
            //Action  获取事件中如何对节点的复选框或单选按钮做出反映的操作。.      
            //Cancel  操作已被取消。CheckState 以后的 NodeState 和 Unknown 值将被忽略。       
            //ByKeyboard  由于用户使用箭头键或空格栏更改选中状态而引起操作发生。      
            //ByMouse  由于用户单击一下鼠标按钮更改选中状态而引起操作发生。      
            //Unknown  操作未知。通常，此值引起 AfterCheck 事件。   
            if (e.Action != TreeViewAction.Unknown)
            {

                // Only user actions cascade. The parent update below arrives as Unknown, so it
                // does not push its state back down onto the other children.
                this.CheckAllChildNodes(e.Node, e.Node.Checked);
                //父节点和其所有子节点状态的改变，不会影响到除所有子节点以外的兄弟节点（注）

                if (e.Node.Parent != null)
                {
                    bool checkedParentNodeChild = true;
                    for (int i = 0; i < e.Node.Parent.Nodes.Count; i++)
                    {
                        if (!e.Node.Parent.Nodes[i].Checked)
                        {
                            checkedParentNodeChild = false;
                        }
                    }
                    // The parent is checked only when every child is checked. Unchecking one child
                    // clears the parent but leaves its siblings as they are. Only one level up is
                    // updated.
                    e.Node.Parent.Checked = checkedParentNodeChild;
                }
            }
        }
        //3.接着就是对treeNdoes的父子节点进行迭代选中     
        //迭代设置子节点patent node的方法，传参：指定的树型节点TreeNode和节点状态     
        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {

            // Recurses to any depth, not just the two levels built here.
            foreach (TreeNode node in treeNode.Nodes)
            {

                node.Checked = nodeChecked;

                if (node.Nodes.Count > 0)
                {
                    this.CheckAllChildNodes(node, nodeChecked);   // 如果当前节点存在字节点，使用递归方法进行再次对子节点的遍历
                }
            }
        }
        #region 将账户下的计划和单元添加到treeview中
        /// <summary>
        /// Appends without clearing, so calling it twice for one account duplicates the nodes.
        /// </summary>
        public void AddRootNode(string accountName)
        {
            List<SelectIDName> planIDList = DBManager.GetInstance().SelelctPlannameAndPlanId(accountName);
            foreach (SelectIDName plan in planIDList)
            {
                TreeNode root = new TreeNode(plan.Name);
                root.Name = plan.Name;
                root.Tag = plan;
                treeView1.Nodes.Add(root);

                List<SelectIDName> unitIDList = DBManager.GetInstance().SelelctUntiIdAndNameByPlannID(accountName, plan.id);
                foreach (SelectIDName unit in unitIDList)
                {
                    TreeNode child = new TreeNode(unit.Name);
                    child.Name = unit.Name;
                    child.Tag = unit;
                    root.Nodes.Add(child);
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns checked unit ids as a quoted, comma-separated list, e.g. "'11','12'", or null
        /// when no unit is checked. Plan nodes are not read, so only their checked units count.
        /// </summary>
        public string SelectUnitIDByView()
        {
            List<string> selectUnitIDList = new List<string>();
            string tempID = string.Empty;
            string returnstr = string.Empty;
            string stringAll = string.Empty;
            for (int i = 0; i < this.treeView1.Nodes.Count; i++)
            {
                for (int j = 0; j < this.treeView1.Nodes[i].Nodes.Count; j++)
                {
                    if (treeView1.Nodes[i].Nodes[j].Checked == true)
                    {
                        tempID = (treeView1.Nodes[i].Nodes[j].Tag as DataType.SelectIDName).id;
                        selectUnitIDList.Add(tempID);
                    }
                }
            }
            if (selectUnitIDList.Count != 0)
            {
                for (int i = 0; i < selectUnitIDList.Count; i++)
                {
                    if (selectUnitIDList[i] != null)
                    {
                        stringAll = stringAll + "'" + selectUnitIDList[i] + "',";
                    }
                }
                // Drops the trailing comma.
                returnstr = stringAll.Substring(0, stringAll.Length - 1);
            }
            else
            {
                returnstr = null;
                return null;
            }

            return returnstr;
        }
        #endregion


    }
}
