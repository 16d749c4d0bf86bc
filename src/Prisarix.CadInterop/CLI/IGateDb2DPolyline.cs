/*
 * Opaque value type for a native C++ class spanning 56 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Prisarix.CadInterop.CLI
{
    [StructLayout(LayoutKind.Sequential, Size = 56)]
    [NativeCppClass]
    internal struct IGateDb2DPolyline
    {
        private long m_data;
    }
}
