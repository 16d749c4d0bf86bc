/*
 * Declares native C++ types for managed use: one enum and many 8-byte structs marked
 * NativeCppClass. Each struct has only a private long field, so managed code can hold and pass
 * pointers to these types without access to their contents. Several names match managed interfaces
 * in Prisarix.CadInterop.Services, so they live in the Native namespace and are written as
 * Native.X there.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Native;

/// <summary>
/// Every value but Modal is a distinct power of two, so values can be joined bitwise: Transparent |
/// UsePickSet gives 3, and Modal, being 0, sets no bit. Without a Flags attribute, ToString on such
/// a join prints the number 3 rather than names.
/// </summary>
internal enum CadCommandType
{
    Modal = 0,
    Transparent = 1,
    UsePickSet = 2,
    Redraw = 4
}

/// <summary>
/// Size = 8 and a single private long give the struct an 8-byte size and alignment while exposing
/// no members. Managed code therefore handles such types through pointers, as with
/// Native.IInputPointManager*.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ICadEnvironment
{
    private long _alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IDocumentIterator
{
    private long _alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IDocManagerReactor
{
    private long _alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IEditorReactor
{
    private long _alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IEditorUIContextMenuAttacher
{
    private long _alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IEditorUIContextMenuFactory
{
    private long _alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IEntityToMeshConverter
{
    private long _alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IEnvironmentVariablesManager
{
    private long _alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IGiContext
{
    private long _alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IGiGeometry
{
    private long _alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IGiGlyphFactory
{
    private long _alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IGiSubEntityTraits
{
    private long _alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IGiViewport
{
    private long _alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IGiViewportDraw
{
    private long _alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IGiViewportGeometry
{
    private long _alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IGiWorldDraw
{
    private long _alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IGiWorldGeometry
{
    private long _alignment;
}

/// <summary>
/// Separate from the managed IInputManager interface of Prisarix.CadInterop.Services; the Native
/// namespace keeps the two names apart.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IInputManager
{
    private long _alignment;
}

/// <summary>
/// IInputManagerInternal.InputPointManager returns a pointer to this type.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IInputPointManager
{
    private long _alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IJig
{
    private long _alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IJigFactory
{
    private long _alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IMc3DPartsManipulator
{
    private long _alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IMcFlattenService
{
    private long _alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IOnIdleReactor
{
    private long _alignment;
}

/// <summary>
/// Also shares its name with a managed interface, IOpenCadObjectService, and is told apart only by
/// namespace.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IOpenCadObjectService
{
    private long _alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IProtectionManager
{
    private long _alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IQuitReactor
{
    private long _alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ISelectionSetManager
{
    private long _alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IUnknownExceptionInfoProvider
{
    private long _alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IViewReactorManager
{
    /// <summary>
    /// As for every struct here, Size decides how many bytes one instance occupies in managed
    /// memory, whatever fields it declares.
    /// </summary>
    private long _alignment;
}
