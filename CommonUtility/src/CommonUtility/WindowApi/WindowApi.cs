using System;
using System.Runtime.InteropServices;

namespace CommonUtility.WindowApi
{
    /// <summary>
    /// 内嵌浏览器用的 Windows 接口（wininet）
    /// </summary>
    public static class WindowApi
    {
        [DllImport("wininet.dll", EntryPoint = "InternetSetCookie", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool NativeInternetSetCookie(string lpszUrlName, string lpszCookieName, string lpszCookieData);

        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool InternetSetOption(IntPtr hInternet, int dwOption, IntPtr lpBuffer, int dwBufferLength);

        /// <summary>
        /// INTERNET_OPTION_END_BROWSER_SESSION：结束浏览器会话，清除会话 cookie
        /// </summary>
        private const int INTERNET_OPTION_END_BROWSER_SESSION = 42;

        /// <summary>
        /// 设置浏览器 cookie；不能设置时返回 false
        /// </summary>
        public static bool InternetSetCookie(string strUrl, string strName, string strData)
        {
            try
            {
                return NativeInternetSetCookie(strUrl, strName, strData);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return false;
            }
        }

        /// <summary>
        /// 清除浏览器会话（切换账户前）
        /// </summary>
        public static void DelteCache()
        {
            try
            {
                InternetSetOption(IntPtr.Zero, INTERNET_OPTION_END_BROWSER_SESSION, IntPtr.Zero, 0);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
    }
}
