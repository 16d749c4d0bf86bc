/*
 * Opaque native C++ class laid out as a 24-byte value type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Prisarix.CadInterop.CLI
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct IGateCadDatabase
    {
        private long m_data;
    }
}
