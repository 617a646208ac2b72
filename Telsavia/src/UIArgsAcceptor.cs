/*
 * Declares paired register and unregister calls, in plain and multi forms, that attach an
 * implementer to a TaskNotifyUIMgrBase or detach it.
 */
namespace Telsavia
{
    /// <summary>
    /// 参数获取者
    /// </summary>
    public interface UIArgsAcceptor
    {
        void RegEvent(Imp.TaskNotifyUIMgrBase pUINotify);
        void UnRegEvent(Imp.TaskNotifyUIMgrBase pUINotify);
        void RegMutiEvent(Imp.TaskNotifyUIMgrBase pUINotify);
        void UnRegMutiEvent(Imp.TaskNotifyUIMgrBase pUINotify);
    }
}
