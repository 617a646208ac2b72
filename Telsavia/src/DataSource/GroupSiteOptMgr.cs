/*
 * Keeps an in-memory map from account name to that account's group-site option object, backed by
 * DBManager, and passes changed options on to QueryDeal through GroupSiteSetNotify. InitGroupAcc
 * loads the account's row, or creates and stores a default one, then caches it. AddGroupOpt,
 * DelGroupOpt and UpdateGroupOpt change the cache and, when asked, the database. GetGroupOtpByAcc
 * reads only the cache, so it returns null for an account until InitGroupAcc or AddGroupOpt has
 * run for it.
 */
using System;
using System.Collections.Generic;
using DataType;
using DbMgr;
using QueryRank;

namespace Telsavia.DataSource
{
	class GroupSiteOptMgr
	{
        /// <summary>
        /// Created when the class is first used, so GetInstance's null checks normally find it
        /// already set and just return it.
        /// </summary>
        private static GroupSiteOptMgr instance = new GroupSiteOptMgr();
		private static Object _lock = new Object();
		/// <summary>
		/// Keyed by AccName. Each account holds at most one option object, and a later add for the
		/// same name replaces the earlier one.
		/// </summary>
		private Dictionary<string, KES_GROUPSITE_OPT> m_dicAccToOpt = new Dictionary<string,KES_GROUPSITE_OPT>();

		public static GroupSiteOptMgr GetInstance()
		{
			if (instance == null)
			{
				lock (_lock)
				{
					if (instance == null)
					{
						instance = new GroupSiteOptMgr();
					}
				}
			}
			return instance;
		}

		public bool InitGroupAcc(string strAccName)
		{
			// When the database has no row, a default option carrying only the account name is
			// inserted, so a later GetGroupOpt for this account finds a row.
			KES_GROUPSITE_OPT opt = DBManager.GetInstance().GetGroupOpt(strAccName);
			if (opt == null)
			{
				opt = new KES_GROUPSITE_OPT();
				opt.AccName = strAccName;
				DBManager.GetInstance().InsertGroupOpt(strAccName, opt);
			}
			if(m_dicAccToOpt.ContainsKey(opt.AccName))
			{
				m_dicAccToOpt.Remove(opt.AccName);
				m_dicAccToOpt.Add(opt.AccName, opt);
			}
			else
			{
				m_dicAccToOpt.Add(opt.AccName, opt);
			}
			// The notify runs on every call, including when the option is a freshly created
			// default.
			QueryDeal.GetInstance().GroupSiteSetNotify(strAccName, opt);
			
			return true;
		}
		public bool AddGroupOpt(KES_GROUPSITE_OPT opt, bool bAddDB = false)
		{
			if (opt == null)
				return false;

			if (m_dicAccToOpt.ContainsKey(opt.AccName))
			{
				m_dicAccToOpt.Remove(opt.AccName);
				m_dicAccToOpt.Add(opt.AccName, opt);
			}
			else
			{
				m_dicAccToOpt.Add(opt.AccName, opt);
			}

			if (bAddDB)
			{
				string strSelectedAccName = opt.AccName;
				KES_GROUPSITE_OPT searchOpt = DBManager.GetInstance().GetGroupOpt(strSelectedAccName);
				if (searchOpt == null)
				{
					DBManager.GetInstance().InsertGroupOpt(opt.AccName, opt);
				}
				else
				{
					// An existing row is replaced by a delete followed by an insert, not updated
					// in place.
					DBManager.GetInstance().DeleteGroupOpt(opt.AccName);
					DBManager.GetInstance().InsertGroupOpt(opt.AccName, opt);
				}
			}

			return true;
		}

		public bool DelGroupOpt(KES_GROUPSITE_OPT opt, bool bDelDB = false)
		{
			if (opt == null)
				return false;

			if (m_dicAccToOpt.ContainsKey(opt.AccName))
			{
				m_dicAccToOpt.Remove(opt.AccName);
			}
			
			if (bDelDB)
			{
				DBManager.GetInstance().DeleteGroupOpt(opt.AccName);
			}

			return true;
		}

		public bool UpdateGroupOpt(KES_GROUPSITE_OPT opt)
		{
			// DelGroupOpt with false touches only the cache. The database row is replaced by
			// AddGroupOpt's delete-and-insert path instead.
			DelGroupOpt(opt, false);
			AddGroupOpt(opt, true);

			QueryDeal.GetInstance().GroupSiteSetNotify(opt.AccName, opt);
			return true;
		}

		public KES_GROUPSITE_OPT GetGroupOtpByAcc(string strAccName)
		{
			KES_GROUPSITE_OPT opt = null;
			if (m_dicAccToOpt.ContainsKey(strAccName))
			{
				opt = m_dicAccToOpt[strAccName];
			}
			return opt;
		}
	}
}
