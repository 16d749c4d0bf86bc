/*
 * Wraps a native layout pointer. The plot settings base receives it under that type, and the field
 * keeps the layout type.
 */
using Prisarix.CadInterop.Objects.ImplementationObjects;

namespace Prisarix.CadInterop.Objects.Primitives;

internal sealed unsafe partial class CliDbLayout : CliDbPlotSettings, IDbLayoutInternal
{
    internal unsafe CliDbLayout(IGateDbLayout* dbLayout, ICadDatabaseCachingFactory databaseFactory)
        : base((IGateDbPlotSettings*)dbLayout, databaseFactory)
    {
        m_dbLayout = dbLayout;
    }

    private readonly IGateDbLayout* m_dbLayout = null;
}
