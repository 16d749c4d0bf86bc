namespace Prisarix.CadInterop.Objects.Primitives;

/// <summary>
/// Provides access to a drawing database layer table.
/// </summary>
internal sealed class DbLayerTable : DbSymbolTable, IDbLayerTableInternal
{
	/// <summary>
	/// Raw native pointer. The garbage collector neither tracks nor frees the memory it points to.
	/// </summary>
	private unsafe Native.IDbLayerTable* m_dbLayerTable;
}
