/*
 * An opaque 40-byte native class; its long sets 8-byte alignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct IGateDbSpatialFilter
{
    private long _alignment;
}
