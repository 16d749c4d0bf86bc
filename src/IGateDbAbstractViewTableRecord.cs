/*
 * An opaque 56-byte native class; the long field fixes 8-byte alignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct IGateDbAbstractViewTableRecord
{
    private long _alignment;
}
