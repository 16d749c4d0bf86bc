/*
 * An opaque 16-byte native struct marked UnsafeValueType, aligned by a long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct __std_type_info_data
{
    private long _alignment;
}
