/*
 * An opaque 24-byte native monitor class; its long sets 8-byte alignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct InputPointMonitor
{
    private long _alignment;
}
