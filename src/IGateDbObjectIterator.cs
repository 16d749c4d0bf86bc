/*
 * An opaque 8-byte native class that its single long fills completely.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IGateDbObjectIterator
{
    private long _alignment;
}
