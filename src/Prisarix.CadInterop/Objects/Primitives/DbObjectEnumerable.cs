#pragma warning disable CA1510
using System.Collections;

namespace Prisarix.CadInterop.Objects.Primitives;

/// <summary>
/// Provides methods for iterating over AutoCAD database objects.
/// </summary>
internal sealed class DbObjectEnumerable : IDbObjectEnumerable
{
	/// <summary>
	/// The delegates are stored instead of an iterator, so each GetEnumerator call makes its own
	/// native iterator and enumerations stay independent.
	/// </summary>
	private CreateDbObjectIteratorDelegate m_createDelegate;
	private DeleteDbObjectIteratorDelegate m_deleteCallback;
	/// <summary>
	/// Sets up the <see cref="DbObjectEnumerable" /> to enumerate over the AutoCAD database  objects.
	/// </summary>
	internal DbObjectEnumerable(CreateDbObjectIteratorDelegate createDelegate, DeleteDbObjectIteratorDelegate deleteCallback)
	{
		m_createDelegate = createDelegate;
		m_deleteCallback = deleteCallback;
		// A null delegate throws here.
		Guard.ThrowIf.Argument.IsNull(createDelegate);
		Guard.ThrowIf.Argument.IsNull(deleteCallback);
	}
	/// <inheritdoc />
	public IEnumerator<ObjectId> GetEnumerator() => new ObjectIdEnumerator(m_createDelegate, m_deleteCallback);
	/// <inheritdoc />
	IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
