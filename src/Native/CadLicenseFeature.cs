/*
 * An opaque 16-byte native class; its long gives 8-byte alignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Native;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct CadLicenseFeature
{
    private long _alignment;
}
