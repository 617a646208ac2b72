using System.Drawing;

namespace Telsavia.Properties
{
    /// <summary>
    /// 程序内嵌的图片资源（Resources 文件夹中的 png，占位图）
    /// </summary>
    internal class Resources
    {
        internal static Bitmap logo6
        {
            get { return GetBitmap("logo6"); }
        }

        internal static Bitmap urgent
        {
            get { return GetBitmap("urgent"); }
        }

        internal static Bitmap keypoint
        {
            get { return GetBitmap("keypoint"); }
        }

        /// <summary>
        /// 每次读取都返回一个新的 Bitmap；流随图片保留，不关闭
        /// </summary>
        private static Bitmap GetBitmap(string strName)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("Telsavia.Resources." + strName + ".png"));
        }
    }
}
