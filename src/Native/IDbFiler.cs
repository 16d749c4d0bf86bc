/*
 * An 8-byte native class in namespace Native that managed code handles only by pointer.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Native;

[NativeCppClass]
[System.Runtime.InteropServices.StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IDbFiler
{
    private long _alignment;
}
