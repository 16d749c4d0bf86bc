/*
 * Wraps a native 3D polyline vertex, whose raw pointer other internal code reads through
 * NativeVertex.
 */
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop
{
    internal sealed class Db3DPolylineVertex : DbVertex, IDb3DPolylineVertexInternal
    {
        private unsafe Native.IDb3dPolylineVertex* m_db3DPolylineVertex;

        /// <summary>
        /// Returns the stored pointer as it is, with no null check.
        /// </summary>
        internal unsafe Native.IDb3dPolylineVertex* NativeVertex()
        {
            return m_db3DPolylineVertex;
        }
    }
}
