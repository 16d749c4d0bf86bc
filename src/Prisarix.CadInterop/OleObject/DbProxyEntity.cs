/*
 * Entity wrapper for a native proxy entity, which is reached through an unsafe pointer field.
 */
using Prisarix.CadInterop.Entities;
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.OleObject
{
    internal sealed class DbProxyEntity : DbEntity, IDbProxyEntity
    {
        private unsafe Native.IDbProxyEntity* m_proxyEntity;
    }
}
