/*
 * An opaque 72-byte native class with 8-byte alignment from its long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 72)]
internal struct IGateDbAttributeDefinition
{
    private long _alignment;
}
