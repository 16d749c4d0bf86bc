/*
 * Wraps a native dimension as a managed entity. The class is not sealed, so other types can derive
 * from it.
 */
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Dimensions;
using Prisarix.CadInterop.Objects.Primitives.Entries;
using Prisarix.CadInterop.Objects.Primitives.MText;

namespace Prisarix.CadInterop.CLI;

internal unsafe partial class CliDbDimension : CliDbEntity, IDbDimension
{
	internal unsafe CliDbDimension(IGateDbDimension* dimension, ICadDatabaseCachingFactory databaseFactory)
		: base((IGateCadDbEntity*)dimension, databaseFactory)
	{
		m_dimension = dimension;
	}

	/// <summary>
	/// Same native object the base holds, kept under its dimension interface type.
	/// </summary>
	private IGateDbDimension* m_dimension;
}
