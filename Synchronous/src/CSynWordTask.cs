/*
 * Keeps a process-wide registry of WordDataProcess loaders, keyed first by account name and then
 * by task name. Callers can create or reuse a loader for an account and task, remove it, or stop
 * every loader at once. Only GetInstance takes a lock. The registry methods read and change the
 * nested dictionaries directly.
 */
using System.Collections.Generic;
using CommonUtility;
using CommonUtility.BusinessInterface;

namespace Synchronous
{
    public class CSynWordTask
    {
        /// <summary>
        /// Created by the static initializer, so GetInstance normally returns this object without
        /// taking the lock.
        /// </summary>
        private static CSynWordTask instance = new CSynWordTask();
        private static object _lock = new object();
        /// <summary>
        /// Outer key is the account name and inner key is the task name. Delete removes an account
        /// entry as soon as its inner dictionary becomes empty.
        /// </summary>
        private Dictionary<string, Dictionary<string, WordDataProcess>> _LoadWordTaskMgr =
            new Dictionary<string, Dictionary<string, WordDataProcess>>();

        public static CSynWordTask GetInstance()
        {
            if (CSynWordTask.instance == null)
            {
                lock (CSynWordTask._lock)
                {
                    if (CSynWordTask.instance == null)
                        CSynWordTask.instance = new CSynWordTask();
                }
            }
            return CSynWordTask.instance;
        }

        /// <summary>
        /// Each call builds a fresh loader with the given callback and its own new ControlFactor.
        /// If the account already holds this task, the stored loader is returned and the fresh one
        /// is dropped, along with the callback passed in. For example, calling AddTask("a","t",cb1)
        /// and then AddTask("a","t",cb2) returns the same loader both times, and that loader has
        /// only cb1 registered.
        /// </summary>
        public WordDataProcess AddTask(string strAccount, string task, ITaskCallBack pTaskCallBack)
        {
            WordDataProcess wordDataProcess = new WordDataProcess();
            wordDataProcess.RegisterTaskCallBack(pTaskCallBack);
            DataType.ControlFactor cf = new DataType.ControlFactor();
            wordDataProcess.SetContolFactor(cf);
            if (!this._LoadWordTaskMgr.ContainsKey(strAccount))
            {
                Dictionary<string, WordDataProcess> dictionary = new Dictionary<string, WordDataProcess>();
                this._LoadWordTaskMgr.Add(strAccount, dictionary);
                dictionary.Add(task, wordDataProcess);
            }
            else
            {
                Dictionary<string, WordDataProcess> taskDic = this._LoadWordTaskMgr[strAccount];
                if (taskDic.ContainsKey(task))
                    wordDataProcess = taskDic[task];
                else
                    taskDic.Add(task, wordDataProcess);
            }
            return wordDataProcess;
        }

        /// <summary>
        /// Unknown accounts or tasks are ignored. Removing the last task of an account also removes
        /// the account key.
        /// </summary>
        public void Delete(string strAccount, string task)
        {
            if (this._LoadWordTaskMgr.ContainsKey(strAccount))
            {
                Dictionary<string, WordDataProcess> taskDic = this._LoadWordTaskMgr[strAccount];
                if (taskDic.ContainsKey(task))
                    taskDic.Remove(task);
                if (taskDic.Count == 0)
                    this._LoadWordTaskMgr.Remove(strAccount);
            }
        }

        /// <summary>
        /// Calls StopSynWord on every registered loader and always returns true. Entries stay in
        /// the registry afterwards.
        /// </summary>
        public bool StopThreadPool()
        {
            foreach (KeyValuePair<string, Dictionary<string, WordDataProcess>> keyValuePair1 in this._LoadWordTaskMgr)
            {
                foreach (KeyValuePair<string, WordDataProcess> keyValuePair2 in keyValuePair1.Value)
                    keyValuePair2.Value.StopSynWord();
            }
            return true;
        }
    }
}
