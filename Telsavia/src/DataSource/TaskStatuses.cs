/*
 * 功能:账户相关的任务状态类
*/
using System;
using System.Collections.Generic;

namespace Telsavia.DataSource
{
    internal class TaskStatuses
    {
        /// <summary>
        /// Maps task name to status record. AddTaskInfo and UpdateTaskName keep each record's
        /// TaskName equal to its key.
        /// </summary>
        private IDictionary<string, DataType.KES_TASK_STATUS> mConfigs = new Dictionary<string, DataType.KES_TASK_STATUS>();
        private string strAccountName = "";
        public string AccountName
        {
            get { return strAccountName; }
            set { strAccountName = value; }
        }

        public TaskStatuses()
        {
        }

        /// <summary>
        /// Throws ArgumentException if the task name is already present.
        /// </summary>
        public DataType.KES_TASK_STATUS AddTaskInfo(string strTaskName)
        {
            DataType.KES_TASK_STATUS taskStatus = new DataType.KES_TASK_STATUS();
            taskStatus.TaskName = strTaskName;
            mConfigs.Add(strTaskName, taskStatus);

            return taskStatus;
        }

        /// <summary>
        /// Throws KeyNotFoundException for an unknown name.
        /// </summary>
        public DataType.KES_TASK_STATUS GetTaskInfo(string strTaskName)
        {
            return mConfigs[strTaskName];
        }

        /// <summary>
        /// 修改该账户某个任务的任务名
        /// </summary>
        /// <param name="strOldTaskName"></param>
        /// <param name="strNewTaskName"></param>
        public void UpdateTaskName(string strOldTaskName, string strNewTaskName)
        {
            // Renames only when the old name exists and the new one is free; otherwise nothing
            // changes. For example, renaming "A" to "B" while "B" exists, or renaming "A" to "A",
            // leaves the map as it is. The same record object is re-keyed, so references already
            // handed out see the new TaskName.
            try
            {
                if (mConfigs.ContainsKey(strOldTaskName))//先检测该账户某个任务是否已存在
                {
                    DataType.KES_TASK_STATUS taskStatuses = mConfigs[strOldTaskName];
                    if (!mConfigs.ContainsKey(strNewTaskName))
                    {
                        taskStatuses.TaskName = strNewTaskName;
                        // Adding under the new key before removing the old one means a failed Add
                        // leaves the old entry in place.
                        mConfigs.Add(strNewTaskName, taskStatuses);
                        mConfigs.Remove(strOldTaskName);
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 删除指定任务的状态
        /// </summary>
        /// <param name="strTaskName"></param>
        public void DeleteSpecifyTaskStatus(string strTaskName)
        {
            try
            {
                if (mConfigs.ContainsKey(strTaskName))
                {//先检测该账户某个任务是否已存在
                    mConfigs.Remove(strTaskName);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
