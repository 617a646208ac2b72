/*
 * Keeps statistics objects in two dictionary levels: the single TaskInfoMgr maps account names to
 * TaskInfos, and each TaskInfos maps task names to TELSAVIA_TASK_STATISTICAL_INFO objects. Callers
 * reach it through GetInstance. AddTaskInfo creates the account entry on first use, then creates,
 * stores and returns the task's statistics object. Because that same object stays in the map, the
 * caller's later updates are seen through GetTaskInfo. Lookups, renames and deletes each go first
 * to the account's TaskInfos and then to the task entry inside it.
 */
using System;
using System.Collections.Generic;
using CommonUtility.BasicQueueManage;
using CommonUtility;
using CommonUtility.DataModule;

namespace Telsavia.DataSource
{
    /// <summary>
    /// 任务管理
    /// </summary>
    class TaskInfoMgr
    {
        #region 共有方法
        /// <summary>
        /// 获取管理类实例指针(单例)
        /// </summary>
        /// <returns></returns>
        public static TaskInfoMgr GetInstance()
        {
            //实例化了类对象
            if (instance == null)
            {
                //为空，则保证线程安全性
                lock (_lock)
                {
                    //再次判断是否为空
                    if (instance == null)
                    {
                        // Checked a second time inside the lock so that two threads that both saw
                        // null still create only one manager.
                        instance = new TaskInfoMgr();
                    }
                }
            }

            // 返回单先存在的实例
            return instance;
        }

        /// <summary>
        /// 根据账户添加统计对象
        /// </summary>
        /// <param name="strAccount"></param>
        /// <returns></returns>
        public void AddNewAccount(string strAccount)
        {
            TaskInfos pTask = new TaskInfos();
            pTask.AccountName = strAccount;
            // Dictionary.Add throws ArgumentException when the account already exists, so callers
            // must check the key first, as AddTaskInfo does.
            mConfigs.Add(strAccount, pTask);
        }

        /// <summary>
        /// 添加任务统计对象
        /// </summary>
        /// <param name="strAccount">账户名称</param>
        /// <param name="strTaskName">任务名称</param>
        /// <returns></returns>
        public DataType.TELSAVIA_TASK_STATISTICAL_INFO AddTaskInfo(string strAccount, string strTaskName)
        {
            DataType.TELSAVIA_TASK_STATISTICAL_INFO pTaskInfo = null;
            // For example, AddTaskInfo("a", "t1") with no "a" yet creates a TaskInfos named "a"
            // and then the "t1" object. Calling it again with the same pair throws from the
            // task-level Add, because "t1" is already a key.
            if (mConfigs.ContainsKey(strAccount))
            {
                pTaskInfo = mConfigs[strAccount].AddTaskInfo(strTaskName);
            }
            else
            {
                AddNewAccount(strAccount);
                pTaskInfo = mConfigs[strAccount].AddTaskInfo(strTaskName);
            }
           
            return pTaskInfo;
        }

        /// <summary>
        /// 获取对应统计对象
        /// </summary>
        /// <param name="strAccount">账户</param>
        /// <param name="strTaskName">任务</param>
        /// <returns></returns>
        public DataType.TELSAVIA_TASK_STATISTICAL_INFO GetTaskInfo(string strAccount, string strTaskName)
        {
            // Unlike the rename and delete methods, there is no existence check here, so an
            // unknown account or task name throws KeyNotFoundException.
            return mConfigs[strAccount].GetTaskInfo(strTaskName);
        }

        /// <summary>
        /// 更新任务名
        /// </summary>
        /// <param name="strAccount"></param>
        /// <param name="strOldTaskName"></param>
        /// <param name="strNewTaskName"></param>
        public void UpdateTaskName(string strAccount, string strOldTaskName, string strNewTaskName)
        {
            try
            {
                // An unknown account is skipped without error; exceptions raised deeper down are
                // rethrown to the caller.
                if (mConfigs.ContainsKey(strAccount))
                {
                    TaskInfos pConfigTemp = mConfigs[strAccount];
                    if (pConfigTemp != null)
                    {
                        pConfigTemp.UpdateTaskName(strOldTaskName, strNewTaskName);
                    }
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }
        
        /// <summary>
        /// 删除统计对象
        /// </summary>
        public void DeleteSpecifyTaskInfo(string strAccount, string strTaskName)
        {
            try
            {
                // Deleting under an account that was never added does nothing.
                if (mConfigs.ContainsKey(strAccount))
                {
                    TaskInfos pConfigTemp = mConfigs[strAccount];
                    if (pConfigTemp != null)
                    {
                        pConfigTemp.DeleteSpecifyTaskInfo(strTaskName);
                    }
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        private TaskInfoMgr()
        {

        }
        /// <summary>
        /// 指针
        /// </summary>
        private static TaskInfoMgr instance = new TaskInfoMgr();

        /// <summary>
        /// 线程安全Lock
        /// </summary>
        private static object _lock = new object();

        /// <summary>
        /// 暂时作为静态的用
        /// 账号 任务信息
        /// </summary>
        IDictionary<string, TaskInfos> mConfigs = new Dictionary<string, TaskInfos>();
    }

    /// <summary>
    /// 单账号的统计管理类
    /// </summary>
    class TaskInfos
    {
        #region 属性
        /// <summary>
        /// 获取和设置账户名
        /// </summary>
        public string AccountName
        {
            get { return strAccountName; }
            set { strAccountName = value; }
        }
        #endregion

        #region 方法

        /// <summary>
        /// Creates the task's statistics object with its TaskName set and stores it under that
        /// name; a name already present makes Dictionary.Add throw ArgumentException before
        /// anything is returned.
        /// </summary>
        public DataType.TELSAVIA_TASK_STATISTICAL_INFO AddTaskInfo(string strTaskName)
        {
            DataType.TELSAVIA_TASK_STATISTICAL_INFO pTask = new DataType.TELSAVIA_TASK_STATISTICAL_INFO();
            pTask.TaskName = strTaskName;
            mConfigs.Add(strTaskName, pTask);
            return pTask;
        }

        /// <summary>
        /// 根据任务名称获取统计信息
        /// </summary>
        /// <param name="strTaskName"></param>
        /// <returns></returns>
        public DataType.TELSAVIA_TASK_STATISTICAL_INFO GetTaskInfo(string strTaskName)
        {
            // Throws KeyNotFoundException for an unknown task name.
            return mConfigs[strTaskName];
        }

        /// <summary>
        /// 修改任务名称
        /// </summary>
        /// <param name="strOldTaskName">旧任务名称</param>
        /// <param name="strNewTaskName">新任务名称</param>
        public void UpdateTaskName(string strOldTaskName, string strNewTaskName)
        {
            try
            {
                // An unknown old name leaves the map unchanged.
                if (mConfigs.ContainsKey(strOldTaskName))
                {
                    // Example: with keys {"t1"}, renaming "t1" to "t2" sets the object's TaskName
                    // to "t2", stores it under "t2" and removes "t1", so the same object keeps its
                    // counters. Renaming a name to itself does nothing, since the new name is
                    // already a key.
                    DataType.TELSAVIA_TASK_STATISTICAL_INFO pTask = (DataType.TELSAVIA_TASK_STATISTICAL_INFO)mConfigs[strOldTaskName];
                    // If the new name is taken, both entries stay as they are.
                    if (!mConfigs.ContainsKey(strNewTaskName))
                    {
                        // TaskName changes together with the key, so each stored object's TaskName
                        // keeps matching the name it is filed under.
                        pTask.TaskName = strNewTaskName;
                        mConfigs.Add(strNewTaskName, pTask);
                        // Removed after the add so the entry is never absent from both names.
                        mConfigs.Remove(strOldTaskName);
                    }
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// 删除对应的统计信息
        /// </summary>
        /// <param name="strTaskName"></param>
        public void DeleteSpecifyTaskInfo(string strTaskName)
        {
            try
            {
                // A missing task name is a no-op rather than an error.
                if (mConfigs.ContainsKey(strTaskName))
                {
                    mConfigs.Remove(strTaskName);
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }
        #endregion

        #region 数据
       
        /// <summary>
        /// Maps task name to statistics object; AddTaskInfo and UpdateTaskName keep each key equal
        /// to its value's TaskName.
        /// </summary>
        IDictionary<string, DataType.TELSAVIA_TASK_STATISTICAL_INFO> mConfigs = new Dictionary<string, DataType.TELSAVIA_TASK_STATISTICAL_INFO>();
        string strAccountName = "";                      //账户名称
        #endregion
    }
}
