/*
 * Fetches an account's state over HTTP. The private overload builds the request JSON, sends it
 * through BaiduInterface.fethMaterial and extracts state, status and error code from the reply.
 * The public overload wraps it in up to five attempts with waits between them, and maps the
 * results to codes that CSynchronous.SynAccInfo acts on: 1 succeeds, 0 forces a re-login.
 */
namespace Synchronous
{
    using CJsonLibrary;
    using CommonUtility;
    using HttpUtil;
    using System.Threading;

    public class LoadAccountInfo
    {
        /// <summary>
        /// Thrown exceptions are retried after 1000 ms and rethrown on the fifth attempt. A parsed
        /// reply with status "500" waits 1000 ms and tries again, status "800" returns 2, and any
        /// other status returns 1. Code 0 returns at once. Code 3 calls AddSFSSID and waits 7000
        /// ms, while other codes become -1 and also wait 7000 ms. If all five attempts are used,
        /// the last code is returned; for example, five "500" replies return 500.
        /// </summary>
        public static int HttpLoadAccountStateInfo(SingleAccount Acc, TimeLimit cTimeLimt, ref string strAccState)
        {
            int num = -1;
            string status = null;
            string errorCode = null;
            for (int i = 0; i < 5; i++)
            {
                try
                {
                    num = HttpLoadAccountStateInfo(Acc, cTimeLimt, ref strAccState, ref status, ref errorCode);
                }
                catch
                {
                    if ((i + 1) == 5)
                    {
                        throw;
                    }
                    Thread.Sleep(0x3e8);
                    continue;
                }
                if (num == 1)
                {
                    if (status == "500")
                    {
                        num = 500;
                        Thread.Sleep(0x3e8);
                        continue;
                    }
                    if (status == "800")
                    {
                        return 2;
                    }
                    return 1;
                }
                if (num == 0)
                {
                    return 0;
                }
                if (num == 3)
                {
                    num = 3;
                    Acc.AddSFSSID();
                    Thread.Sleep(0x1b58);
                    continue;
                }
                num = -1;
                Thread.Sleep(0x1b58);
            }
            return num;
        }

        /// <summary>
        /// Returns -1 when the request JSON cannot be built, fethMaterial's own code when it is not
        /// 1, 1 when the reply parses, and 3 when it does not. Exceptions propagate to the caller's
        /// retry loop.
        /// </summary>
        private static int HttpLoadAccountStateInfo(SingleAccount Acc, TimeLimit cTimeLimt, ref string strAccState, ref string status, ref string errorCode)
        {
            try
            {
                string cmdJsonData = null;
                if (!JSONBuild.getAccountinfo(ref cmdJsonData))
                {
                    return -1;
                }
                string returnData = null;
                int num = BaiduInterface.fethMaterial(Acc, cTimeLimt, cmdJsonData, ref returnData);
                if (1 != num)
                {
                    return num;
                }
                if (JSONExtract.extractAccountStateInfo(returnData, ref strAccState, ref status, ref errorCode))
                {
                    return 1;
                }
                return 3;
            }
            catch
            {
                throw;
            }
        }
    }
}
