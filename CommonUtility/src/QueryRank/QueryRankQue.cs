using System;
using System.Collections.Generic;
using CommonUtility;
using CommonUtility.BasicQueueManage;
using CommonUtility.BusinessInterface;
using DataType;

namespace QueryRank
{
    /// <summary>
    /// 每个任务一个“重新查看当前排名”队列
    /// </summary>
    public class QueryRankQueMgr
    {
        private static QueryRankQueMgr m_Instance = new QueryRankQueMgr();
        private Dictionary<string, QueryRankQue> m_Ques = new Dictionary<string, QueryRankQue>();
        private object m_lock = new object();

        private QueryRankQueMgr()
        {
        }

        public static QueryRankQueMgr GetInstance()
        {
            return m_Instance;
        }

        /// <summary>
        /// 新建账户任务的队列（替换同名任务原来的队列）
        /// </summary>
        public QueryRankQue AddRankQue(string strAccount, string strTaskName)
        {
            Delete(strAccount, strTaskName);
            QueryRankQue que = new QueryRankQue(strAccount, strTaskName);
            lock (m_lock)
            {
                m_Ques[strAccount + "\n" + strTaskName] = que;
            }
            return que;
        }

        /// <summary>
        /// 删除队列，它的查询任务停止
        /// </summary>
        public void Delete(string strAccount, string strTaskName)
        {
            QueryRankQue que;
            lock (m_lock)
            {
                if (!m_Ques.TryGetValue(strAccount + "\n" + strTaskName, out que))
                {
                    return;
                }
                m_Ques.Remove(strAccount + "\n" + strTaskName);
            }
            que.Stop();
        }
    }

    /// <summary>
    /// 选中的关键词马上查一次排名：词进自己的队列，由 InitQue 交来的查询任务查，结果经
    /// ITaskCallBack.ReQueryRank 交回任务
    /// </summary>
    public class QueryRankQue : ICheckPosCallBack
    {
        private string m_strAccount = "";
        private string m_strTaskName = "";
        private KES_TSKCONFIG_OPT m_Config;
        private IQueryTask m_QueryTask;
        private ITaskCallBack m_TaskCallBack;
        private BasicQueue m_WordsQue = new BasicQueue();

        public QueryRankQue(string strAccount, string strTaskName)
        {
            m_strAccount = strAccount;
            m_strTaskName = strTaskName;
        }

        /// <summary>
        /// 任务的设置（设备、地域），查询任务也用它
        /// </summary>
        public void SetConfig(KES_TSKCONFIG_OPT config)
        {
            m_Config = config;
            if (m_QueryTask != null)
            {
                m_QueryTask.SetConfig(config);
            }
        }

        /// <summary>
        /// 把自己的队列登记到查询任务上
        /// </summary>
        public void InitQue(IQueryTask queryTask)
        {
            m_QueryTask = queryTask;
            m_QueryTask.Register(m_strTaskName, m_WordsQue, this);
            m_QueryTask.SetConfig(m_Config);
        }

        public void RegisterTaskCallback(ITaskCallBack callBack)
        {
            m_TaskCallBack = callBack;
        }

        public void Start()
        {
            m_QueryTask.StartTask();
        }

        public void CopyWordToQue(REPORT_ENTITY_T wordInfo)
        {
            SingleWordElement se = new SingleWordElement();
            se.Init();
            se.Account = m_strAccount;
            se.TaskName = m_strTaskName;
            se.WordInfo = wordInfo;
            se.ElementType = TaskType.TT_CHECKPRICE;
            se.ShowTotalRank = CommMethod.ReadValue("RANKTYPE", "RankType", "0") == "1";
            if (m_Config != null)
            {
                se.Device = m_Config.Device;
            }
            m_WordsQue.Enqueue(se);
        }

        public void Clear()
        {
            m_WordsQue.Clear();
        }

        internal void Stop()
        {
            Clear();
            if (m_QueryTask != null)
            {
                m_QueryTask.StopTask();
            }
        }

        private void ReQuery(params SingleWordElement[] vElement)
        {
            BasicQueue que = new BasicQueue();
            Array.ForEach(vElement, se => que.Enqueue(se));
            if (m_TaskCallBack != null)
            {
                m_TaskCallBack.ReQueryRank(que);
            }
        }

        #region ICheckPosCallBack
        /// <summary>
        /// 查到的和没查到的词都交回任务显示
        /// </summary>
        public void AddCheckPosResultToQues(BasicQueue QueSuccess, BasicQueue QueFail)
        {
            List<SingleWordElement> vElement = new List<SingleWordElement>();
            foreach (BasicQueue que in new BasicQueue[] { QueSuccess, QueFail })
            {
                object item = null;
                while (que.Dequeue(ref item))
                {
                    vElement.Add((SingleWordElement)item);
                }
            }
            ReQuery(vElement.ToArray());
        }

        public void AddSingleCheckPosResultToFinishQue(SingleWordElement finishElement)
        {
            ReQuery(finishElement);
        }

        public void AddSingleCheckPosResultToPostBidQue(SingleWordElement postBidElement)
        {
            ReQuery(postBidElement);
        }

        /// <summary>
        /// 队列删除时正在查的词不再显示
        /// </summary>
        public void CheckPosSingleStopResult(SingleWordElement QueStop)
        {
        }

        public void CheckPosSinglePauseResult(SingleWordElement QuePause)
        {
        }
        #endregion
    }
}
