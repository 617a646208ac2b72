/*
 * Fills one request's worth of keyword changes from a shared queue and then sorts the words into
 * success and failure queues once the response arrives. AllocatorDifTask and AllocatorBatchTask
 * take up to ten word elements from mPostBidQue and record each one in mWordList. From them they
 * build either a per-word bid list or one batch with a single content block. ExtraDifTask and
 * ExtraBatchTask then match the returned word IDs against mWordList. Matched words get a success
 * status and move to the success queue, and the words left over get a failure status and go to the
 * failure queue. mWordList is the state carried between the two steps, and Clear resets it.
 */
using System.Collections.Generic;
using DataType;
using CommonUtility;
using HttpUtil;
using CJsonLibrary;
using CommonUtility.BasicQueueManage;

namespace ModuleModifyData
{
    public class ModifyDataTaskAllocator 
    {

        public List<SingleWordElement> mWordList = new List<SingleWordElement>();               //修改任务列表
        /// <summary>
        /// Must be set through SetBidQue before either allocator method runs, since both dequeue
        /// from it directly.
        /// </summary>
        private BasicQueue mPostBidQue;                                 //修改队列

        public void SetBidQue(BasicQueue PostBidQue)
        {
            mPostBidQue = PostBidQue;
        }

        public void Clear()
        {
            if (mWordList != null)
                mWordList.Clear();
        }

        //备份，未处理
        public List<object> AllocatorTask(DataType.BATCHTYPE mType)
        {
            List<object> ret = new List<object>();
            return ret;
        }

        //遍历队列的数据进行
        public List<POST_DIF_BID> AllocatorDifTask()
        {
            List<POST_DIF_BID> ret = new List<POST_DIF_BID>();
            int index = 0;
            object obj = null;

            // Stops after ten non-null elements or when Dequeue reports the queue empty; null
            // entries are skipped without counting. With 13 queued, 10 are taken and 3 stay
            // queued.
            while (index < 10 && mPostBidQue.Dequeue(ref obj) == true)
            {
                if (obj != null)
                {
                    //加入到修改列表
                    DataType.SingleWordElement element = (DataType.SingleWordElement)obj;
                    mWordList.Add(element);     //添加到具体的任务修改中

                    CJsonLibrary.POST_DIF_BID wordinfo = new CJsonLibrary.POST_DIF_BID();
                    wordinfo.strWinfid = element.WordInfo.WordID;
                    wordinfo.dBid = element.CurrBid;
                    ret.Add(wordinfo);
                    index++;
                    obj = null;
                }
            }

            return ret;
        }

        //处理返回数据
        public void ExtraDifTask(System.Collections.Generic.List<CJsonLibrary.EXTRACT_BATCH_RET_DATA> list, ref BasicQueue SuccessQue, ref BasicQueue FailQue)
        {
            // Both ref queues are always replaced with fresh ones, so whatever the caller passed
            // in is discarded.
            SuccessQue = new BasicQueue();
            FailQue = new BasicQueue();

            // A null or empty response marks every pending word "modify failed" and sends them all
            // to the failure queue.
            if (list == null || list.Count == 0)
            {
                for (int i = 0; i < mWordList.Count; ++i)
                {
                    mWordList[i].WordInfo.Status = "关键词修改失败";
                    FailQue.Enqueue(mWordList[i]);   //加入后处理列表
                }
                return;
            }

            for (int i = 0; i < list.Count; ++i)
            {
                EXTRACT_BATCH_RET_DATA val = list[i];
                SingleWordElement targetWordInfo = null;

                for (int j = 0; j < mWordList.Count; ++j)
                {
                    // If several pending entries share a word ID, the last one found becomes the
                    // target.
                    if (mWordList[j].WordInfo.WordID == val.wordid)
                    {
                        mWordList[j].WordInfo.Status = CommMethod.getWordStateInfo(val.wordinfo.wordstat);
                        targetWordInfo = mWordList[j];
                    }
                }

                //目标资源处理加入关键词修改队列
                if (targetWordInfo != null)
                {
                    targetWordInfo.AliveTime = Contains.PostBidWaitTime;
                    // Grubbing-type words keep the server state text set above; all other types
                    // are overwritten with "modify succeeded".
                    if (targetWordInfo.ElementType != TaskType.TASK_TYPE_GRUBBING)
                        targetWordInfo.WordInfo.Status = "关键词修改成功";
                    SuccessQue.Enqueue(targetWordInfo);
                    // Removing the word here is what keeps it out of the failure pass below.
                    mWordList.Remove(targetWordInfo);
                }
            }

            //处理失败的关键词
            if (list.Count > 0)
            {
                // Any word still pending has no matching ID in the response and is reported as
                // failed.
                for (int i = 0; i < mWordList.Count; ++i)
                {
                    mWordList[i].WordInfo.Status = "关键词修改失败";
                    FailQue.Enqueue(mWordList[i]);   //加入后处理列表
                }
            }
        }

        //批量修改（批量竞价，批量匹配，批量暂停）
        public DataType.BATCH_MOD_T1 AllocatorBatchTask(DataType.BATCHTYPE type)
        {
            DataType.BATCH_MOD_T1 ret = new DataType.BATCH_MOD_T1();

            int index = 0;
            object obj = null;

            while (index < 10 && mPostBidQue.Dequeue(ref obj) == true)
            {
                if (obj != null)
                {
                    DataType.SingleWordElement element = (DataType.SingleWordElement)obj;
                    mWordList.Add(element);     //添加到具体的任务修改中
                    string wordid = element.WordInfo.WordID;
                    // All words share one content block, so each call below overwrites the
                    // previous value. Bids 1.0, 2.0 and 3.0 leave Bid at 3.0, with all three IDs
                    // in vList.
                    ret.type = type;  //设置修改类型

                    // When the queue yields nothing, ret keeps its default type and an empty ID
                    // list.
                    SetBatchContent(ret.content, element, type);

                    ret.vList.Add(wordid);
                    index++;
                }
            }
            return ret;
        }

        //获取对应的元素
        public void SetBatchContent(DataType.BATCH_CONTENT batchContent, DataType.SingleWordElement element, DataType.BATCHTYPE type)
        {
            // Types other than bid, match and pause leave the content untouched.
            switch (type)
            {
                case DataType.BATCHTYPE.BATCH_BID_MODIFY:
                    batchContent.Bid = element.CurrBid;
                    return;
                case DataType.BATCHTYPE.BATCH_MATCH_MODIFY:
                    batchContent.MatchMode = element.Match;
                    return;
                case DataType.BATCHTYPE.BATCH_PAUSE_MODIFY:
                    batchContent.WordPause = element.Pause;
                    return;
            }
        }

        //处理批量后处理的接口
        public void ExtraBatchTask(System.Collections.Generic.List<EXTRACT_BATCH_RET_DATA> list, DataType.BATCHTYPE type, ref BasicQueue SuccessQue, ref BasicQueue FailQue)
        {
            SuccessQue = new BasicQueue();
            FailQue = new BasicQueue();

            if (list == null || list.Count == 0)
            {
                for (int i = 0; i < mWordList.Count; ++i)
                {
                    mWordList[i].WordInfo.Status = "关键词修改失败";
                    FailQue.Enqueue(mWordList[i]);   //加入后处理列表
                }
                return;
            }

            for (int i = 0; i < list.Count; ++i)
            {
                EXTRACT_BATCH_RET_DATA val = list[i];
                SingleWordElement targetWordInfo = null;

                for (int j = 0; j < mWordList.Count; ++j)
                {
                    if (mWordList[j].WordInfo.WordID == val.wordid)
                    {
                        targetWordInfo = mWordList[j];
                        //存储新的数据
                        SetBatchRet(targetWordInfo, type);
                    }
                }

                //目标资源处理加入关键词修改队列
                if (targetWordInfo != null)
                {
                    if (targetWordInfo.ElementType != TaskType.TASK_TYPE_GRUBBING)
                        targetWordInfo.WordInfo.Status = "关键词修改成功";

                    mWordList.Remove(targetWordInfo);
                    SuccessQue.Enqueue(targetWordInfo);
                }
            }

            //处理失败的关键词
            if (list.Count > 0)
            {
                for (int i = 0; i < mWordList.Count; ++i)
                {
                    mWordList[i].WordInfo.Status = "关键词修改失败";
                    FailQue.Enqueue(mWordList[i]);   //加入后处理列表
                }
            }
        }

        //存储响应的数据返回值
        public void SetBatchRet(DataType.SingleWordElement element, DataType.BATCHTYPE type)
        {
            // Keeps the shown price, match pattern or pause state in line with the value just
            // applied; other types change nothing.
            switch (type)
            {
                case DataType.BATCHTYPE.BATCH_BID_MODIFY:
                    element.WordInfo.CurrentPrice = element.CurrBid.ToString();
                    return;
                case DataType.BATCHTYPE.BATCH_MATCH_MODIFY:
                    element.WordInfo.MatchPattern = element.Match.ToString();
                    return;
                case DataType.BATCHTYPE.BATCH_PAUSE_MODIFY:
                    element.WordInfo.WordrStat = element.Pause.ToString();
                    return;
            }
        }
    }
}
