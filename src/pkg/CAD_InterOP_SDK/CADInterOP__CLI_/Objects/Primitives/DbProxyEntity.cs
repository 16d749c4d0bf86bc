namespace Prisarix.CadInterop.Objects.Primitives;

internal unsafe sealed partial class CliDbProxyEntity : CliDbEntity, IDbProxyEntity
{
    private readonly IGateDbProxyEntity* m_proxyEntity = null;
}
