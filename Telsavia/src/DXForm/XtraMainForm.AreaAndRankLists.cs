namespace Telsavia.DXForm
{
    /// <summary>
    /// 主窗体的地域、排名位置下拉项和界面线程委托
    /// </summary>
    public partial class XtraMainForm
    {
        /// <summary>
        /// 地域名称，与地域下拉框的项相同；PREF_AREA_RES_NUM 是同位置的地域编号（XMLAreaStore.xml 的 Code）
        /// </summary>
        private static readonly string[] PREF_AREA_RES = { "当前地域", "北京", "上海", "天津", "广东", "福建", "海南", "安徽", "贵州", "甘肃", "广西", "河北", "河南", "黑龙江", "湖北", "湖南", "吉林", "江苏", "江西", "辽宁", "内蒙古", "宁夏", "青海", "山东", "山西", "陕西", "四川", "西藏", "新疆", "云南", "浙江", "重庆", "香港", "台湾", "澳门", "国外" };
        private static readonly string[] PREF_AREA_RES_NUM = { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23", "24", "25", "26", "27", "28", "29", "30", "31", "32", "33", "34", "35" };

        /// <summary>
        /// 排名位置下拉项：项的位置就是目标排名（0 为忽略）。计算机的顶部和右侧同设计器中的左侧、右侧，
        /// 移动设备的顶部和底部只到第三（超过 3 的排名按 1 处理）。重新调价的对话框用同样的项。
        /// </summary>
        internal static readonly object[] PREF_PCTOP_CBX = { "忽略", "第一", "第二", "第三", "第四", "第五", "第六", "第七", "第八" };
        private static readonly object[] PREF_PCRIGHT_CBX = PREF_PCTOP_CBX;
        internal static readonly object[] PREF_MBTOP_CBX = { "忽略", "第一", "第二", "第三" };
        private static readonly object[] PREF_MBBUTTOM_CBX = PREF_MBTOP_CBX;

        private delegate void UpdateOneStarsDelegate(string info);
        private delegate void ShowNotifyDelegate(string tipTitle, string tipText);
        private delegate void delegateAccountExpireTip(string strResult);
        private delegate void ShowMDIChildForm(HttpUtil.SingleAccount account);
    }
}
