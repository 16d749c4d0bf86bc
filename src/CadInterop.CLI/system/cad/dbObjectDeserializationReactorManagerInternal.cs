using Prisarix.CadInterop.Services;
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop
{
    /// <summary>Tells of database objects that the CAD reads from a drawing.</summary>
    internal sealed class DbObjectDeserializationReactorManagerInternal : Disposable, IDbObjectDeserializationNotifier
    {
    }
}
