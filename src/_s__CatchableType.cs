/*
 * An opaque 36-byte native struct marked UnsafeValueType, with 4-byte int alignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct _s__CatchableType
{
    private int _alignment;
}
