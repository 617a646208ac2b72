using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using CommonUtility;
using DataType;

namespace Telsavia.ParamSetting
{
    /// <summary>
    /// 任务参数的存储：每个账户一个文件 data\账户\ParamSetting.xml，保存该账户各任务的参数。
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
        private XmlSerializer _serializer = new XmlSerializer(typeof(List<KES_TSKCONFIG_OPT>));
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
                SaveUserParams(userName);
            }
        }

        public void UpdateSpecifyUserTaskName(string userName, string oldTaskName, string newTaskName)
        {
            lock (_lock)
            {
                KES_TSKCONFIG_OPT paramInfo = GetSpecifyUserTaskParamInfo(userName, oldTaskName);
                if (paramInfo != null && GetSpecifyUserTaskParamInfo(userName, newTaskName) == null)
                {
                    paramInfo.TaskName = newTaskName;
                    SaveUserParams(userName);
                }
            }
        }

        public void DeleteSpecifyUserTaskParamInfo(string userName, string taskName)
        {
            lock (_lock)
            {
                if (GetUserParams(userName).RemoveAll(p => p.TaskName == taskName) > 0)
                {
                    SaveUserParams(userName);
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
                    SaveUserParams(userName);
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

        private string GetFilePath(string userName)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", userName, "ParamSetting.xml");
        }

        /// <summary>
        /// Loads the user's file on first use; a missing or unreadable file gives an empty list.
        /// </summary>
        private List<KES_TSKCONFIG_OPT> GetUserParams(string userName)
        {
            List<KES_TSKCONFIG_OPT> userParams;
            if (!_userParams.TryGetValue(userName, out userParams))
            {
                userParams = new List<KES_TSKCONFIG_OPT>();
                string filePath = GetFilePath(userName);
                if (File.Exists(filePath))
                {
                    try
                    {
                        using (FileStream fs = File.OpenRead(filePath))
                        {
                            userParams = (List<KES_TSKCONFIG_OPT>)_serializer.Deserialize(fs);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                    }
                }
                _userParams.Add(userName, userParams);
            }
            return userParams;
        }

        private void SaveUserParams(string userName)
        {
            string filePath = GetFilePath(userName);
            Directory.CreateDirectory(Path.GetDirectoryName(filePath));
            using (FileStream fs = File.Create(filePath))
            {
                _serializer.Serialize(fs, _userParams[userName]);
            }
        }
    }
}
