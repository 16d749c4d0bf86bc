/*
 * Plot settings wrapper left unsealed so the layout class can extend it, holding a native pointer.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.PlotSettings;

namespace Prisarix.CadInterop.Layouts
{
    internal class DbPlotSettings : DbObject, IDbPlotSettingsInternal
    {
        private unsafe Native.IDbPlotSettings* m_plotSettings;
    }
}
