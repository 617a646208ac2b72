/*
 * Stores string values by account name and then by id, in two process-wide managers created when
 * the type loads. Each manager maps an account name to its own table of values. Adding creates
 * that table on first use. Reading gives an empty string for an unknown account or id. Clearing
 * empties one account's table but keeps its entry. Manager methods hold one static lock, shared by
 * both instances, while they touch the inner tables.
 */
using System.Collections.Generic;

namespace CommonUtility
{
    public class PriceFactorMgr
    {
        /// <summary>
        /// 单件类用因子表
        /// </summary>
        private Dictionary<string, PriceFactor> _PriceFactorMgr = new Dictionary<string, PriceFactor>();
        /// <summary>
        /// Static, so one lock object serializes calls on both shared managers and on any manager
        /// built with the public constructor.
        /// </summary>
        private static object _lock = new object();
        /// <summary>
        /// GetInstance returns this object and GetUnitInstance returns the other one, so values
        /// stored through one are not seen through the other.
        /// </summary>
        private static PriceFactorMgr instance = new PriceFactorMgr();
        private static PriceFactorMgr unitInstance = new PriceFactorMgr();
        public PriceFactorMgr() { }
        /// <summary>
        /// 获取单件类用因子管理器实例
        /// </summary>
        /// <returns></returns>
        public static PriceFactorMgr GetInstance()
        {
            if (instance == null)
            {
                lock (_lock)
                {
                    instance = new PriceFactorMgr();
                }
            }
            return instance;
        }
        /// <summary>
        /// 获取合约因子管理器实例
        /// </summary>
        /// <returns></returns>
        public static PriceFactorMgr GetUnitInstance()
        {
            if (unitInstance == null)
            {
                lock (_lock)
                {
                    unitInstance = new PriceFactorMgr();
                }
            }
            return unitInstance;
        }

        /// <summary>
        /// Finds or creates the account's table, then inserts or overwrites the id. For example,
        /// adding ("A","x","1.5") and then ("A","x","2") leaves "2" stored for x.
        /// </summary>
        public void AddPriceFactorById(string strAccName,string id, string mPriceFactor)
        {
            PriceFactor mPriceFactorMgr;
            lock (_lock)
            {
                mPriceFactorMgr = null;
                if (!_PriceFactorMgr.ContainsKey(strAccName))
                {
                    mPriceFactorMgr = new PriceFactor();
                    _PriceFactorMgr.Add(strAccName, mPriceFactorMgr);
                }
                else
                {
                    mPriceFactorMgr = _PriceFactorMgr[strAccName];
                }
                mPriceFactorMgr.AddPriceFactorById(id, mPriceFactor);
            }
        }

        /// <summary>
        /// Returns "" when either the account or the id is missing, so a caller cannot tell that
        /// apart from a stored empty string.
        /// </summary>
        public string GetPriceFactorById(string strAccName, string id)
        {
            string res = "";
            PriceFactor mPriceFactorMgr;
            lock (_lock)
            {              
                if (_PriceFactorMgr.ContainsKey(strAccName))
                {
                    mPriceFactorMgr = _PriceFactorMgr[strAccName];
                    res = mPriceFactorMgr.GetPriceFactorById(id);
                }
            }
            return res;
        }

        /// <summary>
        /// An unknown account is ignored, and a known account's emptied table stays in the map for
        /// later adds.
        /// </summary>
        public void Clear(string strAccName)
        {
            PriceFactor mPriceFactorMgr;
            lock (_lock)
            {
                if (_PriceFactorMgr.ContainsKey(strAccName))
                {
                    mPriceFactorMgr = _PriceFactorMgr[strAccName];
                    mPriceFactorMgr.Clear();
                }
            }
        }
    }

    /// <summary>
    /// 单个账号的因子表
    /// </summary>
    public class PriceFactor
    {
        private object _lock = new object();
        /// <summary>
        /// 保存合约期权的现价（应用因子和未应用因子的现价都保存）
        /// </summary>
        private Dictionary<string, string> _PriceFactor = new Dictionary<string, string>();

        /// <summary>
        /// Overwrites an existing id instead of calling Add, which would throw on a duplicate key.
        /// </summary>
        public void AddPriceFactorById(string id, string mPriceFactor)
        {
            if (_PriceFactor.ContainsKey(id))
            {
                _PriceFactor[id] = mPriceFactor;
            }
            else
            {
                _PriceFactor.Add(id, mPriceFactor);
            }
        }

        public string GetPriceFactorById(string id)
        {
            string res = "";
            if (_PriceFactor.ContainsKey(id))
            {
                res = _PriceFactor[id];
            }
            return res;
        }

        /// <summary>
        /// 清除报单因子
        /// </summary>
        public void Clear()
        {
            _PriceFactor.Clear();
        }
    }
}
