/*
 * Builds managed input-point managers around native ones. Setup takes two steps: the constructor
 * needs the environment provider and logger, and SetCadDocumentCachingFactory must supply the
 * document caching factory before Create is used.
 */
using Prisarix.CadInterop.Services;
using Prisarix.CadInterop;
using Prisarix.Common.Logging;
using Prisarix.Scaffolding;

internal class InputPointManagerFactory : Disposable, IInputPointManagerFactory
{
    private ICadDocumentCachingFactory m_cadDocumentCachingFactory;
    private CadEnvironmentInternalProvider m_environmentProvider;
    private ILogger m_logger;

    internal InputPointManagerFactory(CadEnvironmentInternalProvider environmentProvider, ILogger logger)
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

    /// <summary>
    /// This can be called again to replace the factory; later Create calls use the newest one.
    /// </summary>
    internal void SetCadDocumentCachingFactory(ICadDocumentCachingFactory cadDocumentCachingFactory)
    {
        Guard.ThrowIf.Argument.IsNull(cadDocumentCachingFactory, "cadDocumentCachingFactory");
        ThrowIfDisposed();
        m_cadDocumentCachingFactory = cadDocumentCachingFactory;
    }

    public unsafe Prisarix.CadInterop.Objects.Primitives.IInputPointManager Create(Native.IInputPointManager* manager)
    {
        ThrowIfDisposed();
        // Create throws until SetCadDocumentCachingFactory has run. The native manager pointer is
        // passed on without a null check here.
        Guard.ThrowIf.Field.IsNull(m_cadDocumentCachingFactory, "m_cadDocumentCachingFactory");
        return new CLIInputPointManager(manager, m_cadDocumentCachingFactory);
    }
}
