/*
 * Viewport geometry wrapper. The base receives the pointer cast to IGiGeometry*, and m_geometry
 * keeps the viewport-typed pointer.
 */
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class GiViewportGeometry : GiGeometry, IGiViewportGeometry
    {
        private unsafe Native.IGiViewportGeometry* m_geometry;

        internal unsafe GiViewportGeometry(Native.IGiViewportGeometry* geometry)
            : base((Native.IGiGeometry*)geometry)
        {
            m_geometry = geometry;
        }
    }
}
