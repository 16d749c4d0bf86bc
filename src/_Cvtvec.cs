/*
 * An opaque 44-byte native struct with an int for 4-byte alignment; UnsafeValueType marks it as
 * holding a buffer that could overflow.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 44)]
[UnsafeValueType]
internal struct _Cvtvec
{
    private int _alignment;
}
