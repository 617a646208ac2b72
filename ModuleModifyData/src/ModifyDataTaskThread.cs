/*
 * Runs one worker of a keyword modify task on a pool thread. ThreadPoolCallback loops while
 * bRuning is set, lets a private ModifyDataTaskAllocator take a batch from the queue shared with
 * the task's other threads, sends it according to mType, and posts the split success and fail
 * queues to the bid callback. Bid changes go through the web interface or, when _iType is API,
 * through the API service; the web paths retry each request until a reply parses. The owning task
 * must call SetBidQue, SetCB and SetLimit and set Type and mAccount before the loop is queued, and
 * DoThreadExecuteWork reports each finished loop back to that task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Net;
using HttpUtil;
using DataType;
using System.Web;
using System.Web.Script.Serialization;
using CJsonLibrary;
using CommonUtility;
using CommonUtility.BasicQueueManage;
using CommonUtility.BusinessInterface;
using LoginDeal;
using ObroTra;
using SmartThreadPool;

namespace ModuleModifyData
{
    // 修改任务线程
    public class ModifyDataTaskThread : ILoginCallBack
    {
        /// <summary>
        /// Each thread has its own allocator, so batches are never shared, while the queue behind
        /// it is shared by all threads of the task.
        /// </summary>
        private ModifyDataTaskAllocator mTaskAllocator = new ModifyDataTaskAllocator();         //任务分配器
        /// <summary>
        /// Set by the owning task before each start. ThreadPoolCallback reads it on every pass to
        /// pick the operation, and BATCH_NONE_MODIFY or an unknown value makes a pass send nothing
        /// and only sleep.
        /// </summary>
        private DataType.BATCHTYPE mType;                       //类型
        /// <summary>
        /// This class only checks Count on it; SetBidQue also hands the same queue to the
        /// allocator, which builds the batches.
        /// </summary>
        private BasicQueue mPostBidQue;
        /// <summary>
        /// Passed with every web request in the Http methods; the API paths do not use it.
        /// </summary>
        private TimeLimit _TimeLimit;                            //时间控制
        /// <summary>
        /// Receives every batch's success and fail queues, empty ones included, so it must be set
        /// before the loop finds work or that call throws.
        /// </summary>
        private IPostBidCallBack mBidCB;                        //竞价回调

        /// <summary>
        /// Read at the top of each pass without a lock. The retry loops in the Http methods never
        /// check it, so clearing it waits for any pending request as well as the 4000 ms sleep.
        /// </summary>
        public bool bRuning = true;
        /// <summary>
        /// Key under which this thread registers with DealLogin; UnRegLogin passes the same value,
        /// so RegisterToDealLogin must run first.
        /// </summary>
        private string m_strOnlyFlagID = "";                    //唯一ID
        public string strAccount = "";

        /// <summary>
        /// Only BATCH_DIF_MODIFY and BATCH_BID_MODIFY consult this to choose the API path.
        /// </summary>
        public InterfaceType _iType = InterfaceType.OLD;
        /// <summary>
        /// Used for every request. ModifyDataTask gives all its threads the same reference, and
        /// LoginResuleCallBack rewrites its id, token and cookies in place.
        /// </summary>
        public SingleAccount mAccount = null;                     //账户信息
        /// <summary>
        /// Per thread object, so threads that share one account do not exclude each other through
        /// it.
        /// </summary>
        private object m_copyCookie = new object();
        /// <summary>
        /// 一个线程对象同时只跑一个循环（它们共用 mTaskAllocator）
        /// </summary>
        private object m_loopLock = new object();

        //线程回调使用，通知任务结束
        private ModifyDataTask TaskFather;                       //任务的回调接口
        
        //初始化启动类型
        public DataType.BATCHTYPE Type { get { return mType; } set { mType = value; } }

        //初始化竞价队列
        public void SetBidQue(BasicQueue PostBidQue)
        {
            mPostBidQue = PostBidQue;
            // Both this class and the allocator now hold the same queue; this must happen before
            // ThreadPoolCallback, which calls mPostBidQue.Count().
            mTaskAllocator.SetBidQue(mPostBidQue);
        }

        //设置时间限制
        public void SetLimit(TimeLimit timelimit)
        {
            _TimeLimit = timelimit;
        }

        //初始化竞价回调
        public void SetCB(IPostBidCallBack PostBidCB)
        {
            mBidCB = PostBidCB;
        }

        //添加账户登录回调
        public void RegisterToDealLogin()
        {
            // A fresh ID for each registration, so several threads on one account each keep their
            // own callback entry.
            m_strOnlyFlagID = CommMethod.GenerateOnlyStringID();
            // From here on DealLogin can invoke the login callbacks below for strAccount.
            DealLogin.GetInstance().RegisterMainAccCall(strAccount, m_strOnlyFlagID, this);
        }

        //清除账户登录回调
        public void UnRegLogin()
        {
            // Uses the ID from RegisterToDealLogin; before registration the ID is still the empty
            // initial value.
            DealLogin.GetInstance().UnRegisterMainAccCall(strAccount, m_strOnlyFlagID);
        }

        /// <summary>
        /// 功能描述：添加线程任务
        /// </summary>
        /// <param name="threadContext"></param>
        /// <returns></returns>
        public object ThreadPoolCallback(object threadContext)
        {
            // Polls every 300 ms while the queue is empty and pauses 4000 ms after each batch, so
            // a task sends at most one batch per thread every 4 s or so.
            // A start soon after a stop queues this again while the old loop still sleeps: the new
            // call waits for it, so the two never share the allocator's batch.
            lock (m_loopLock)
            while (bRuning == true)
            {
                // Drops leftovers from the previous batch; those were already reported through
                // PostBidResult.
                mTaskAllocator.Clear();          //每次开始清理一次
                // An empty queue costs only 300 ms before the next check, not the 4000 ms pause
                // taken after a batch.
                if (mPostBidQue.Count() <= 0)
                {
                    Thread.Sleep(300);
                    continue;
                }

                //启动账户优化
                if (mAccount != null)
                    mAccount.AddSFSSID();   //添加SFSSID

                // Match and pause always go through the web interface whatever _iType is; only the
                // bid types honour the API setting.
                switch (mType)
                {
                    // The differential path builds its request from a list of POST_DIF_BID items
                    // instead of one BATCH_MOD_T1.
                    case DataType.BATCHTYPE.BATCH_DIF_MODIFY:
                        //如果是API操作
                        if (_iType == InterfaceType.API)
                            this.OperateDifBidWithAPI();
                        else
                            this.OperateDifBid();           //单独差异操作
                        break;

                    case DataType.BATCHTYPE.BATCH_BID_MODIFY:
                        if (_iType == InterfaceType.API)
                            this.OperateSameBidWithAPI();
                        else
                            this.OperateSameBid();          //同价操作
                        break;

                    case DataType.BATCHTYPE.BATCH_MATCH_MODIFY:
                        OperateSameMatch();          //匹配方式
                        break;

                    case DataType.BATCHTYPE.BATCH_PAUSE_MODIFY:
                        OperateSamePause();          //暂停关键词                     //这里采用老接口
                        break;
                    // No request is sent for this type, but the pass still clears the allocator
                    // and sleeps 4000 ms.
                    case DataType.BATCHTYPE.BATCH_NONE_MODIFY:
                        break;

                    default:
                        break;
                }//end switch
                // Runs after every branch and also delays the exit after StopTask, since bRuning
                // is only checked after it.
                Thread.Sleep(4000);
            }

            // Completion is counted through DoThreadExecuteWork, not through this return value.
            return "";
        }

        //线程回调处理线程对象
        public void SetFatherPtr(ModifyDataTask father)
        {
            // Without this, DoThreadExecuteWork has no task to call and a finished loop is not
            // counted.
            TaskFather = father;
        }

        //线程池的回调方
        public void DoThreadExecuteWork(SmartThreadPool.IWorkItemResult wir)
        {
            // Exceptions are swallowed so a failing count cannot break the pool's post-execute
            // step.
            try
            {
                //记录线程回调数,通知主任务
                if (TaskFather != null)
                    TaskFather.CountDealWord();
            }
            catch
            { }
        }

        //////////////// API接口操作差异化关键词出价 /////////////// 
        //差异化调价
        private void OperateDifBidWithAPI()
        {
            // New queues for each batch, so every PostBidResult call carries only this batch's
            // keywords.
            BasicQueue SuccessQue = new BasicQueue();
            BasicQueue FailQue = new BasicQueue();
            // An empty list means nothing was allocated, and then no API call is made.
            List<POST_DIF_BID> t = mTaskAllocator.AllocatorDifTask();
            if (t.Count > 0)
            {
                ApiDifBid(t, ref SuccessQue, ref FailQue);
            }
            // Results are always posted, even when both queues are empty.
            mBidCB.PostBidResult(SuccessQue, FailQue);
        }

        //调用API更新关键词出价
        private void ApiDifBid(List<CJsonLibrary.POST_DIF_BID> t, ref BasicQueue SQue, ref BasicQueue FQue)
        {
            //API差异化关键词
            var changed = BaiduAPI.v2.KeywordService.updateKeywordDif(this.mAccount, t);

            // A keyword is a success only when the answer holds it. A failed call (null) or a
            // keyword the answer leaves out goes to FQue, as on the web interface.
            for (var i = 0; i < mTaskAllocator.mWordList.Count; i++)
            {
                // The outcome loop walks mWordList, not t, so it relies on the allocator keeping
                // this batch's words there.
                var item = mTaskAllocator.mWordList[i];
                // For example, with words 11 and 12 sent and an answer holding only keywordId 11,
                // word 11 goes to SQue and 12 to FQue; IDs are compared as strings.
                if (changed == null || !changed.Any(k => k.keywordId.ToString() == item.WordInfo.WordID))
                {
                    item.WordInfo.Status = "关键词修改失败";
                    FQue.Enqueue(item);
                    continue;
                }
                //修改成功
                item.AliveTime = Environment.TickCount;
                // TASK_TYPE_GRUBBING words keep their status text but still get a new AliveTime
                // and count as successes.
                if (item.ElementType != DataType.TaskType.TASK_TYPE_GRUBBING)
                {
                    item.WordInfo.Status = "关键词修改成功";
                }
                SQue.Enqueue(item);
            }

        }

        //////////////////旧接口操作差异化关键词出价 ///////////////
        //差异化调价
        private void OperateDifBid()
        {
            BasicQueue SuccessQue = new BasicQueue();
            BasicQueue FailQue = new BasicQueue();
            List<POST_DIF_BID> t = mTaskAllocator.AllocatorDifTask();
            if (t.Count > 0)
            {
                // Blocks until a reply parses; the retry loop in HttpDifBid has no limit.
                List<EXTRACT_BATCH_RET_DATA> list = HttpDifBid(t);

                // The allocator decides from the parsed reply which words go to the success or
                // fail queue.
                mTaskAllocator.ExtraDifTask(list, ref SuccessQue, ref FailQue);
            }
            mBidCB.PostBidResult(SuccessQue, FailQue);
        }

        /// <summary>
        /// Sends one differential request and repeats it until a reply parses, then returns the
        /// parsed data.
        /// </summary>
        private List<CJsonLibrary.EXTRACT_BATCH_RET_DATA> HttpDifBid(List<POST_DIF_BID> t)
        {        
            string sPostKeySet = "";
            string sRetKeySet = null;

            // krs, sStack and reqIdObj only receive outputs of extractDiffBid; their values are
            // not read afterwards.
            string krs = "500";
            string sStack = "";

            object reqIdObj = null;
            int ret = -1;

            //准备发送
            List<CJsonLibrary.EXTRACT_BATCH_RET_DATA> retMsg = null;
            // The request body is built once and reused unchanged on every retry.
            CJsonLibrary.JSONBuild.getBatchMODKeywordDifPrice(t, ref sPostKeySet);


            //本次操作需要处理线程等待绑定关系
            while (true)
            {
                // Outputs are reset on each attempt so a retry never reads data left from the one
                // before.
                sRetKeySet = "";
                sStack = "";
                reqIdObj = "";
                if (retMsg != null)
                    retMsg.Clear();

                try
                {
                    // ret -1 waits 200 ms and retries, ret 0 asks DealLogin to bring the account
                    // online and retries, and any other value goes on to the reply checks.
                    ret = BaiduInterface.fetchWordDifBid(mAccount, _TimeLimit, sPostKeySet, ref sRetKeySet);
                    if (ret == -1)
                    {
                        Thread.Sleep(200);
                        continue;
                    }
                    else if (ret == 0)
                    {
                        // No sleep here, so the next request follows as soon as MustOnlineMainAcc
                        // returns.
                        DealLogin.GetInstance().MustOnlineMainAcc(mAccount, 1);
                        continue;
                    }

                    // An empty reply is treated as a failure even when ret passed.
                    if (sRetKeySet == "")
                    {
                        Thread.Sleep(200);
                        continue;
                    }

                    //解析数据
                    if (JSONExtract.extractDiffBid(sRetKeySet, ref retMsg, ref krs, ref sStack, ref reqIdObj) == false)
                    {
                        Thread.Sleep(200);
                        continue;
                    }
                }
                catch (System.Exception e)
                {
                    // Exceptions are written to the console and retried after 200 ms like the
                    // other failures.
                    System.Console.WriteLine(e.ToString());
                    Thread.Sleep(200);
                    continue;
                }
                // Reached only after extractDiffBid succeeds, so retMsg holds what it produced.
                break;
            }

            return retMsg;
        }


        /// <summary>
        /// 功能描述：使用API方式 进行其他方式的关键词更新操作 [PC 端 移动端] 出价
        /// </summary>
        //////////////「API PC端 移动端出价」////////////
        private void OperateSameBidWithAPI()
        {
            BasicQueue SuccessQue = new BasicQueue();
            BasicQueue FailQue = new BasicQueue();
            // One BATCH_MOD_T1 carries the shared content for the whole batch, with the keyword
            // IDs in vList.
            BATCH_MOD_T1 t = mTaskAllocator.AllocatorBatchTask(mType);
            if (t.vList.Count > 0)
            {
                ApiSameBid(t, ref SuccessQue, ref FailQue);
            }
            mBidCB.PostBidResult(SuccessQue, FailQue);
        }

        /// <summary>
        /// Same outcome rules as ApiDifBid, but the batch goes out as one BATCH_MOD_T1 update.
        /// </summary>
        private void ApiSameBid(BATCH_MOD_T1 t, ref BasicQueue SQue, ref BasicQueue FQue)
        {
            //API批量修改关键词
            var changed = BaiduAPI.v2.KeywordService.updateKeyword(this.mAccount, t);

            for (var i = 0; i < mTaskAllocator.mWordList.Count; i++)
            {
                var item = mTaskAllocator.mWordList[i];
                // As on the differential API path, only a keyword the answer holds is a success.
                if (changed == null || !changed.Any(k => k.keywordId.ToString() == item.WordInfo.WordID))
                {
                    item.WordInfo.Status = "关键词修改失败";
                    FQue.Enqueue(item);
                    continue;
                }
                //修改成功
                item.AliveTime = Environment.TickCount;
                if (item.ElementType != DataType.TaskType.TASK_TYPE_GRUBBING)
                {
                    item.WordInfo.Status = "关键词修改成功";
                }
                SQue.Enqueue(item);
            }

        }

        //////////////「旧接口 PC端 移动端出价」////////////
        //相同关键词批量修改
        private void OperateSameBid()
        {
            BasicQueue SuccessQue = new BasicQueue();
            BasicQueue FailQue = new BasicQueue();
            BATCH_MOD_T1 t = mTaskAllocator.AllocatorBatchTask(mType);
            // With an empty vList no request is sent, yet the empty queues are still posted.
            if (t.vList.Count > 0)
            {
                // Blocks in HttpSameBid until a reply parses or a request throws.
                List<EXTRACT_BATCH_RET_DATA> list = HttpSameBid(t);

                mTaskAllocator.ExtraBatchTask(list, mType, ref SuccessQue, ref FailQue);
            }
            mBidCB.PostBidResult(SuccessQue, FailQue);
        }

        private List<CJsonLibrary.EXTRACT_BATCH_RET_DATA> HttpSameBid(BATCH_MOD_T1 t)
        {

            string sPostKeySet = "";
            string sRetKeySet = null;

            string krs = "500";
            string sStack = "";

            object reqIdObj = null;
            //准备发送
            List<CJsonLibrary.EXTRACT_BATCH_RET_DATA> retMsg = null;

            int ret = -1;

            // One shared bid, taken from content, is sent for every ID in the batch.
            CJsonLibrary.JSONBuild.getBatchMODKeywordSamePrice(t.vList.ToArray(), t.content.Bid.ToString(), ref sPostKeySet);

            int dealFailedCount = 0;
            //本次操作需要处理线程等待绑定关系
            while (true)
            {
                // krs is also reset on each attempt here, which HttpDifBid does not do.
                sRetKeySet = "";
                krs = "500";
                sStack = "";
                reqIdObj = "";
                if (retMsg != null)
                    retMsg.Clear();

                try
                {
                    // Bid, match and pause requests all use fetchModeWord; only the differential
                    // bid uses fetchWordDifBid.
                    ret = BaiduInterface.fetchModeWord(mAccount, _TimeLimit, sPostKeySet, ref sRetKeySet);

                    // A null reply is retried after 200 ms. dealFailedCount is only incremented
                    // and never decides anything.
                    if (sRetKeySet == null)
                    {
                        Thread.Sleep(200);
                        dealFailedCount++;
                        continue;
                    }

                    // The null check runs first, so a null reply is retried whatever ret holds.
                    if (ret == -1)
                    {
                        Thread.Sleep(200);
                        continue;
                    }
                    else if (ret == 0)
                    {
                        // Retries at once after bringing the account online, without the 200 ms
                        // wait.
                        DealLogin.GetInstance().MustOnlineMainAcc(mAccount, 1);
                        continue;
                    }

                    //解析数据
                    if (CJsonLibrary.JSONExtract.extractDiffBid(sRetKeySet, ref retMsg, ref krs, ref sStack, ref reqIdObj) == false)
                    {
                        Thread.Sleep(200);
                        continue;
                    }
                }
                catch (System.Exception e)
                {
                    // No continue follows, so an exception ends the loop and the method returns
                    // retMsg as it stands, which may be null or just emptied by the Clear above.
                    System.Console.WriteLine(e.ToString());
                }
                break;
            }

            return retMsg;
        }



        //相同关键词批量修改-移动端匹配方式修改
        private void OperateSameMatch()
        {
            BasicQueue SuccessQue = new BasicQueue();
            BasicQueue FailQue = new BasicQueue();
            BATCH_MOD_T1 t = mTaskAllocator.AllocatorBatchTask(mType);
            if (t.vList.Count > 0)
            {
                // This empty list is replaced at once by the result of HttpSameMatch.
                List<EXTRACT_BATCH_RET_DATA> list = new List<EXTRACT_BATCH_RET_DATA>();
                list = HttpSameMatch(t);

                mTaskAllocator.ExtraBatchTask(list, mType, ref SuccessQue, ref FailQue);
                       
            }
            mBidCB.PostBidResult(SuccessQue, FailQue);
        }

        /// <summary>
        /// Builds the request from t.content.MatchMode and repeats it until a reply parses.
        /// </summary>
        private List<CJsonLibrary.EXTRACT_BATCH_RET_DATA> HttpSameMatch(BATCH_MOD_T1 t)
        {

            string sPostKeySet = "";
            string sRetKeySet = null;

            string krs = "500";
            string sStack = "";

            object reqIdObj = null;
            //准备发送
            List<CJsonLibrary.EXTRACT_BATCH_RET_DATA> retMsg = null;

            
            // MatchMode 15 and 63 are sent unchanged. 3166 and 3163 are sent as control values "3"
            // and "1", and any other value as "0", each with "31".
            if (t.content.MatchMode == 15 || t.content.MatchMode == 63)  //在旧接口中对 折扣权限关闭 没有做处理 默认采用PC默认勾选
            {
                CJsonLibrary.JSONBuild.getBatchMODKeywordSameMatch(t.vList.ToArray(), t.content.MatchMode.ToString(), ref sPostKeySet);
            }
            else if (t.content.MatchMode == 3166)
            {
                CJsonLibrary.JSONBuild.getBatchMODKeywordSameWCtrl(t.vList.ToArray(), "3", "31", ref sPostKeySet);
            }
            else if(t.content.MatchMode == 3163)
            {
                CJsonLibrary.JSONBuild.getBatchMODKeywordSameWCtrl(t.vList.ToArray(), "1", "31", ref sPostKeySet);
            }
            else
            {
                CJsonLibrary.JSONBuild.getBatchMODKeywordSameWCtrl(t.vList.ToArray(), "0", "31", ref sPostKeySet);
            }
            

            int dealFailedCount = 0;
            //本次操作需要处理线程等待绑定关系
            while (true)
            {
                sRetKeySet = "";
                krs = "500";
                sStack = "";
                reqIdObj = "";
                if (retMsg != null)
                    retMsg.Clear();
                // Declared inside the loop, so each attempt starts from -1.
                int ret = -1;

                // A request exception is logged and the request retried after 200 ms.
                try
                {
                    // Only the request is inside the try here; an exception from extractDiffBid
                    // below leaves this method.
                    ret = BaiduInterface.fetchModeWord(mAccount, _TimeLimit, sPostKeySet, ref sRetKeySet);
                }
                catch (System.Exception e)
                {
                    System.Console.WriteLine(e.ToString());
                    Thread.Sleep(200);
                    continue;
                }

                // A null reply is retried before ret is looked at.
                if (sRetKeySet == null)
                {
                    Thread.Sleep(200);
                    dealFailedCount++;
                    continue;
                }

                if (ret == -1)
                {
                    Thread.Sleep(200);
                    continue;
                }
                else if (ret == 0)
                {
                    DealLogin.GetInstance().MustOnlineMainAcc(mAccount, 1);
                    continue;
                }

                //解析数据
                if (CJsonLibrary.JSONExtract.extractDiffBid(sRetKeySet, ref retMsg, ref krs, ref sStack, ref reqIdObj) == false)
                {
                    Thread.Sleep(200);
                    continue;
                }
                // Reached only after a reply parses.
                break;
            }

            return retMsg;
        }
        
        //////////////「API PC端 移动端 关键词暂停」////////////
        private void OperateSamePauseWithAPI()
        {
            BasicQueue SuccessQue = new BasicQueue();
            BasicQueue FailQue = new BasicQueue();
            BATCH_MOD_T1 t = mTaskAllocator.AllocatorBatchTask(mType);

            if (t.vList.Count > 0)
            {
                ApiSameBid(t, ref SuccessQue, ref FailQue);
            }
            mBidCB.PostBidResult(SuccessQue, FailQue);
        }

        private void ApiSamePause(BATCH_MOD_T1 t, ref BasicQueue SQue, ref BasicQueue FQue)
        {
            //API批量修改关键词
            BaiduAPI.v2.KeywordService.updateKeyword(this.mAccount, t);

            for (var i = 0; i < mTaskAllocator.mWordList.Count; i++)
            {
                //修改成功
                var item = mTaskAllocator.mWordList[i];
                item.AliveTime = Environment.TickCount;
                if (item.ElementType != DataType.TaskType.TASK_TYPE_GRUBBING)
                {
                    item.WordInfo.Status = "关键词修改成功";
                }
                SQue.Enqueue(item);
            }

        }

        //////////////「旧接口 PC端 移动端 关键词暂停」////////////
        //相同关键词批量修改-修改暂停状态
        private void OperateSamePause()
        {
            BasicQueue SuccessQue = new BasicQueue();
            BasicQueue FailQue = new BasicQueue();
            BATCH_MOD_T1 t = mTaskAllocator.AllocatorBatchTask(mType);
            if (t.vList.Count > 0)
            {
                List<EXTRACT_BATCH_RET_DATA> list = HttpSamePause(t);

                mTaskAllocator.ExtraBatchTask(list, mType, ref SuccessQue, ref FailQue);

            }
            mBidCB.PostBidResult(SuccessQue, FailQue);
        }

        private List<CJsonLibrary.EXTRACT_BATCH_RET_DATA> HttpSamePause(BATCH_MOD_T1 t)
        {

            string sPostKeySet = "";
            string sRetKeySet = null;

            string krs = "500";
            string sStack = "";

            object reqIdObj = null;
            //准备发送
            List<CJsonLibrary.EXTRACT_BATCH_RET_DATA> retMsg = null;

            // One pause value from t.content.WordPause is sent for every ID in vList, and the body
            // is reused on each retry.
            CJsonLibrary.JSONBuild.getBatchMODKeywordSamePause(t.vList.ToArray(), t.content.WordPause.ToString(), ref sPostKeySet);

            int dealFailedCount = 0;
            //本次操作需要处理线程等待绑定关系
            while (true)
            {
                sRetKeySet = "";
                krs = "500";
                sStack = "";
                reqIdObj = "";

                if (retMsg != null)
                    retMsg.Clear();


                int ret = -1;

                // Same retry rules as HttpSameBid; a request exception is logged and retried after
                // 200 ms.
                try
                {
                    ret = BaiduInterface.fetchModeWord(mAccount, _TimeLimit, sPostKeySet, ref sRetKeySet);
                }
                catch (System.Exception e)
                {
                    System.Console.WriteLine(e.ToString());
                    Thread.Sleep(200);
                    continue;
                }

                // As in HttpSameMatch, a null reply is retried before ret is checked.
                if (sRetKeySet == null)
                {
                    Thread.Sleep(200);
                    dealFailedCount++;
                    continue;
                }

                if (ret == -1)
                {
                    Thread.Sleep(200);
                    continue;
                }

                else if (ret == 0)
                {
                    DealLogin.GetInstance().MustOnlineMainAcc(mAccount, 1);
                    continue;
                }

                //解析数据
                if (CJsonLibrary.JSONExtract.extractDiffBid(sRetKeySet, ref retMsg, ref krs, ref sStack, ref reqIdObj) == false)
                {
                    Thread.Sleep(200);
                    continue;
                }
                // Only a parsed reply ends the loop; there is no retry limit.
                break;
            }

            dealFailedCount++;
            return retMsg;
        }


        /// <summary>
        /// Login errors are ignored; the thread keeps its current account data.
        /// </summary>
        public void LoginErrorCallBack(LoginAccount Account, string strError)
        {
            //暂处理
        }

        /// <summary>
        /// Results for several accounts at once are not used by this thread.
        /// </summary>
        public void LoginResuleCallBack(List<LoginAccount> vAccount, LoginError ret, string strContent)
        {
        }

        public void LoginResuleCallBack(LoginAccount Account, LoginError ret, string strContent)
        {
            // Acts only on a successful login of the same account name as this thread's account.
            if (ret == LoginError.LOGIN_SUCC &&
                mAccount != null &&
                Account.m_SingleAccount.mInfo.strAccName == mAccount.mInfo.strAccName &&
                Account.m_SingleAccount.mInfo.strAccName == mAccount.mInfo.strAccName)
            {
                // The login record is marked successful before the cookies are copied.
                Account.m_bLoginSuc = true; //一定要设置成功

                CookieCollection cook = new CookieCollection();
                // Cookies are copied into a new collection, so later changes to the login's
                // collection do not reach this thread's account.
                DealLogin.GetInstance().CopyCookies(Account.m_SingleAccount.mInfo.cookies, cook);         //Copy

                // Id and token are cleared and the cookies replaced under one lock.
                lock (m_copyCookie)
                {
                    // The old session's id and token are dropped together with its cookies, so
                    // nothing from the previous login stays with the new cookies.
                    mAccount.mInfo.strId = "";
                    mAccount.mInfo.strToken = "";

                    mAccount.mInfo.cookies = cook;                                     //CookieCollection是引用，所以需要进行copy
                }
            }
        }

        /// <summary>
        /// Status changes during a login are ignored.
        /// </summary>
        public void LoginStatusNotify(SingleAccount Account, LoginingStatus status)
        {
            //暂处理
        }
    }
}
