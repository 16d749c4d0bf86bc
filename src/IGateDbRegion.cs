/*
 * An opaque 48-byte native class with a long for 8-byte alignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct IGateDbRegion
{
    private long _alignment;
}
