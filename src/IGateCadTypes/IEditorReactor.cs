/*
 * An opaque 8-byte native C++ class in namespace CLI, known to managed code only by its size, so
 * it is handled by pointer.
 */
using Prisarix.CadInterop;
using Native;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;
using CLI;
using System.Runtime.CompilerServices;
using Prisarix.CadInterop.Objects.Primitives.Decorators;
using System.Runtime.InteropServices;
using Prisarix.CadInterop.Attributes;
using Prisarix.CadInterop.Objects.Dimensions;
using Prisarix.CadInterop.Objects.Entities;
using Prisarix.CadInterop.Wrapper;
using Prisarix.Scaffolding;
using System.Drawing;

namespace CLI;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IEditorReactor
{
    /// <summary>
    /// Covers the whole 8-byte size and gives the struct a long's alignment.
    /// </summary>
    private long _alignment;
}
