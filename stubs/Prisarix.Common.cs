// Stand-in for the maker's Prisarix.Common library, written from its callers in this
// repository: the logger interface that the services take (nothing calls a member of it)
// and the namespaces that the files name.
namespace Prisarix.Common.Logging
{
    public interface ILogger
    {
    }
}

namespace Prisarix.Common.CommonTypes
{
}
