/*
 * Treats two report entities as equal when their WordID values match, for hash-based lookups and
 * deduplication.
 */
using System.Collections.Generic;
using DataType;

namespace Telsavia
{
    public class WordInfoComparerByWordId : EqualityComparer<REPORT_ENTITY_T>
    {
        public override bool Equals(REPORT_ENTITY_T x, REPORT_ENTITY_T y)
        {
            return x.WordID == y.WordID;
        }

        /// <summary>
        /// Hashes only WordID, so entities that Equals matches always share a hash code.
        /// </summary>
        public override int GetHashCode(REPORT_ENTITY_T obj)
        {
            return obj.WordID.GetHashCode();
        }
    }
}
