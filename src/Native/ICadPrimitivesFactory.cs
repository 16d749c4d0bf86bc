/*
 * A public opaque 8-byte native class, entirely taken up by a long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Native;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ICadPrimitivesFactory
{
    private long _alignment;
}
