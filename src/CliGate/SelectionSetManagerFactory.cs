/*
 * Produces selection-set managers for native documents by pairing each document's native
 * selection-set manager with the shared database caching factory. The environment provider, logger
 * and caching factory are all required at construction.
 */
using Prisarix;
using Prisarix.CadInterop;
using Prisarix.CadInterop.Selecting;
using Prisarix.CadInterop.Services;
using Prisarix.CadInterop.Exceptions;
using Prisarix.Common.Logging;
using Prisarix.Scaffolding;

internal sealed class SelectionSetManagerFactory : Disposable, ISelectionSetManagerFactory
{
    private CadEnvironmentInternalProvider m_environmentProvider;
    private ILogger m_logger;
    private ICadDatabaseCachingFactory m_cadDatabaseCachingFactory;

    internal SelectionSetManagerFactory(CadEnvironmentInternalProvider environmentProvider, ILogger logger,
        ICadDatabaseCachingFactory cadDatabaseCachingFactory)
    {
        this.m_environmentProvider = environmentProvider;
        this.m_logger = logger;
        this.m_cadDatabaseCachingFactory = cadDatabaseCachingFactory;
        var constructed = false;
        try
        {
            Guard.ThrowIf.Argument.IsNull(environmentProvider, "environmentProvider");
            Guard.ThrowIf.Argument.IsNull(logger, "logger");
            Guard.ThrowIf.Argument.IsNull(cadDatabaseCachingFactory, "cadDatabaseCachingFactory");
            constructed = true;
        }
        finally
        {
            if (!constructed)
                Dispose(true);
        }
    }

    public unsafe Prisarix.CadInterop.Objects.Primitives.ISelectionSetManager Get(Native.ICadDocument* document)
    {
        ThrowIfDisposed();
        Guard.ThrowIf.Argument.IsNullPointer(document, "document");
        // Every call builds a new SelectionSetManager around the pointer that
        // ICadDocument_SelectionSetManager returns for the document. Nothing is cached, so two
        // calls for the same document return distinct managed objects.
        return new SelectionSetManager(global::Module1.ICadDocument_SelectionSetManager(document), m_cadDatabaseCachingFactory);
    }
}
