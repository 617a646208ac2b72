using System;
using System.Threading;

namespace CommonUtility
{
    /// <summary>
    /// 一个任务的请求频率限制：两次请求之间至少间隔一段时间（由通讯速率设置决定）
    /// </summary>
    public class TimeLimit
    {
        /// <summary>
        /// 通讯速率 COMMUNICATIONRATE/Rate 为 0、1、2 时的请求间隔（毫秒）
        /// </summary>
        private static readonly int[] RATE_INTERVALS = { 200, 500, 1000 };
        private int m_nInterval = RATE_INTERVALS[1];
        private DateTime m_LastRequest = DateTime.MinValue;
        private object m_lock = new object();

        /// <summary>
        /// 从配置文件重新读取通讯速率
        /// </summary>
        public void UpdateLimitParam()
        {
            int nRate = CommMethod.StringToInt(CommMethod.ReadValue("COMMUNICATIONRATE", "Rate", "1"));
            lock (m_lock)
            {
                m_nInterval = RATE_INTERVALS[nRate >= 0 && nRate < RATE_INTERVALS.Length ? nRate : 1];
            }
        }

        /// <summary>
        /// 每次请求之前调用：等到与上次请求的间隔够长
        /// </summary>
        public void Wait()
        {
            lock (m_lock)
            {
                TimeSpan rest = m_LastRequest.AddMilliseconds(m_nInterval) - DateTime.Now;
                if (rest > TimeSpan.Zero)
                {
                    Thread.Sleep(rest);
                }
                m_LastRequest = DateTime.Now;
            }
        }
    }
}
