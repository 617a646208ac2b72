namespace CommonUtility.folder
{
    /// <summary>
    /// 监控文件夹（竞价接口的返回数据）
    /// </summary>
    public class Folder
    {
        public long folderId;
        public string folderName;
    }

    /// <summary>
    /// 监控文件夹中的一个关键词
    /// </summary>
    public class Monitor
    {
        public long monitorId;
    }

    /// <summary>
    /// 监控文件夹及其关键词
    /// </summary>
    public class FolderMonitor
    {
        public long folderId;
        public Monitor[] monitors;
    }
}
