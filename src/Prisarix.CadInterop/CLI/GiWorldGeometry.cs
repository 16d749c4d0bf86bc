/*
 * World geometry wrapper. The base gets the pointer as IGiGeometry*, while this class's own
 * m_geometry keeps its world-typed form.
 */
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class GiWorldGeometry : GiGeometry, IGiWorldGeometry
    {
        private unsafe Native.IGiWorldGeometry* m_geometry;

        internal unsafe GiWorldGeometry(Native.IGiWorldGeometry* geometry)
            : base((Native.IGiGeometry*)geometry)
        {
            m_geometry = geometry;
        }
    }
}
