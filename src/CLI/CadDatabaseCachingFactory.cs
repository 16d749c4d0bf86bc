/*
 * Keeps one ICadDatabase wrapper per native database pointer, so repeated lookups for the same
 * native database share one managed object. Get builds a wrapper through the injected
 * ICadDatabaseFactory the first time it sees an address and reuses it after that. Remove drops and
 * disposes the wrapper for one address, and disposing the cache disposes every wrapper it still
 * holds.
 */
using System;
using System.Collections.Generic;

using Guard;

using Prisarix.Scaffolding;

using Prisarix.CadInterop;
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Entries;

using Prisarix.Common.CommonTypes;

internal class CadDatabaseCachingFactory : Disposable, ICadDatabaseCachingFactory
{
    #region Fields
    private ICadDatabaseFactory m_cadDatabaseFactory;
    /// <summary>
    /// Keyed by the pointer's address. An entry stays until Remove or disposal, so it must be
    /// removed before that address can stand for a different native database.
    /// </summary>
    private Dictionary<nint, ICadDatabase> m_databases = new Dictionary<nint, ICadDatabase>();
    #endregion

    #region Initialization and termination
    /// <param name="cadDatabaseFactory">CAD database factory</param>
    internal CadDatabaseCachingFactory(ICadDatabaseFactory cadDatabaseFactory)
    {
        m_cadDatabaseFactory = cadDatabaseFactory;

        // When exception occurs in constructor dispose must be called
        // to unwind all initialized members.
        bool completed = false;
        try
        {
            ThrowIf.Argument.IsNull<ICadDatabaseFactory>(cadDatabaseFactory, "cadDatabaseFactory");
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

    #region ICadDatabaseCachingFactory implementation
    public unsafe ICadDatabase Get(IGateCadDatabase* database)
    {
        ThrowIfDisposed();
        ThrowIf.Argument.IsNullPointer(database, "database");

        // Example: the first Get(p) misses, calls Create and stores the result, and a second
        // Get(p) returns that same instance. If Create throws, nothing is stored and the next call
        // tries again.
        if (!m_databases.TryGetValue((nint)database, out ICadDatabase cadDatabase))
        {
            cadDatabase = m_cadDatabaseFactory.Create(database);
            m_databases.Add((nint)database, cadDatabase);
        }
        return cadDatabase;
    }
    #endregion

    #region Methods
    internal unsafe void Remove(IGateCadDatabase* database)
    {
        // An address that is not cached is ignored. The cast needs the cached wrapper to implement
        // IDisposable.
        if (m_databases.Remove((nint)database, out ICadDatabase cadDatabase))
        {
            ((IDisposable)cadDatabase).Dispose();
        }
    }

    protected override void FreeManagedResources()
    {
        foreach (ICadDatabase cadDatabase in m_databases.Values)
        {
            ((IDisposable)cadDatabase).Dispose();
        }
        m_databases.Clear();
    }
    #endregion
}
