/*
 * Declares empty, fixed-size structs marked as native C++ classes, so managed code can hold and
 * pass typed pointers to native objects without seeing any of their members. Types with the same
 * name in the CLI namespace, the Native namespace and the global namespace are distinct and differ
 * in size, so a pointer to one needs an explicit cast to be used as another.
 */
namespace CLI
{
    /// <summary>
    /// Size fixes sizeof at 8 bytes, so pointer arithmetic on this type steps 8 bytes.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal unsafe struct ICadDbEntity { }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal unsafe struct ICadDbObject { }
}

namespace Native
{
    /// <summary>
    /// Five times the size of CLI.ICadDbEntity (40 versus 8 bytes), so the namespace must be chosen
    /// deliberately.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 40)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal unsafe struct ICadDbEntity { }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal unsafe struct ICadDbObject { }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 48)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal unsafe struct ICustomDbEntity { }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal unsafe struct ICustomDbObject { }
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
[System.Runtime.CompilerServices.NativeCppClass]
internal unsafe struct CadDbEntity { }

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
[System.Runtime.CompilerServices.NativeCppClass]
internal unsafe struct CadDbObject { }

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
[System.Runtime.CompilerServices.NativeCppClass]
internal unsafe struct _OVERLAPPED_ENTRY { }
