/*
 * Declares a disposable IDbObjectDeserializationNotifier with no members of its own.
 */
using Prisarix.CadInterop.Services;
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop
{
    internal sealed class DbObjectDeserializationReactorManagerInternal : Disposable, IDbObjectDeserializationNotifier
    {
    }
}
