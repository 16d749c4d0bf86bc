/*
 * An opaque 8-byte native class, entirely taken up by its long field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IGateMcWorkingDocumentScope
{
    private long _alignment;
}
