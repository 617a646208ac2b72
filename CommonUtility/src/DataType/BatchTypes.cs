using System.Collections.Generic;
using System.IO;
using System.Net;

namespace DataType
{
    /// <summary>
    /// 批量修改的参数
    /// </summary>
    public class BATCH_CONTENT
    {
        public float Bid;
        /// <summary>
        /// 匹配方式：63 精确，15 广泛，3166 核心，31 系统，3163 精确（控制值 1）
        /// </summary>
        public int MatchMode;
        /// <summary>
        /// 0 启用，1 暂停
        /// </summary>
        public int WordPause;
        public float DifBid;
        /// <summary>
        /// 0 原价加差价，1 现价加差价，10/11 按比例
        /// </summary>
        public int DifBidMode;
    }

    /// <summary>
    /// 界面发起的批量任务
    /// </summary>
    public class BATCH_MOD_T
    {
        public BATCHTYPE type;
        public List<REPORT_ENTITY_T> vList = new List<REPORT_ENTITY_T>();
        public BATCH_CONTENT content = new BATCH_CONTENT();
        /// <summary>
        /// BatchOperateSource
        /// </summary>
        public int OperateSource;
    }

    /// <summary>
    /// 发送到服务器的批量修改（最多 10 个关键词编号）
    /// </summary>
    public class BATCH_MOD_T1
    {
        public BATCHTYPE type;
        public List<string> vList = new List<string>();
        public BATCH_CONTENT content = new BATCH_CONTENT();
    }

    /// <summary>
    /// 异步下载文件的状态
    /// </summary>
    public class RequestState
    {
        public int BUFFER_SIZE = 1024;
        public byte[] BufferRead;
        public long CurrentSize;
        public HttpWebRequest Request;
        public HttpWebResponse Response;
        public Stream ResponseStream;
        public string SavePath;
        public FileStream FileStream;
    }
}
