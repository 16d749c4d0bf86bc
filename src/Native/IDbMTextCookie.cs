/*
 * An opaque 8-byte native class used only through pointers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Native;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IDbMTextCookie
{
    private long _alignment;
}
