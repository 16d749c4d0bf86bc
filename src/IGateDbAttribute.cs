/*
 * An opaque 64-byte native class; the sole long gives 8-byte alignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct IGateDbAttribute
{
    private long _alignment;
}
