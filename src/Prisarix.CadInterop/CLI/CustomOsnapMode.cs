/*
 * Opaque value type for a native C++ class, 16 bytes by layout.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Prisarix.CadInterop.CLI
{
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal struct CustomOsnapMode
    {
        private long m_data;
    }
}
