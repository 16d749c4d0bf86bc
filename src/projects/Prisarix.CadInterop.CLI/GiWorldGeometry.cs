using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class GiWorldGeometry : GiGeometry, IGiWorldGeometry
    {
        private unsafe Native.IGiWorldGeometry* m_geometry;
    }
}
