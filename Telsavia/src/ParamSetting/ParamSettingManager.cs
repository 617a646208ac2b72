using System.Collections.Generic;
using CommonUtility;
using DataType;
using DbMgr;

namespace Telsavia.ParamSetting
{
    /// <summary>
    /// 任务参数的存储：账户数据库的 TaskParam 表（功能区的设置也即时写入这里），每个任务一行。
    /// 读过的账户缓存在内存中，任务使用的就是缓存里的同一个参数对象。
    /// </summary>
    class ParamSettingManager : IParamSetting
    {
        private static ParamSettingManager _manager = new ParamSettingManager();

        //唯一实例化引用
        public static ParamSettingManager Manager
        {
            get { return _manager; }
        }

        private Dictionary<string, List<KES_TSKCONFIG_OPT>> _userParams = new Dictionary<string, List<KES_TSKCONFIG_OPT>>();
        private object _lock = new object();

        /// <summary>
        /// Null when the task has no stored parameters.
        /// </summary>
        public KES_TSKCONFIG_OPT GetSpecifyUserTaskParamInfo(string userName, string taskName)
        {
            lock (_lock)
            {
                return GetUserParams(userName).Find(p => p.TaskName == taskName);
            }
        }

        /// <summary>
        /// Keyed by paramInfo.TaskName; a stored entry of that task is replaced.
        /// </summary>
        public void SaveSpecifyUserTaskParamInfo(string userName, KES_TSKCONFIG_OPT paramInfo)
        {
            lock (_lock)
            {
                List<KES_TSKCONFIG_OPT> userParams = GetUserParams(userName);
                userParams.RemoveAll(p => p.TaskName == paramInfo.TaskName);
                userParams.Add(paramInfo);
                DBManager.GetInstance().UpdateParamSettingInfoByTask(userName, paramInfo);
            }
        }

        /// <summary>
        /// The task's options (TaskOptMgr) hold the same object and may have renamed it already;
        /// either way the stored row gets the new name.
        /// </summary>
        public void UpdateSpecifyUserTaskName(string userName, string oldTaskName, string newTaskName)
        {
            lock (_lock)
            {
                KES_TSKCONFIG_OPT paramInfo = GetSpecifyUserTaskParamInfo(userName, oldTaskName);
                if (paramInfo != null && GetSpecifyUserTaskParamInfo(userName, newTaskName) == null)
                {
                    paramInfo.TaskName = newTaskName;
                }
                paramInfo = GetSpecifyUserTaskParamInfo(userName, newTaskName);
                if (paramInfo != null)
                {
                    DBManager.GetInstance().UpdateParamSettingInfoByTask(userName, paramInfo);
                }
            }
        }

        public void DeleteSpecifyUserTaskParamInfo(string userName, string taskName)
        {
            lock (_lock)
            {
                KES_TSKCONFIG_OPT paramInfo = GetSpecifyUserTaskParamInfo(userName, taskName);
                if (paramInfo != null)
                {
                    GetUserParams(userName).Remove(paramInfo);
                    DBManager.GetInstance().DeleteParamSettingInfoByTask(userName, paramInfo.Id);
                }
            }
        }

        public void UpdateEnableForbidWordFlag(string userName, string taskName, bool flag)
        {
            lock (_lock)
            {
                KES_TSKCONFIG_OPT paramInfo = GetSpecifyUserTaskParamInfo(userName, taskName);
                if (paramInfo != null)
                {
                    paramInfo.EnableForbidWord = flag;
                    DBManager.GetInstance().UpdateParamSettingInfoByTask(userName, paramInfo);
                }
            }
        }

        /// <summary>
        /// 下拉框的“启用”和“忽略”为真，其余为假
        /// </summary>
        public bool ConvertToBoolean(string value)
        {
            return value == "启用" || value == "忽略";
        }

        public double ConvertToDouble(string value)
        {
            return CommMethod.StringToDouble(value);
        }

        /// <summary>
        /// Loads the user's parameters from the database on first use.
        /// </summary>
        private List<KES_TSKCONFIG_OPT> GetUserParams(string userName)
        {
            List<KES_TSKCONFIG_OPT> userParams;
            if (!_userParams.TryGetValue(userName, out userParams))
            {
                userParams = DBManager.GetInstance().GetParamSettingInfos(userName);
                _userParams.Add(userName, userParams);
            }
            return userParams;
        }
    }
}
