/*
 * Holds one process-wide map from account name to SingleAccount, created when the type loads. Each
 * member locks the same object while it touches the map. GetAccountInfo hands out the dictionary
 * itself, while GetAccList returns a new list.
 */
using System.Collections.Generic;
using HttpUtil;

namespace Telsavia.DataSource
{
    /// <summary>
    /// 账户信息管理
    /// </summary>
    class AccountsMgr
    {
        private static AccountsMgr instance =new  AccountsMgr();
        private static object _lock = new object();

        private IDictionary<string, SingleAccount> mAccounts = new Dictionary<string, SingleAccount>();

        #region 构造函数
        private AccountsMgr()
        {
        }

        /// <summary>
        /// The field initializer has already created the instance, so the locked branch runs only
        /// if instance is null.
        /// </summary>
        public static AccountsMgr GetInstance()
        {
            if (null == instance)
            {
                lock (_lock)
                {
                    if (null == instance)
                    {
                        instance = new AccountsMgr();
                    }
                }
            }

            return instance;
        }
        #endregion

        #region 对外接口
        /*添加账户*/
        public void AddNewAccount(string strAccount, SingleAccount pAccount)
        {
            lock (_lock)
            {
                // Dictionary.Add throws ArgumentException if the name is already registered.
                mAccounts.Add(strAccount, pAccount);
            }
        }
        /*通过账户名称获取账户信息*/
        public SingleAccount GetAccuntByName(string strAccount)
        {
            lock (_lock)
            {
                // The indexer throws KeyNotFoundException for a name that was never added.
                return mAccounts[strAccount];
            }
        }
        
        public IDictionary<string, SingleAccount> GetAccountInfo()
        {
            lock (_lock)
            {
                return mAccounts;
            }
        }

        public List<SingleAccount> GetAccList()
        {
            // The copy is built under the lock, so callers can iterate it later without holding
            // the lock.
            List<SingleAccount> accList = new List<SingleAccount>();
            lock (_lock)
            {
                foreach (KeyValuePair<string, SingleAccount> kvAcc in mAccounts)
                {
                    SingleAccount acc = kvAcc.Value;
                    accList.Add(acc);
                }
            }

            return accList;
        }

        /*更新账户信息*/
        public void UpdateAccountInfo(string strAccount, SingleAccount pAccount)
        {
            lock (_lock)
            {
                // An unknown name is ignored; this method never inserts a new account.
                if(mAccounts.ContainsKey(strAccount))
                    mAccounts[strAccount] = pAccount;
            }
        }
        #endregion
    }
}
