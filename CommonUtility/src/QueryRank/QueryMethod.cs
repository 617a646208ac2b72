namespace QueryRank
{
    /// <summary>
    /// 查排名使用的账户：QUERY_METHOD_MAIN_FIRST 先用任务自己的账户（它也是查询账户时），with_proxy 轮流使用所有查询账户
    /// </summary>
    public enum QueryMethod
    {
        with_proxy,
        QUERY_METHOD_MAIN_FIRST
    }
}
