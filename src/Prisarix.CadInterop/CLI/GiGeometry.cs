/*
 * Base wrapper for native geometry pointers, stored unchecked, from which the viewport and world
 * geometry wrappers derive.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop.CLI
{
    internal class GiGeometry : Disposable, IGiGeometry, IGiGeometryInternal
    {
        private unsafe Native.IGiGeometry* m_geometry;

        internal unsafe GiGeometry(Native.IGiGeometry* geometry)
        {
            m_geometry = geometry;
        }
    }
}
