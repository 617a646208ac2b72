// Namespaces that first-commit files of 001 import without using a type from them.
namespace AdjustPriceRecordNS
{
}

namespace RankInfoNS
{
}

namespace DataLib
{
}
