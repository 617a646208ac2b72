namespace HttpUtil
{
    /// <summary>
    ///将HTTP接口进行类型区分
    /// </summary>
    public enum InterfaceType
    {
        /// <summary>
        /// With no explicit values, BaiduAPI is 0 and is the default of an unset field.
        /// </summary>
        BaiduAPI,
        Http,
    }
}
