using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommonUtility.BasicQueueManage;
using Xunit;

namespace Telsavia.Tests
{
    public class BasicQueueTests
    {
        [Fact]
        public async Task EveryItemEnqueuedByManyThreadsIsDequeuedOnce()
        {
            BasicQueue que = new BasicQueue();
            List<int> taken = new List<int>();
            Task[] producers = Enumerable.Range(0, 4).Select(p => Task.Run(() =>
            {
                for (int i = 0; i < 1000; i++)
                {
                    que.Enqueue(p * 1000 + i);
                }
            })).ToArray();
            Task[] consumers = Enumerable.Range(0, 2).Select(c => Task.Run(() =>
            {
                object item = null;
                while (!Task.WhenAll(producers).IsCompleted || que.Count() > 0)
                {
                    if (que.Dequeue(ref item))
                    {
                        lock (taken)
                        {
                            taken.Add((int)item);
                        }
                    }
                }
            })).ToArray();
            await Task.WhenAll(producers.Concat(consumers));

            Assert.Equal(Enumerable.Range(0, 4000), taken.OrderBy(x => x));
            Assert.Null(que.Dequeue());
        }
    }
}
