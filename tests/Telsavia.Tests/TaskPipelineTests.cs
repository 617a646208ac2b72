using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using DataType;
using Telsavia.Imp;
using Xunit;

namespace Telsavia.Tests
{
    /// <summary>
    /// The word pipeline of a task as the program joins it (PrepareQue → word update → CheckPosQue → rank
    /// query → FinishQue → TaskBase), on the workspace's 默认任务 run by 仅查看排名, against the stand-in.
    /// </summary>
    [Collection("BaiduServer")]
    public class TaskPipelineTests : IDisposable
    {
        private readonly ProgramFixture m_p;
        private readonly TaskBase m_task;
        private readonly ConcurrentQueue<List<string>> m_batches = new ConcurrentQueue<List<string>>();
        private readonly ManualResetEventSlim m_end = new ManualResetEventSlim();
        private int m_nReportedAtEnd = -1;
        private Action m_onFinished = () => { };

        public TaskPipelineTests(ProgramFixture p)
        {
            m_p = p.Open();
            p.Sync();
            m_task = p.SelectTask();
            // 鲜花速递-全国: eight keywords, in plans and units that run
            p.Words(m_task, 0, 8, "110001");

            m_task.SingleWordFinish += OnFinish;
            m_task.TaskEnd += OnEnd;
        }

        public void Dispose()
        {
            m_task.SingleWordFinish -= OnFinish;
            m_task.TaskEnd -= OnEnd;
        }

        private void OnFinish(object sender, SingleWordFinishEventArgs e)
        {
            m_batches.Enqueue(e.mList.Select(w => w.WordName).ToList());
            m_onFinished();
        }

        private void OnEnd(object sender, TaskEndEventArgs e)
        {
            m_nReportedAtEnd = m_batches.Sum(b => b.Count);
            m_end.Set();
        }

        [Fact]
        public void FinishedWordsComeToTheTaskInBatchesAndTheTaskEndsWhenAllAreIn()
        {
            // 停止 once the first word is in: the words still waiting for the rank query finish together
            m_onFinished = () =>
            {
                m_onFinished = () => { };
                m_p.Click("停止");
            };
            m_p.Click("仅查看排名");
            Assert.True(m_end.Wait(ProgramFixture.Timeout), "the task did not end");

            List<string> reported = m_batches.SelectMany(b => b).ToList();
            Assert.Equal(8, reported.Distinct().Count());
            Assert.Equal(8, reported.Count);
            Assert.Contains(m_batches, b => b.Count > 1);
            Assert.Equal(8, m_nReportedAtEnd);
            // TaskEnd is raised just before the status is set
            m_p.WaitFor(() => m_task.GetTaskStatus() == TASK_STATUS.TS_FINISHED, "the finished status");
        }
    }
}
