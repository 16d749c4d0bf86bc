/*
 * Wraps a native plot settings pointer. The class is not sealed: CliDbLayout derives from it and
 * passes its own layout pointer cast to this type.
 */
using Prisarix.CadInterop.Objects.Primitives.PlotSettings;

namespace Prisarix.CadInterop.Objects.Primitives;

internal unsafe partial class CliDbPlotSettings : CliDbObject, PlotSettings.IDbPlotSettingsInternal
{
    internal unsafe CliDbPlotSettings(IGateDbPlotSettings* plotSettings, ICadDatabaseCachingFactory databaseFactory)
        : base((IGateCadDbObject*)plotSettings, databaseFactory)
    {
        m_plotSettings = plotSettings;
    }

    private readonly IGateDbPlotSettings* m_plotSettings = null;
}
