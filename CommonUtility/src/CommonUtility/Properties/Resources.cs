using System.Drawing;

namespace CommonUtility.Properties
{
    /// <summary>
    /// 图片资源。原图不在项目中：每个图片都是空白的占位图（16×16，透明）。
    /// </summary>
    internal class Resources
    {
        private static Image Blank()
        {
            return new Bitmap(16, 16);
        }

        #region 产品图标
        internal static Image Health { get; } = Blank();
        internal static Image Sougo { get; } = Blank();
        internal static Image Kpop { get; } = Blank();
        internal static Image KInerCept { get; } = Blank();
        internal static Image _360_ico { get; } = Blank();
        internal static Image QQ_ico { get; } = Blank();
        internal static Image rw_ico { get; } = Blank();
        internal static Image wx_ico { get; } = Blank();
        internal static Image zx_ico { get; } = Blank();
        #endregion

        #region 状态图标
        internal static Image StateNormal { get; } = Blank();
        internal static Image StateAbnormal { get; } = Blank();
        internal static Image StateOffline { get; } = Blank();
        internal static Image SelectAll { get; } = Blank();
        #endregion
    }
}
