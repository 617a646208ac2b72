// TELSAVIA_TSKCONFIG_OPT is the newer name of the same task settings class: values flow both ways
// between the two names, so it is an alias and not a class of its own.
global using TELSAVIA_TSKCONFIG_OPT = DataType.KES_TSKCONFIG_OPT;

// Namespaces that first-commit files of 002 import without using a type from them. An empty
// namespace of CommonUtility.dll does not reach another assembly, so they are declared here.
namespace DataType.Report
{
}

namespace DataType.KES.KEY
{
}

namespace DataType.DBDefineType.KES.KEY
{
}

namespace CommonUtility.DataModule
{
}

namespace CommonUtility.BasicInterface
{
}

namespace CommonUtility.FormMgrUtils
{
}
