/*
 * Keeps per-account filter state for report entities. A process-wide TaskDisableMgr hands out one
 * AccDisableInfo per account name, creating it on first request. Callers register disabled plans,
 * units and words on that record, then run the two filter methods over a report list. Those
 * methods remove matching entries in place and record what they removed. The Get methods turn that
 * record into newline-separated text.
 */
using System.Collections.Generic;

namespace Telsavia.DataSource
{
    class TaskDisableMgr
    {
        /// <summary>
        /// Double-checked locking: the outer test skips the lock once an instance exists, and the
        /// inner test keeps two threads that both saw null from each building a manager.
        /// </summary>
        public static TaskDisableMgr GetInstance()
        {
            if (instance == null)
            {
                lock (_lock)
                {
                    if (instance == null)
                    {
                        instance = new TaskDisableMgr();
                    }
                }
            }
            return instance;
        }


        private Dictionary<string, AccDisableInfo> _TaskDisableMgr = new Dictionary<string, AccDisableInfo>();

        /// <summary>
        /// Lookup-or-create: repeated calls with one name return the same object, so changes made
        /// through one caller are seen by the next. A null name throws from ContainsKey.
        /// </summary>
        public AccDisableInfo GetAccountInfo(string strAccName)
        {
            AccDisableInfo disableInfo = null;
            if (_TaskDisableMgr.ContainsKey(strAccName))
            {
                disableInfo = _TaskDisableMgr[strAccName];
            }
            else
            {
                disableInfo = new AccDisableInfo();
                _TaskDisableMgr.Add(strAccName, disableInfo);
            }
            return disableInfo;
        }


        private static TaskDisableMgr instance = new TaskDisableMgr();
        private static object _lock = new object();
    }


    class AccDisableInfo
    {
        /// <summary>
        /// Inputs: what is registered as disabled; the filter methods read only the plan and unit
        /// lists.
        /// </summary>
        private List<DataType.PLAN_INFO_T> mDisablePlanIdList = new List<DataType.PLAN_INFO_T>();
        private List<DataType.UNIT_INFO_T> mDisableUnitIdList = new List<DataType.UNIT_INFO_T>();
        private List<DataType.WORD_INFO_T> mDisableWordIdList = new List<DataType.WORD_INFO_T>();

        /// <summary>
        /// Outputs of filtering: plan and unit names that caused removals, stored as keys with a
        /// dummy 0 so each name is kept once, plus every removed entity.
        /// </summary>
        private Dictionary<string, int> DisablePlanIdList = new Dictionary<string, int>();
        private Dictionary<string, int> DisableUnitIdList = new Dictionary<string, int>();
        private List<DataType.REPORT_ENTITY_T> DisableWordIdList = new List<DataType.REPORT_ENTITY_T>();

        public void Clear()
        {
            mDisablePlanIdList.Clear();
            mDisableUnitIdList.Clear();
            mDisableWordIdList.Clear();

            DisableWordIdList.Clear();
            DisablePlanIdList.Clear();
            DisableUnitIdList.Clear();
        }

        /// <summary>
        /// Resets only the name sets; registered items and removed entities survive.
        /// </summary>
        public void ClearDisableList()
        {
            DisablePlanIdList.Clear();
            DisableUnitIdList.Clear();
        }

        public void AddDisablePlanId(DataType.PLAN_INFO_T id)
        {
            mDisablePlanIdList.Add(id);
        }

        public void AddDisableUnitId(DataType.UNIT_INFO_T id)
        {
            mDisableUnitIdList.Add(id);
        }

        public void AddDisableWordId(DataType.WORD_INFO_T id)
        {
            mDisableWordIdList.Add(id);
        }


        /// <summary>
        /// Each key is followed by CRLF, e.g. names A and B give "A\r\nB\r\n".
        /// </summary>
        public string GetDisablePlanList()
        {
            string temp = "";
            foreach (var item in DisablePlanIdList)
            {
                temp += item.Key + "\r\n";
            }
            return temp;
        }

        public string GetDisableUnitList()
        {
            string temp = "";
            foreach (var item in DisableUnitIdList)
            {
                temp += item.Key + "\r\n";
            }
            return temp;
        }

        /// <summary>
        /// Joins with a bare \n and keeps duplicates, since an entity removed again by a later call
        /// is recorded again.
        /// </summary>
        public string GetFilteContent()
        {
            string content = "";
            DisableWordIdList.ForEach(s => content += s.WordName+"\n");
            return content;
        }

        /// <summary>
        /// One RemoveAll pass per disabled plan. The predicate records each match and its plan name
        /// before returning true, so the list shrinks and the record grows in one step. If both
        /// filters run on one list, the first one run records the entities they share.
        /// </summary>
        public void FiltedWordByDisablePlan(ref List<DataType.REPORT_ENTITY_T> WordList)
        {
            foreach (var plan in mDisablePlanIdList)
            {
                WordList.RemoveAll(delegate(DataType.REPORT_ENTITY_T wordinfo)
                {
                    if (wordinfo.PlanID == plan.planid)
                    {
                        DisableWordIdList.Add(wordinfo);
                        if (!DisablePlanIdList.ContainsKey(wordinfo.PlanName))
                        {
                            DisablePlanIdList.Add(wordinfo.PlanName, 0);
                        }
                        return true;
                    }
                    return false;
                });
            }
        }

        public void FiltedWordByDisableUnit(ref List<DataType.REPORT_ENTITY_T> WordList)
        {
            foreach (var unit in mDisableUnitIdList)
            {
                WordList.RemoveAll(delegate(DataType.REPORT_ENTITY_T wordinfo)
                {
                    if (wordinfo.UnitID == unit.unitid)
                    {
                        DisableWordIdList.Add(wordinfo);
                        if (!DisableUnitIdList.ContainsKey(wordinfo.UnitName))
                        {
                            DisableUnitIdList.Add(wordinfo.UnitName, 0);
                        }
                        return true;
                    }
                    return false;
                });
            }
        }
    }

}
