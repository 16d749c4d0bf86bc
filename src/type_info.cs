/*
 * An opaque 24-byte native class marked UnsafeValueType, aligned by a long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct type_info
{
    private long _alignment;
}
