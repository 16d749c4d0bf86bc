/*
 * An opaque 56-byte native class; its long sets 8-byte alignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct IGateDbLayerTableRecord
{
    private long _alignment;
}
