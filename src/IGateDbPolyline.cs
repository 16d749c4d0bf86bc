/*
 * An opaque 64-byte native class aligned to 8 bytes by its long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct IGateDbPolyline
{
    private long _alignment;
}
