/*
 * Wraps a native flatten-service pointer for the managed IMcFlattenService; the pointer must be
 * non-null, and a failed check disposes the partly built instance before the exception propagates.
 */
using Prisarix.CadInterop.Services;
using Prisarix.CadInterop.Exceptions;
using Prisarix.CadInterop;
using Prisarix.Common.Logging;
using Prisarix.Scaffolding;

internal unsafe class CliMcFlattenService : Disposable, IMcFlattenService
{
    private Native.IMcFlattenService *m_mcFlattenService;

    internal unsafe CliMcFlattenService(Native.IMcFlattenService *mcFlattenService)
    {
        this.m_mcFlattenService = mcFlattenService;
        var constructed = false;
        try
        {
            Guard.ThrowIf.Argument.IsNullPointer(mcFlattenService, "mcFlattenService");
            constructed = true;
        }
        finally
        {
            if (!constructed)
                Dispose(true);
        }
    }
}
