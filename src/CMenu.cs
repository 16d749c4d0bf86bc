/*
 * Mirrors a native C++ class as an opaque 16-byte struct whose only field is a private long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct CMenu
{
    private long _alignment;
}
