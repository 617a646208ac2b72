using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using DataType;
using Telsavia.DataSource;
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
        /// <summary>
        /// 鲜花速递-全国: eight keywords, in plans and units that run.
        /// </summary>
        private const string PLAN = "110001";
        private readonly ProgramFixture m_p;
        private readonly TaskBase m_task;
        private readonly ConcurrentQueue<string> m_checked = new ConcurrentQueue<string>();
        private readonly ConcurrentQueue<List<string>> m_batches = new ConcurrentQueue<List<string>>();
        private readonly ManualResetEventSlim m_end = new ManualResetEventSlim();
        private int m_nReportedAtEnd = -1;
        private Action m_onChecked = () => { };
        private Action m_onFinished = () => { };

        public TaskPipelineTests(ProgramFixture p)
        {
            m_p = p.Open();
            p.Sync();
            m_task = p.SelectTask();
            // the plan's keywords, as ticking its node in the plan tree hands them to TaskDataOptMgr
            WordsEntrySouce ws = WordsEntryMgr.GetInstance().GetWordsEntrySouce(ProgramFixture.AccName, m_task.TaskName);
            p.Ui(() => ws.RemoveAllWord());
            TaskDataOptMgr.GetInstance().PostTask(new ItemInfo { AccName = ProgramFixture.AccName, name = m_task.TaskName, id = PLAN, type = 0, OperaType = 1 });
            TaskDataOptMgr.GetInstance().AddTask();
            p.WaitFor(() => ws.mList.Count == 8, "the plan's keywords in the task");

            m_task.SingleWordRefresh += OnRefresh;
            m_task.SingleWordFinish += OnFinish;
            m_task.TaskEnd += OnEnd;
        }

        public void Dispose()
        {
            m_task.SingleWordRefresh -= OnRefresh;
            m_task.SingleWordFinish -= OnFinish;
            m_task.TaskEnd -= OnEnd;
            m_task.TaskConfig.EnableForbidWord = false;
            TaskForbidWordsMgr.GetInstance().DeleteSpecifyTaskForbidWordsInfo(ProgramFixture.AccName, m_task.TaskName);
        }

        private void OnRefresh(object sender, SingleWordRefreshEventArgs e)
        {
            // CheckPosQue marks the words it queues for the rank query before it reports them
            List<REPORT_ENTITY_T> words = e.mList.Where(w => w.WordProgress == TaskStep.CHECKPOSITION).ToList();
            words.ForEach(w => m_checked.Enqueue(w.WordName));
            if (words.Count > 0)
            {
                m_onChecked();
            }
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

        private List<string> Reported()
        {
            return m_batches.SelectMany(b => b).ToList();
        }

        [Fact]
        public void ForbiddenWordsNeverReachCheckPosQueButFinish()
        {
            // the task's forbidden words, as XtraFrmNoToneWordName keeps them, switched on as 高级竞价设置 does
            KES_TASK_FORBIDWORDS_INFO info = new KES_TASK_FORBIDWORDS_INFO { TaskName = m_task.TaskName, ForbidWords = "生日鲜花\r\n生日送花\r\n" };
            info.ConvertToList();
            TaskForbidWordsMgr.GetInstance().AddTaskForbidWordsInfo(ProgramFixture.AccName, m_task.TaskName, info);
            m_task.TaskConfig.EnableForbidWord = true;

            m_p.Click("仅查看排名");
            Assert.True(m_end.Wait(ProgramFixture.Timeout), "the task did not end");

            // the plan's other words but 送妈妈的花, which the word update finds unusable (status 6)
            Assert.Equal(new[] { "同城鲜花速递", "玫瑰花束", "网上订花", "鲜花速递", "鲜花配送" }, m_checked.Distinct().OrderBy(w => w, StringComparer.Ordinal));
            Assert.Contains("生日鲜花", Reported());
            Assert.Contains("生日送花", Reported());
            Assert.Equal(8, Reported().Count);
            Assert.Equal(8, m_nReportedAtEnd);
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

            List<string> reported = Reported();
            Assert.Equal(8, reported.Distinct().Count());
            Assert.Equal(8, reported.Count);
            Assert.Contains(m_batches, b => b.Count > 1);
            Assert.Equal(8, m_nReportedAtEnd);
            // TaskEnd is raised just before the status is set
            m_p.WaitFor(() => m_task.GetTaskStatus() == TASK_STATUS.TS_FINISHED, "the finished status");
        }

        [Fact]
        public void APausedTaskHoldsItsWordsAndResumesThem()
        {
            // 暂停 as soon as the words wait for their rank query
            ManualResetEventSlim paused = new ManualResetEventSlim();
            m_onChecked = () =>
            {
                m_onChecked = () => { };
                m_p.Click("暂停");
                paused.Set();
            };
            m_p.Click("仅查看排名");
            Assert.True(paused.Wait(ProgramFixture.Timeout), "the words did not reach the rank query");

            Thread.Sleep(2000);
            int nHeld = 8 - Reported().Count;
            Assert.True(nHeld > 0, "no word was held");
            Assert.False(m_end.IsSet);
            Thread.Sleep(1000);
            Assert.Equal(8 - nHeld, Reported().Count);

            m_p.Click("恢复");
            Assert.True(m_end.Wait(ProgramFixture.Timeout), "the task did not end after 恢复");
            Assert.Equal(8, Reported().Distinct().Count());
        }
    }
}
