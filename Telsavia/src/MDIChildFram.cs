using System.Windows.Forms;

namespace Telsavia
{
    /// <summary>
    /// 旧界面中一个账户的 MDI 子框架，是该账户计划管理窗体（MDIChildPlan）的父窗体；
    /// 新界面中对应的是 DXForm.XtraFormChild
    /// </summary>
    public class MDIChildFram : Form
    {
    }
}
