using System.Collections.Generic;
using DataType;
using DbMgr;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using HttpUtil;

namespace Telsavia.Tools
{
    /// <summary>
    /// 工具页各窗体的账户树：账户 → 计划 → 单元（计划、单元取自本地数据库），每个节点的 Tag 为
    /// VTAccListData，勾选状态记在其 Selected 中
    /// </summary>
    static class VTAccListTree
    {
        /// <summary>
        /// 重建账户树，列到 deepest 一级为止；焦点在第一个账户上
        /// </summary>
        public static void Fill(TreeList tree, List<SingleAccount> accounts, VTAccListDataType deepest)
        {
            tree.BeginUnboundLoad();
            tree.Nodes.Clear();
            foreach (SingleAccount acc in accounts)
            {
                string strAccName = acc.mInfo.strAccName;
                VTAccListData accData = new VTAccListData { Name = strAccName, Id = strAccName, Type = VTAccListDataType.Account };
                TreeListNode accNode = tree.AppendNode(new object[] { strAccName }, null, accData);
                if (deepest == VTAccListDataType.Account)
                {
                    continue;
                }
                foreach (SelectIDName plan in DBManager.GetInstance().SelelctPlannameAndPlanId(strAccName))
                {
                    VTAccListData planData = new VTAccListData { Name = plan.Name, Id = plan.id, Type = VTAccListDataType.Plan, ParentData = accData };
                    TreeListNode planNode = tree.AppendNode(new object[] { plan.Name }, accNode, planData);
                    if (deepest == VTAccListDataType.Plan)
                    {
                        continue;
                    }
                    foreach (SelectIDName unit in DBManager.GetInstance().SelelctUntiIdAndNameByPlannID(strAccName, plan.id))
                    {
                        VTAccListData unitData = new VTAccListData { Name = unit.Name, Id = unit.id, Type = VTAccListDataType.Unit, ParentData = planData };
                        tree.AppendNode(new object[] { unit.Name }, planNode, unitData);
                    }
                }
            }
            tree.EndUnboundLoad();
            if (tree.Nodes.Count > 0)
            {
                tree.FocusedNode = tree.Nodes[0];
            }
        }

        /// <summary>
        /// 勾选（或取消）一个节点时，它下面的节点随之勾选（或取消）
        /// </summary>
        public static void CheckChildren(TreeListNode node)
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
        public static List<VTAccListData> GetSelected(TreeList tree, VTAccListDataType type)
        {
            List<VTAccListData> list = new List<VTAccListData>();
            Collect(tree.Nodes, type, list);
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
        public static string AccountOf(VTAccListData data)
        {
            while (data.ParentData != null)
            {
                data = data.ParentData;
            }
            return data.Name;
        }
    }
}
