/*
 * Opaque value type for a native C++ class whose layout occupies 40 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Prisarix.CadInterop.CLI
{
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    internal struct CadDatabaseLifetimeReactor
    {
        private long m_data;
    }
}
