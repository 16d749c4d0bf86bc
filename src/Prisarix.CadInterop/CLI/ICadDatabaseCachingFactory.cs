/*
 * Maps a native database pointer to a managed ICadDatabase through Get.
 */
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI
{
    internal interface ICadDatabaseCachingFactory
    {
        unsafe ICadDatabase Get(IGateCadDatabase* database);
    }
}
