/*
 * Opaque 24-byte native C++ class. Its IsAlive method pins the value with fixed, passes that
 * address to a native check and returns the result.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Prisarix.CadInterop.CLI
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct CadPaletteStateMonitor
    {
        private long m_data;

        internal unsafe bool IsAlive()
        {
            fixed (CadPaletteStateMonitor* self = &this)
            {
                return global::Module1.CadPaletteStateMonitor_IsAlive(self);
            }
        }
    }
}
