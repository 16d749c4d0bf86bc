/*
 * Wraps a native proxy entity pointer. The entity base receives it, and the field keeps the
 * specific type.
 */
namespace Prisarix.CadInterop.Objects.Primitives;

internal unsafe sealed partial class CliDbProxyEntity : CliDbEntity, IDbProxyEntity
{
    internal unsafe CliDbProxyEntity(IGateDbProxyEntity* proxyEntity, ICadDatabaseCachingFactory databaseFactory)
        : base((IGateCadDbEntity*)proxyEntity, databaseFactory)
    {
        m_proxyEntity = proxyEntity;
    }

    private readonly IGateDbProxyEntity* m_proxyEntity = null;
}
