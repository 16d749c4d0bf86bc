/*
 * Wraps a native entity-to-mesh converter pointer, together with the environment provider and
 * logger, for the managed IEntityToMeshConverter. All three must be non-null. The first failing
 * check disposes the partly built instance and its exception propagates, so the arguments after it
 * are not checked.
 */
using Prisarix.CadInterop.Services;
using Prisarix.CadInterop.Exceptions;
using Prisarix.Common.Logging;
using Prisarix.CadInterop;
using Prisarix.Scaffolding;

internal unsafe sealed class EntityToMeshConverterInternal : Disposable, IEntityToMeshConverter
{
    private CadEnvironmentInternalProvider m_environmentProvider;
    private ILogger m_logger;
    private Native.IEntityToMeshConverter *m_entityToMeshConverter;

    internal EntityToMeshConverterInternal(CadEnvironmentInternalProvider environmentProvider, ILogger logger,
        Native.IEntityToMeshConverter *entityToMeshConverter)
    {
        this.m_environmentProvider = environmentProvider;
        this.m_logger = logger;
        this.m_entityToMeshConverter = entityToMeshConverter;
        var constructed = false;
        try
        {
            Guard.ThrowIf.Argument.IsNull(environmentProvider, "environmentProvider");
            Guard.ThrowIf.Argument.IsNull(logger, "logger");
            Guard.ThrowIf.Argument.IsNullPointer(entityToMeshConverter, "entityToMeshConverter");
            constructed = true;
        }
        finally
        {
            if (!constructed)
                Dispose(true);
        }
    }
}
