/*
 * Wraps a native database pointer behind the managed ICadDatabase interface and sends reactor
 * registration to a managed reactor collection made at construction. Disposal releases that
 * collection and a native reactor pointer through the injected factory. Each public member shown
 * checks for disposal before it touches any state.
 */
namespace Prisarix.CadInterop.Objects.Primitives;

using CadInterop.CLI;
using Entries;
using Exceptions;
using Reactors.DatabaseReactors;
using Runtime.InteropServices;
using Services;
using Scaffolding;

internal sealed unsafe class CadDatabase(Native.ICadDatabase* _database,
                                         DatabaseReactorFactory _databaseReactorFactory
) : Disposable, ICadDatabase
{
    private DatabaseReactorInternal m_managedDatabaseReactor = new DatabaseReactorInternal();
    private CLI.IDatabaseReactor* m_cliDatabaseReactor;
    private CadDatabaseId m_id;
    private Native.ICadDatabase* m_database = _database;
    private DatabaseReactorFactory m_databaseReactorFactory = _databaseReactorFactory;

    /// <summary>
    /// The managed reactor is disposed first, then the native reactor pointer goes to the factory's
    /// Delete. Each field is set to null afterwards, so a repeated call skips whatever was already
    /// released.
    /// </summary>
    protected sealed override void FreeUnmanagedResources()
    {
        DatabaseReactorInternal databaseReactor = m_managedDatabaseReactor;
        if (databaseReactor is not null)
        {
            databaseReactor.Dispose();
            m_managedDatabaseReactor = null;
        }

        CLI.IDatabaseReactor* databaseReactorPtr = m_cliDatabaseReactor;
        if (databaseReactorPtr is not null)
        {
            m_databaseReactorFactory.Delete(databaseReactorPtr);
            m_cliDatabaseReactor = null;
        }
    }

    public CadDatabaseId Id
    {
        get
        {
            ThrowIfDisposed();
            return m_id;
        }
    }

    public void AddDatabaseReactor(IDatabaseReactor databaseReactor)
    {
        ThrowIfDisposed();
        // A null reactor is rejected here, before it can reach the managed collection.
        Guard.ThrowIf.Argument.IsNull(databaseReactor);
        m_managedDatabaseReactor.AddDatabaseReactor(databaseReactor);
    }

    public void RemoveDatabaseReactor(IDatabaseReactor databaseReactor)
    {
        ThrowIfDisposed();
        Guard.ThrowIf.Argument.IsNull(databaseReactor);
        m_managedDatabaseReactor.RemoveDatabaseReactor(databaseReactor);
    }

    /// <summary>
    /// The disposal check covers only this call, so a pointer taken earlier is still held by the
    /// caller after the wrapper is disposed.
    /// </summary>
    public Native.ICadDatabase* NativeInstance() 
    {
        ThrowIfDisposed();
        return m_database;
    }

}
