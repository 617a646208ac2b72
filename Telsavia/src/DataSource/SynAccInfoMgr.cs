/*
 * Keeps one AccSynInfo per account name in a dictionary held by a single shared instance.
 * GetSynTask creates an entry on the first request for a name, so later calls for that name get
 * the same object. The stop, completion and check methods walk those entries, matching by key or
 * by the stored _strAccName.
 */
using System.Collections.Generic;

namespace Telsavia.DataSource
{
    class SynAccInfoMgr
    {
        static object m_lock = new object();
        static SynAccInfoMgr instance = new SynAccInfoMgr();

        public static SynAccInfoMgr GetInstance()
        {
            if (instance == null)
            {
                lock (m_lock)
                {
                    if (instance == null)
                    {
                        instance = new SynAccInfoMgr();
                    }
                }
            }
            return instance;
        }



        private Dictionary<string, AccSynInfo> _SynAccInfoMgr = new Dictionary<string, AccSynInfo>();

        /// <summary>
        /// A name with no entry gets a new one whose _strAccName is set to the key. The
        /// name-matching loops below compare against that field.
        /// </summary>
        public AccSynInfo GetSynTask(string strAccName)
        {
            AccSynInfo accInfo = null;
            if (_SynAccInfoMgr.ContainsKey(strAccName))
            {
                accInfo = _SynAccInfoMgr[strAccName];
            }
            else
            {
                accInfo = new AccSynInfo();
                _SynAccInfoMgr.Add(strAccName, accInfo);
                accInfo._strAccName = strAccName;
            }


            return accInfo;
        }

        public void Clear()
        {
            _SynAccInfoMgr.Clear();
        }

        /// <summary>
        /// Every entry is stopped, but all of them stay in the dictionary; Clear removes entries
        /// without stopping them.
        /// </summary>
        public void StopThreadPool()
        {
            foreach (KeyValuePair<string, AccSynInfo> pair in _SynAccInfoMgr)
            {
                AccSynInfo info = pair.Value;
                info.StopSyn();
            }
        }

        /// <summary>
        /// A name with no entry is ignored.
        /// </summary>
        public void StopTaskByAccName(string strAccName)
        {
            if (_SynAccInfoMgr.ContainsKey(strAccName))
            {
                AccSynInfo info = _SynAccInfoMgr[strAccName];
                info.StopSyn();
            }
        }

        /// <summary>
        /// The result starts true and is ANDed with each bFinish, so an empty dictionary counts as
        /// complete. One unfinished entry makes it false.
        /// </summary>
        public bool IsSynCompleted( )
        {
            bool bComplete = true;
            foreach (KeyValuePair<string, AccSynInfo> pair in _SynAccInfoMgr)
            {
                bComplete &= pair.Value.bFinish;
            }

            return bComplete;
        }

        /// <summary>
        /// Returns true when no entry has this name; otherwise it returns that entry's bFinish.
        /// </summary>
        public bool JudgeSynAccCompleted(string strAccName)
        {
            bool bComplete = true;
            foreach (KeyValuePair<string, AccSynInfo> pair in _SynAccInfoMgr)
            {
                if (pair.Value._strAccName == strAccName)
                    bComplete = pair.Value.bFinish;
            }
            return bComplete;
        }

        /// <summary>
        /// Calls SetOperateType on each entry whose stored name matches. With no match, nothing
        /// happens.
        /// </summary>
        public void CheckAccHasActiveTask(string strAccName)
        {
            foreach (KeyValuePair<string, AccSynInfo> pair in _SynAccInfoMgr)
            {
                if (pair.Value._strAccName == strAccName)
                {
                    AccSynInfo accInfo = pair.Value;
                    accInfo.SetOperateType();
                }
                    
            }
        }


    }
}
