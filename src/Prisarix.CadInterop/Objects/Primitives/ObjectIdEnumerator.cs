#pragma warning disable CA1510

using System.Collections;

namespace Prisarix.CadInterop.Objects.Primitives;

/// <summary>
/// Provides methods for iterating over AutoCAD database objects.
/// </summary>
internal partial class ObjectIdEnumerator : IEnumerator<ObjectId>
{
	private unsafe Native.IDbObjectIterator* m_iterator;
	private bool m_firstMoveNext = true;
	private DeleteDbObjectIteratorDelegate? m_deleteCallback;
	/// <summary>
	/// Sets up the <see cref="ObjectIdEnumerator" /> to enumerate over the AutoCAD database  objects.
	/// </summary>
	internal unsafe ObjectIdEnumerator(CreateDbObjectIteratorDelegate createDelegate, DeleteDbObjectIteratorDelegate deleteCallback)
	{
		m_deleteCallback = deleteCallback;
		Guard.ThrowIf.Argument.IsNull(createDelegate);
		Guard.ThrowIf.Argument.IsNull(deleteCallback);
		// The native iterator is created in the constructor, and a null result throws, so later
		// members can expect a live pointer until it is released.
		m_iterator = createDelegate();
		Guard.ThrowIf.Field.IsNullPointer(m_iterator);
	}
	/// <inheritdoc />
	object IEnumerator.Current => Current;
	/// <inheritdoc />
	public virtual void Reset() => throw new NotSupportedException();
	private unsafe void ReleaseIterator()
	{
		// A null callback marks the iterator as released, so repeated Dispose calls delete it only
		// once.
		if (m_deleteCallback != null)
		{
			m_deleteCallback(m_iterator);
			m_deleteCallback = null;
			m_iterator = null;
		}
	}
	/// <inheritdoc />
	protected virtual void Dispose(bool fDisposing)
	{
		if (fDisposing)
		{
			ReleaseIterator();
		}
	}
	/// <inheritdoc />
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
