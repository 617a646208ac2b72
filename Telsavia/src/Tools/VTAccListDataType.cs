/*
 * Numbers three item kinds: Account 0, Plan 1 and Unit 2.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using HttpUtil;
using Telsavia.DataSource;
using Telsavia.DXForm;

namespace Telsavia.Tools
{
    enum VTAccListDataType
    {
        Account = 0,
        Plan,
        Unit
    }
}
