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
        m_databaseReactorFactory = databaseReactorFactory;
    }
    #endregion
}
