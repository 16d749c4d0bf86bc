/*
 * An opaque 152-byte native struct, aligned to 8 bytes by a long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 152)]
internal struct lconv
{
    private long _alignment;
}
