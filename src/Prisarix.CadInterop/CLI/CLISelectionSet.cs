/*
 * Opaque 32-byte value type for a native C++ class, and only its size is declared.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Prisarix.CadInterop.CLI
{
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [NativeCppClass]
    internal struct CLISelectionSet
    {
        private long m_data;
    }
}
