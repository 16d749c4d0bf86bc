/*
 * Holds a native document-manager pointer and a dispatcher for the command-line manager.
 * Construction succeeds only when both are present; if a check fails, the constructor disposes the
 * partly built instance before the exception leaves.
 */
using Prisarix.CadInterop.Services;
using Prisarix.CadInterop;
using Prisarix.Scaffolding;

internal unsafe sealed class CadCommandLineManagerInternal : Disposable, ICadCommandLineManagerInternal
{
    private IGateDocManager *m_nativeDocManager;
    private IPrisarixDispatcher m_dispatcher;

    internal CadCommandLineManagerInternal(IGateDocManager* nativeDocManager,
        IPrisarixDispatcher dispatcher)
    {
        this.m_nativeDocManager = nativeDocManager;
        this.m_dispatcher = dispatcher;
        var constructed = false;
        try
        {
            Guard.ThrowIf.Argument.IsNullPointer(nativeDocManager, "nativeDocManager");
            Guard.ThrowIf.Argument.IsNull(dispatcher, "dispatcher");
            constructed = true;
        }
        finally
        {
            // constructed is still false only when a guard threw, so Dispose(true) runs on that
            // path alone.
            if (!constructed)
                Dispose(true);
        }
    }
}
