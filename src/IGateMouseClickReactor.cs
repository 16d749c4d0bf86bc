/*
 * An 8-byte native class with no visible members, filled by one long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IGateMouseClickReactor
{
    private long _alignment;
}
