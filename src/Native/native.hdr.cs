/*
 * Declares opaque value types that match native C++ classes only by byte size, so managed code can
 * hold typed pointers to them, such as the layer-table and object-iterator pointers. Each holds
 * one private long, and its StructLayout Size sets the full byte count.
 */
using System.Runtime.CompilerServices;

namespace Native;

[global::System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct IDocManager
{
	private long m_data;
}
[global::System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
internal struct ICadDatabase
{
	/// <summary>
	/// Only the first 8 of the 24 bytes are named; the rest exist through the Size attribute alone,
	/// so sizeof and pointer arithmetic use 24.
	/// </summary>
	private long m_data;
}
[global::System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 40)]
internal struct IDbSymbolTableRecord
{
	private long m_data;
}
[global::System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 48)]
internal struct IDbLayerTable
{
	private long m_data;
}
[global::System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 56)]
internal struct IDbLayerTableRecord
{
	private long m_data;
}
[global::System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 56)]
internal struct IDbBlockTableRecord
{
	private long m_data;
}
/// <summary>
/// The enumerator gets this pointer from a create delegate and hands it to a delete callback; it
/// never reads the struct's contents.
/// </summary>
[global::System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct IDbObjectIterator
{
	private long m_data;
}
