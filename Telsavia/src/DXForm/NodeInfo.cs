using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;

namespace Telsavia.DXForm
{
    /// <summary>
    /// 计划树节点待设置的勾选状态（工作线程生成，界面线程设置）
    /// </summary>
    class NodeInfo
    {
        public TreeListNode node;
        public CheckState state;
    }
}
