/*
 * Opaque native C++ class held as a 64-byte value type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Prisarix.CadInterop.CLI
{
    [StructLayout(LayoutKind.Sequential, Size = 64)]
    [NativeCppClass]
    internal struct IGateDb3DPolyline
    {
        private long m_data;
    }
}
