using Prisarix.CadInterop.Objects.Primitives.PlotSettings;

namespace Prisarix.CadInterop.Objects.Primitives;

internal unsafe partial class CliDbPlotSettings : CliDbObject, PlotSettings.IDbPlotSettingsInternal
{
    private readonly IGateDbPlotSettings* m_plotSettings = null;
}
