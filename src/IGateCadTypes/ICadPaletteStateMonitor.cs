/*
 * Gives managed code an 8-byte native C++ class that it can only hold and pass by pointer, because
 * the layout exposes no members.
 */
using Prisarix.CadInterop;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Prisarix.CadInterop.Objects.Primitives.Decorators;
using Prisarix.CadInterop.Wrapper;
using Prisarix.Scaffolding;
using Prisarix.CadInterop.Attributes;
using Prisarix.CadInterop.Objects.Dimensions;
using Prisarix.CadInterop.Objects.Entities;
using System.Drawing;

namespace CLI;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ICadPaletteStateMonitor
{
    /// <summary>
    /// This long fills all eight bytes and sets 8-byte alignment; it is private, so nothing reads
    /// it.
    /// </summary>
    private long _alignment;
}
