/*
 * An opaque 8-byte native class that its single long fills exactly.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IGateDocManager
{
    private long _alignment;
}
