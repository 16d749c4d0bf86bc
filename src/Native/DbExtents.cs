/*
 * An opaque 48-byte native class, aligned to 8 bytes by a double.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Native;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct DbExtents
{
    private double _alignment;
}
