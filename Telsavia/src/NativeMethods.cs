/*
 * Gives managed code the Win32 calls that attach a new console window to the process and release
 * it again.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;

namespace Telsavia
{ 
    /// <summary>
    /// 用于调用 win32 显示/释放Console
    /// </summary>
    public class NativeMethods
    {
        [DllImport("kernel32.dll")]
        public static extern bool AllocConsole();

        [DllImport("kernel32.dll")]
        public static extern bool FreeConsole();
    }
}
