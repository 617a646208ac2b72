/*
 * Keeps one shared registry of TimeLimit objects, keyed first by account name and then by task
 * name. TimeLimitMgr maps each account to a TimeLimitInfo, and that maps the account's task names
 * to TimeLimit objects, so callers go through Getinstance and then AddTimeLimit or
 * RemoveTimeLimit. Adding creates an entry only when none exists, at both levels, and removing a
 * missing account or task does nothing.
 */
using System;
using System.Collections.Generic;
using CommonUtility;

namespace Telsavia.DataSource
{
    /*************************************************************************/
    /* 时间限制管理
     * 1.类Singleton
     * 2.以账户，任务名管理时间限制
     ************************************************************************/
    class TimeLimitMgr
    {
        public static TimeLimitMgr Getinstance()
        {
            // 如果类的实例不存在则创建，否则直接返回
            if (instance == null)
            {
                lock (m_lock)
                {
                    instance = new TimeLimitMgr();
                }
            }

            return instance;
        }

        public TimeLimit AddTimeLimit(string strAccName, string strTaskName)
        {
            TimeLimit retTimeLimit = null;
            TimeLimitInfo _TimeLimitInfo = null;
            // An account seen for the first time gets an empty TimeLimitInfo; later calls reuse
            // it, so all tasks of one account share one inner map. A null account name makes the
            // dictionary throw ArgumentNullException.
            if (!_TimeLimitMgrAcc.ContainsKey(strAccName))
            {
                _TimeLimitInfo = new TimeLimitInfo();
                _TimeLimitMgrAcc.Add(strAccName, _TimeLimitInfo);
            }
            else
            {
                _TimeLimitInfo = _TimeLimitMgrAcc[strAccName];
            }

            retTimeLimit =_TimeLimitInfo.AddTimeLimit(strTaskName);

            return retTimeLimit;
        }

        public void RemoveTimeLimit(string strAccName, string strTaskName)
        { 
            if (_TimeLimitMgrAcc.ContainsKey(strAccName))
            {
                // Removing an account's last task leaves the account entry in place with an empty
                // inner map.
                _TimeLimitMgrAcc[strAccName].RemoveTimeLimit(strTaskName);
            }
        }

        private Dictionary<string, TimeLimitInfo> _TimeLimitMgrAcc = new Dictionary<string, TimeLimitInfo>();
       
        /// <summary> 单例创建锁 </summary>
        private static object m_lock = new object();
        /// <summary> 定义TimeLimitMgr的私有成员 </summary>
        private static TimeLimitMgr instance = new TimeLimitMgr();
    }

    /*************************************************************************/
    /* 
     * account, task时间限制管理类
     ************************************************************************/
    class TimeLimitInfo
    {
        /// <summary> 添加任务的时间限制 </summary>
        public TimeLimit AddTimeLimit(string TaskName)
        {
            TimeLimit retTimeLimit = null;
            // Only a newly created TimeLimit gets UpdateLimitParam. Asking again for the same task
            // name returns the stored object unchanged, so two AddTimeLimit calls with the same
            // names yield the same instance.
            if (!_TimeLimitInfo.ContainsKey(TaskName))
            {
                retTimeLimit = new TimeLimit();
                retTimeLimit.UpdateLimitParam();
                _TimeLimitInfo.Add(TaskName, retTimeLimit);
            }
            else
            {
                retTimeLimit = _TimeLimitInfo[TaskName];
            }

            return retTimeLimit;
        }
        /// <summary> 移除限制 </summary>
        public void RemoveTimeLimit(string TaskName)
        {
            if (_TimeLimitInfo.ContainsKey(TaskName))
            {
                _TimeLimitInfo.Remove(TaskName);
            }
        }

        private Object m_lock = new Object();
        private Dictionary<string, TimeLimit> _TimeLimitInfo = new Dictionary<string, TimeLimit>();
    }
}
