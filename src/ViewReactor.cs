/*
 * An opaque 24-byte native reactor; ViewReactorManagerInternal allocates exactly this size for it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct ViewReactor
{
    private long _alignment;
}
