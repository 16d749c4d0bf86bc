/*
 * An opaque 64-byte native class; one long fixes 8-byte alignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct IGateDbWipeout
{
    private long _alignment;
}
