/*
 * An opaque 64-byte native C++ class; its long only sets 8-byte alignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct IGateDb3dPolylineVertex
{
    private long _alignment;
}
