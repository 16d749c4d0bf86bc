/*
 * An opaque 48-byte native class in namespace Native; its double field sets 8-byte alignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Prisarix.CadInterop;

namespace Native;

[StructLayout(LayoutKind.Sequential, Size = 48)]
[NativeCppClass]
internal struct CadPlane
{
    private double _alignment;
}
