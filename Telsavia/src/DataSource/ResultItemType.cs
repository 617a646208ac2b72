/*
 * Defines result priorities Urgent 0, KeyPoint 1, Normal 2, and child levels Plan, Unit, Word.
 */
using DataType;

namespace Telsavia.DataSource
{
    enum ResultItemType
    {
        Urgent = 0,
        KeyPoint = 1,
        Normal = 2
    }

    enum ResultChildItemType
    {
        Plan = 0,
        Unit,
        Word
    }
}
