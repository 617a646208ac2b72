/*
 * Treats two keyword entries as equal when their WordID values match, whatever their other fields
 * hold. The hash is taken from WordID so it agrees with Equals; two entries with WordID 7 and
 * different prices count as one in a HashSet or Distinct.
 */
using DataType;
using Telsavia.CopyAndPasteManage;
using Telsavia.ParamSetting;
using System;
using System.Collections.Generic;

namespace Telsavia.TaskOperator
{
    /// <summary>
    /// 实现关键词相等比较接口
    /// </summary>
    internal class TaskWordsInfoEquality : IEqualityComparer<REPORT_ENTITY_T>
    {
        /// <summary>
        /// 相等
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public bool Equals(REPORT_ENTITY_T x, REPORT_ENTITY_T y)
        {
            return x.WordID == y.WordID;
        }

        public int GetHashCode(REPORT_ENTITY_T obj)
        {
            // A null entry hashes to 0.
            if (Object.ReferenceEquals(obj, null))
                return 0;
            return obj.WordID.GetHashCode();
        }
    }
}
