using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class GiViewportGeometry : GiGeometry, IGiViewportGeometry
    {
        private unsafe Native.IGiViewportGeometry* m_geometry;
    }
}
