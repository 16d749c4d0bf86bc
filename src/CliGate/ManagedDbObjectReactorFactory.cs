/*
 * Creates and disposes the managed DbObjectReactorInternal halves used by
 * CliDbObjectReactorFactory, giving each new one the shared environment provider and logger.
 */
using Prisarix.CadInterop;
using Prisarix.CadInterop.Reactors.ObjectReactors;
using Prisarix.Common.Logging;
using Prisarix.Scaffolding;

internal sealed class ManagedDbObjectReactorFactory : Disposable
{
    private CadEnvironmentInternalProvider m_environmentProvider;
    private ILogger m_logger;

    internal ManagedDbObjectReactorFactory(CadEnvironmentInternalProvider environmentProvider, ILogger logger)
    {
        this.m_environmentProvider = environmentProvider;
        this.m_logger = logger;
        var constructed = false;
        try
        {
            Guard.ThrowIf.Argument.IsNull(environmentProvider, "environmentProvider");
            Guard.ThrowIf.Argument.IsNull(logger, "logger");
            constructed = true;
        }
        finally
        {
            if (!constructed)
                Dispose(true);
        }
    }

    internal DbObjectReactorInternal Create()
    {
        ThrowIfDisposed();
        // Each call returns a new instance, which the caller owns until it is handed back to
        // Delete.
        return new DbObjectReactorInternal(m_environmentProvider, m_logger);
    }

    internal void Delete(DbObjectReactorInternal dbObjectReactorInternal)
    {
        Guard.ThrowIf.Argument.IsNull(dbObjectReactorInternal, "dbObjectReactorInternal");
        // Delete checks its argument before the disposal state, so a null argument fails even on a
        // disposed factory.
        ThrowIfDisposed();
        if (dbObjectReactorInternal != null)
            dbObjectReactorInternal.Dispose();
    }
}
