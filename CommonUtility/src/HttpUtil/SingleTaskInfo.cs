using System.Collections.Generic;

namespace HttpUtil
{
    /// <summary>
    /// 一个编号（计划、单元或监控文件夹）
    /// </summary>
    public class SingleInfo
    {
        public long id;
        public string name = "";
        /// <summary>
        /// 下级的数目
        /// </summary>
        public int ChildLenth;
    }

    /// <summary>
    /// 同步任务：编号的种类 + 编号列表
    /// </summary>
    public class SingleTaskInfo
    {
        /// <summary>
        /// 0 计划编号，1 单元编号，2 监控文件夹编号（CConst.TYPE_CONST），或 CommConstant 的下载类型
        /// </summary>
        public int nType;
        public List<SingleInfo> ids = new List<SingleInfo>();
    }
}
