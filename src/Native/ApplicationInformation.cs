/*
 * An opaque 32-byte native class in namespace Native, aligned to 8 bytes by a long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Native;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct ApplicationInformation
{
    private long _alignment;
}
