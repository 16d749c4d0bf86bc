/*
 * Opaque value type for a native C++ class, laid out across 96 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Prisarix.CadInterop.CLI
{
    [StructLayout(LayoutKind.Sequential, Size = 96)]
    [NativeCppClass]
    internal struct CliSpatialFilterDefinitionHolder
    {
        private long m_data;
    }
}
