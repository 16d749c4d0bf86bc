/*
 * An opaque 32-byte native class; the long field fixes the alignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct IGateDbPlotSettings
{
    private long _alignment;
}
