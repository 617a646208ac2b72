/*
 * Separates HTTP calls into two kinds, BaiduAPI (0) and plain Http (1), and the remaining members
 * are aliases for these two values.
 */
namespace HttpUtil
{
    /// <summary>
    ///将HTTP接口进行类型区分
    /// </summary>
    public enum InterfaceType
    {
        BaiduAPI,
        Http,

        InterfaceAPI = BaiduAPI,
        BAIDU_API = BaiduAPI,
        BAIDUAPI = BaiduAPI,
        API = BaiduAPI,
        InterfaceType_BAIDU = BaiduAPI,
        InterfaceHttp = Http,
        HTTP_INTERFACE = Http,
        NORMAL = Http,
        OLD = Http,
    }
}
