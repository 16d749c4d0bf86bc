/*
 * Builds a CliCadDatabase for a native database pointer and hooks it to database events. Each
 * Create pairs a new managed DatabaseReactorInternal with a native reactor made by
 * DatabaseReactorFactory and registers that native reactor on the database. It then hands both to
 * the wrapper, which owns them from then on. The reactor factory is supplied after construction
 * through SetDatabaseReactorFactory, and Create throws until that call has been made.
 */
using System;

using Guard;

using Prisarix.Scaffolding;

using Prisarix.CadInterop;
using Prisarix.CadInterop.Objects.Primitives;

using Prisarix.CadInterop.Reactors.DatabaseReactors;
using Prisarix.CadInterop.Objects.Primitives.Entries;

using Prisarix.Common.CommonTypes;
using Prisarix.Common.Logging;

internal class CadDatabaseFactory : Disposable, ICadDatabaseFactory
{
    #region Fields
    private DatabaseReactorFactory m_databaseReactorFactory;
    private CadEnvironmentInternalProvider m_environmentProvider;
    private ILogger m_logger;
    #endregion

    #region Initialization and termination
    /// <param name="environmentProvider">Environment internal provider</param>
    /// <param name="logger">Logger</param>
    internal CadDatabaseFactory(CadEnvironmentInternalProvider environmentProvider, ILogger logger)
    {
        m_environmentProvider = environmentProvider;
        m_logger = logger;

        // When exception occurs in constructor dispose must be called
        // to unwind all initialized members.
        bool completed = false;
        try
        {
            ThrowIf.Argument.IsNull<CadEnvironmentInternalProvider>(environmentProvider, "environmentProvider");
            ThrowIf.Argument.IsNull<ILogger>(logger, "logger");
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

    #region Methods
    /// <param name="databaseReactorFactory">Database reactor factory</param>
    internal void SetDatabaseReactorFactory(DatabaseReactorFactory databaseReactorFactory)
    {
        ThrowIf.Argument.IsNull<DatabaseReactorFactory>(databaseReactorFactory, "databaseReactorFactory");
        // A second call replaces the factory for later Create calls. Wrappers built earlier keep
        // the factory they were given and use it to delete their native reactor.
        m_databaseReactorFactory = databaseReactorFactory;
    }
    #endregion

    #region ICadDatabaseFactory implementation
    public unsafe ICadDatabase Create(IGateCadDatabase* database)
    {
        ThrowIfDisposed();
        ThrowIf.Argument.IsNullPointer(database, "database");
        ThrowIf.Field.IsNull(m_databaseReactorFactory, "m_databaseReactorFactory");

        DatabaseReactorInternal managedDatabaseReactor = new DatabaseReactorInternal();
        CLI.IDatabaseReactor* cliDatabaseReactor = null;
        try
        {
            // If this call throws, cliDatabaseReactor is still null and only the managed reactor
            // is released below. If the registration on the next line throws instead, both halves
            // are released.
            cliDatabaseReactor = m_databaseReactorFactory.Create(managedDatabaseReactor);
            Prisarix.CadInterop.Throw.IfFail(global::Module1.IGateCadDatabase_AddReactor(database, cliDatabaseReactor));
        }
        catch
        {
            managedDatabaseReactor.Dispose();
            if (cliDatabaseReactor != null)
            {
                m_databaseReactorFactory.Delete(cliDatabaseReactor);
            }
            // After cleanup the original exception leaves unchanged, so no wrapper exists for a
            // failed registration.
            throw;
        }

        // The database deletes both reactors when it is disposed, also when its construction fails.
        return new CliCadDatabase(database, new CadDatabaseId(global::Module1.IGateCadDatabase_Id(database)),
            managedDatabaseReactor, cliDatabaseReactor, m_databaseReactorFactory);
    }
    #endregion
}
