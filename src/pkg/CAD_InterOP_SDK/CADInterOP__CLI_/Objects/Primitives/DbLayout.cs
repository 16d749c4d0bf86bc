using Prisarix.CadInterop.Objects.ImplementationObjects;

namespace Prisarix.CadInterop.Objects.Primitives;

internal sealed unsafe partial class CliDbLayout : CliDbPlotSettings, IDbLayoutInternal
{
    private readonly IGateDbLayout* m_dbLayout = null;
}
