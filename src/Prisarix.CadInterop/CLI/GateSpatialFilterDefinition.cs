/*
 * Opaque value type for a native C++ class, 56 bytes long by layout.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Prisarix.CadInterop.CLI
{
    [StructLayout(LayoutKind.Sequential, Size = 56)]
    [NativeCppClass]
    internal struct GateSpatialFilterDefinition
    {
        private long m_data;
    }
}
