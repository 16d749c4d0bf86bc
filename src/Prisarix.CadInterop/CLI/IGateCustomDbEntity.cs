/*
 * Opaque native C++ class whose layout is fixed at 48 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Prisarix.CadInterop.CLI
{
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    [NativeCppClass]
    internal struct IGateCustomDbEntity
    {
        private long m_data;
    }
}
