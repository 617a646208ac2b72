/*
 * Names the install states of a product; the second group are alternate names with the same
 * values, so allreadyInstall and AlreadyInstall compare equal.
 */
namespace DataType
{
    /// <summary>
    /// 产品安装状态
    /// </summary>
    public enum ProductStatus
    {
        allreadyInstall,//已安装
        nonInstall,//未安装
        downloading,//正在下载
        downloaded,//已下载
        installing,//正在安装
        none,

        AlreadyInstall = allreadyInstall,
        DownloadNormal = nonInstall,
        DownloadAbort = downloading,
        Download = downloaded,
        Installing = installing,
        NoExit = none,
    }
}
