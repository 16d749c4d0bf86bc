/*
 * An opaque 8-byte native class in namespace Native, a separate type from CLI.ICustomOsnapInfo, so
 * pointers to the two need an explicit cast.
 */
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;
using CLI;
using System.Runtime.CompilerServices;
using Prisarix.CadInterop.Objects.Primitives.Decorators;
using System.Runtime.InteropServices;
using Prisarix.CadInterop.Attributes;
using Prisarix.CadInterop.Objects.Dimensions;
using Prisarix.CadInterop.Objects.Entities;
using System.Drawing;

namespace Native;

[NativeCppClass]
[System.Runtime.InteropServices.StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ICustomOsnapInfo
{
    /// <summary>
    /// The long covers the full size and gives 8-byte alignment.
    /// </summary>
    private long _alignment;
}
