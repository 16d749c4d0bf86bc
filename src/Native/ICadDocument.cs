/*
 * An opaque 24-byte native class in namespace Native; its long sets 8-byte alignment.
 */
using Prisarix.CadInterop;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Native;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct ICadDocument
{
    private long _alignment;
}
