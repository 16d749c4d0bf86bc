/*
 * Wraps a native id mapping pointer as an enumerable of DbIdPair values. Each enumeration uses a
 * DbIdMappingEnumerator that receives only delegates bound to this instance's CreateIterator and
 * DeleteIterator, so iteration goes through this object. NativeInstance returns the raw pointer.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Guard;

using Prisarix.Scaffolding;

using Prisarix.CadInterop.Objects.Primitives;

internal sealed partial class DbIdMapping : Disposable, IDbIdMapping
{
    #region Fields
    private unsafe Native.IDbIdMapping* m_idMapping;
    private ICadDatabaseCachingFactory m_cadDatabaseCachingFactory;
    #endregion

    #region Initialization and termination
    internal unsafe DbIdMapping(Native.IDbIdMapping* idMapping, ICadDatabaseCachingFactory cadDatabaseCachingFactory)
    {
        m_idMapping = idMapping;
        m_cadDatabaseCachingFactory = cadDatabaseCachingFactory;

        // When exception occurs in constructor dispose must be called
        // to unwind all initialized members.
        bool completed = false;
        try
        {
            ThrowIf.Argument.IsNullPointer(idMapping, "idMapping");
            ThrowIf.Argument.IsNull<ICadDatabaseCachingFactory>(cadDatabaseCachingFactory, "cadDatabaseCachingFactory");

            completed = true;
        }
        finally
        {
            if (!completed)
            {
                Dispose(true);
            }
        }
    }
    #endregion

    #region IDbIdMapping implementation
    public unsafe IEnumerator<DbIdPair> GetEnumerator()
    {
        ThrowIfDisposed();
        // Delegates to instance methods reference this object, so the enumerator keeps the mapping
        // reachable while it is in use.
        CreateIteratorDelegate create = new CreateIteratorDelegate(CreateIterator);
        DeleteIteratorDelegate delete = new DeleteIteratorDelegate(DeleteIterator);

        return new DbIdMappingEnumerator(create, delete);
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        // Sends the non-generic interface through the generic method, so it gets the same disposal
        // check.
        return GetEnumerator();
    }
    #endregion

    #region Native interop
    internal unsafe Native.IDbIdMapping* NativeInstance()
    {
        ThrowIfDisposed();
        return m_idMapping;
    }
    #endregion
}
