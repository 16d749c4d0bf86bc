/*
 * Wraps a native block reference as a managed entity, giving the entity base the pointer cast to
 * its entity interface and keeping the typed pointer here.
 */
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Entries;

namespace Prisarix.CadInterop.CLI;

internal sealed unsafe partial class CliDbBlockReference : CliDbEntity, IDbBlockReferenceInternal
{
	internal unsafe CliDbBlockReference(IGateDbBlockReference* blockReference, ICadDatabaseCachingFactory databaseFactory)
		: base((IGateCadDbEntity*)blockReference, databaseFactory)
	{
		m_blockReference = blockReference;
	}

	/// <summary>
	/// Same native object the base holds, kept under its block-reference interface type.
	/// </summary>
	private IGateDbBlockReference* m_blockReference;
}
