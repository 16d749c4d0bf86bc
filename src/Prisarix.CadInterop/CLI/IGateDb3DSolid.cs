/*
 * Opaque 48-byte value type for a native C++ class.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Prisarix.CadInterop.CLI
{
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    [NativeCppClass]
    internal struct IGateDb3DSolid
    {
        private long m_data;
    }
}
