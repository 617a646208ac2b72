// A plain stand-in for the ad platform's developer API client library, written for this program (own
// code, not recalled from any real SDK): the monitor folder service.
using CommonUtility.folder;
using HttpUtil;
using Newtonsoft.Json.Linq;

namespace BaiduAPI.v2
{
    /// <summary>
    /// 监控文件夹接口
    /// </summary>
    public static class FolderService
    {
        /// <summary>
        /// 账户的全部监控文件夹；失败时返回 null
        /// </summary>
        public static Folder[] getFolder(SingleAccount acc)
        {
            return ApiClient.Call<Folder[]>(acc, "FolderService/getFolder", new JObject());
        }

        /// <summary>
        /// 各监控文件夹中的关键词；失败时返回 null
        /// </summary>
        public static FolderMonitor[] getMonitorWordByFolderId(SingleAccount acc, long[] folderIds)
        {
            return ApiClient.Call<FolderMonitor[]>(acc, "FolderService/getMonitorWordByFolderId", new JObject { ["folderIds"] = new JArray(folderIds) });
        }
    }
}
