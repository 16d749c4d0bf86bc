/*
 * An opaque 48-byte native class; its long gives 8-byte alignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct IGateDbHatch
{
    private long _alignment;
}
