/*
 * A public opaque 56-byte native class; its long sets 8-byte alignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 56)]
public struct IGateDbMText
{
    private long _alignment;
}
