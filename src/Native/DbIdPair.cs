/*
 * An opaque 24-byte native class; one long fixes its alignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Native;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct DbIdPair
{
    private long _alignment;
}
