namespace ObroTra
{
    /// <summary>
    /// 下载处理的结果
    /// </summary>
    public enum DealLogicError
    {
        SUCCESS = 1
    }
}
