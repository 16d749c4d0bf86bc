/*
 * Creates a managed ICadDatabase from a native database pointer.
 */
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI
{
    internal interface ICadDatabaseFactory
    {
        unsafe ICadDatabase Create(IGateCadDatabase* database);
    }
}
