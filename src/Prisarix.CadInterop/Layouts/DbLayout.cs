/*
 * Layout wrapper extending plot settings, with its own native layout pointer.
 */
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.Layouts
{
    internal sealed class DbLayout : DbPlotSettings, IDbLayoutInternal
    {
        private unsafe Native.IDbLayout* m_dbLayout;
    }
}
