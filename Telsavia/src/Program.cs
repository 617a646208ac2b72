using System;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;
using Telsavia.DXForm;

namespace Telsavia
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：先显示启动提示，主窗体加载完成后关闭它
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            SplashScreenManager.ShowForm(typeof(XtraFrmStartUp));
            Application.Run(new XtraMainForm());
        }
    }
}
