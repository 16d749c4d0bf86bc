/*
 * An opaque 28-byte native struct whose int field sets 4-byte alignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct _s__ThrowInfo
{
    private int _alignment;
}
